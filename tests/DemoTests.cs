using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Drives the example's own scene and frame step, without waiting in real time.
public class DemoTests {
	static void RunTo(float seconds) {
		while (Time.timeSinceLevelLoad < seconds)
			Demo.Step(KeyCode.None);
	}

	static Transform Find(string name) => GameObject.scene.Find(g => g.name == name).transform;

	[Fact]
	public void DemoQuitsAt92SecondsOrAtOnceOnEscape() {
		Demo.Build();
		Demo.Step(KeyCode.None);
		Assert.False(Screen.showCursor);
		RunTo(92f);
		Assert.False(Application.quitCalled);
		Demo.Step(KeyCode.None);
		Assert.True(Application.quitCalled);

		Demo.Build();
		Demo.Step(KeyCode.None);
		Assert.False(Application.quitCalled);
		Demo.Step(KeyCode.Escape);
		Assert.True(Application.quitCalled);
	}
}

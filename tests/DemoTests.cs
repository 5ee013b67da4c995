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

	[Fact]
	public void TitleCardsFlyInSwayAndLeaveInTurn() {
		string[] cards = { "AiIsBack", "Intro2", "Intro3", "MusicBy" };
		int[] spinAxis = { -1, 1, 2, 0 }; // none, Y, Z, X
		Demo.Build();
		for (int i = 0; i < cards.Length; i++) {
			float start = 10f * i;
			RunTo(start);
			Transform card = Find(cards[i]);
			if (i > 0)
				Assert.Equal(new Vector3(0f, -10000f, 100f), card.position);

			RunTo(start + 1f);
			Assert.Equal(0f, card.position.y);
			Assert.Equal(60f, card.position.z, 0.01f);
			float[] turn = { card.rotation.x, card.rotation.y, card.rotation.z };
			for (int axis = 0; axis < 3; axis++)
				Assert.Equal(axis == spinAxis[i], turn[axis] != 0f);

			RunTo(start + 5f);
			Quaternion arrived = card.rotation;
			Assert.Equal(0f, card.position.y);
			Assert.InRange(card.position.z, 3f - 0.58f, 3f + 0.58f);
			Assert.All(cards.Where(c => c != cards[i]), c => Assert.Equal(-10000f, Find(c).position.y));

			RunTo(start + 9.5f);
			Assert.Equal(-10000f, card.position.y);
			Assert.Equal(arrived, card.rotation);
		}
		RunTo(45f);
		Assert.All(cards, c => Assert.Equal(-10000f, Find(c).position.y));
	}
}

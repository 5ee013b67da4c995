/*
 * Drives Demo.Build and Demo.Step at 1/60 s a frame without real waiting, checking quitting, title
 * cards, stars, the camera's glide and the closing objects. Each test calls Build first, because
 * the scene, the started set and the clocks are static and outlive a test. RunTo steps whole
 * frames, so each check lands on the first frame at or past its time.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Drives the example's own scene and frame step, without waiting in real time.
public class DemoTests {
	/// <summary>
	/// Ends on the first frame at or past seconds, e.g. RunTo(1f) stops at frame 60; a time already
	/// reached takes no step.
	/// </summary>
	static void RunTo(float seconds) {
		while (Time.timeSinceLevelLoad < seconds)
			Demo.Step(KeyCode.None);
	}

	static Transform Find(string name) => GameObject.scene.Find(g => g.name == name).transform;

	[Fact]
	public void DemoQuitsAt92SecondsOrAtOnceOnEscape() {
		Demo.Build();
		// Step runs each new Start before any Update, so one frame hides the cursor.
		Demo.Step(KeyCode.None);
		Assert.False(Screen.showCursor);
		// No quit by 92 s, yet the very next frame quits.
		RunTo(92f);
		Assert.False(Application.quitCalled);
		Demo.Step(KeyCode.None);
		Assert.True(Application.quitCalled);

		// Build resets quitCalled, so a single Escape frame must quit at once.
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
			// Cards come 10 s apart: AiIsBack at 0, then 10, 20 and 30.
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
			// At 5 s the card rests within 0.58 of z 3 while every other card stays hidden.
			Assert.InRange(card.position.z, 3f - 0.58f, 3f + 0.58f);
			Assert.All(cards.Where(c => c != cards[i]), c => Assert.Equal(-10000f, Find(c).position.y));

			RunTo(start + 9.5f);
			Assert.Equal(-10000f, card.position.y);
			Assert.Equal(arrived, card.rotation);
		}
		RunTo(45f);
		Assert.All(cards, c => Assert.Equal(-10000f, Find(c).position.y));
	}

	static void AssertInView(Vector3 p) {
		// Half-angle tangents of Build's 60 degree field of view and 16:9 aspect bound |x| and |y|
		// at depth z.
		float tanY = Mathf.Tan(30f * Mathf.Deg2Rad), tanX = tanY * 16f / 9f;
		Assert.InRange(p.z, 0f, SphereScript.startZ);
		Assert.InRange(Math.Abs(p.x), 0f, p.z * tanX + 1e-3f);
		Assert.InRange(Math.Abs(p.y), 0f, p.z * tanY + 1e-3f);
	}

	[Fact]
	public void StarFieldFliesRecyclesEmptiesAndIsDestroyed() {
		Demo.Build();
		Demo.Step(KeyCode.None);
		Transform[] stars = GameObject.scene.Where(Demo.IsStar).Select(g => g.transform).ToArray();
		Assert.Equal(1000, stars.Length);
		Assert.All(stars, s => AssertInView(s.position));

		int recycled = 0;
		for (int frame = 0; frame < 60; frame++) {
			Vector3[] before = stars.Select(s => s.position).ToArray();
			Demo.Step(KeyCode.None);
			for (int i = 0; i < stars.Length; i++) {
				Vector3 p = stars[i].position;
				// A star at exactly startZ counts as recycled; any other moves 20/60 closer, the
				// prefab's zSpeed 20 over one 1/60 s frame.
				if (p.z == SphereScript.startZ) {
					recycled++;
					AssertInView(p);
				} else
					Assert.Equal(before[i].z - 20f / 60f, p.z, 1e-3f);
			}
		}
		Assert.True(recycled > 0);

		// At 45 s the stars are parked at y -10000 but still live; by 50.5 s none remain.
		RunTo(45f);
		Assert.All(stars, s => Assert.Equal(-10000f, s.position.y));
		Assert.Equal(1000, GameObject.scene.Count(Demo.IsStar));
		RunTo(50.5f);
		Assert.Equal(0, GameObject.scene.Count(Demo.IsStar));
	}

	[Fact]
	public void CameraGlidesOverTheGroundThenReturnsToTheOrigin() {
		Demo.Build();
		RunTo(40f);
		Transform camera = Find("Main Camera");
		Assert.Equal(new Vector3(0f, 0f, 0f), camera.position);
		float[] ground = new float[2];
		for (int i = 0; i < 2; i++) {
			// At 42 s, y is ground plus 1010, z is 40 times 2 = 80, and x is 60 sin(1.25 t).
			float at = 42f + 4f * i;
			RunTo(at);
			ground[i] = Terrain.activeTerrain.SampleHeight(camera.position);
			Assert.Equal(ground[i] + 1010f, camera.position.y);
			Assert.Equal(40f * (at - 40f), camera.position.z, 0.01f);
			Assert.Equal(Mathf.Sin(Time.time * 1.25f) * 60f, camera.position.x);
		}
		Assert.NotEqual(ground[0], ground[1]);
		RunTo(52f);
		Assert.Equal(new Vector3(0f, 0f, 0f), camera.position);
	}

	[Fact]
	public void ClosingSceneTakesItsPlacesAt51SecondsAndMoves() {
		string[] names = { "EndCube", "EndPlane", "EndUpPlane", "EndDownPlane" };
		Demo.Build();
		RunTo(51f);
		Assert.All(names, n => Assert.Equal((new Vector3(0f, 0f, 0f), Quaternion.identity), (Find(n).position, Find(n).rotation)));
		Demo.Step(KeyCode.None);
		Assert.Equal(new Vector3(0f, 0f, 3.6f), Find("EndCube").position);
		Assert.Equal(new Vector3(0f, -3.5f + 0.3f / 60f, 1.75f), Find("EndPlane").position);
		Assert.Equal(new Vector3(0f, 100f, 0f), Find("EndUpPlane").position);
		Assert.Equal(new Vector3(0f, -100f, 0f), Find("EndDownPlane").position);

		RunTo(60f);
		// From -3.5 at 51 s EndPlane rises 0.3 a second: -0.8 at 60 s, then it holds at 1.875.
		Assert.Equal(-3.5f + 0.3f * 9f, Find("EndPlane").position.y, 0.01f);
		RunTo(70f);
		Assert.Equal(1.875f, Find("EndPlane").position.y);
		Quaternion up = Find("EndUpPlane").rotation, down = Find("EndDownPlane").rotation;
		Assert.Equal((0f, 0f, up.w), (up.x, up.z, down.w));
		// A quaternion's y is the sine of half its angle, so this is 50 degrees a second about y
		// over 19 s.
		Assert.Equal(-Mathf.Sin(50f * 19f / 2f * Mathf.Deg2Rad), up.y, 1e-3f);
		Assert.Equal(-up.y, down.y, 1e-6f);
		Assert.NotEqual(Quaternion.identity, Find("EndCube").rotation);
	}
}

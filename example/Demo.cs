using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does the engine's part: builds the scene the scripts expect and runs its frames.
public static class Demo {
	public static int frame;
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	// Loads the level: an empty scene at time 0, then the demo's objects.
	public static void Build() {
		GameObject.scene.Clear();
		started.Clear();
		frame = 0;
		Time.deltaTime = Time.time = Time.timeSinceLevelLoad = 0f;
		Application.quitCalled = false;
		Screen.showCursor = true;

		GameObject camera = new GameObject("Main Camera");
		Camera.main = camera.AddComponent<Camera>();
		Camera.main.fieldOfView = 60f;
		Camera.main.aspect = 16f / 9f;
		camera.AddComponent<CameraScript>();

		GameObject star = new GameObject("Star");
		star.AddComponent<SphereScript>().zSpeed = 20f;
		GameObject.scene.Remove(star); // a prefab: only its clones are in the scene
		new GameObject("Main").AddComponent<MainScript>().Star = star.transform;

		Card<AiIsBackScript>("AiIsBack", 0f);
		Card<Intro2Script>("Intro2", -10000f);
		Card<Intro3Script>("Intro3", -10000f);
		Card<MusicByScript>("MusicBy", -10000f);

		new GameObject("EndCube").AddComponent<EndCubeScript>();
		new GameObject("EndPlane").AddComponent<EndPlaneScript>();
		new GameObject("EndUpPlane").AddComponent<EndUpPlaneScript>();
		new GameObject("EndDownPlane").AddComponent<EndDownPlaneScript>();

		// A placeholder heightmap: ridges across the glide path.
		GameObject ground = new GameObject("Terrain");
		ground.transform.position = new Vector3(-100f, 0f, -50f);
		Terrain.activeTerrain = ground.AddComponent<Terrain>();
		float[,] heights = new float[600, 200];
		for (int z = 0; z < 600; z++)
			for (int x = 0; x < 200; x++)
				heights[z, x] = 200f + 150f * Mathf.Sin(z / 40f);
		Terrain.activeTerrain.heights = heights;
	}

	static void Card<T>(string name, float y) where T : MonoBehaviour, new() {
		new GameObject(name).AddComponent<T>().transform.position = new Vector3(0f, y, 100f);
	}

	// One frame of 1/60 s: Start once on each new script (stars cloned by a Start too), then Update.
	public static void Step(KeyCode key) {
		frame++;
		Time.deltaTime = 1f / 60f;
		Time.time = Time.timeSinceLevelLoad = frame / 60f;
		Input.keyDown = key;
		for (int i = 0; i < GameObject.scene.Count; i++)
			foreach (MonoBehaviour script in GameObject.scene[i].components.OfType<MonoBehaviour>())
				if (started.Add(script))
					Call(script, "Start");
		foreach (GameObject gameObject in GameObject.scene.ToList())
			foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>())
				Call(script, "Update");
	}

	static void Call(MonoBehaviour script, string method) {
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
	}

	public static bool IsStar(GameObject gameObject) => gameObject.name == "Star";

	public static void Print() {
		Console.WriteLine($"t = {Time.time:F2} s, live stars: {GameObject.scene.Count(IsStar)}");
		foreach (GameObject gameObject in GameObject.scene.Where(g => !IsStar(g)))
			Console.WriteLine($"  {gameObject.name} {gameObject.transform.position} {gameObject.transform.rotation}");
	}
}

// A plain stand-in for the game engine's scripting API, not the engine: only the members that the
// demo's scripts and its example call. The example does the engine's part (scene, frames, keys).
using System.Collections.Generic;
using SN = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal SN.Vector3 N => new SN.Vector3(x, y, z);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 right => new Vector3(1f, 0f, 0f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);
		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		Quaternion(SN.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		SN.Quaternion N => new SN.Quaternion(x, y, z, w);
		public static Quaternion identity => new Quaternion(SN.Quaternion.Identity);
		public static Quaternion AngleAxis(float angle, Vector3 axis) => new Quaternion(SN.Quaternion.CreateFromAxisAngle(SN.Vector3.Normalize(axis.N), angle * Mathf.Deg2Rad));
		// Turns about z first, then x, then y, as the engine's Euler angles do.
		public static Quaternion Euler(float x, float y, float z) => new Quaternion(SN.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.N * b.N);
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			SN.Vector3 r = SN.Vector3.Transform(v.N, q.N);
			return new Vector3(r.X, r.Y, r.Z);
		}
		public override string ToString() => $"({x:F3}, {y:F3}, {z:F3}, {w:F3})";
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(System.Math.PI / 180.0), Rad2Deg = (float)(180.0 / System.Math.PI);
		public static float Sin(float f) => System.MathF.Sin(f);
		public static float Tan(float f) => System.MathF.Tan(f);
		public static float Atan(float f) => System.MathF.Atan(f);
		public static float Abs(float f) => System.MathF.Abs(f);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public class Object {
		// Clones the original's GameObject with copies of its components into the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component component = (Component)original;
			GameObject clone = new GameObject(component.gameObject.name);
			clone.components.Clear();
			foreach (Component c in component.gameObject.components)
				clone.Add((Component)c.MemberwiseClone());
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone.components[component.gameObject.components.IndexOf(component)];
		}
		public static void Destroy(GameObject gameObject) { GameObject.scene.Remove(gameObject); }
	}

	public class GameObject : Object {
		// The live objects of the scene, in the order they came in.
		public static readonly List<GameObject> scene = new List<GameObject>();
		public string name;
		public readonly List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}
		public Transform transform => (Transform)components[0];
		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		// Turns in local space: the new turn comes after the current rotation.
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
	}

	public class Camera : Component {
		public static Camera main;
		public float fieldOfView, aspect;
	}

	public class Terrain : Component {
		public static Terrain activeTerrain;
		// Heights by [z, x], one sample a unit from the terrain's own position.
		public float[,] heights;
		public float SampleHeight(Vector3 position) {
			Vector3 origin = transform.position;
			return heights[(int)(position.z - origin.z), (int)(position.x - origin.x)];
		}
	}

	public static class Time {
		public static float deltaTime, time, timeSinceLevelLoad;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input {
		// The key pressed this frame.
		public static KeyCode keyDown;
		public static bool GetKeyDown(KeyCode key) => key == keyDown;
	}

	public static class Application {
		public static bool quitCalled;
		public static void Quit() { quitCalled = true; }
	}

	public static class Screen {
		public static bool showCursor = true;
	}
}

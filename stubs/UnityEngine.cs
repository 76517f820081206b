// Stand-in for the Unity engine: the members that src/ and the start call. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localRotation;
	}

	public class GameObject {
		public static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public void SetActive (bool value) => activeSelf = value;

		public void SendMessage (string methodName) {
			foreach (Component component in components)
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
		}

		public static GameObject Find (string name) => scene.Find (o => o.activeSelf && o.name == name);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
	}

	// A rotation is kept as its Euler angles.
	public static class Quaternion {
		public static Vector3 Euler (float x, float y, float z) => new Vector3 (x, y, z);
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);

		public static float Lerp (float a, float b, float t) => a + (b - a) * Clamp (t, 0, 1);
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) => ints.GetValueOrDefault (key);

		public static void SetInt (string key, int value) => ints [key] = value;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform;
		public static int loadedLevel;

		public static void LoadLevel (int index) {
			loadedLevel = index;
			GameObject.scene.Clear ();
		}
	}

	public static class Input {
		public static Vector3 acceleration;
	}

	public static class Time {
		/// <summary>
		/// Fixed here; Unity measures it each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : MonoBehaviour {
		public void PlayOneShot (AudioClip clip) => Debug.Log ("plays " + clip.name);
	}

	public class Camera : MonoBehaviour {
		/// <summary>
		/// Found by the name Main Camera here; Unity returns the first enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => GameObject.Find ("Main Camera")?.GetComponent<Camera> ();
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}

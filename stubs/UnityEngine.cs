// Stand-in for the Unity engine: what src/ calls and the example needs to build a scene and play frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject : Object {
		List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class Transform : Component {
		Transform parent;
		List<Transform> children = new List<Transform> ();
		public Transform root { get { return parent == null ? this : parent.root; } }

		public void SetParent (Transform parent) {
			this.parent = parent;
			parent.children.Add (this);
		}

		public Transform Find (string path) {
			Transform found = this;
			foreach (string name in path.Split ('/'))
				found = found?.children.Find (child => child.gameObject.name == name);
			return found;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
	}

	public class Texture2D : Object {
	}

	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public struct Vector2 {
		public Vector2 (float x, float y) { }
	}

	public class Sprite : Object {
		public Texture2D texture;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) {
			return new Sprite { texture = texture };
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, unlike Unity, which reports the actual screen or
		/// window size.
		/// </summary>
		public const int width = 1280;
		public const int height = 720;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this dictionary for the life of the process, unlike Unity, which
		/// persists them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	public static class Random {
		public static int Range (int min, int max) {
			return System.Random.Shared.Next (min, max);
		}
	}

	public class AsyncOperation {
		public float progress;
		public bool allowSceneActivation;
		public bool isDone;
		internal string level;
	}

	public static class Application {
		static AsyncOperation loading;
		public static string loadedLevelName;

		public static AsyncOperation LoadLevelAsync (int index) {
			// The index becomes the level name as a decimal string, so loading 4 reports "4";
			// Unity reports the loaded scene's own name.
			return LoadLevelAsync (index.ToString ());
		}

		public static AsyncOperation LoadLevelAsync (string name) {
			loading = new AsyncOperation { level = name };
			return loading;
		}

		public static void PlayFrame () {
			if (loading.progress < 0.9f) {
				loading.progress += 0.45f;
			} else if (loading.allowSceneActivation) {
				loading.progress = 1f;
				loading.isDone = true;
				loadedLevelName = loading.level;
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Image : MonoBehaviour {
		public Sprite sprite;
		public float fillAmount;
	}
}

// Plain stand-in for the Unity engine: only what the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () => $"({x}, {y}, {z})";
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Unlike Unity, which destroys the object after the current frame's update, this stub only
		/// unlinks it from its parent's list at once.
		/// </summary>
		public static void Destroy (GameObject obj) => obj.transform.Siblings ().Remove (obj.transform);
	}

	public class GameObject : Object {
		// The scene's root objects.
		internal static List<Transform> scene = new List<Transform> ();
		List<Component> components = new List<Component> ();
		public string tag;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (transform);
		}
		public void SetActive (bool value) => activeSelf = value;
		public Component AddComponent (Type type) {
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T AddComponent<T> () where T : Component => (T) AddComponent (typeof (T));
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		// Calls the named method, public or not, of each script (with the value if it takes one), running a routine it returns.
		public void SendMessage (string methodName, object value = null) {
			// Unity sends no messages to inactive objects; this stub calls their scripts too.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ()) {
				MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method?.Invoke (script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 1 ? new[] { value } : null, null) is IEnumerator routine)
					script.StartCoroutine (routine);
			}
		}
		// Walks the '/'-separated names from the roots, through active objects only.
		public static GameObject Find (string path) => Find (scene, path.Split ('/'), 0);
		static GameObject Find (List<Transform> list, string[] names, int i) {
			foreach (Transform t in list) {
				GameObject found = !t.gameObject.activeSelf || t.name != names[i] ? null : i == names.Length - 1 ? t.gameObject : Find (t.children, names, i + 1);
				if (found != null) return found;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public new string name => gameObject.name;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
		public Transform parent {
			get => parentTransform;
			set { Siblings ().Remove (this); parentTransform = value; Siblings ().Add (this); }
		}
		internal List<Transform> Siblings () => parentTransform == null ? GameObject.scene : parentTransform.children;
		// A direct child, active or not.
		public Transform FindChild (string name) => children.Find (child => child.name == name);
		public IEnumerator GetEnumerator () => children.GetEnumerator ();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Runs the routine through at once, waiting out each WaitForSeconds on the calling thread.
		public void StartCoroutine (IEnumerator routine) {
			// Unity runs a coroutine only to its first yield and resumes it in later frames; this
			// stub runs it to its end inside the call.
			while (routine.MoveNext ())
				if (routine.Current is WaitForSeconds wait) Thread.Sleep ((int) (wait.seconds * 1000));
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }
	public class Animator : Behaviour { }

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class AudioClip { public float length; }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Unlike Unity, isPlaying stays true after the clip's length has passed, until Pause.
		/// </summary>
		public void Play () => isPlaying = true;
		public void Pause () => isPlaying = false;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public class Camera : Behaviour {
		public static Camera main;
		public float orthographicSize = 5;
		/// <summary>
		/// Camera.main is the last camera made, unlike Unity's enabled camera tagged MainCamera.
		/// </summary>
		public Camera () { main = this; }
		// Orthographic: the screen's centre is the camera's position, its height 2 x orthographicSize.
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			float unit = 2 * orthographicSize / Screen.height;
			return new Vector3 (c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}
	}

	public static class Application {
		public static string loadedLevelName, openedURL;
		// Empties the scene; the example builds the next one.
		public static void LoadLevel (string name) {
			GameObject.scene.Clear ();
			loadedLevelName = name;
		}
		// Records the address and opens nothing.
		public static void OpenURL (string url) => openedURL = url;
	}
}

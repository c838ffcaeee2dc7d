// Stand-in for the UnityEngine game engine, which no registry serves and which is not rebuilt: only
// the members that src/ calls, and the few that the host's part (example/) needs to drive them.
// Scenes, frames, input, PlayerPrefs and a physics of spheres are kept in memory; what would sound
// or open a browser is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public float distance;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Object {
		public string name { get; set; }

		public static implicit operator bool(Object o) => o != null;

		// The copy of a prefab (or of a scene object) joins the scene, with copies of its components.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject from = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			foreach (Component c in from.components.Where(c => !(c is Transform))) {
				copy.Add((Component)c.MemberwiseClone());
			}
			copy.transform.position = position;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) {
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Add(new Transform());
			Engine.objects.Add(this);
		}

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

		public void SendMessage(string method, object arg = null) {
			foreach (Component c in components.ToList()) {
				Engine.Call(c, method, arg);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate(float x, float y, float z) {
			eulerAngles += new Vector3(x, y, z);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material {
		private Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
		public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;

		// Away from the position, force over mass, fading to none at the radius.
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwards) {
			Vector3 away = transform.position - position;
			if (away.magnitude < radius) {
				velocity += away.normalized * (force / mass * (1 - away.magnitude / radius));
			}
		}
	}

	// A sphere of radius about its object's position.
	public class Collider : Component {
		public float radius = 1;

		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
			Vector3 to = transform.position - ray.origin;
			Vector3 d = ray.direction;
			float along = to.x * d.x + to.y * d.y + to.z * d.z;
			float off = (to - d * along).magnitude;
			hit = new RaycastHit { distance = along - MathF.Sqrt(MathF.Max(0, radius * radius - off * off)) };
			return off <= radius && along >= 0 && hit.distance <= maxDistance;
		}
	}

	public static class Physics {
		public static Collider[] OverlapSphere(Vector3 centre, float radius) =>
			Engine.objects.Select(o => o.collider).Where(c => c && (c.transform.position - centre).magnitude <= radius + c.radius).ToArray();
	}

	// Looks along +x from its position: screen x is world z, screen y is world y, one pixel a unit.
	public class Camera : Component {
		public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c);
		public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = ScreenToWorldPoint(p), direction = new Vector3(1, 0, 0) };
		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + new Vector3(p.z, p.y, p.x);

		public Vector3 WorldToScreenPoint(Vector3 w) {
			Vector3 d = w - transform.position;
			return new Vector3(d.z, d.y, d.x);
		}
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { Escape, DownArrow }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host for a frame.
	public static class Input {
		public static List<Touch> touches = new List<Touch>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int i) => touches[i];
		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		private static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static string loadedLevelName;
		internal static string levelToLoad;
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Time {
		public static float deltaTime;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; Console.WriteLine(gameObject.name + ": play"); }
		public void Stop() { isPlaying = false; Console.WriteLine(gameObject.name + ": stop"); }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine(gameObject.name + ": play once " + clip.name); }
	}

	// The host's side: the scene, the level loader and one frame step.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<string> loader;
		internal static List<GameObject> destroyed = new List<GameObject>();
		private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		// A prefab is held outside the scene: not found, not updated, not hit.
		public static GameObject Prefab(GameObject o) {
			objects.Remove(o);
			return o;
		}

		public static void Clear() {
			objects.Clear();
			destroyed.Clear();
			started.Clear();
		}

		// Start once for each behaviour new to the scene, Update for all, then the deferred
		// destroys and level load.
		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> all = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in all.Where(started.Add).ToList()) {
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in all) {
				Call(b, "Update");
			}
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (Application.levelToLoad != null) {
				Clear();
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
				loader(Application.loadedLevelName);
			}
		}

		internal static void Call(Component c, string method, object arg = null) {
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}
}

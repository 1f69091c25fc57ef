// Stand-in for the Unity engine: only the members that the scripts call, plus the frame step and
// scene hooks (Engine) that the example needs to play the engine's part. No drawing, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	// The scene and the frame loop, driven by the example.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		// Builds the scene of that name once a level load has cleared the old one.
		public static Action<string> loader;
		internal static string pendingLevel;
		static List<(IEnumerator routine, GameObject owner, float at)> routines = new List<(IEnumerator, GameObject, float)>();
		static List<(Object target, float at)> destroys = new List<(Object, float)>();

		// Takes an object and its children out of the scene, to be an original for Instantiate.
		public static GameObject Prefab(GameObject obj)
		{
			foreach (GameObject o in obj.Tree()) objects.Remove(o);
			return obj;
		}
		// One frame: new behaviours start, then the frame's input event (a click, a trigger), the
		// updates, the coroutines that are due, the delayed destroys and a pending level load.
		public static void Step(Action input)
		{
			Time.deltaTime = 1f / 60;
			Time.fixedTime += Time.deltaTime;
			List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in live.Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start", null);
			}
			if (input != null) input();
			foreach (MonoBehaviour b in live)
				if (b.gameObject.alive && b.gameObject.activeInHierarchy && b.gameObject.components.Contains(b)) Call(b, "Update", null);
			foreach (var r in routines.ToList()) {
				if (r.at > Time.fixedTime) continue;
				routines.Remove(r);
				// Coroutines of an object that is inactive but not destroyed still run in this
				// stub; Unity stops an object's coroutines when it is deactivated.
				if (r.owner.alive) Run(r.routine, r.owner);
			}
			foreach (var d in destroys.ToList())
				if (d.at <= Time.fixedTime) {
					destroys.Remove(d);
					Object.Destroy(d.target);
				}
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject o in objects.ToList())
					if (!o.Root().kept) Object.Destroy(o);
				Application.loadedLevelName = level;
				loader(level);
			}
		}
		internal static void DestroyLater(Object target, float seconds)
		{
			destroys.Add((target, Time.fixedTime + seconds));
		}
		// Calls a method of a component by name, with the argument when it takes one; a returned
		// IEnumerator runs as a coroutine.
		internal static void Call(Component c, string method, object arg)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method is skipped silently, so SendMessage to an object with no receiver
			// does nothing here; Unity's SendMessage logs an error in that case by default.
			if (m == null) return;
			object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			if (result is IEnumerator routine) Run(routine, c.gameObject);
		}
		static void Run(IEnumerator routine, GameObject owner)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add((routine, owner, Time.fixedTime + (wait == null ? 0 : wait.seconds)));
		}
	}

	public class Object {
		string objectName;
		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Clone((GameObject)original, null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
		static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject clone = new GameObject(original.name);
			clone.tag = original.tag;
			clone.active = original.active;
			clone.transform.parent = parent;
			clone.transform.local = original.transform.local;
			clone.transform.rotation = original.transform.rotation;
			clone.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform))) {
				// Components are copied shallowly, so fields that point into the original's
				// hierarchy still point there; Unity's Instantiate points such references at the
				// matching parts of the clone.
				Component copy = (Component)c.MemberwiseClone();
				if (copy is MonoBehaviour b) b.started = false;
				clone.Add(copy);
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, clone.transform);
			return clone;
		}
		public static void Destroy(Object obj)
		{
			// Destruction is immediate in this stub; Unity destroys objects at the end of the
			// current frame.
			if (obj is Component c) {
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)obj;
			if (go == null || !go.alive) return;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach (GameObject o in go.Tree()) {
				o.alive = false;
				Engine.objects.Remove(o);
			}
		}
		public static void Destroy(Object obj, float seconds)
		{
			Engine.DestroyLater(obj, seconds);
		}
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool alive = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Add(transform);
			Engine.objects.Add(this);
		}
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}
		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			// Awake runs on every added component, even on an inactive object; Unity holds Awake
			// back until the object is first active.
			Engine.Call(c, "Awake", null);
			return c;
		}
		public void SendMessage(string method, object arg)
		{
			foreach (Component c in components.ToList()) Engine.Call(c, method, arg);
		}
		internal GameObject Root()
		{
			return transform.parent == null ? this : transform.parent.gameObject.Root();
		}
		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform {
			get { return gameObject.transform; }
		}
		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	// Positions are the parent's position plus a local offset; rotation and scale move nothing.
	public class Transform : Component {
		internal Vector3 local;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}
		public void SetParent(Transform p)
		{
			parent = p;
		}
		public Transform GetChild(int index)
		{
			return children[index];
		}
		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}
	}

	public class Collider : Component {
	}

	public class Material {
		public Color color;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}
		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	// There is no sound here: playing prints the source's name.
	public class AudioSource : Component {
		public void Play()
		{
			Console.WriteLine(name + " plays");
		}
	}

	// A top-down camera over the ground plane: the screen is 800 x 480 pixels, 40 a unit, its
	// centre under the camera.
	public class Camera : Component {
		public static Camera main {
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(); }
		}
		public Ray ScreenPointToRay(Vector3 point)
		{
			return new Ray { origin = transform.position + new Vector3((point.x - 400) / 40, 0, (point.y - 240) / 40) };
		}
	}

	// A ray straight down from its origin.
	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			// Every ray hits the ground plane y = 0 under its origin; Unity's Raycast hits only
			// colliders and returns false when none is in the way.
			hit = new RaycastHit { point = new Vector3(ray.origin.x, 0, ray.origin.z) };
			return true;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		public static Vector2 left {
			get { return new Vector2(-1, 0); }
		}
		public static Vector2 operator *(Vector2 v, float d)
		{
			return new Vector2(v.x * d, v.y * d);
		}
		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 to = target - current;
			float distance = (float)Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
			if (distance <= maxDistanceDelta) return target;
			return current + to * (maxDistanceDelta / distance);
		}
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	// Kept as Euler angles: nothing here turns.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}
		public static Color HSVToRGB(float H, float S, float V)
		{
			float h = (H - (float)Math.Floor(H)) * 6;
			int i = (int)h;
			float f = h - i, p = V * (1 - S), q = V * (1 - S * f), t = V * (1 - S * (1 - f));
			switch (i) {
				case 0: return new Color(V, t, p);
				case 1: return new Color(q, V, p);
				case 2: return new Color(p, V, t);
				case 3: return new Color(p, q, V);
				case 4: return new Color(t, p, V);
				default: return new Color(V, p, q);
			}
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float fixedTime;
	}

	// The pointer, set by the example.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool held;
		public static bool released;

		/// <summary>
		/// The button number and the button name are ignored: both methods report the flags that
		/// Program sets.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return held;
		}
		public static bool GetButtonUp(string buttonName)
		{
			return released;
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for one run; Unity's PlayerPrefs are saved between runs.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}
		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
		// There is no browser here: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public static class Debug {
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

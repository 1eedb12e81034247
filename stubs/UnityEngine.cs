// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only the members the game's scripts
// call, plus the smallest host side (Host) that the example and the tests drive. No renderer and no
// physics simulation: the host sends the physics messages, and the screen is the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// Only three keys exist here, and their numeric values differ from Unity's KeyCode.
	/// </summary>
	public enum KeyCode { E, R, Escape }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum SystemLanguage { English, French, German, Italian, Russian, Spanish, Turkish, Unknown }
	public class HideInInspector : Attribute { }
	public class Texture2D { }
	public class GUIStyle { }
	public class Material { public Color color = new Color(1, 1, 1); }

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
		public static Color blue => new Color(0, 0, 1);
		public static Color black => new Color(0, 0, 0);
		public static Color cyan => new Color(0, 1, 1);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f);
		public static Color green => new Color(0, 1, 0);
		public static Color red => new Color(1, 0, 0);
		public static Color magenta => new Color(1, 0, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		internal N.Vector3 n => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Quaternion
	{
		internal N.Quaternion q;
		public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Only a GameObject can be copied here, while Unity's Instantiate takes any Object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Wake();
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Component => Host.Components().OfType<T>().FirstOrDefault();

		public static T[] FindObjectsOfType<T>() where T : Component => Host.Components().OfType<T>().ToArray();

		// Takes the object and its children out of the scene now; the scripts that woke get OnDestroy.
		public static void Destroy(Object obj)
		{
			GameObject o = (GameObject)obj;
			foreach (Component c in o.Tree().SelectMany(t => t.components).Where(c => c.awoken).ToList()) c.Call("OnDestroy");
			o.transform.Detach();
			Host.kept.Remove(o);
		}

		public static void DontDestroyOnLoad(Object target) => Host.kept.Add((GameObject)target);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.roots.Add(this);
		}

		// Active, and in the loaded scene rather than in a prefab.
		internal bool live => activeSelf && (transform.parent == null ? Host.roots.Contains(this) : transform.parent.gameObject.live);

		internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

		internal void Wake()
		{
			foreach (GameObject o in Tree().Where(o => o.live).ToList())
				foreach (Component c in o.components.Where(c => !c.awoken).ToList()) { c.awoken = true; c.Call("Awake"); }
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components.Where(c => c != transform)) copy.components.Add(c.Clone(copy));
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}

		public void SetActive(bool value) { activeSelf = value; Wake(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			Wake();
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// A method that no component defines is skipped silently, while Unity's SendMessage logs
		/// an error unless DontRequireReceiver is passed.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToList()) c.Call(methodName, value);
		}

		/// <summary>
		/// The options argument is ignored, and each live object in the tree gets the message with
		/// no value.
		/// </summary>
		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			foreach (GameObject o in Tree().Where(o => o.live).ToList()) o.SendMessage(methodName);
		}

		// A "Parent/child" path matches the end of the object's path in the hierarchy.
		public static GameObject Find(string name) => Host.Active().FirstOrDefault(o => ("/" + o.Path()).EndsWith("/" + name));

		string Path() => transform.parent == null ? name : transform.parent.gameObject.Path() + "/" + name;

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Active().Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool awoken, started;

		internal Component Clone(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}

		// Calls a script's own method by name, public or private, as Unity's messages do.
		internal void Call(string method, object value = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		// Runs to its first yield now, then resumes once a frame while its object is active.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Host.coroutines.Add((this, routine));
		}
	}

	public class Collider : Component { }

	public class Collision
	{
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; }
	}

	public struct RaycastHit { public Collider collider; }

	public class Transform : Component
	{
		Vector3 p;
		Transform up;
		internal List<Transform> children = new List<Transform>();
		/// <summary>
		/// A plain field: changing it does not turn or move the children, unlike Unity's rotation.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		// World position; children move with their parent.
		public Vector3 position
		{
			get => p;
			set { foreach (Transform c in children) c.position += value - p; p = value; }
		}

		public Transform parent
		{
			get => up;
			set
			{
				Detach();
				up = value;
				if (up == null) Host.roots.Add(gameObject); else up.children.Add(this);
			}
		}

		// Takes this transform out of its parent's children, or out of the scene's roots.
		internal void Detach()
		{
			if (up == null) Host.roots.Remove(gameObject); else up.children.Remove(this);
		}

		public void LookAt(Transform target)
		{
			N.Vector3 f = N.Vector3.Normalize(target.position.n - p.n);
			N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			N.Vector3 u = N.Vector3.Cross(f, r);
			rotation.q = N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
		}

		// Degrees about the local axes, z then x then y, as Unity's Euler angles.
		public void Rotate(float x, float y, float z)
		{
			const float d = MathF.PI / 180;
			rotation.q = N.Quaternion.Normalize(rotation.q * N.Quaternion.CreateFromYawPitchRoll(y * d, x * d, z * d));
		}

		public Vector3 TransformDirection(Vector3 direction) => Vector3.From(N.Vector3.Transform(direction.n, rotation.q));
	}

	public static class Physics
	{
		// Every collider is a sphere of radius 0.5 about its object; the nearest one hit counts.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			N.Vector3 d = N.Vector3.Normalize(direction.n);
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (Collider c in Host.Components().OfType<Collider>())
			{
				N.Vector3 oc = c.transform.position.n - origin.n;
				float along = N.Vector3.Dot(oc, d), h = 0.25f - (oc.LengthSquared() - along * along);
				float t = along - MathF.Sqrt(h);
				if (h >= 0 && t >= 0 && t <= nearest) { nearest = t; hitInfo.collider = c; }
			}
			return hitInfo.collider != null;
		}
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Host.held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Host.held.Contains(key) && !Host.last.Contains(key);
		public static bool GetKeyUp(KeyCode key) => !Host.held.Contains(key) && Host.last.Contains(key);
	}

	public static class Application
	{
		public static int loadedLevel => Host.level;
		public static string loadedLevelName => Host.scenes[Host.level].name;
		public static void LoadLevel(string name) => LoadLevel(Host.scenes.FindIndex(s => s.name == name));
		public static void LoadLevel(int index) { if (index >= 0 && index < Host.scenes.Count) Host.pending = index; }
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
		public static void Quit() => Host.quit = true;

		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo c = CultureInfo.CurrentUICulture;
				while (!c.IsNeutralCulture && c.Parent != c) c = c.Parent;
				return Enum.TryParse(c.EnglishName, out SystemLanguage l) && Enum.IsDefined(l) ? l : SystemLanguage.Unknown;
			}
		}
	}

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	/// <summary>
	/// Fixed at 0.02 seconds, while Unity's deltaTime is measured each frame.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f; }

	public static class Screen
	{
		/// <summary>
		/// A fixed 1920 by 1080, not the real display.
		/// </summary>
		public static int width => 1920;
		public static int height => 1080;
	}

	public static class GUI
	{
		/// <summary>
		/// Prints the text and ignores the rectangle.
		/// </summary>
		public static void Label(Rect position, string text) => Console.WriteLine(text);
	}

	// The host's side: the scenes in build order, and one frame at a time.
	public static class Host
	{
		public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static bool quit;
		internal static int level, pending = -1;
		internal static List<GameObject> roots = new List<GameObject>(), kept = new List<GameObject>();
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = held;
		internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		public static IEnumerable<GameObject> Active() => roots.ToList().SelectMany(o => o.Tree()).Where(o => o.live);

		internal static IEnumerable<Component> Components() => Active().SelectMany(o => o.components);

		// Takes an object out of the scene, to be copied in by Instantiate.
		public static void Prefab(GameObject o) => roots.Remove(o);

		public static void Frame(params KeyCode[] keys)
		{
			last = held;
			held = new HashSet<KeyCode>(keys);
			Each("Start", true);
			Each("Update", false);
			foreach (var c in coroutines.ToList())
				if (!c.owner.gameObject.live || !c.routine.MoveNext()) coroutines.Remove(c);
			Each("OnGUI", false);
			if (pending >= 0) Load(pending);
		}

		// Replaces the scene, keeping the DontDestroyOnLoad objects, and starts its scripts.
		public static void Load(int index)
		{
			level = index;
			pending = -1;
			foreach (GameObject o in roots.Where(o => !kept.Contains(o)).ToList()) Object.Destroy(o);
			scenes[level].build();
			Each("Start", true);
		}

		static void Each(string method, bool starting)
		{
			bool called = false;
			foreach (MonoBehaviour b in Components().OfType<MonoBehaviour>().ToList())
				if (b.enabled && b.gameObject.live && b.started != starting) { b.started = true; b.Call(method); called = true; }
			// Start also reaches the behaviours that those Start calls added.
			if (starting && called) Each(method, true);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}

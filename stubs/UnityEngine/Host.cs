// Stand-in for the Unity engine: the host side that Unity's player does (not Unity API). It holds
// the scene table, runs the frames in Unity's order, copies and destroys objects, runs coroutines,
// loads levels and takes the mouse. The player program and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// A frame of 0.01 s and Unity's fixed step of 0.02 s: FixedUpdate and the physics step run on every second frame.
		public const float FrameTime = 0.01f, FixedTime = 0.02f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<string> Log = new List<string>();
		public static Action<string> Output;
		public static string Level { get; private set; }
		public static bool Quit { get; internal set; }
		public static List<GUI.Item> Screen { get; private set; } = new List<GUI.Item>();

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static long frame;
		internal static string pendingLevel;
		internal static Vector2 mouse, pressPoint;
		internal static bool held, down, up, fixedStep;
		static bool building;
		static List<MonoBehaviour> awakeQueue = new List<MonoBehaviour>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// Clears everything the engine holds (the game's own statics stay the game's).
		public static void Reset(int seed)
		{
			scene = new List<GameObject>();
			destroyQueue.Clear(); coroutines.Clear(); awakeQueue.Clear(); Log.Clear();
			Screen = new List<GUI.Item>();
			frame = 0; pendingLevel = null; Level = null; Quit = false;
			mouse = pressPoint = new Vector2(0, 0); held = down = up = false;
			Random.source = new System.Random(seed);
			AudioListener.volume = 1;
			Physics.contacts.Clear();
		}

		public static void Start(string level) { Load(level, false); }

		public static void Frame()
		{
			if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; Load(level, true); }
			for (int pass = 0; pass < 10; pass++)
			{
				List<MonoBehaviour> fresh = Behaviours(false).Where(b => !b.started).ToList();
				if (fresh.Count == 0) break;
				foreach (MonoBehaviour b in fresh) if (b && !b.started) { b.started = true; Send(b, "Start"); }
			}
			if (frame % (long)Math.Round(FixedTime / FrameTime) == 0)
			{
				fixedStep = true;
				foreach (MonoBehaviour b in Behaviours(true)) Send(b, "FixedUpdate");
				Physics.Step();
				fixedStep = false;
			}
			foreach (MonoBehaviour b in Behaviours(true)) Send(b, "Update");
			foreach (Coroutine c in coroutines.ToList()) c.Step();
			GUI.Begin();
			foreach (MonoBehaviour b in Behaviours(true)) Send(b, "OnGUI");
			Screen = GUI.End();
			foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			frame++;
			down = up = false;
		}

		public static void Wait(float seconds) { for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Quit; i--) Frame(); }

		// The mouse, in screen points with the origin at the top left; each call runs one frame.
		public static void Press(float x, float y) { mouse = pressPoint = new Vector2(x, y); held = down = true; Frame(); }
		public static void Release() { held = false; up = true; Frame(); }
		public static void Move(float x, float y, float seconds)
		{
			Vector2 from = mouse;
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 1; i <= frames && !Quit; i++)
			{
				mouse = new Vector2(from.x + (x - from.x) * i / frames, from.y + (y - from.y) * i / frames);
				Frame();
			}
		}
		public static void Click(float x, float y) { Press(x, y); Release(); }

		// Takes an object (with its children) out of the scene: a prefab, seen only through its copies.
		public static GameObject Prefab(GameObject go)
		{
			foreach (Transform t in go.transform.Tree()) { t.gameObject.prefab = true; scene.Remove(t.gameObject); }
			return go;
		}

		public static IEnumerable<GameObject> Live() { return scene.Where(g => g.active && !g.destroyed).ToList(); }

		internal static void Write(string line)
		{
			Log.Add(line);
			if (Output != null) Output(line);
		}

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (ReferenceEquals(b, null)) return;
			if (building || c.gameObject.prefab) awakeQueue.Add(b);
			else Send(b, "Awake");
		}

		static void Load(string level, bool announce)
		{
			foreach (GameObject g in scene.ToList()) if (!Root(g).kept) DestroyNow(g);
			Level = level;
			Write("[level] " + level);
			building = true;
			Scenes[level]();
			building = false;
			List<MonoBehaviour> waking = awakeQueue.Where(b => !b.gameObject.prefab).ToList();
			awakeQueue.Clear();
			foreach (MonoBehaviour b in waking) Send(b, "Awake");
			foreach (GameObject g in Live().Where(g => !Root(g).kept))
				foreach (AudioSource source in g.components.OfType<AudioSource>()) if (source.clip) source.Play();	// play on awake
			if (announce)
				foreach (MonoBehaviour b in Behaviours(false)) Send(b, "OnLevelWasLoaded", Scenes.Keys.ToList().IndexOf(level));
		}

		static GameObject Root(GameObject g) { return g.transform.parent ? Root(g.transform.parent.gameObject) : g; }

		static List<MonoBehaviour> Behaviours(bool startedOnly)
		{
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed && (b.started || !startedOnly)).ToList();
		}

		// Sends a message by name, to a method with or without its one parameter; IEnumerator ones run as coroutines.
		internal static void Send(Component target, string message, object argument = null)
		{
			Type type = target.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
				messages[(type, message)] = method;
			}
			if (method == null || !target) return;
			try
			{
				object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
				if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)target, routine);
			}
			catch (TargetInvocationException e) { Error(type.Name + "." + message, e.InnerException); }
		}

		internal static void SendAll(GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, message, argument);
		}

		internal static void Error(string where, Exception e) { Write("[error] " + where + ": " + e.GetType().Name + ": " + e.Message); }

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			if (c.Step()) coroutines.Add(c);
			return c;
		}

		internal static void Finished(Coroutine c) { coroutines.Remove(c); }

		public static Object Copy(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			Quaternion turn = rotation * Quaternion.Inverse(source.transform.rotation);
			GameObject copy = CopyTree(source.transform, null, source.transform.position, position, turn, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			foreach (Object c in map.Values.ToList()) if (c is MonoBehaviour b) Added(b);
			return map[original];
		}

		static GameObject CopyTree(Transform source, Transform parent, Vector3 from, Vector3 to, Quaternion turn, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.gameObject.name) { tag = source.gameObject.tag, active = source.gameObject.active };
			map[source.gameObject] = g;
			map[source] = g.transform;
			g.transform.position = to + turn * (source.position - from);
			g.transform.rotation = turn * source.rotation;
			g.transform.localScale = source.localScale;
			g.transform.parent = parent;
			foreach (Component c in source.gameObject.components.Skip(1))
			{
				Component made = (Component)Activator.CreateInstance(c.GetType());
				made.gameObject = g;
				g.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in source.children.ToList()) CopyTree(child, g.transform, from, to, turn, map);
			return g;
		}

		// Copies what Unity serializes: public fields of the game's scripts, all fields of the engine's own parts.
		static void CopyFields(Object source, Object target, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				bool script = t.Assembly != typeof(Host).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && (f.IsPublic || !script))
						f.SetValue(target, Remap(f.GetValue(source), map));
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			// A List field is neither remapped nor copied, so the clone shares the original's
			// list, unlike Unity, which serializes lists into new ones.
			if (value is Object o && map.TryGetValue(o, out Object inside)) return inside;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		static void DestroyNow(Object o)
		{
			if (!o) return;
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (Transform t in g.transform.Tree().ToList())
				{
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components) c.destroyed = true;
					scene.Remove(t.gameObject);
				}
				g.transform.parent = null;
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
		}
	}

	public class Coroutine
	{
		readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		long lastFrame = -1;
		float resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

		// Runs the routine to its next yield when its wait is over; false once it has ended.
		internal bool Step()
		{
			if (!owner || !owner.gameObject.active) { Host.Finished(this); return false; }
			if (lastFrame == Host.frame || Time.time < resumeAt - 1e-4f) return true;
			lastFrame = Host.frame;
			try
			{
				if (!routine.MoveNext()) { Host.Finished(this); return false; }
			}
			catch (Exception e) { Host.Error(owner.GetType().Name + " coroutine", e); Host.Finished(this); return false; }
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays the routine. Any other yielded value, including a
			// Coroutine from StartCoroutine, resumes it on the next frame, whereas Unity waits for
			// a yielded Coroutine to finish.
			resumeAt = wait != null ? Time.time + wait.seconds : 0;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

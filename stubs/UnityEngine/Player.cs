// Stand-in for the game engine's player loop: the host's side (scenes, frames, input, output,
// PlayerPrefs file), not an engine API. Frames are driven by the host program and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
			public long order;
		}

		public static float FrameTime = 1f / 60;
		public static string Scene { get; private set; }
		public static List<string> Output { get; } = new List<string>();
		public static List<string> Labels { get; } = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static IReadOnlyDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		static string prefsFile;
		public static string PrefsFile
		{
			get { return prefsFile; }
			set { prefsFile = value; if (value != null && System.IO.File.Exists(value)) PlayerPrefs.Load(value); }
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Component> built = new List<Component>();
		internal static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Queue<Input.State> inputs = new Queue<Input.State>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static long invokeOrder;
		internal static int frame;
		internal static bool building;
		internal static string pendingScene;

		internal static void Print(string line)
		{
			Console.WriteLine(line);
			Output.Add(line);
		}

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders[name] = build;
		}

		/// <summary>What a LoadLevel does at the end of a frame, at once.</summary>
		public static void Load(string name)
		{
			Action build;
			if (name == null || !builders.TryGetValue(name, out build))
			{
				Print("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
				if (!kept.Contains(go.transform.root.gameObject)) DestroyNow(go);
			Time.timeSinceLevelLoad = 0;
			Scene = name;
			building = true;
			built.Clear();
			try
			{
				build();
				foreach (Component c in built.ToArray()) Fill(c);
			}
			finally { building = false; }
			foreach (Component c in components.ToArray())
				if (!c.destroyed && c.gameObject.activeInHierarchy) AwakeOne(c);
			Print("Scene " + name);
		}

		// Inspector fields the scene builder left unset stand for objects and art the scene holds.
		static void Fill(Component c)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(HideInInspector), false)) continue;
					if (f.GetValue(c) == null) f.SetValue(c, Blank(f.FieldType, f.Name));
				}
		}

		static object Blank(Type type, string name)
		{
			if (type == typeof(GameObject)) return new GameObject(name);
			if (type == typeof(Transform)) return new GameObject(name).transform;
			if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
			if (typeof(Object).IsAssignableFrom(type)) { var asset = (Object)Activator.CreateInstance(type); asset.name = name; return asset; }
			if (type == typeof(string)) return "";
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			if (type == typeof(GUIStyle) || type.IsDefined(typeof(SerializableAttribute), false)) return Activator.CreateInstance(type);
			return null;
		}

		internal static void AwakeAll(GameObject go)
		{
			if (building) return;
			foreach (Component c in go.parts.ToArray()) AwakeOne(c);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) AwakeAll(child.gameObject);
		}

		internal static void AwakeOne(Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			Send(c, "Awake", null);
		}

		/// <summary>One frame: time, Starts, Update, Invokes, coroutines, physics, OnGUI, destroys, scene load.</summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Vector3 mouse = Input.now.mouse;
			// Unlike Unity, where a key or button stays down while it is held, each queued state
			// lasts one frame. A frame with nothing queued reads every key and button as up and
			// keeps only the mouse position.
			Input.now = inputs.Count > 0 ? inputs.Dequeue() : new Input.State { mouse = mouse };

			foreach (MonoBehaviour mb in Scripts())
				if (mb.awoken && !mb.started && IsLive(mb))
				{
					mb.started = true;
					Send(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in Scripts())
				if (mb.started && IsLive(mb)) Send(mb, "Update", null);

			List<Pending> due = invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ThenBy(p => p.order).ToList();
			invokes.RemoveAll(due.Contains);
			foreach (Pending p in due)
				if (!p.owner.destroyed) Send(p.owner, p.method, null);

			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.frame >= frame) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy || !Step(co)) coroutines.Remove(co);
			}

			// Physics steps here, after Update, Invokes and coroutines, whereas Unity runs its
			// physics step before Update.
			Physics.Step();
			Labels.Clear();
			// OnGUI is sent once per frame here; Unity calls it at least twice per frame, for
			// layout and repaint, and again for input events.
			foreach (MonoBehaviour mb in Scripts())
				if (mb.started && IsLive(mb)) Send(mb, "OnGUI", null);

			foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			if (pendingScene != null)
			{
				string next = pendingScene;
				pendingScene = null;
				Load(next);
			}
		}

		// A snapshot: each phase checks IsLive at the call, as an earlier call may switch a script off.
		static List<MonoBehaviour> Scripts() { return components.OfType<MonoBehaviour>().ToList(); }
		static bool IsLive(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

		/// <summary>Frames for that many unscaled seconds.</summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
		}

		public static void Key(KeyCode key)
		{
			var press = new Input.State();
			press.down.Add(key);
			press.held.Add(key);
			var release = new Input.State();
			release.up.Add(key);
			inputs.Enqueue(press);
			inputs.Enqueue(release);
		}

		public static void Click(float x, float y)
		{
			var at = new Vector3(x, y, 0);
			inputs.Enqueue(new Input.State { mouseDown = true, mouseHeld = true, mouse = at });
			inputs.Enqueue(new Input.State { mouseUp = true, mouse = at });
		}

		public static void Drag(float mouseX, int frames)
		{
			for (int i = 0; i < frames; i++)
				inputs.Enqueue(new Input.State { mouseDown = i == 0, mouseHeld = true, mouseX = mouseX });
			inputs.Enqueue(new Input.State { mouseUp = true });
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			var go = o as GameObject;
			if (!ReferenceEquals(go, null))
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.parts) { c.destroyed = true; components.Remove(c); }
				go.destroyed = true;
				objects.Remove(go);
				kept.Remove(go);
				return;
			}
			var part = o as Component;
			// A Transform given on its own is left as it is with no message, while Unity refuses
			// to destroy a Transform and logs an error.
			if (!ReferenceEquals(part, null) && !(part is Transform))
			{
				part.destroyed = true;
				components.Remove(part);
				part.gameObject.parts.Remove(part);
			}
			else if (ReferenceEquals(part, null)) o.destroyed = true;
		}

		internal static MethodInfo Method(Type type, string name, int maxParams)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, name, maxParams), out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= maxParams);
			return methods[(type, name, maxParams)] = found;
		}

		/// <summary>Calls the named method of a component, any access level; false when it has none.</summary>
		public static bool Send(Component c, string method, object arg)
		{
			MethodInfo m = Method(c.GetType(), method, 1);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			if (ps.Length == 1)
			{
				Type want = ps[0].ParameterType;
				if (arg != null && !want.IsInstanceOfType(arg) && arg is IConvertible)
					arg = Convert.ChangeType(arg, want, CultureInfo.InvariantCulture);
				args[0] = arg ?? (want.IsValueType ? Activator.CreateInstance(want) : null);
			}
			try
			{
				object result = m.Invoke(c, args);
				if (result is IEnumerator routine && c is MonoBehaviour mb) mb.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				// The exception is printed by type and message only and the frame goes on; Unity
				// also goes on, but it logs the stack trace too.
				Print("Exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		internal static bool Step(Coroutine co)
		{
			try { return co.routine.MoveNext(); }
			catch (Exception e)
			{
				Print("Exception: " + e.GetType().Name + ": " + e.Message);
				return false;
			}
		}

		/// <summary>
		/// For tests: forgets objects, scenes, prefs, time, input and output, and sets the scripts'
		/// static fields back to the values they had at the first Reset, as a new start would.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			objects.Clear(); components.Clear(); kept.Clear(); destroyQueue.Clear(); invokes.Clear(); coroutines.Clear();
			sceneNames.Clear(); builders.Clear(); inputs.Clear(); Output.Clear(); Labels.Clear();
			PlayerPrefs.values.Clear();
			prefsFile = null;
			Scene = null;
			pendingScene = null;
			QuitRequested = false;
			frame = 0;
			Time.timeScale = 1;
			Time.time = Time.timeSinceLevelLoad = Time.deltaTime = 0;
			Input.now = new Input.State();
			AudioListener.volume = 1;
			QualitySettings.currentLevel = QualityLevel.Good;
			Physics.Reset();
			if (firstValues == null) firstValues = FirstValues();
			foreach (var first in firstValues) first.Key.SetValue(null, first.Value);
		}

		static Dictionary<FieldInfo, object> firstValues;

		// The static fields of the scripts' assemblies, read before the first test runs them.
		static Dictionary<FieldInfo, object> FirstValues()
		{
			var values = new Dictionary<FieldInfo, object>();
			string engine = typeof(Player).Assembly.GetName().Name;
			var seen = new HashSet<string>();
			var todo = new Stack<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			while (todo.Count > 0)
			{
				Assembly a = todo.Pop();
				AssemblyName[] uses = a.GetReferencedAssemblies();
				if (!seen.Add(a.FullName) || !uses.Any(r => r.Name == engine)) continue;
				foreach (AssemblyName use in uses) todo.Push(Assembly.Load(use));
				foreach (Type t in a.GetTypes().Where(t => !t.ContainsGenericParameters))
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) values[f] = f.GetValue(null);
			}
			return values;
		}
	}
}

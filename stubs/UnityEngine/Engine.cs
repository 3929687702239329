// Stand-in for the Unity engine: the player loop. The host registers scenes, keeps prefabs out of
// the scene and runs frames; the game's scripts get Awake, OnEnable, Start, FixedUpdate, Update,
// OnDisable, Invoke, coroutines and Destroy at the end of the frame, called by name as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FixedStep = 0.02f;

		class Timed { public MonoBehaviour target; public string method; public Object victim; public float due; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; }

		static List<GameObject> scene = new List<GameObject>();
		static List<Timed> invokes = new List<Timed>();
		static List<Timed> destroys = new List<Timed>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string pendingScene;
		static bool loading;
		static float fixedClock;
		static double clock;

		/// <summary>
		/// Where the stand-ins print (sounds, addresses, ads, store answers, scenes, Debug.Log).
		/// </summary>
		public static TextWriter Out = Console.Out;

		public static void Log(string line) { Out.WriteLine(line); }

		/// <summary>
		/// Clears the scene, timers and the registered scenes, and starts PlayerPrefs afresh from
		/// the given file (none keeps them in memory only).
		/// </summary>
		public static void Reset(string prefsFile)
		{
			Unload();
			builders.Clear();
			pendingScene = null; fixedClock = 0; clock = 0; Time.time = 0; Time.timeScale = 1; Time.deltaTime = 0;
			PlayerPrefs.Open(prefsFile);
		}

		public static void RegisterScene(string name, Action build) { builders[name] = build; }

		static void Unload()
		{
			foreach (GameObject go in scene.ToList()) Remove(go);
			invokes.Clear(); destroys.Clear(); routines.Clear();
		}

		public static void LoadScene(string name)
		{
			Unload();
			Log("Scene: " + name);
			loading = true;
			try { builders[name](); }
			finally { loading = false; }
			foreach (GameObject go in scene.ToList())
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Update(mb);
		}

		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>
		/// Takes the object and its children out of the scene, as a prefab that Instantiate copies.
		/// </summary>
		public static void KeepOutOfScene(GameObject prefab)
		{
			scene.Remove(prefab);
			prefab.inScene = false;
			foreach (Transform child in prefab.transform.children) KeepOutOfScene(child.gameObject);
		}

		/// <summary>
		/// The objects of the scene, in the order they were made.
		/// </summary>
		public static IEnumerable<GameObject> SceneObjects() { return scene.ToList(); }

		internal static List<GameObject> Scene { get { return scene; } }

		internal static void Enter(GameObject go)
		{
			go.inScene = true;
			scene.Add(go);
			foreach (Transform child in go.transform.children) Enter(child.gameObject);
			if (go.transform.parent == null) Refresh(go);
		}

		/// <summary>
		/// Runs Awake, OnEnable or OnDisable where the object's activity has changed, down its
		/// children.
		/// </summary>
		internal static void Refresh(GameObject go)
		{
			if (loading || !go.inScene) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Update(mb);
			foreach (Transform child in go.transform.children.ToList()) Refresh(child.gameObject);
		}

		internal static void Refresh(Behaviour b)
		{
			if (!loading && b is MonoBehaviour && b.gameObject.inScene) Update((MonoBehaviour)b);
		}

		static void Update(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			bool active = mb.gameObject.activeInHierarchy;
			if (active && !mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
			bool want = mb.gameObject.activeInHierarchy && mb.enabled && !mb.destroyed;
			if (want && !mb.onEnabled) { mb.onEnabled = true; Call(mb, "OnEnable", null); }
			else if (!want && mb.onEnabled)
			{
				mb.onEnabled = false;
				if (!mb.gameObject.activeInHierarchy) routines.RemoveAll(r => r.owner == mb);
				Call(mb, "OnDisable", null);
			}
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Find(Type type, string name)
		{
			MethodInfo found;
			if (!methods.TryGetValue((type, name), out found)) methods[(type, name)] = found = Search(type, name);
			return found;
		}

		static MethodInfo Search(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				if (m != null) return m;
			}
			return null;
		}

		internal static bool Has(MonoBehaviour mb, string name) { return Find(mb.GetType(), name) != null; }

		/// <summary>
		/// Calls a method by name, with the value when it takes one; nothing when there is none.
		/// </summary>
		public static object Call(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return null;
			try { return m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { value } : null); }
			catch (TargetInvocationException e)
			{
				// As Unity does, the error is logged and the other scripts go on.
				Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + mb.GetType().Name + "." + name);
				return null;
			}
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay)
		{
			invokes.Add(new Timed { target = mb, method = method, due = Time.time + delay });
		}

		internal static void CancelInvokes(MonoBehaviour mb) { invokes.RemoveAll(i => i.target == mb); }

		internal static void AddCoroutine(MonoBehaviour mb, IEnumerator body)
		{
			Routine r = new Routine { owner = mb, body = body };
			if (body.MoveNext()) routines.Add(r);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add(new Timed { victim = obj, due = Time.time + delay });
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(mb => mb.enabled && !mb.destroyed).ToList();
		}

		/// <summary>
		/// Calls Start on the running behaviours that have not started, as a frame does before its
		/// updates; the host calls it before it passes on a tap.
		/// </summary>
		public static void RunStarts()
		{
			foreach (MonoBehaviour mb in Running())
				if (!mb.started && mb.enabled && mb.gameObject.activeInHierarchy) { mb.started = true; Call(mb, "Start", null); }
		}

		/// <summary>
		/// Runs one frame of dt seconds: Start, FixedUpdate every 0.02 s of scaled time with the
		/// bodies moved after it, Update, coroutines; then the clock moves on and what is due by
		/// then is run: Invoke, Destroy, and a requested scene load.
		/// </summary>
		public static void Frame(float dt)
		{
			float scaled = dt * Time.timeScale;
			Time.deltaTime = scaled;
			RunStarts();
			fixedClock += scaled;
			while (fixedClock >= FixedStep)
			{
				fixedClock -= FixedStep;
				Time.deltaTime = FixedStep;
				foreach (MonoBehaviour mb in Running()) if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "FixedUpdate", null);
				Physics.Step(FixedStep);
			}
			Time.deltaTime = scaled;
			foreach (MonoBehaviour mb in Running()) if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "Update", null);
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r)) continue;
				WWW w = r.body.Current as WWW;
				if (w != null && !w.isDone) continue;
				if (!r.body.MoveNext()) routines.Remove(r);
			}
			clock += (double)dt * Time.timeScale;
			Time.time = (float)clock;
			while (true)
			{
				Timed due = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).FirstOrDefault();
				if (due == null) break;
				invokes.Remove(due);
				if (!due.target.destroyed) Call(due.target, due.method, null);
			}
			foreach (Timed d in destroys.Where(x => x.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				if (d.victim is GameObject) Remove((GameObject)d.victim);
				else if (d.victim is Component) RemoveComponent((Component)d.victim);
			}
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
			foreach (Component c in go.components.ToList()) RemoveComponent(c);
			go.destroyed = true;
			scene.Remove(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		static void RemoveComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.onEnabled) { mb.onEnabled = false; Call(mb, "OnDisable", null); }
			c.destroyed = true;
			c.gameObject.components.Remove(c);
			invokes.RemoveAll(i => i.target == c);
			routines.RemoveAll(r => r.owner == c);
		}
	}
}

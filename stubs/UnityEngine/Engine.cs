// Stand-in for the Unity engine: the scene and the frame loop that the host drives (see Object.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float frameSeconds = 1f / 60;

		/// <summary>
		/// The host's part: builds the named scene's objects.
		/// </summary>
		public static Action<string> build;

		class Timer {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public float rate;
			public int frame;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int frame;

		internal static void Add(GameObject o) {
			o.inScene = true;
			objects.Add(o);
		}

		static void Remove(GameObject o) {
			o.inScene = false;
			objects.Remove(o);
			foreach (Transform child in o.transform.children) Remove(child.gameObject);
		}

		/// <summary>
		/// Takes a finished object and its children out of the scene, to be copied by Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject root) {
			Remove(root);
			return root;
		}

		/// <summary>
		/// The objects that are in the scene and active, with all their parents.
		/// </summary>
		public static List<GameObject> Live() {
			return objects.Where(o => o.live).ToList();
		}

		internal static IEnumerable<Collider> Colliders() {
			return Live().SelectMany(o => o.components.OfType<Collider>());
		}

		static List<MonoBehaviour> Behaviours() {
			return Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Destroy(GameObject o) {
			doomed.Add(o);
		}

		public static void Load(string level) {
			foreach (GameObject o in objects) o.inScene = false;
			objects.Clear();
			timers.Clear();
			touching.Clear();
			doomed.Clear();
			Application.loadedLevelName = level;
			Console.WriteLine("load level " + level);
			build(level);
		}

		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / frameSeconds); i++) Step();
		}

		/// <summary>
		/// One frame, with the host's input for it: touches, the Space key and a GUI click (origin
		/// top left).
		/// </summary>
		public static void Step(Touch[] touches = null, bool space = false, Vector2? click = null) {
			frame++;
			Time.frameTime = frameSeconds * Time.timeScale;
			Time.now += Time.frameTime;
			Input.frameTouches = touches ?? new Touch[0];
			Input.spaceDown = space;
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.gameObject.live) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in behaviours) if (b.gameObject.live) Call(b, "Update");
			foreach (MonoBehaviour b in behaviours) if (b.gameObject.live) Call(b, "LateUpdate");
			Triggers();
			RunTimers();
			GUI.screen = new List<GUI.Item>();
			GUI.click = click;
			foreach (MonoBehaviour b in Behaviours()) if (b.started) Call(b, "OnGUI");
			GUI.click = null;
			foreach (GameObject o in doomed) {
				o.transform.parent = null;
				Remove(o);
			}
			doomed.Clear();
			timers.RemoveAll(t => !t.owner.gameObject.inScene);
			if (Application.levelAsked != null) {
				string level = Application.levelAsked;
				Application.levelAsked = null;
				Load(level);
			}
		}

		/// <summary>
		/// Sends OnTriggerEnter to both objects of each pair of colliders, exactly one of them a
		/// trigger, that began to overlap in this frame.
		/// </summary>
		static void Triggers() {
			List<Collider> colliders = Colliders().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					(Collider, Collider) pair = (colliders[i], colliders[j]);
					if (pair.Item1.isTrigger == pair.Item2.isTrigger || !pair.Item1.Overlaps(pair.Item2)) continue;
					now.Add(pair);
					if (!touching.Contains(pair)) entered.Add(pair);
				}
			touching = now;
			foreach ((Collider a, Collider b) in entered) {
				Send(a.gameObject, b);
				Send(b.gameObject, a);
			}
		}

		static void Send(GameObject o, Collider other) {
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnTriggerEnter", other);
		}

		/// <summary>
		/// Calls a magic method by name, whatever its access, with or without its parameter. An
		/// exception is printed and the game goes on, as in the engine.
		/// </summary>
		static void Call(MonoBehaviour b, string name, object argument = null) {
			(Type, string) key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try {
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			Resume(new Timer { owner = owner, routine = routine });
		}

		static void Resume(Timer timer) {
			try {
				if (!timer.routine.MoveNext()) return;
			} catch (Exception e) {
				Console.Error.WriteLine(e);
				return;
			}
			WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
			timer.due = wait == null ? 0 : Time.now + wait.seconds;
			timer.frame = frame;
			timers.Add(timer);
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate) {
			timers.Add(new Timer { owner = owner, method = method, due = Time.now + time, rate = rate, frame = frame });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method) {
			timers.RemoveAll(t => t.owner == owner && t.method == method);
		}

		/// <summary>
		/// Runs the invokes and coroutines that are due: a wait for seconds counts scaled time, any
		/// other yield waits for the next frame.
		/// </summary>
		static void RunTimers() {
			foreach (Timer timer in timers.ToList()) {
				if (!timers.Contains(timer) || timer.due > Time.now || timer.frame >= frame) continue;
				if (timer.method == null) {
					timers.Remove(timer);
					Resume(timer);
				} else {
					timer.due += timer.rate;
					Call(timer.owner, timer.method);
				}
			}
		}
	}
}

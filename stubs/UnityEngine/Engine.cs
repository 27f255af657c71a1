// Stand-in for Unity: not Unity. Engine is the player loop that a Unity build runs for the game; the
// host (the example) gives it prefabs and scenes, feeds input and runs frames. Time, Input,
// Application, Debug and WaitForSeconds are the engine classes the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float frameStep = 1f / 60f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quit;
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		internal static List<MonoBehaviour> awakeQueue;
		internal static bool makingPrefabs;
		internal static string pendingLevel;
		internal static double time;
		internal static double levelTime;
		static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double resumeAt;
			public int frame;
			public bool stopped;
		}

		public static IEnumerable<GameObject> objects { get { return live.ToList(); } }

		public static void Reset()
		{
			foreach (GameObject g in live.ToList())
				Remove(g);
			scenes.Clear();
			routines.Clear();
			Physics.touching.Clear();
			destroyQueue.Clear();
			quit = false;
			pendingLevel = null;
			time = 0;
			frame = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Input.Reset();
		}

		// Objects made inside build are prefabs: they never wake or update, and nothing finds them.
		public static void Prefabs(Action build)
		{
			makingPrefabs = true;
			try { build(); } finally { makingPrefabs = false; }
		}

		// Replaces every live object not kept by DontDestroyOnLoad with the scene of that name; its
		// objects wake once the whole scene is built.
		public static void LoadLevel(string name)
		{
			foreach (GameObject g in live.ToList())
				if (g.transform.parent == null && !g.kept)
					Remove(g);
			Application.loadedLevelName = name;
			levelTime = time;
			awakeQueue = new List<MonoBehaviour>();
			scenes[name]();
			List<MonoBehaviour> woken = awakeQueue;
			awakeQueue = null;
			Wake(woken);
		}

		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			Input.Latch();
			for (bool any = true; any; ) {
				any = false;
				foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) {
					b.started = any = true;
					Call(b, "Start");
				}
			}
			Physics.Step();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.gameObject.live)
					Call(b, "Update");
			routines.RemoveAll(r => r.stopped);
			foreach (Routine r in routines.ToList())
				if (!r.stopped && r.frame < frame && time >= r.resumeAt - 1e-6)
					Step(r);
			FlushDestroys();
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
				FlushDestroys();
			}
		}

		static void FlushDestroys()
		{
			foreach (GameObject g in destroyQueue.ToList())
				Remove(g);
			destroyQueue.Clear();
		}

		internal static void Add(GameObject g)
		{
			g.live = true;
			live.Add(g);
		}

		static void Remove(GameObject g)
		{
			foreach (Transform child in g.transform.children.ToList())
				Remove(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
			g.live = false;
			g.destroyed = true;
			live.Remove(g);
			foreach (Routine r in routines)
				if (r.owner.gameObject == g)
					r.stopped = true;
		}

		internal static IEnumerable<MonoBehaviour> Behaviours()
		{
			return live.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		}

		internal static void Wake(List<MonoBehaviour> behaviours)
		{
			if (awakeQueue != null)
				awakeQueue.AddRange(behaviours);
			else
				foreach (MonoBehaviour b in behaviours)
					Call(b, "Awake");
		}

		internal static void Call(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// Runs a coroutine up to its next yield; a wait counts scaled time from now.
		internal static void Step(Routine r)
		{
			if (!r.stopped && r.body.MoveNext() && !r.stopped) {
				r.frame = frame;
				r.resumeAt = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			}
			else
				routines.Remove(r);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Every frame here lasts exactly 1/60 second times timeScale, unlike Unity, where
		/// deltaTime follows the real frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.frameStep * timeScale; } }
		public static float time { get { return (float)Engine.time; } }
		/// <summary>
		/// Here fixedTime equals time, unlike Unity, where it advances in fixed-timestep steps.
		/// </summary>
		public static float fixedTime { get { return (float)Engine.time; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.time - Engine.levelTime); } }
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>(), heldNext = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>(), axesNext = new Dictionary<string, float>();

		public static bool GetButtonDown(string buttonName) { return held.Contains(buttonName) && !heldBefore.Contains(buttonName); }
		public static bool GetButtonUp(string buttonName) { return !held.Contains(buttonName) && heldBefore.Contains(buttonName); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		/// <summary>
		/// Both axis calls return the set value unchanged, unlike Unity, which filters GetAxis
		/// through its input settings and leaves only GetAxisRaw unfiltered.
		/// </summary>
		public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }

		// What the host's gamepads do; the game sees it from the next frame on.
		public static void Hold(string buttonName) { heldNext.Add(buttonName); }
		public static void Release(string buttonName) { heldNext.Remove(buttonName); }
		public static void SetAxis(string axisName, float value) { axesNext[axisName] = value; }

		internal static void Latch()
		{
			heldBefore = held;
			held = new HashSet<string>(heldNext);
			axes = new Dictionary<string, float>(axesNext);
		}

		internal static void Reset()
		{
			held.Clear();
			heldBefore.Clear();
			heldNext.Clear();
			axes.Clear();
			axesNext.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static void Quit() { Engine.quit = true; }
	}

	public static class Debug
	{
		/// <summary>
		/// Writes to standard error, rather than to Unity's console and log file.
		/// </summary>
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

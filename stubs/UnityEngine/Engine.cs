// Stand-in for the Unity engine's player loop, time, scenes, saved keys, input and log.
// Engine holds the host calls with which the start and the tests play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public float until; public int frame; }

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<(string name, Action layout)> scenes = new List<(string, Action)>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<(GameObject gone, float due)> doomed = new List<(GameObject, float)>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static string clicked;
		internal static int frame, load = -1;
		internal static float realtime;
		public static bool quit, wireframeDrawn;

		public static void SetScenes(params (string name, Action layout)[] build) => scenes = build.ToList();
		public static void Hold(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
		public static void Click(string label) => clicked = label;

		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			realtime += seconds;
			frame++;
			Each("Start", b => !b.started && (b.started = true));
			Each("Update", b => b.started);
			foreach (var r in routines.ToArray())
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && (r.steps.Current is WaitForSecondsRealtime ? realtime : Time.time) >= r.until) Step(r);
			foreach (var agent in All<NavMeshAgent>()) if (agent.enabled) agent.Walk();
			// Contacts are found here after Update and the coroutines, while Unity runs its
			// physics step, with OnTriggerEnter and OnCollisionEnter, before Update.
			Touch();
			Each("OnPreRender");
			wireframeDrawn = GL.wireframe;
			Each("OnPostRender");
			Each("OnGUI");
			clicked = null;
			// Destroyed objects are removed only after OnGUI here, so the render and GUI messages
			// still see them; Unity removes them after the Update loop and before rendering.
			foreach (var d in doomed.ToArray())
				if (Time.time >= d.due) { doomed.Remove(d); d.gone.transform.parent?.children.Remove(d.gone.transform); d.gone.Gone(); }
			if (load >= 0) {
				int index = load;
				load = -1;
				foreach (var g in scene.ToArray()) g.Gone();
				routines.Clear(); doomed.Clear(); touching.Clear();
				Application.loadedLevel = index;
				Application.loadedLevelName = scenes[index].name;
				scenes[index].layout();
			}
		}

		internal static T[] All<T>() => scene.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<T>().ToArray();

		static void Each(string message, Func<MonoBehaviour, bool> when = null) {
			foreach (var b in All<MonoBehaviour>())
				if (b.enabled && b.gameObject.activeInHierarchy && (when == null || when(b))) Send(b, message);
		}

		internal static void Send(Component c, string message, params object[] args) {
			try { c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}

		internal static void Step(Routine r) {
			if (!r.steps.MoveNext()) { routines.Remove(r); return; }
			r.frame = frame;
			r.until = r.steps.Current switch { WaitForSeconds wait => Time.time + wait.seconds, WaitForSecondsRealtime wait => realtime + wait.seconds, _ => 0 };
		}

		static void Touch() {
			var colliders = All<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || (a.transform.position - b.transform.position).magnitude > a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger) { Tell(a.gameObject, "OnTriggerEnter", b); Tell(b.gameObject, "OnTriggerEnter", a); }
					else {
						Tell(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						Tell(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			touching = now;
		}

		static void Tell(GameObject g, string message, object arg) {
			foreach (var b in g.comps.OfType<MonoBehaviour>().ToArray()) Send(b, message, arg);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class WaitForSecondsRealtime {
		internal float seconds;
		public WaitForSecondsRealtime(float seconds) => this.seconds = seconds;
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index) => Engine.load = index;

		public static void LoadLevel(string name) {
			int index = Engine.scenes.FindIndex(s => s.name == name);
			if (index < 0) Debug.Log("Error: level '" + name + "' is not in the build's list of scenes");
			else LoadLevel(index);
		}

		public static void Quit() => Engine.quit = true;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Keys live in memory for this run only, while Unity's PlayerPrefs keep them on the device
		/// between runs.
		/// </summary>
		static Dictionary<string, int> keys = new Dictionary<string, int>();
		public static int GetInt(string key) => keys.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => keys[key] = value;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
	}

	public struct Rect {
		public Rect(float x, float y, float width, float height) { }
	}

	public static class GUI {
		/// <summary>
		/// The Rect is ignored and nothing is drawn: a press is the text matching the label given
		/// to Engine.Click, which is cleared after OnGUI each frame.
		/// </summary>
		public static bool Button(Rect position, string text) => text == Engine.clicked;
	}

	public static class GL {
		public static bool wireframe;
	}

	public static class Debug {
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}

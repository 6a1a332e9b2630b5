// Stand-in for the engine's player loop and services (Time, Application, PlayerPrefs, Debug,
// Input, Screen). EngineHost is the host side: the example and the tests step frames with it,
// register scene builders by name and reset everything between runs. Not the engine; see README.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class EngineHost {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(string name, bool additive)> loads = new List<(string, bool)>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		/// <summary>The stand-in for a scene file: build creates the scene's objects.</summary>
		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>A prefab asset: outside the scene, never updated, copied by Instantiate.</summary>
		public static GameObject Prefab(string name) {
			var g = new GameObject(name) { asset = true };
			objects.Remove(g);
			return g;
		}

		public static void Reset() {
			foreach (GameObject g in objects) {
				g.destroyed = true;
				foreach (Component c in g.comps) c.destroyed = true;
			}
			objects.Clear(); destroys.Clear(); invokes.Clear(); loads.Clear(); scenes.Clear();
			Time.Reset();
			PlayerPrefs.DeleteAll();
			Debug.errors.Clear();
			Application.loadedLevelName = "";
			Screen.SetResolution(1280, 720, true);
			GUI.drawn.Clear();
			UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.Reset();
			NendUnityPlugin.AD.NendAdInterstitial.Instance = new NendUnityPlugin.AD.NendAdInterstitial();
		}

		/// <summary>One frame of the given length: Start, Update, due Invokes, OnGUI, destroys, loads.</summary>
		public static void Step(float seconds) {
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var live = objects.SelectMany(g => g.comps.OfType<MonoBehaviour>()).ToList();
			// Only Start, Update and OnGUI are called here; FixedUpdate and LateUpdate never run,
			// unlike the engine, which calls them every frame or physics step.
			foreach (MonoBehaviour b in live) if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in live) if (Runs(b) && b.started) Call(b, "Update");
			while (true) {
				var due = invokes.Where(p => p.at <= Time.time).OrderBy(p => p.at).FirstOrDefault();
				if (due.target is null) break;
				invokes.Remove(due);
				if (due.target) Call(due.target, due.method);
			}
			GUI.drawn.Clear();
			// OnGUI is called once per frame here, while the engine calls it once per GUI event,
			// usually more than once a frame.
			foreach (MonoBehaviour b in live) if (Runs(b) && b.started) Call(b, "OnGUI");
			foreach (var d in destroys.Where(d => d.at <= Time.time).ToList()) {
				destroys.Remove(d);
				Kill(d.obj);
			}
			while (loads.Count > 0) {
				var (name, additive) = loads[0];
				loads.RemoveAt(0);
				if (!additive) {
					foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Kill(g);
					Application.loadedLevelName = name;
				}
				if (scenes.TryGetValue(name, out Action build)) build();
			}
		}

		/// <summary>Steps frames of the given length until that much real time has passed.</summary>
		public static void Run(float seconds, float frame = 0.02f) {
			for (int n = (int)Math.Round(seconds / frame); n > 0; n--) Step(frame);
		}

		static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static void Kill(Object obj) {
			if (!obj) return;
			obj.destroyed = true;
			if (obj is GameObject g) {
				objects.Remove(g);
				foreach (Component c in g.comps) c.destroyed = true;
				foreach (GameObject child in g.Children()) Kill(child);
			} else if (obj is Component c) c.gameObject.comps.Remove(c);
		}

		internal static IEnumerable<MethodInfo> Methods(Type type, string name) {
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name) yield return m;
		}

		/// <summary>Calls a parameterless callback; as in the engine, an exception is logged and the frame goes on.</summary>
		internal static void Call(MonoBehaviour b, string name) {
			MethodInfo m = Methods(b.GetType(), name).FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return;
			try { Invoke(b, m, null); }
			catch (Exception e) { Debug.LogError(b.GetType().Name + "." + name + ": " + e); }
		}

		internal static void Invoke(MonoBehaviour b, MethodInfo m, object[] args) {
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;

		internal static void Reset() { deltaTime = 0; time = 0; frameCount = 0; timeScale = 1; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { EngineHost.loads.Add((name, false)); }
		public static void LoadLevelAdditive(string name) { EngineHost.loads.Add((name, true)); }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug {
		public static readonly List<string> errors = new List<string>();
		public static void Log(object message) { Console.WriteLine("[log] " + message); }
		public static void LogError(object message) {
			errors.Add(message + "");
			Console.WriteLine("[error] " + message);
		}
	}

	/// <summary>No keyboard or mouse here.</summary>
	public static class Input {
		/// <summary>
		/// Always false in this stub, unlike the engine, which reports the named input-manager
		/// button.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return false; }
		public static bool GetButtonUp(string buttonName) { return false; }
	}

	public static class Screen {
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}
}

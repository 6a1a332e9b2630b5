/*
 * Shared base for the game tests: the constructor resets the engine host and registers the
 * example's scenes before each test, and the static helpers add objects, advance frames and read
 * back state. The host is static, so the assembly runs its tests one at a time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a reset engine with the example's scenes registered.</summary>
public abstract class GameTest {
	protected GameTest() {
		EngineHost.Reset();
		Scenes.Register();
	}

	protected static T Add<T>(string name = "obj") where T : Component, new() { return Scenes.Add<T>(name); }
	protected static T On<T>(Component c) where T : Component, new() { return c.gameObject.AddComponent<T>(); }
	/// <summary>
	/// Step advances the host by one 0.02-second frame.
	/// </summary>
	protected static void Step() { EngineHost.Step(0.02f); }
	protected static void Run(float seconds) { EngineHost.Run(seconds); }
	protected static bool Exists(string name) { return GameObject.Find(name); }
	protected static string Shown { get { return GameObject.Find("messageText").GetComponent<Text>().text; } }
	protected static int Played(AudioSource source, AudioClip clip) { return source.played.Count(c => c == clip); }

	/// <summary>
	/// The object is named after the tag it gets, so Col("enemy") is an object both called and
	/// tagged "enemy".
	/// </summary>
	protected static Collider Col(string tag) {
		var c = Add<BoxCollider>(tag);
		c.tag = tag;
		return c;
	}

	protected static void Load(string scene) {
		Application.LoadLevel(scene);
		Step();
	}

	/// <summary>The player as the "Start" scene makes it, standing on a spawn point at the origin.</summary>
	protected static PlayerMove Player() {
		// Two frames pass after "Start" loads additively, so the objects it creates have started
		// before the player is looked up.
		new GameObject("Start");
		Application.LoadLevelAdditive("Start");
		Step();
		Step();
		return GameObject.Find("Mr.Max_kun").GetComponent<PlayerMove>();
	}

	/// <summary>
	/// Press and release fall on separate frames, because the weapons act on the release, as the
	/// knife test shows.
	/// </summary>
	protected static void Attack(string button = "fire2") {
		CrossPlatformInputManager.SetButtonDown(button);
		Step();
		CrossPlatformInputManager.SetButtonUp(button);
		Step();
	}
}

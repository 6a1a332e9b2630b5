// The start: plays the engine's part for the main flow, title to the first room, and prints what
// happens. The engine is the stand-in in stubs/.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

static class Program {
	/// <summary>
	/// Name of the last scene announced; it starts equal to the empty loadedLevelName, so nothing
	/// prints until the first load completes.
	/// </summary>
	static string level = "";
	/// <summary>
	/// Last text seen for each Text component, so a label is printed only when its text changes.
	/// </summary>
	static readonly Dictionary<Text, string> shown = new Dictionary<Text, string>();

	static void Frames(float seconds) {
		// Frames are a fixed 0.02 s and the count is rounded: 0.1 s gives 5 frames, 5 s gives 250.
		for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--) {
			EngineHost.Step(0.02f);
			if (Application.loadedLevelName != level) Console.WriteLine("Scene loaded: " + (level = Application.loadedLevelName));
			foreach (string name in new[] { "titlemessage", "messageText" }) {
				var text = GameObject.Find(name)?.GetComponent<Text>();
				if (text == null || (shown.TryGetValue(text, out string was) && was == text.text)) continue;
				shown[text] = text.text;
				// An empty text is still recorded, so clearing a label prints nothing.
				if (text.text != "") Console.WriteLine("Text: " + text.text);
			}
		}
	}

	static void Main() {
		Scenes.Register();
		Application.LoadLevel("title");
		// LoadLevel only queues the scene, and it is built at the end of the first stepped frame,
		// so the title object exists only after this.
		Frames(0.1f);
		var titleScreen = UnityEngine.Object.FindObjectOfType<title>();
		Console.WriteLine("Load game offered: " + titleScreen.loadgame.activeSelf);
		Console.WriteLine("Click: New Game");
		titleScreen.NewGameClick();
		Frames(5);

		var player = GameObject.Find("Mr.Max_kun");
		Console.WriteLine("Player at " + player.transform.position);
		Console.WriteLine("Stick pushed forward for 1 s");
		CrossPlatformInputManager.SetAxis("Vertical", 1);
		Frames(1);
		CrossPlatformInputManager.SetAxis("Vertical", 0);
		Frames(0.1f);
		Console.WriteLine("Player at " + player.transform.position);

		var key = GameObject.Find("key");
		// No physics runs, so the trigger contact is delivered by hand, passing the key's
		// collider.
		GameObject.Find("action_seartharea").SendMessage("OnTriggerStay", key.GetComponent<Collider>());
		Console.WriteLine("The key is in the search area; action button shown: " + GameObject.Find("actionbutton").GetComponent<Button>().enabled);
		Console.WriteLine("Press: action");
		player.SendMessage("action");
		Frames(2);
		Console.WriteLine("Key count: " + player.GetComponent<Item_List>().Syozisuu[4]);
	}
}

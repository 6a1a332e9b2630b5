// Stand-in for the engine's built-in components and GUI: plain holders that keep what the game's
// scripts hand them, so the host can read it back. Nothing is rendered, played or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class Canvas : Behaviour {}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public readonly List<string> triggers = new List<string>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class AnimationState {
		public float time, length, speed = 1;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying;

		public AnimationState this[string name] {
			get {
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
				return s;
			}
		}
		public bool Play() { return isPlaying = true; }
		public bool Play(string name) { return isPlaying = true; }
		public void Stop(string name) { isPlaying = false; }
	}

	public class AudioClip : Object {
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
	}

	public class Texture : Object {}
	public class Texture2D : Texture {}

	public static class GUI {
		public static int depth;
		public static Color color = Color.white;
		/// <summary>What was drawn in the last frame's OnGUI, with the colour it was drawn in.</summary>
		public static readonly List<(Rect rect, Texture image, Color color)> drawn = new List<(Rect, Texture, Color)>();
		public static void DrawTexture(Rect position, Texture image) { drawn.Add((position, image, color)); }
	}

	public class Collider : Component {
		public bool enabled = true;
	}
	public class BoxCollider : Collider {}
	public class SphereCollider : Collider {}

	/// <summary>Moves its transform by the whole motion: there are no collisions here.</summary>
	public class CharacterController : Collider {
		public void Move(Vector3 motion) { transform.position = transform.position + motion; }
	}

	/// <summary>Nothing is simulated: a force only adds to the velocity.</summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity = velocity + force; }
	}

	public class StateMachineBehaviour {}

	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenuAttribute : Attribute {
		public ContextMenuAttribute(string itemName) {}
	}
}

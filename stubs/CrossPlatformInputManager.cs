// Replacement for the standard assets' cross-platform input: the on-screen stick and buttons (here
// the host) set virtual axes and buttons, and the scripts read them. A down or an up is seen
// during the next frame only.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput {
	public static class CrossPlatformInputManager {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<string, int> downs = new Dictionary<string, int>(), ups = new Dictionary<string, int>();

		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }
		public static bool GetButtonDown(string name) { return downs.TryGetValue(name, out int f) && f == Time.frameCount; }
		public static bool GetButtonUp(string name) { return ups.TryGetValue(name, out int f) && f == Time.frameCount; }

		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetButtonDown(string name) { downs[name] = Time.frameCount + 1; }
		public static void SetButtonUp(string name) { ups[name] = Time.frameCount + 1; }

		internal static void Reset() { axes.Clear(); downs.Clear(); ups.Clear(); }
	}
}

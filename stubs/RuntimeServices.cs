// Replacement for the Boo runtime helper that converted scripts call to join text.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
	}
}

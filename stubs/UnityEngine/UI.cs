// Stand-in for the engine's UI components: they keep the colour, text and enabled state that the
// game's scripts set. Nothing is drawn.
namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public Color color = Color.white;
	}
	public class Image : Graphic {}
	public class Text : Graphic {
		public string text = "";
	}
	public class Button : Behaviour {}
}

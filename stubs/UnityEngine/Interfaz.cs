// Stand-in for the Unity engine (not Unity itself) and its renderer: each OnGUI draw is recorded as a line
// of text for the screen, a texture shown as its name. A button returns true on the frame after a click of
// its text or texture name; a text field takes what a type command gives the field of its number.
namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public RectOffset overflow = new RectOffset();
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUISkin : Object {}

	public static class GUI
	{
		public static Color color = Color.white;
		public static Color contentColor = Color.white;
		public static GUISkin skin;

		static string Nombre(Texture t) { return t == null ? "[]" : "[" + t.name + "]"; }

		public static void Label(Rect r, string texto) { Reproductor.Dibuja("Label: " + texto); }
		/// <summary>
		/// The style is ignored here, as is the rectangle in every call of this stub; Unity uses
		/// both to place, size and colour what it draws.
		/// </summary>
		public static void Label(Rect r, string texto, GUIStyle estilo) { Label(r, texto); }
		public static void Label(Rect r, Texture imagen) { Reproductor.Dibuja("Label " + Nombre(imagen)); }
		public static void Label(Rect r, Texture imagen, GUIStyle estilo) { Label(r, imagen); }

		public static void Box(Rect r, string texto) { Reproductor.Dibuja("Box: " + texto); }
		public static void Box(Rect r, string texto, GUIStyle estilo) { Box(r, texto); }

		public static void DrawTexture(Rect r, Texture imagen) { Reproductor.Dibuja("Texture " + Nombre(imagen)); }
		public static void DrawTexture(Rect r, Texture imagen, ScaleMode modo) { DrawTexture(r, imagen); }
		public static void DrawTexture(Rect r, Texture imagen, ScaleMode modo, bool mezcla) { DrawTexture(r, imagen); }

		public static bool Button(Rect r, string texto) { Reproductor.Dibuja("Button: " + texto); return Reproductor.Pulsado(texto); }
		public static bool Button(Rect r, string texto, GUIStyle estilo) { return Button(r, texto); }
		public static bool Button(Rect r, Texture imagen) { Reproductor.Dibuja("Button " + Nombre(imagen)); return imagen != null && Reproductor.Pulsado(imagen.name); }
		public static bool Button(Rect r, Texture imagen, GUIStyle estilo) { return Button(r, imagen); }

		public static string TextField(Rect r, string texto, GUIStyle estilo)
		{
			int numero = Reproductor.campos++;
			string escrito;
			if (Reproductor.escritos.TryGetValue(numero, out escrito)) {
				Reproductor.escritos.Remove(numero);
				texto = escrito;
			}
			Reproductor.Dibuja("TextField " + numero + ": " + texto);
			return texto;
		}

		public static int SelectionGrid(Rect r, int elegido, string[] textos, int columnas, GUIStyle estilo)
		{
			for (int i = 0; i < textos.Length; i++) {
				if (Reproductor.Pulsado(textos[i])) elegido = i;
			}
			Reproductor.Dibuja("Grid: " + string.Join(" | ", textos) + " (" + (elegido >= 0 && elegido < textos.Length ? textos[elegido] : "") + ")");
			return elegido;
		}

		/// <summary>
		/// The scroll position comes back unchanged in this stub, and the view rectangle is
		/// ignored, unlike Unity, which returns the position moved by the user's dragging or wheel.
		/// </summary>
		public static Vector2 BeginScrollView(Rect r, Vector2 desplazamiento, Rect vista) { return desplazamiento; }
		public static void EndScrollView() {}
	}
}

// Stand-in for the Unity engine (not Unity itself): the touch screen and keyboard. A tap is a one-finger
// touch that begins in one frame and ends in the next; while it lasts, Physics.Raycast hits the tapped object.
namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches { get { return Reproductor.toques.ToArray(); } }
		public static int touchCount { get { return Reproductor.toques.Count; } }
		public static Touch GetTouch(int i) { return Reproductor.toques[i]; }
		public static Vector3 mousePosition { get { return touchCount > 0 ? (Vector3)GetTouch(0).position : new Vector3(Screen.width / 2, Screen.height / 2, 0f); } }
		public static bool GetMouseButton(int boton) { return boton == 0 && touchCount > 0; }
		public static bool GetKeyDown(KeyCode tecla) { return Reproductor.tecla == tecla && tecla != KeyCode.None; }
	}

	public struct Ray {}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// hits the object being tapped, and nothing else; one hidden below the ground (y < 0) is not reached
		public static bool Raycast(Ray ray, out RaycastHit hit, float distancia)
		{
			hit = new RaycastHit();
			GameObject tocado = null;
			foreach (GameObject go in Reproductor.objetos) {
				if (!go.destruido && go.name == Reproductor.nombreTocado && go.transform.position.y >= 0f) { tocado = go; break; }
			}
			if (tocado == null || Reproductor.toques.Count == 0) return false;
			hit.transform = tocado.transform;
			return true;
		}
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
	}

	public enum TouchScreenKeyboardType { Default, NumberPad }

	public class TouchScreenKeyboard
	{
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType tipo)
		{
			TouchScreenKeyboard teclado = new TouchScreenKeyboard();
			teclado.text = text;
			Reproductor.teclado = teclado;
			return teclado;
		}
	}
}

// Stand-in for the Unity engine (not Unity itself): the frame loop, level loading, time, screen and the
// application. One frame = Time advances 0.0125 s, then FixedUpdate, Update and OnGUI of every live
// MonoBehaviour (Start once before). Application.LoadLevel takes effect after the frame. The player that
// uses it (example/) gives the level table and reads the commands.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Reproductor
	{
		public static string[] niveles = new string[0];
		public static Action<string> construyeNivel;
		public static bool terminado;
		public static List<string> pantalla = new List<string>();
		public static List<string> errores = new List<string>();

		internal static List<GameObject> objetos = new List<GameObject>();
		internal static HashSet<string> nombresDelNivel = new HashSet<string>();
		internal static List<MonoBehaviour> comportamientos = new List<MonoBehaviour>();
		internal static List<Object> porDestruir = new List<Object>();
		internal static List<Touch> toques = new List<Touch>();
		internal static string nombreTocado;
		internal static KeyCode tecla;
		internal static TouchScreenKeyboard teclado;
		internal static Dictionary<int, string> escritos = new Dictionary<int, string>();
		internal static int campos;
		static string clic;
		static int nivelPendiente = -1;
		static List<string> dibujado = new List<string>();
		static Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();

		// starts the game anew at the given level
		public static void Arranca(int nivel)
		{
			foreach (GameObject go in objetos) go.Destruye();
			objetos.Clear();
			comportamientos.Clear();
			porDestruir.Clear();
			toques.Clear();
			escritos.Clear();
			pantalla.Clear();
			errores.Clear();
			clic = null;
			teclado = null;
			tecla = KeyCode.None;
			terminado = false;
			Time.time = 0f;
			Application.LoadLevel(nivel);
			CargaPendiente();
		}

		// a prefab of the level's assets: an object outside the scene, which Instantiate copies
		public static GameObject Prefab(string nombre) { return new GameObject(nombre, false); }

		// a name the level's scene has no object of (the game may make one later): Find gives null until then
		public static void SinObjeto(string nombre) { nombresDelNivel.Add(nombre); }

		public static void Fotograma()
		{
			Time.time += Time.deltaTime;
			// as in Unity, what a Start makes starts too before the frame's updates
			for (bool nuevos = true; nuevos; ) {
				nuevos = false;
				foreach (MonoBehaviour m in Vivos()) {
					if (!m.iniciado) { m.iniciado = true; nuevos = true; Llama(m, "Start"); }
				}
			}
			foreach (MonoBehaviour m in Vivos()) Llama(m, "FixedUpdate");
			foreach (MonoBehaviour m in Vivos()) Llama(m, "Update");
			DestruyePendientes();
			dibujado.Clear();
			campos = 0;
			foreach (MonoBehaviour m in Vivos()) Llama(m, "OnGUI");
			DestruyePendientes();
			pantalla = new List<string>(dibujado);
			clic = null;
			escritos.Clear();
			tecla = KeyCode.None;
			for (int i = 0; i < toques.Count; i++) {
				Touch t = toques[i];
				if (t.phase == TouchPhase.Began) { t.phase = TouchPhase.Stationary; toques[i] = t; }
				else if (t.phase == TouchPhase.Ended) toques.RemoveAt(i--);
			}
			CargaPendiente();
		}

		// a click of a GUI button's text or texture name, or of a selection grid's word, then a frame
		public static void Pulsa(string texto) { clic = texto; Fotograma(); }

		// the text of field N (from 0), or of the open touch keyboard when no number is given, then a frame
		public static void Escribe(int campo, string texto)
		{
			if (campo < 0 && teclado != null && !teclado.done) { teclado.text = texto; teclado.done = true; }
			else escritos[campo < 0 ? 0 : campo] = texto;
			Fotograma();
		}

		// a one-finger touch on a 3-D object: it begins in one frame and ends in the next
		public static void Toca(string nombre)
		{
			nombreTocado = nombre;
			Touch t = new Touch();
			t.position = new Vector2(Screen.width / 2, Screen.height / 2);
			t.phase = TouchPhase.Began;
			toques.Add(t);
			Fotograma();
			Levanta();
		}

		// fingers that slide across the screen by these deltas in one frame and lift in the next: one finger
		// drags; two fingers, one each side of the centre, pinch (moving apart) or spread
		public static void Desliza(params Vector2[] desplazamientos)
		{
			nombreTocado = null;
			toques.Clear();
			for (int i = 0; i < desplazamientos.Length; i++) {
				Touch t = new Touch();
				t.position = new Vector2(Screen.width / 2 + (i == 0 ? -100 : 100), Screen.height / 2) + desplazamientos[i];
				t.deltaPosition = desplazamientos[i];
				t.phase = TouchPhase.Moved;
				toques.Add(t);
			}
			Fotograma();
			Levanta();
		}

		// the fingers lift: their touches end in the next frame
		static void Levanta()
		{
			for (int i = 0; i < toques.Count; i++) {
				Touch t = toques[i];
				t.deltaPosition = Vector2.zero;
				t.phase = TouchPhase.Ended;
				toques[i] = t;
			}
			Fotograma();
		}

		public static void Tecla(KeyCode k) { tecla = k; Fotograma(); }

		internal static void Dibuja(string linea) { dibujado.Add(linea); }

		internal static bool Pulsado(string texto)
		{
			if (clic == null || texto != clic) return false;
			clic = null;
			return true;
		}

		internal static void PideNivel(int nivel) { nivelPendiente = nivel; }

		static List<MonoBehaviour> Vivos()
		{
			List<MonoBehaviour> vivos = new List<MonoBehaviour>();
			foreach (MonoBehaviour m in comportamientos) {
				if (!m.destruido && m.enabled) vivos.Add(m);
			}
			return vivos;
		}

		static void Llama(MonoBehaviour m, string nombre)
		{
			if (m.destruido || !m.iniciado || terminado) return; // as in Unity, nothing runs before its Start
			string clave = m.GetType().FullName + "." + nombre;
			MethodInfo metodo;
			if (!metodos.TryGetValue(clave, out metodo)) {
				for (Type t = m.GetType(); t != null && metodo == null; t = t.BaseType) {
					metodo = t.GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				metodos[clave] = metodo;
			}
			if (metodo == null) return;
			try {
				metodo.Invoke(m, null);
			} catch (TargetInvocationException e) {
				string error = m.GetType().Name + "." + nombre + ": " + e.InnerException;
				errores.Add(error);
				Console.Error.WriteLine(error);
			}
		}

		static void DestruyePendientes()
		{
			List<Object> lista = new List<Object>(porDestruir);
			porDestruir.Clear();
			foreach (Object o in lista) {
				if (o is Component && !(o is Transform)) ((Component)o).gameObject.componentes.Remove((Component)o);
				o.Destruye();
			}
			objetos.RemoveAll(go => go.destruido);
			comportamientos.RemoveAll(m => m.destruido);
		}

		// every object not kept by DontDestroyOnLoad is destroyed, and the new level is built from the level table
		static void CargaPendiente()
		{
			if (nivelPendiente < 0 || terminado) return;
			int nivel = nivelPendiente;
			nivelPendiente = -1;
			foreach (GameObject go in objetos) {
				if (!go.persistente) go.Destruye();
			}
			DestruyePendientes();
			toques.Clear();
			teclado = null;
			pantalla.Clear();
			nombresDelNivel.Clear();
			foreach (GameObject go in objetos) nombresDelNivel.Add(go.name);
			Application.loadedLevel = nivel;
			Application.loadedLevelName = niveles[nivel];
			if (construyeNivel != null) construyeNivel(niveles[nivel]);
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.0125f;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;

		public static void LoadLevel(int nivel) { Reproductor.PideNivel(nivel); }
		public static void LoadLevel(string nombre) { Reproductor.PideNivel(Array.IndexOf(Reproductor.niveles, nombre)); }
		public static void Quit() { Reproductor.terminado = true; }

		// the setting PERSISTENT_DATA_PATH, else a folder under the user's home; created when missing
		public static string persistentDataPath {
			get {
				string ruta = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(ruta)) ruta = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".desert-chariot-race");
				System.IO.Directory.CreateDirectory(ruta);
				return ruta;
			}
		}
	}
}

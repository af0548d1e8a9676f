// The start: plays the Unity player's part. It builds level 0 and then reads one command a line from
// standard input: type [N] TEXT, click TEXT, tap NAME, drag DX DY, pinch D, key Escape, wait N, screen.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Niveles.Arranca(0);
		string linea;
		while (!Reproductor.terminado && (linea = Console.ReadLine()) != null) {
			linea = linea.Trim();
			string orden = linea.Split(' ')[0];
			// This is everything after the first space: "type 2 hola" gives orden "type" and resto
			// "2 hola", and a bare "screen" gives an empty resto.
			string resto = linea.Length > orden.Length ? linea.Substring(orden.Length + 1) : "";
			int numero;
			float x, y;
			switch (orden) {
			case "type":
				string[] partes = resto.Split(new[] { ' ' }, 2);
				// A leading number is passed on with the rest of the text, so "2 hola" calls
				// Escribe(2, "hola"). Without one, the call is Escribe(-1, whole text).
				if (partes.Length == 2 && int.TryParse(partes[0], out numero)) Reproductor.Escribe(numero, partes[1]);
				else Reproductor.Escribe(-1, resto);
				break;
			case "click": Reproductor.Pulsa(resto); break;
			case "tap": Reproductor.Toca(resto); break;
			case "drag":
				string[] xy = resto.Split(' ');
				if (xy.Length == 2 && float.TryParse(xy[0], out x) && float.TryParse(xy[1], out y)) Reproductor.Desliza(new Vector2(x, y));
				else Console.WriteLine("bad command: " + linea);
				break;
			case "pinch":
				// A pinch is two touches moving apart by D in total: D = 10 gives (5, 0) and (-5,
				// 0).
				if (float.TryParse(resto, out x)) Reproductor.Desliza(new Vector2(x / 2, 0f), new Vector2(-x / 2, 0f));
				else Console.WriteLine("bad command: " + linea);
				break;
			case "key":
				KeyCode tecla;
				if (Enum.TryParse(resto, out tecla)) Reproductor.Tecla(tecla);
				else Console.WriteLine("bad command: " + linea);
				break;
			case "wait":
				// A missing or bad count leaves numero at 0, so no frames run. The loop also stops
				// once the game ends.
				int.TryParse(resto, out numero);
				for (int i = 0; i < numero && !Reproductor.terminado; i++) Reproductor.Fotograma();
				break;
			case "screen":
				Console.WriteLine("== " + Application.loadedLevelName);
				foreach (string l in Reproductor.pantalla) Console.WriteLine(l);
				// the 3-D objects on screen that the game lets a player tap
				string tocables = "";
				foreach (string etiqueta in new[] { "Pulsable", "Single" }) {
					foreach (GameObject go in GameObject.FindGameObjectsWithTag(etiqueta)) {
						// Objects below y 0 are left out. The buy buttons are hidden that way, at
						// y -1, by hundeBotonesCompra.
						if (go.transform.position.y >= 0f) tocables += " " + go.name;
					}
				}
				if (tocables != "") Console.WriteLine("Tap:" + tocables);
				break;
			case "":
				break;
			default:
				Console.WriteLine("unknown command: " + orden);
				break;
			}
		}
	}
}

// The level table: the menu (Presentacion).
using UnityEngine;

public static partial class Niveles
{
	static void Menu()
	{
		Agrega<Presentacion>(Camara("JuegoCamara"));
		Agrega<Datos>(new GameObject("DatosJugador"));
	}
}

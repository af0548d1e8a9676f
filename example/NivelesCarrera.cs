// The level table: the race (Carrera).
using UnityEngine;

public static partial class Niveles
{
	static void Carrera()
	{
		Agrega<Juego>(Camara("JuegoCamara"));
	}
}

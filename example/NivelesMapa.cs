// The level table: the map (Mapas).
using UnityEngine;

public static partial class Niveles
{
	// the region signs, arrows, cities and the back button are GUI buttons (clicked by their texture's
	// name): the map has no 3-D object to tap, so nothing is tagged
	static void Mapa()
	{
		Agrega<Mapas>(Camara("Main Camera"));
	}
}

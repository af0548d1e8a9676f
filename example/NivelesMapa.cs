// The level table: the map (Mapas).
using UnityEngine;

public static partial class Niveles
{
	static void Mapa()
	{
		Agrega<Mapas>(Camara("Main Camera"));
	}
}

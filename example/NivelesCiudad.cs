// The level table: the city (Ciudad).
using UnityEngine;

public static partial class Niveles
{
	static void Ciudad()
	{
		Agrega<global::Ciudad>(Camara("Main Camera"));
	}
}

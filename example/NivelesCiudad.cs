// The level table: the city (Ciudad).
using UnityEngine;

public static partial class Niveles
{
	static void Ciudad()
	{
		global::Ciudad ciudad = Agrega<global::Ciudad>(Camara("Main Camera"));
		// the city's buttons and upgrade icons that its tap handler accepts
		foreach (GameObject boton in new[] { ciudad.comprar, ciudad.comprarTrans, ciudad.cambiar, ciudad.vender, ciudad.curar,
			ciudad.curarTrans, ciudad.reparar, ciudad.repararTrans, ciudad.recuperar, ciudad.recuperarTrans, ciudad.completar,
			ciudad.completarTrans, ciudad.cambiarDestino, ciudad.estrella, ciudad.corazon, ciudad.rayo, ciudad.martillo,
			ciudad.flecha, ciudad.gota })
			boton.tag = "Pulsable";
		// the buttons the city looks for are made by the game, none is in the scene
		for (int i = 0; i <= 9; i++) {
			foreach (string boton in new[] { "CambiarAuriga", "VenderAuriga", "Curar", "CambiarCuadriga", "VenderCuadriga", "Reparar",
				"CambiarCaballos", "VenderCaballos", "Recuperar", "Completar", "ComprarAuriga", "ComprarCuadriga", "ComprarCaballos" })
				Reproductor.SinObjeto(boton + i);
		}
	}
}

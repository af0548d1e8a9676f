// The level table: the race (Carrera).
using UnityEngine;

public static partial class Niveles
{
	// the order tiles of the race's scene, which the tap handler accepts; they rest hidden under the track
	// (y = -1, as the game hides them) until the game raises those it offers
	static readonly string[] ordenes = {
		"OrdenAcelerar", "OrdenAguantar", "OrdenChocarD", "OrdenChocarI", "OrdenControlar", "OrdenDerecha1",
		"OrdenDerecha2", "OrdenDerecha3", "OrdenEscapar", "OrdenFrenar", "OrdenFustigar", "OrdenIzquierda1",
		"OrdenIzquierda2", "OrdenIzquierda3", "OrdenLacerarD", "OrdenLacerarI", "OrdenVigilar" };

	static void Carrera()
	{
		foreach (string nombre in ordenes) {
			GameObject orden = new GameObject(nombre);
			orden.tag = "Pulsable";
			orden.transform.position = new Vector3(0f, -1f, 0f);
		}
		GameObject camara = Camara("JuegoCamara");
		// the camera looks down on the track: its up is the track's z
		camara.transform.eulerAngles = new Vector3(90f, 0f, 0f);
		Juego juego = Agrega<Juego>(camara);
		// the chariots (and a dragged auriga) answer a tap with their team's information
		foreach (GameObject prefab in new[] { juego.cuadrigaLigera1, juego.cuadrigaMedia1, juego.cuadrigaPesada1,
			juego.cuadrigaLigera2, juego.cuadrigaMedia2, juego.cuadrigaPesada2, juego.cuadrigaLigera3,
			juego.cuadrigaMedia3, juego.cuadrigaPesada3, juego.aurigaColoresArrastre })
			prefab.tag = "Pulsable";
		// the camera values the inspector held: the closest zoom (the widest is the track's half width),
		// the pan speed per touch pixel and the pinch zoom speed
		juego.camaraSizeMin = 40f;
		juego.velocidadScroll = 0.1f;
		juego.velocidadZoom = 0.5f;
	}
}

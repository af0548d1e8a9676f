using UnityEngine;

// Al pulsar una cuadriga (Cuadriga<n>) muestra la informacion de su equipo en la carrera
// y la borra cuando se acaba su tiempo de vida.
public class RatonInfo : MonoBehaviour {
	public float tiempoVida = 0;

	private bool mostrando = false;

	public void Pulsado (bool pulsado) {
		if (pulsado) {
			tiempoVida = 3.0f;
			mostrando = true;
			dameJuego().muestraInfo(dameEquipo());
		}
	}

	void Update () {
		if (mostrando) {
			tiempoVida -= Time.deltaTime;
			if (tiempoVida <= 0) {
				mostrando = false;
				dameJuego().borraInfo(dameEquipo());
			}
		}
	}

	private Juego dameJuego () {
		return GameObject.Find("JuegoCamara").GetComponent<Juego>();
	}

	private int dameEquipo () {
		return System.Convert.ToInt32(System.Text.RegularExpressions.Regex.Match(name, "[0-9]+").Value);
	}
}

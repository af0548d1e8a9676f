// The level table: the menu (Presentacion).
using UnityEngine;

public static partial class Niveles
{
	static void Menu()
	{
		GameObject camara = Camara("JuegoCamara");
		// the intro starts left of the menu (x = -86): the chariot drives in from there
		camara.transform.position = new Vector3(-400f, 0f, 0f);
		Presentacion presentacion = Agrega<Presentacion>(camara);
		Agrega<Datos>(new GameObject("DatosJugador"));
		// the chariots leave their dust trails
		foreach (GameObject cuadriga in new[] { presentacion.cuadrigaLigera1, presentacion.cuadrigaMedia1, presentacion.cuadrigaPesada1,
			presentacion.cuadrigaLigera2, presentacion.cuadrigaMedia2, presentacion.cuadrigaPesada2,
			presentacion.cuadrigaLigera3, presentacion.cuadrigaMedia3, presentacion.cuadrigaPesada3 })
			cuadriga.AddComponent<CuadrigaTrails>();
		// the modes and factions the menu's tap handler accepts
		foreach (string nombre in new[] { "ModoSingle0", "ModoCampana0", "ModoReset0", "ModoMulti0", "Howtoplay0", "Creditos0",
			"FaccionAlbata0", "FaccionRussata0", "FaccionVeneta0", "FaccionPrasina0", "FaccionAurata0", "FaccionPurpura0" })
			new GameObject(nombre).tag = "Pulsable";
		// the upgrade icons of a single race (a campaign destroys the objects tagged Single)
		foreach (string mejora in new[] { "Estrella", "Corazon", "Martillo", "Rayo", "Flecha", "Gota" }) {
			for (int i = 1; i <= 2; i++) {
				GameObject icono = new GameObject(mejora + i + "Des");
				icono.tag = "Single";
				icono.AddComponent<PulsaMejora>().pulsable = true;
			}
			// an active upgrade (..1Ac) is made by the game, not in the scene
			Reproductor.SinObjeto(mejora + "1Ac");
		}
		// made only by a reset (the kept DatosJugador renamed)
		Reproductor.SinObjeto("DatosJugadorRe");
	}
}

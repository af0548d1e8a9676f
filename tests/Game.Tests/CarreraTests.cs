using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The race (Carrera): reached as the menu's single race or a campaign's city would, by setting Datos and
// loading a circus level, whose Circo sets the track and loads the race.
public class CarreraTests
{
	// the order tiles of the race's scene
	static readonly string[] ordenes = {
		"OrdenAcelerar", "OrdenAguantar", "OrdenChocarD", "OrdenChocarI", "OrdenControlar", "OrdenDerecha1",
		"OrdenDerecha2", "OrdenDerecha3", "OrdenEscapar", "OrdenFrenar", "OrdenFustigar", "OrdenIzquierda1",
		"OrdenIzquierda2", "OrdenIzquierda3", "OrdenLacerarD", "OrdenLacerarI", "OrdenVigilar" };

	Datos datos;
	Juego juego;

	// the menu (level 1) builds DatosJugador; then the race is set up as the menu's single race or a campaign would
	void Prepara(string circo, bool campana)
	{
		// A fresh save folder for each test, so a campaign file written by one test is never read
		// by another.
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "carrera-" + Guid.NewGuid()));
		Niveles.Arranca(1);
		// One frame lets the menu's objects start, so DatosJugador exists before it is looked up.
		Reproductor.Fotograma();
		datos = GameObject.Find("DatosJugador").GetComponent<Datos>();
		datos.circo = circo;
		if (campana) {
			datos.nombreEquipo = "Roma";
			datos.faccion = 1;
			datos.region = "Hispania";
			datos.categoria = 2;
			datos.sestercios = 5000;
			datos.enCarrera = 0;
			datos.equipos = "c:1¬r:1¬f:1¬VE:3¬VI:2¬PE:1¬NO:Marcus¬NA:Hispanic¬TR:0|||";
			string lideres = "";
			for (int i = 0; i < 6; i++) lideres += (i > 0 ? "|" : "") + new Lider(i, "Lider" + i, "Hispanic", 2 + i).enCadena();
			datos.lideresLocales = datos.lideresGlobales = lideres;
		} else {
			datos.categoria = 3;
			datos.enCarrera = -1;
			datos.equipos = "e:1¬c:1¬VE:1¬VI:1¬PE:1||||";
		}
		// A fixed seed makes the offered tiles and the AI's choices repeat, which the exact tile
		// lists asserted below rely on.
		UnityEngine.Random.seed = 2;
		Application.LoadLevel(circo);
		Reproductor.Fotograma();
		while (Application.loadedLevelName != "Carrera") Reproductor.Fotograma();
		// One more frame after the race level loads, so its objects have started before Juego is
		// read.
		Reproductor.Fotograma();
		juego = GameObject.Find("JuegoCamara").GetComponent<Juego>();
	}

	// the tiles the race offers now (the others hide under the track)
	static string[] Ofrecidas()
	{
		// An offered tile sits above the track, so y > 0; a hidden one sits at or below it.
		return ordenes.Where(o => GameObject.Find(o).transform.position.y > 0).ToArray();
	}

	// runs frames until the race offers tiles for the next turn, or the race ends
	string[] EsperaTurno()
	{
		// The 2000-frame cap ends a stuck race with an empty list instead of hanging the test.
		for (int f = 0; f < 2000 && !Fin(); f++) {
			string[] ofrecidas = Ofrecidas();
			if (juego.dandoOrdenes && ofrecidas.Length > 0) return ofrecidas;
			Reproductor.Fotograma();
		}
		return new string[0];
	}

	// the results: the curtains are down and only the results' buttons are left
	static bool Fin()
	{
		// A single race ends on exit without the sound buttons; a campaign race ends on the city
		// button.
		return Reproductor.pantalla.Contains("Button [exit]") && !Reproductor.pantalla.Any(l => l.StartsWith("Button [sound"))
			|| Reproductor.pantalla.Contains("Button [city]");
	}

	// runs the race to its results, tapping the first offered tile each turn
	void Corre()
	{
		Reproductor.Pulsa("race");
		// The 200-turn cap keeps a race that never ends from hanging the test.
		for (int turno = 0; turno < 200 && !Fin(); turno++) {
			string[] ofrecidas = EsperaTurno();
			if (ofrecidas.Length > 0) Reproductor.Toca(ofrecidas[0]);
		}
	}

	// Juego keeps the teams, the player's index and the camera's bounds private
	object Privado(string campo) { return typeof(Juego).GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(juego); }

	Jugador MiEquipo() { return ((Jugador[])Privado("jugadores"))[(int)Privado("miJugador")]; }

	[Fact]
	public void UnaCarreraSueltaLlegaALosResultadosYVuelveAlMenu()
	{
		Prepara("ANTINOPOLIS", false);
		Assert.Contains("Button [race]", Reproductor.pantalla);
		Corre();
		Assert.True(Fin());
		Assert.Contains("Button [reset]", Reproductor.pantalla);
		// it crossed the line and is ranked
		Jugador yo = MiEquipo();
		Assert.True(yo.finalizado);
		Assert.Contains(Reproductor.pantalla, l => l.StartsWith("Label: ") && l.Contains(" " + yo.nombre));
		Reproductor.Pulsa("reset");
		for (int f = 0; f < 100 && Application.loadedLevelName == "Carrera"; f++) Reproductor.Fotograma();
		Assert.Equal("Presentacion", Application.loadedLevelName);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void UnaCarreraDeCampanaGuardaLosResultadosYVuelveALaCiudad()
	{
		Prepara("CORDUBA", true);
		Corre();
		// the winnings and bet, or the offer to save a dying auriga
		Assert.Contains(Reproductor.pantalla, l => l.StartsWith("Label: WINNINGS ") || l == "Button [saveAuriga]");
		Reproductor.Pulsa("city");
		for (int f = 0; f < 100 && Application.loadedLevelName == "Carrera"; f++) Reproductor.Fotograma();
		Assert.Equal("Ciudad", Application.loadedLevelName);
		Assert.StartsWith("1|", datos.estadisticas);
		Assert.NotEqual(5000, datos.sestercios);
		using (BinaryReader fichero = new BinaryReader(File.OpenRead(Application.persistentDataPath + "/campaign_Roma")))
			Assert.Contains("@" + datos.equipos + "@" + datos.triunfos + "@" + datos.estadisticas + "@", fichero.ReadString());
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void LaApuestaNoNumericaEsCeroYSeLimitaAlMaximo()
	{
		Prepara("CORDUBA", true);
		string maximo = Reproductor.pantalla.First(l => l.Contains("maximum bet"));
		// The number after "maximum bet " is 12 characters on, so "maximum bet 300 ..." gives
		// "300".
		maximo = maximo.Substring(maximo.IndexOf("maximum bet ") + 12).Split(' ')[0];
		Reproductor.Pulsa("0");
		// The bet is edited by pressing the button that shows its current value, then typing.
		Reproductor.Escribe(-1, "50");
		Assert.Contains("Button: 50", Reproductor.pantalla);
		Reproductor.Pulsa("50");
		Reproductor.Escribe(-1, "abc");
		Assert.Contains("Button: 0", Reproductor.pantalla);
		Reproductor.Pulsa("0");
		Reproductor.Escribe(-1, "9999999");
		Assert.Contains("Button: " + maximo, Reproductor.pantalla);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void UnaOrdenCambiaElEstadoDelEquipo()
	{
		Prepara("ANTINOPOLIS", false);
		Reproductor.Pulsa("race");
		string[] ofrecidas = EsperaTurno();
		Assert.Equal(new[] { "OrdenAcelerar", "OrdenFustigar" }, ofrecidas);
		// a tile the game did not raise is not obeyed
		Reproductor.Toca("OrdenEscapar");
		Assert.True(juego.dandoOrdenes);
		Jugador yo = MiEquipo();
		float velocidad;
		// accelerating until it is fast enough to be offered braking
		while (!ofrecidas.Contains("OrdenFrenar")) {
			velocidad = yo.velocidadActual;
			Reproductor.Toca("OrdenAcelerar");
			Assert.Equal(1, yo.estado);
			// The gain is at least the acceleration, capped at the top speed, and at most 1.25
			// times it: at 10 with acceleration 2, 12 to 12.5.
			Assert.InRange(yo.velocidadActual, Math.Min(velocidad + yo.aceleracionCuadriga, yo.velocidadMaxima), velocidad + yo.aceleracionCuadriga * 1.25f);
			Assert.Empty(Ofrecidas());
			ofrecidas = EsperaTurno();
		}
		velocidad = yo.velocidadActual;
		Reproductor.Toca("OrdenFrenar");
		Assert.Equal(5, yo.estado);
		// Braking takes off between 1 and 1.25 times the acceleration, never below 5: at 20 with
		// acceleration 4, 15 to 16.
		Assert.InRange(yo.velocidadActual, Math.Max(5f, velocidad - yo.aceleracionCuadriga * 1.25f), Math.Max(5f, velocidad - yo.aceleracionCuadriga));
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void UnCaballoHeridoCorreSegunLaVidaQueLeQueda()
	{
		Prepara("ANTINOPOLIS", false);
		Reproductor.Pulsa("race");
		EsperaTurno();
		Jugador yo = MiEquipo();
		while (yo.vidaCaballosActual[0] > 1) {
			yo.quitaVidaCaballo(0, 1);
			// Speed scales with the life left: a horse of speed 10 at 4 of 5 life runs at 8.
			Assert.Equal(yo.velocidadCaballosInicial[0] * yo.vidaCaballosActual[0] / yo.vidaCaballosInicial[0], yo.velocidadCaballosActual[0]);
		}
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void LaIAEligeEntreLasOrdenesDeLaSalida()
	{
		Prepara("ANTINOPOLIS", false);
		Reproductor.Pulsa("race");
		Assert.Equal(new[] { "OrdenAcelerar", "OrdenFustigar" }, EsperaTurno());
		for (int i = 0; i < Juego.EQUIPOS; i++) Assert.Contains(juego.decideOrdenIA(i), new[] { "Acelerar", "Fustigar" });
		// without whips the start only lets them accelerate
		Evento.nombre = "whips removed";
		for (int i = 0; i < Juego.EQUIPOS; i++) Assert.Equal("Acelerar", juego.decideOrdenIA(i));
		// Evento.nombre is static, so it is cleared to keep other tests from starting without
		// whips.
		Evento.nombre = string.Empty;
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void UnToqueMuestraUnEquipoYLaCamaraSeMueveDentroDeSusLimites()
	{
		Prepara("ANTINOPOLIS", false);
		Reproductor.Pulsa("race");
		EsperaTurno();
		Jugador otro = ((Jugador[])Privado("jugadores")).First(j => j != MiEquipo());
		Reproductor.Toca("Cuadriga" + otro.id);
		Assert.Contains(Reproductor.pantalla, l => l.StartsWith("Label: " + otro.nombre));
		Camera camara = juego.GetComponent<Camera>();
		Vector3 antes = juego.transform.position;
		Reproductor.Desliza(new Vector2(-200f, 0f));
		Assert.True(juego.transform.position.x > antes.x);
		for (int i = 0; i < 50; i++) Reproductor.Desliza(new Vector2(0f, -200f));
		// After many downward swipes the camera stops where z plus orthographicSize equals
		// ANCHURACAMARA, checked to 3 decimals.
		Assert.Equal((int)Privado("ANCHURACAMARA"), juego.transform.position.z + camara.orthographicSize, 3);
		for (int i = 0; i < 50; i++) Reproductor.Desliza(new Vector2(-100f, 0f), new Vector2(100f, 0f));
		// Repeated pinching stops at camaraSizeMin.
		Assert.Equal(juego.camaraSizeMin, camara.orthographicSize);
		Assert.Empty(Reproductor.errores);
	}
}

/*
 * Walks the menu level from intro to each exit: the intro tap, reset and Escape, deleting saved
 * campaigns, a single race up to the race level, a new campaign up to the map, a saved campaign up
 * to the city, and the credits. Saves are produced by Datos.salvar itself, with their file times
 * set so the newest-first order is known. Menu and HastaLosNombres bring each test to a known
 * screen, and Confirma performs the select-then-confirm double tap the menu tiles need.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	string carpeta;

	/// <summary>
	/// xUnit builds a new instance per test, so each test gets its own empty save folder.
	/// </summary>
	public MenuTests()
	{
		carpeta = Path.Combine(Path.GetTempPath(), "dcr-menu-" + Guid.NewGuid());
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", carpeta);
	}

	static void Espera(int fotogramas)
	{
		for (int i = 0; i < fotogramas; i++) Reproductor.Fotograma();
	}

	/// <summary>
	/// The first tap selects the tile and the second confirms it.
	/// </summary>
	static void Confirma(string objeto)
	{
		Reproductor.Toca(objeto);
		Reproductor.Toca(objeto);
	}

	static bool EnPantalla(string linea) { return Reproductor.pantalla.Contains(linea); }

	static Datos DatosJugador() { return GameObject.Find("DatosJugador").GetComponent<Datos>(); }

	// the menu, its intro skipped by a tap, once the curtains are open
	static void Menu()
	{
		Niveles.Arranca(1);
		Reproductor.Fotograma();
		Reproductor.Toca("fondo");
		Espera(130);
		Assert.True(EnPantalla("Label: SELECT AND CONFIRM GAME MODE"));
	}

	static void HastaNivel(string nivel)
	{
		// Waits at most 300 frames, then fails if the level still differs.
		for (int i = 0; i < 300 && Application.loadedLevelName != nivel; i++) Reproductor.Fotograma();
		Assert.Equal(nivel, Application.loadedLevelName);
	}

	// a saved campaign, written by Datos's own save code
	void Guarda(string equipo, int faccion, int sestercios, DateTime cuando)
	{
		// Uses the DatosJugador the menu creates on its first frame.
		Niveles.Arranca(1);
		Reproductor.Fotograma();
		Datos datos = DatosJugador();
		datos.nombreEquipo = equipo;
		datos.faccion = faccion;
		datos.sestercios = sestercios;
		datos.salvar();
		// The file time is set after saving, so each test decides which campaign counts as newest.
		File.SetLastWriteTime(Path.Combine(carpeta, "campaign_" + equipo), cuando);
	}

	string Current()
	{
		// The save list is a single string written with BinaryWriter.
		using (BinaryReader lector = new BinaryReader(File.OpenRead(Path.Combine(carpeta, "current")))) return lector.ReadString();
	}

	[Fact]
	public void ElIntroSeSaltaConUnToqueYElMenuReiniciaYSale()
	{
		Niveles.Arranca(1);
		Espera(400);
		Assert.True(EnPantalla("Label: PRESENTS"));
		Reproductor.Toca("fondo");
		Espera(130);
		Assert.True(EnPantalla("Label: SELECT AND CONFIRM GAME MODE"));

		// Sound is switched off before the reset, so the reload can show that the setting is kept.
		Reproductor.Pulsa("soundOn");
		Reproductor.Pulsa("reset");
		Espera(60);
		// For 60 frames after reset the screen is empty while the menu reloads.
		Assert.Empty(Reproductor.pantalla);
		// reloaded with the intro skipped and the sound kept off
		Espera(250);
		Assert.True(EnPantalla("Label: SELECT AND CONFIRM GAME MODE"));
		Assert.True(EnPantalla("Button [soundOff]"));
		Assert.False(DatosJugador().sonidoActivado);
		Reproductor.Tecla(KeyCode.Escape);
		Assert.True(Reproductor.terminado);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void BorrarUnaCampanaQuitaSoloSuFicheroYSuEntrada()
	{
		// Aquilae is an hour older, so Leones is listed first in the grid and heads the save list.
		Guarda("Aquilae", 1, 100, DateTime.Now.AddHours(-1));
		Guarda("Leones", 2, 200, DateTime.Now);
		Assert.StartsWith("@Leones|CYRENE|", Current());
		string current = Current();
		Menu();
		Reproductor.Pulsa("team Leones campaign");
		Reproductor.Fotograma();
		Assert.True(EnPantalla("Grid: new campaign | Leones | Aquilae ()"));
		Reproductor.Pulsa("Aquilae");
		Confirma("ModoReset0");

		Assert.False(File.Exists(Path.Combine(carpeta, "campaign_Aquilae")));
		Assert.True(File.Exists(Path.Combine(carpeta, "campaign_Leones")));
		// Deleting Aquilae leaves the save list as it was, since it starts with Leones's entry.
		Assert.Equal(current, Current());
		Reproductor.Pulsa("new campaign");
		Reproductor.Fotograma();
		Assert.True(EnPantalla("Grid: new campaign | Leones ()"));

		Reproductor.Pulsa("Leones");
		Confirma("ModoReset0");
		Assert.False(File.Exists(Path.Combine(carpeta, "campaign_Leones")));
		// Deleting Leones drops its leading "@Leones|", so "@Leones|CYRENE|…" becomes "CYRENE|…".
		Assert.Equal(current.Substring("@Leones|".Length), Current());
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void UnaCarreraSueltaLlegaALaCarreraConSusDatos()
	{
		Menu();
		Confirma("ModoSingle0");
		Espera(420);
		Confirma("FaccionAlbata0");
		Espera(390);
		Assert.True(EnPantalla("Label: SELECT AND CONFIRM - III UPGRADES"));
		Confirma("Estrella2Des");
		Confirma("Martillo2Des");
		Assert.True(EnPantalla("Label: SELECT AND CONFIRM - I UPGRADES"));
		Confirma("Gota1Des");
		Reproductor.Pulsa("STATIC TURNS");
		Reproductor.Pulsa("NORMAL difficulty");
		// Steps through the circuses at most seven times until cyrene shows. It presses the first
		// button that is none of the fixed ones, and Substring(8, Length - 9) strips "Button ["
		// and "]": "Button [siena]" (14 characters) gives "siena".
		for (int i = 0; i < 7 && !EnPantalla("Button [cyrene]"); i++) {
			string circo = Reproductor.pantalla.Find(l => l.StartsWith("Button [") && l != "Button [soundOn]" && l != "Button [reset]" && l != "Button [exit]" && l != "Button [race]");
			Reproductor.Pulsa(circo.Substring(8, circo.Length - 9));
			Reproductor.Fotograma();
		}
		Reproductor.Pulsa("race");
		HastaNivel("Carrera");

		Assert.Empty(Reproductor.errores);
		Datos datos = DatosJugador();
		Assert.Equal("CYRENE", datos.circo);
		Assert.Equal(3, datos.categoria);
		Assert.Equal(4, datos.carriles);
		Assert.Equal(150, datos.longitud);
		Assert.False(datos.staticTurn);
		Assert.Equal(1, datos.hardMode);
		Assert.Equal(0, datos.faccion);
		Assert.StartsWith("e:2¬c:1¬r:1¬f:1¬g:1¬VE:", datos.equipos);
	}

	// a new campaign up to its team and auriga names
	static void HastaLosNombres()
	{
		Menu();
		Confirma("ModoCampana0");
		Espera(420);
		Confirma("FaccionVeneta0");
		Espera(390);
		Assert.True(EnPantalla("Label: ENTER AURIGA NAMES "));
	}

	[Fact]
	public void UnaCampanaNuevaLlegaAlMapaConSuEquipo()
	{
		HastaLosNombres();
		Reproductor.Escribe(0, "Aquilae");
		Reproductor.Escribe(1, "Scorpus");
		Reproductor.Escribe(2, "Scorpus");
		Reproductor.Escribe(3, "Diocles");
		Reproductor.Pulsa("normal campaign");
		Reproductor.Pulsa("city");
		HastaNivel("Mapas");

		Assert.Empty(Reproductor.errores);
		Datos datos = DatosJugador();
		Assert.Equal("Aquilae", datos.nombreEquipo);
		// A repeated auriga name gets " II", so the second Scorpus becomes "Scorpus II".
		Assert.Equal("Scorpus|Scorpus II|Diocles", datos.nombreAurigasInicial);
		Assert.Equal(2, datos.faccion);
		Assert.True(datos.campanaIron);
		// Five '|' pieces less two give three teams.
		Assert.Equal(3, datos.equipos.Split('|').Length - 2);
		Assert.StartsWith("e:1¬r:1¬f:1¬VE:", datos.equipos);
	}

	[Theory]
	[InlineData("", "")]
	[InlineData("Aquilae Aureae", "Aquilae Aure")]
	[InlineData("Leones?", "Leones")]
	public void ElNombreDelEquipoSeCompruebaAntesDeLaCiudad(string escrito, string nombre)
	{
		HastaLosNombres();
		Reproductor.Escribe(0, escrito);
		Reproductor.Fotograma();
		Assert.True(EnPantalla("TextField 0: " + nombre));
		// An empty name hides the city button; a long name is cut to 12 characters and a '?' is
		// dropped.
		Assert.Equal(nombre != "", EnPantalla("Button [city]"));
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void UnaCampanaGuardadaSigueEnLaCiudad()
	{
		Guarda("Leones", 4, 750, DateTime.Now);
		Menu();
		// A saved campaign adds a continue button for its team, and ModoCampana0 then goes
		// straight to the city.
		Assert.True(EnPantalla("Button: team Leones campaign"));
		Confirma("ModoCampana0");
		HastaNivel("Ciudad");

		Assert.Empty(Reproductor.errores);
		Datos datos = DatosJugador();
		Assert.Equal("Leones", datos.nombreEquipo);
		Assert.Equal(4, datos.faccion);
		Assert.Equal(750, datos.sestercios);
	}

	[Fact]
	public void LosCreditosPasanPaginasYVuelvenAlMenu()
	{
		Menu();
		Confirma("Creditos0");
		Reproductor.Fotograma();
		Assert.Equal("Creditos", Application.loadedLevelName);
		Reproductor.Fotograma();
		Assert.True(EnPantalla("Texture [triunfo]"));
		Reproductor.Pulsa("siguiente");
		Reproductor.Fotograma();
		Assert.True(EnPantalla("Texture [triunfo2]"));
		Reproductor.Pulsa("anterior");
		Reproductor.Fotograma();
		Assert.True(EnPantalla("Texture [triunfo]"));
		// Reset from the credits returns to the menu level with the intro skipped.
		Reproductor.Pulsa("reset");
		Reproductor.Fotograma();
		Assert.Equal("Presentacion", Application.loadedLevelName);
		// the intro skipped: the menu comes without a tap
		Espera(250);
		Assert.True(EnPantalla("Label: SELECT AND CONFIRM GAME MODE"));
		Assert.Empty(Reproductor.errores);
	}
}

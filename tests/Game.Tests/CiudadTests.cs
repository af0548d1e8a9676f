/*
 * Drives the city level of a campaign. Each test sets a fresh save folder, writes the save list,
 * starts level 3 and builds a DatosJugador by hand before the curtain rises. It then taps and
 * presses through the manager's shop and checks the money label, the tiles left and the level that
 * follows. Team strings go into Datos.equipos as entries separated by '|', some left empty. Usa
 * and Gestiona wrap the two-tap and press-then-frame steps the screens need, and Hay and Mejoras
 * read the tiles tagged Pulsable.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The city (level 3), reached with a DatosJugador set as the menu and the map set it for a campaign.
public class CiudadTests
{
	/// <summary>
	/// Base team fields; herido appends five more fields to the same base, so both strings share
	/// their prefix.
	/// </summary>
	const string sano = "c:1¬r:1¬f:1¬VE:1¬VI:2¬PE:0";
	const string herido = sano + "¬A:2¬QI:2¬QD:3¬C1:2¬C2:3";
	/// <summary>
	/// The test's own save folder, kept so later checks can look for campaign_Lusitani inside it.
	/// </summary>
	string carpeta;

	Datos Ciudad(string region, string circo, string equipos, int sestercios, int categoria = 1, int prestigioHispania = 0, string lideres = "|||||")
	{
		// A new folder per call, so saves and the save list from one test never leak into another.
		carpeta = Path.Combine(Path.GetTempPath(), "dcr-ciudad-" + Guid.NewGuid());
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", carpeta);
		// the list of saves the menu writes on its first start
		using (BinaryWriter w = new BinaryWriter(File.Open(Path.Combine(Application.persistentDataPath, "current"), FileMode.Create)))
			w.Write("CYRENE|SANTONUM|CAESAREAINLAND|THUGGA|MIROBRIGA|SIENA|NICOPOLIS");
		Niveles.Arranca(3);
		// DatosJugador is made after the level starts and marked to outlive level loads, so the
		// same Datos still holds the results after a reload, or after a switch to Mapas or a
		// circus.
		GameObject go = new GameObject("DatosJugador");
		UnityEngine.Object.DontDestroyOnLoad(go);
		Datos datos = go.AddComponent<Datos>();
		datos.nombreEquipo = "Lusitani";
		datos.region = region;
		datos.circo = circo;
		datos.categoria = categoria;
		datos.sestercios = sestercios;
		datos.equipos = equipos;
		datos.prestigioHispania = prestigioHispania;
		datos.lideresLocales = datos.lideresGlobales = lideres;
		Espera(130); // the curtain rises
		return datos;
	}

	static void Espera(int fotogramas) { for (int i = 0; i < fotogramas; i++) Reproductor.Fotograma(); }

	/// <summary>
	/// The extra frame lets the manager screen draw before its labels are read.
	/// </summary>
	static void Gestiona() { Reproductor.Pulsa("manager"); Reproductor.Fotograma(); }

	// the first tap shows the button's tooltip, the second does it
	static void Usa(string boton) { Reproductor.Toca(boton); Reproductor.Toca(boton); }

	/// <summary>
	/// Stops after 200 frames even if the level never changes, so callers must assert the level
	/// name themselves.
	/// </summary>
	static void EsperaOtroNivel() { for (int i = 0; i < 200 && Application.loadedLevelName == "Ciudad"; i++) Reproductor.Fotograma(); }

	/// <summary>
	/// Exact-name match only; tiles that are not tagged Pulsable are never found.
	/// </summary>
	static bool Hay(string nombre) { return GameObject.FindGameObjectsWithTag("Pulsable").Any(g => g.name == nombre); }

	// upgrades of the shop's item: its icons
	static int Mejoras(params string[] iconos) { return GameObject.FindGameObjectsWithTag("Pulsable").Count(g => iconos.Any(icono => g.name.StartsWith(icono + "7"))); }

	[Fact]
	public void SeCompraConLosDescuentosDeLaCiudadOSeDevuelve()
	{
		Ciudad("Galia", "VIENNA", "NO:Marcus¬NA:Gaul¬" + sano + "|||", 100000);
		Assert.Contains("Label: local city leaders:", Reproductor.pantalla);
		Assert.Equal(12, Reproductor.pantalla.Count(l => l.EndsWith(" victories")));
		Assert.Contains("Label [travelTrans]", Reproductor.pantalla);
		Gestiona();
		Assert.Contains("Label: Marcus (Gaul)", Reproductor.pantalla);
		Assert.Contains("Label: 100000", Reproductor.pantalla);
		// Mejoras counts the shop item's upgrade tiles and uses that count as the cost-table
		// index; with none shown it reads index 0. The 0.9 factor is the city's discount, and the
		// horses' 3.6 is four times 0.9.
		int auriga = (int)(Costes.costeAurigas[Mejoras("Estrella", "Corazon")] * 0.9f);
		int cuadriga = (int)(Costes.costeCuadrigas[Mejoras("Rayo", "Martillo")] * 0.9f);
		int caballos = (int)(Costes.costeCaballos[Mejoras("Flecha", "Gota")] * 3.6f);
		Assert.Equal(auriga, GameObject.Find("ComprarAuriga7").GetComponent<TooltipCiudad>().coste);

		// A single tap only shows the tooltip; the Buy button then asks for a destination.
		Reproductor.Toca("ComprarAuriga7");
		Reproductor.Pulsa("Buy auriga");
		Assert.Contains("Label: select destination for new auriga", Reproductor.pantalla);
		// Returning cancels the pending purchase, so no destination tile stays and the money is
		// untouched.
		Reproductor.Toca("DevolverAuriga7");
		Assert.DoesNotContain("Label: select destination for new auriga", Reproductor.pantalla);
		Assert.False(Hay("ComprarAurigaDestino1"));
		Assert.Contains("Label: 100000", Reproductor.pantalla);

		// Each part is bought for team 1 (Usa: tooltip then buy) and placed by tapping its
		// destination.
		foreach (string parte in new[] { "Auriga", "Cuadriga", "Caballos" }) {
			Usa("Comprar" + parte + "7");
			Reproductor.Toca("Comprar" + parte + "Destino1");
		}
		Assert.Contains("Label: " + (100000 - auriga - cuadriga - caballos), Reproductor.pantalla);
		// Team 0 and team 1, which now has all three bought parts, both report READY.
		Assert.Equal(2, Reproductor.pantalla.Count(l => l == "Label: READY"));
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void SinDenariosNoSeCompraYEscapeGuarda()
	{
		Ciudad("Galia", "VIENNA", sano + "|||", 1000);
		Gestiona();
		Reproductor.Toca("ComprarAuriga7");
		Assert.Contains("Button: Not enough denarius", Reproductor.pantalla);
		// A second tap on an unaffordable item still opens no destination choice.
		Reproductor.Toca("ComprarAuriga7");
		Assert.False(Hay("ComprarAurigaDestino1"));
		Reproductor.Toca("ComprarMedico4");
		Assert.Contains("Button: Not enough denarius", Reproductor.pantalla);
		Reproductor.Pulsa("Not enough denarius");
		Assert.Contains("Label: 1000", Reproductor.pantalla);
		Assert.DoesNotContain(Reproductor.pantalla, l => l.StartsWith("Label: select destination"));

		// Escape ends the game after saving; a new Datos loaded with cargar must read back the
		// same money and circus.
		Reproductor.Tecla(KeyCode.Escape);
		Assert.True(Reproductor.terminado);
		Datos guardados = new GameObject("Guardados").AddComponent<Datos>();
		guardados.cargar("Lusitani");
		Assert.Equal(1000, guardados.sestercios);
		Assert.Equal("VIENNA", guardados.circo);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void SeCambianYSeVendenPartesAlPrecioDelCodigo()
	{
		Ciudad("Hispania", "MIROBRIGA", "NO:Marcus¬NA:Hispanic¬" + sano + "¬A:2|NO:Quintus¬NA:Hispanic¬" + sano + "||", 0);
		Gestiona();
		// The auriga moves from team 0 to team 1, so Quintus is listed before Marcus, and the sale
		// below sells Marcus from team 1.
		Usa("CambiarAuriga0");
		Assert.Contains("Label: select destination for auriga", Reproductor.pantalla);
		Reproductor.Toca("CambiarAurigaDestino1");
		Assert.True(Reproductor.pantalla.IndexOf("Label: Quintus (Hispanic)") < Reproductor.pantalla.IndexOf("Label: Marcus (Hispanic)"));

		// Marcus, hurt (2 of 5), is worth half of 3000 less 40%; four sound horses half of 4 x 1000
		Usa("VenderAuriga1");
		Usa("VenderCaballos0");
		// Starting from 0, the two sales add 900 and 2000, giving 2900.
		Assert.Contains("Label: " + (900 + 2000), Reproductor.pantalla);
		Assert.DoesNotContain("Label: Marcus (Hispanic)", Reproductor.pantalla);
		// With an auriga and the horses sold, both teams lack a part and show NOT READY.
		Assert.Equal(2, Reproductor.pantalla.Count(l => l == "Label: NOT READY"));
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void SeCuraReparaYCompletaYSeContrata()
	{
		// Teams 0 and 2 are hurt; team 1 is sound apart from C4:-1, which Completar1 fills.
		// Category 2 sets the prices.
		Datos datos = Ciudad("Hispania", "MIROBRIGA", herido + "|" + sano + "¬C4:-1|" + herido + "|", 200000, 2);
		Gestiona();
		// category 2: the medic 800, the craftsman 400, the vet (half price here) 150 x 2 horses x 2 / 2, a horse 1000
		foreach (string boton in new[] { "Curar0", "Reparar0", "Recuperar0", "Completar1" })
			Usa(boton);
		// 800 + 400 + 300 + 1000 = 2500, leaving 197500.
		Assert.Contains("Label: " + (200000 - 800 - 400 - 300 - 1000), Reproductor.pantalla);
		Assert.False(Hay("Curar0") || Hay("Reparar0") || Hay("Recuperar0") || Hay("Completar1"));
		Assert.Contains(Reproductor.pantalla, l => l.Contains("fresh replaced horses"));

		foreach (string boton in new[] { "ComprarMedico4", "ComprarArtesano4", "ComprarVeterinario4" })
			Usa(boton);
		// The three hires cost 180000 more, leaving 17500.
		Assert.Contains("Label: " + (197500 - 80000 - 40000 - 60000), Reproductor.pantalla);
		Assert.True(datos.tieneMedico && datos.tieneArtesano && datos.tieneVeterinario);
		// the hired staff treat the third team, and each tile stands once
		Assert.False(Hay("Curar2") || Hay("Reparar2") || Hay("Recuperar2"));
		string[] nombres = GameObject.FindGameObjectsWithTag("Pulsable").Select(g => g.name).ToArray();
		// Every Pulsable name appears once.
		Assert.Equal(nombres.Distinct(), nombres);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void SeSaltaUnaCarreraAntesDeLaPrimera()
	{
		Datos datos = Ciudad("Hispania", "MIROBRIGA", sano + "|" + herido + "||", 1000);
		Gestiona();
		// Skipping at category 1 costs 200, so 1000 falls to 800.
		Assert.Contains("Label: skip cost 200 denarius", Reproductor.pantalla);
		Reproductor.Pulsa("skip");
		Espera(100); // the curtain falls, the city loads again
		Assert.Equal(800, datos.sestercios);
		// After the skip, each of herido's extra fields is one lower: 2→1, 2→1, 3→2, 2→1, 3→2.
		Assert.Contains("¬A:1¬QI:1¬QD:2¬C1:1¬C2:2¬", datos.equipos);
		Assert.True(File.Exists(Path.Combine(carpeta, "campaign_Lusitani")));
		Espera(130);
		Gestiona();
		Assert.Contains("Label: 800", Reproductor.pantalla);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void ElLiderLocalDelJugadorSaltaPorLaMitad()
	{
		// The first local leader carries m:True and the player's auriga name Marcus; with it, the
		// same skip costs 100, half the 200 seen without it.
		string lideres = "NO:Marcus¬NA:Hispanic¬TR:3¬m:True";
		for (int i = 1; i < 6; i++) lideres += "|NO:Lider" + i + "¬NA:Hispanic¬TR:2";
		Datos datos = Ciudad("Hispania", "MIROBRIGA", "NO:Marcus¬NA:Hispanic¬" + sano + "|" + sano + "||", 1000, 1, 0, lideres);
		Gestiona();
		Assert.Contains("Label: skip cost 100 denarius", Reproductor.pantalla);
		Reproductor.Pulsa("skip");
		Espera(100);
		Assert.Equal(900, datos.sestercios);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void SeViajaAlMapaConPrestigioLocal()
	{
		// 6000 local prestige in Hispania lets the travel button take the player to Mapas.
		Datos datos = Ciudad("Hispania", "MIROBRIGA", sano + "|||", 1000, 1, 6000);
		Reproductor.Pulsa("travel");
		EsperaOtroNivel();
		Assert.Equal("Mapas", Application.loadedLevelName);
		Assert.StartsWith("MIROBRIGA|", datos.ciudadActual);
		Assert.True(File.Exists(Path.Combine(carpeta, "campaign_Lusitani")));
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void SeEligeUnEquipoYSeCorreEnElCirco()
	{
		Datos datos = Ciudad("Hispania", "CORDUBA", sano + "|" + herido + "||", 1000);
		Gestiona();
		Reproductor.Pulsa("race");
		Reproductor.Fotograma();
		Assert.Contains("Label: select racing team", Reproductor.pantalla);
		Assert.Contains("Button: READY-GO", Reproductor.pantalla);
		// Choosing the damaged team, index 1, loads the circus itself and records that team in
		// enCarrera.
		Reproductor.Pulsa("DAMAGED-GO");
		EsperaOtroNivel();
		Assert.Equal("CORDUBA", Application.loadedLevelName);
		Assert.Equal(1, datos.enCarrera);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void QuienNoPuedeFormarEquipoPierdeLaCampana()
	{
		Ciudad("Hispania", "MIROBRIGA", sano + "¬A:2|||", 0);
		Gestiona();
		// With no money before the sale, 900 buys no auriga, so no team can be formed and the
		// campaign is lost.
		Usa("VenderAuriga0"); // 900 denarius: no auriga of the shop is so cheap
		EsperaOtroNivel();
		Assert.Equal("DerrotaCampana", Application.loadedLevelName);
		Assert.Empty(Reproductor.errores);
	}

	[Fact]
	public void QuienPuedeCompletarUnEquipoNoPierde()
	{
		// a horse for the first team costs 1000 or 2000; for the second, with better horses, 8000 or more
		Ciudad("Hispania", "MIROBRIGA", sano + "¬C4:-1|c:1¬r:1¬f:2¬g:2¬VE:1¬VI:2¬PE:0¬C4:-1||", 3000);
		Gestiona();
		Espera(10);
		Assert.Equal("Ciudad", Application.loadedLevelName);
		Assert.Empty(Reproductor.errores);
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MapaTests
{
	// the map (level 2) with the player's Datos kept from the menu or the city, as the game has it
	static Datos Mapa(string region, string circo, int sestercios, Action<Datos> campana = null)
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "dcr-mapa-" + Guid.NewGuid()));
		Niveles.Arranca(2);
		GameObject go = new GameObject("DatosJugador");
		UnityEngine.Object.DontDestroyOnLoad(go);
		Datos datos = go.AddComponent<Datos>();
		datos.nombreEquipo = "Aquilae";
		datos.faccion = 1;
		datos.region = region;
		datos.circo = circo;
		datos.sestercios = sestercios;
		// An empty circus means a new campaign. Nothing is seeded and campana is never called, so
		// it may be null only then.
		if (circo != string.Empty) {
			// a campaign under way: one team and the leaders the city made
			datos.categoria = 1;
			datos.equipos = "NO:Marcus¬NA:Gaul¬TR:0|||";
			string lideres = string.Empty;
			// Six leader strings joined by '|' with no leading separator, as the city writes them.
			for (int i = 0; i < 6; i++) lideres += (i > 0 ? "|" : "") + new Lider(i, "Lider" + i, "Gaul", 3).enCadena();
			datos.lideresLocales = lideres;
			datos.lideresGlobales = lideres;
			campana(datos);
		}
		Reproductor.Fotograma();
		return datos;
	}

	[Fact]
	public void UnaCampanaNuevaEligeRegionYCiudad()
	{
		Datos datos = Mapa(string.Empty, string.Empty, 0);
		Assert.Contains("Label: SELECT INITIAL REGION", Reproductor.pantalla);
		foreach (string region in new[] { "Aegyptus", "Africa", "Galia", "Hispania", "Italia", "Macedonia", "Syria" })
			Assert.Contains("Button [cartel" + region + "]", Reproductor.pantalla);

		Reproductor.Pulsa("cartelHispania");
		Reproductor.Fotograma();
		Assert.Contains("Label [cartelHispania]", Reproductor.pantalla);
		// at the campaign's start the neighbours are open, the cities above the player's fame are not
		Assert.Contains("Button [derGalia]", Reproductor.pantalla);
		Assert.Contains("Button [cordubaTrans]", Reproductor.pantalla);

		// The first press only shows the city's details. The second one travels.
		Reproductor.Pulsa("mirobriga");
		Assert.Contains(Reproductor.pantalla, l => l.StartsWith("Label: Category I\n"));
		Assert.Equal("Mapas", Application.loadedLevelName);
		Reproductor.Pulsa("mirobriga");
		Assert.Empty(Reproductor.errores);
		Assert.Equal("Ciudad", Application.loadedLevelName);
		Assert.Equal("Hispania", datos.region);
		Assert.Equal("MIROBRIGA", datos.circo);
		Assert.Equal(1, datos.categoria);
		// Reaching the first city is expected to be free and to set MIROBRIGA's track: six lanes,
		// not oval.
		Assert.Equal(6, datos.carriles);
		Assert.False(datos.ovalo);
		Assert.Equal(0, datos.sestercios);
	}

	[Fact]
	public void SinDenariosNiFamaNoSeViajaYSeVuelveALaCiudad()
	{
		// fame 66666: the neighbours open, Alexandria (80000) not
		Datos datos = Mapa("Aegyptus", "CYRENE", 400, d => d.prestigioAegyptus = 50000);

		Reproductor.Pulsa("izqAfrica");
		Assert.Contains("Label: not enough denarius: with 1 teams you need 2000 denarius to travel", Reproductor.pantalla);
		Reproductor.Pulsa("antinopolis");
		Assert.Contains("Label: not enough denarius: with 1 teams you need 500 denarius to travel", Reproductor.pantalla);
		// Alexandria is refused for fame, not money, even though 400 denarius would also fall
		// short.
		Reproductor.Pulsa("alexandriaTrans");
		Assert.Contains("Label: not enough fame to travel to alexandria", Reproductor.pantalla);
		Reproductor.Fotograma();
		Assert.Equal("Mapas", Application.loadedLevelName);
		Assert.Contains("Label [cartelAegyptus]", Reproductor.pantalla);

		// Going back must charge nothing and keep the circus.
		Reproductor.Pulsa("cityBack");
		Assert.Empty(Reproductor.errores);
		Assert.Equal("Ciudad", Application.loadedLevelName);
		Assert.Equal("CYRENE", datos.circo);
		Assert.Equal(400, datos.sestercios);
	}

	[Fact]
	public void ViajarAOtraRegionCobraYRenuevaLosLideresConNombresDeAlli()
	{
		Datos datos = Mapa("Galia", "SANTONUM", 2500, d => d.prestigioGalia = 70000);

		Reproductor.Pulsa("izqHispania");
		Reproductor.Fotograma();
		// The box shows both the fare and the purse. Only YES takes the 2000, leaving 500.
		Assert.Contains("Box: TRAVEL TO Hispania\nCOST 2000 OF 2500 denarius", Reproductor.pantalla);
		Reproductor.Pulsa("YES");
		Assert.Equal(500, datos.sestercios);
		Reproductor.Pulsa("mirobriga");
		Assert.Contains("Label [cartelHispania]", Reproductor.pantalla);
		Reproductor.Pulsa("mirobriga");
		Assert.Empty(Reproductor.errores);
		Assert.Equal("Ciudad", Application.loadedLevelName);
		Assert.Equal("Hispania", datos.region);
		Assert.Equal("MIROBRIGA", datos.circo);

		// a category I city reached from another region: five local leaders are new, Hispanic and all different
		HashSet<string> hispanos = new HashSet<string>(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Hispania.txt")));
		List<Lider> nuevos = datos.lideresLocales.Split('|').Select((c, i) => new Lider(i, c)).Where(l => l.nacionalidad == "Hispanic").ToList();
		Assert.Equal(5, nuevos.Count);
		Assert.Equal(5, nuevos.Select(l => l.nombre).Distinct().Count());
		Assert.All(nuevos, l => Assert.Contains(l.nombre, hispanos));
		Assert.All(nuevos, l => Assert.Contains(l.nombre, datos.nombresVigentes));
	}
}

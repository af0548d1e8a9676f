/*
 * Saves a campaign through Datos.salvar and reads it back with cargar into a second Datos
 * component, then compares the public fields one by one. It also checks that the save list in
 * "current" now begins with this team's entry.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DatosTests
{
	[Fact]
	public void UnaCampanaGuardadaSeLeeIgual()
	{
		string carpeta = Path.Combine(Path.GetTempPath(), "dcr-datos-" + Guid.NewGuid());
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", carpeta);
		Niveles.Arranca(1);
		Reproductor.Fotograma();
		Datos datos = GameObject.Find("DatosJugador").GetComponent<Datos>();
		datos.nombreEquipo = "Aquilae";
		datos.faccion = 3;
		datos.hardMode = 1;
		datos.staticTurn = false;
		datos.sestercios = 1234;
		datos.region = "Galia";
		datos.circo = "LUGDUNUM";
		datos.prestigioGalia = 17;
		datos.equipos = "a|b||";
		datos.lideresLocales = "x|y|||z|";
		datos.nombresVigentes = "Brennus";
		datos.tieneMedico = true;
		datos.salvar();

		Datos leidos = new GameObject("Leidos").AddComponent<Datos>();
		leidos.cargar("Aquilae");
		// Every public field must match after the round trip, except the three named ones, which
		// are left out of the comparison.
		foreach (System.Reflection.FieldInfo campo in typeof(Datos).GetFields()) {
			if (campo.Name != "minPromociones" && campo.Name != "liderLocalNuevo" && campo.Name != "nombreAurigasInicial") {
				Assert.Equal(campo.GetValue(datos), campo.GetValue(leidos));
			}
		}
		using (BinaryReader lector = new BinaryReader(File.OpenRead(Path.Combine(carpeta, "current")))) {
			Assert.StartsWith("@Aquilae|", lector.ReadString());
		}
	}
}

using UnityEngine;
using System.Collections;

public static class Nombres  {

	/// <summary>
	/// Adds numero names to lista. Italia draws from Roman with repeats allowed; other regions draw
	/// from the file named by the region and skip names already in lista or in nombresVigentes.
	/// </summary>
	public static void AsignaNombres(string region, int numero, string nombresVigentes, ref ArrayList lista) {
		string texto;
		TextAsset archivoNombres = Resources.Load("Roman", typeof(TextAsset)) as TextAsset;
		texto = archivoNombres.text;

		char[] delimiterChars = {'\n'};
		string[] nombres = null;
		nombres = texto.Split(delimiterChars);

		string textoRegional; // para asignarles los nombres propios de su region
		if (region == "Italia") {
			for (int i = 0; i < numero; i++) {
				if (region == "Italia" || Random.Range(0,4) == 0) {
					lista.Add(nombres[Random.Range(0, nombres.Length)]);
				}
			}
		}else {
			archivoNombres = Resources.Load(region, typeof(TextAsset)) as TextAsset;
			textoRegional = archivoNombres.text;
			string[] nombresRegionales = null;
			nombresRegionales = textoRegional.Split(delimiterChars);
			int anadidos = 0;
			int control = 0; // salida en caso de que la lista de nombres este obsoleta o se este acabando
			while (anadidos < numero) {
				string nombrePropuesto = nombresRegionales[Random.Range(0,nombresRegionales.Length)];
				// quitamos el caracter escondido
				nombrePropuesto = nombrePropuesto.Substring(0,nombrePropuesto.Length-1);
				if (!lista.Contains(nombrePropuesto)) { // que no este ya en la lista
					if (!nombresVigentes.Contains(nombrePropuesto) || control > 200) { // y que no haya sido seleccionado ya en otro circo
						// After 201 draws, names taken by another circus are accepted but get a
						// suffix from 0 to 99, so the loop can finish.
						if (control > 200) {
							lista.Add(nombrePropuesto+Random.Range(0,100)); // por si se acaban los nombres y se ponen repetidos, ponemos un sufijo numérico
						}else {
							lista.Add(nombrePropuesto);
						}
						anadidos++;
					}
				}
				control++;
			}
		}
	}
}

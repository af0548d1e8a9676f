/*
 * Holds campaign state as public fields. salvar joins 32 of them with '@' into one string and
 * writes it with BinaryWriter to campaign_ plus nombreEquipo under persistentDataPath. cargar
 * splits that string and assigns each field by position, so both methods must keep the same order.
 * salvar also records the team in the current file, and reset puts most saved fields back to their
 * declared defaults.
 */
using UnityEngine;
using System.IO;
using System;

public class Datos : MonoBehaviour {
	public int faccion = 0;
	public bool inicioAvanzado = false;
	public int hardMode = 0;
	public bool campanaIron = false;
	public bool ovalo = false;
	public bool gradasDobles = false;
	public bool aurigasExtras = false;
	public int sestercios = 0;
	public int prestigioHispania = 0, prestigioGalia = 0, prestigioItalia = 0, prestigioMacedonia = 0, prestigioSyria = 0, prestigioAegyptus = 0, prestigioAfrica = 0;
	/// <summary>
	/// minPromociones, liderLocalNuevo, ciudadActual and nombreAurigasInicial are neither written
	/// by salvar nor read by cargar.
	/// </summary>
	public int minPromociones = 0;
	public bool liderLocalNuevo = false;
	public bool tieneMedico = false, tieneArtesano = false, tieneVeterinario = false;
	public string nombreEquipo = string.Empty;
	public bool sonidoActivado = true;
	public bool staticTurn = true;
	public int carriles = 8;
	public int longitud = 170;
	public string region = string.Empty;
	public string circo = string.Empty;
	public int categoria = 1;
	public int enCarrera = -1;
	/// <summary>
	/// Text fields use '|' inside, which is not the '@' separator, so they survive the round trip.
	/// An '@' inside any string field would shift every later position when cargar splits the line.
	/// </summary>
	public string equipos = "|||";
	public string lideresLocales = "|||||";
	public string lideresGlobales = "|||||";
	public string triunfos = string.Empty;
	public string estadisticas = "0|0|0|0|0|0";
	public string ciudadActual = string.Empty;
	public string nombreAurigasInicial = "||";
	public string nombresVigentes = string.Empty;

	/// <summary>
	/// If no save file exists, only nombreEquipo changes and every other field keeps its current
	/// value. The file holds one length-prefixed string as written by BinaryWriter.Write(string).
	/// </summary>
	public void cargar(string nombre){
		nombreEquipo = nombre;
		string fichero = "/campaign_" + nombre;
		if(File.Exists(Application.persistentDataPath+fichero)){		
			string[] datos = null;
			string line = String.Empty;
			BinaryReader bReader = new BinaryReader(File.Open (Application.persistentDataPath+fichero, FileMode.Open));
			try {
				line = bReader.ReadString();
			}
			catch (EndOfStreamException e) {
				Debug.Log ("Fichero campaign mal leido: " + e.GetType().Name);
			}
			finally{
				bReader.Close();
			}
			char[] delimiterChars = {'@'};
			datos = line.Split(delimiterChars);
			faccion = Convert.ToInt32(datos[0]);
			// Booleans were written as True or False by string concatenation, which
			// Convert.ToBoolean parses back.
			inicioAvanzado = Convert.ToBoolean(datos[1]);
			sonidoActivado = Convert.ToBoolean(datos[2]);
			hardMode = Convert.ToInt32(datos[3]);
			staticTurn = Convert.ToBoolean(datos[4]);
			ovalo = Convert.ToBoolean(datos[5]);
			carriles = Convert.ToInt32(datos[6]);
			gradasDobles = Convert.ToBoolean(datos[7]);
			longitud = Convert.ToInt32(datos[8]);
			aurigasExtras = Convert.ToBoolean(datos[9]);
			region = datos[10];
			circo = datos[11];
			categoria = Convert.ToInt32(datos[12]);
			sestercios = Convert.ToInt32(datos[13]);
			prestigioHispania = Convert.ToInt32(datos[14]);
			prestigioGalia = Convert.ToInt32(datos[15]);
			prestigioItalia = Convert.ToInt32(datos[16]);
			prestigioMacedonia = Convert.ToInt32(datos[17]);
			prestigioSyria = Convert.ToInt32(datos[18]);
			prestigioAegyptus = Convert.ToInt32(datos[19]);
			prestigioAfrica = Convert.ToInt32(datos[20]);
			enCarrera = Convert.ToInt32(datos[21]);
			equipos = datos[22];
			triunfos = datos[23];
			estadisticas = datos[24];
			campanaIron = Convert.ToBoolean(datos[25]);
			tieneMedico = Convert.ToBoolean(datos[26]);
			tieneArtesano = Convert.ToBoolean(datos[27]);
			tieneVeterinario = Convert.ToBoolean(datos[28]);
			lideresLocales = datos[29];
			lideresGlobales = datos[30];
			nombresVigentes = datos[31];
		}
	}
	
	/// <summary>
	/// The append order here is the index order cargar reads; for example region is position 10 and
	/// nombresVigentes is position 31.
	/// </summary>
	public void salvar(){
		string datosCadena = string.Empty;
		datosCadena += faccion;
		datosCadena += '@';
		datosCadena += inicioAvanzado;
		datosCadena += '@';
		datosCadena += sonidoActivado;
		datosCadena += '@';
		datosCadena += hardMode;
		datosCadena += '@';
		datosCadena += staticTurn;
		datosCadena += '@';
		datosCadena += ovalo;
		datosCadena += '@';
		datosCadena += carriles;
		datosCadena += '@';
		datosCadena += gradasDobles;
		datosCadena += '@';
		datosCadena += longitud;
		datosCadena += '@';
		datosCadena += aurigasExtras;
		datosCadena += '@';
		datosCadena += region;
		datosCadena += '@';
		datosCadena += circo;
		datosCadena += '@';
		datosCadena += categoria;
		datosCadena += '@';
		datosCadena += sestercios;
		datosCadena += '@';
		datosCadena += prestigioHispania;
		datosCadena += '@';
		datosCadena += prestigioGalia;
		datosCadena += '@';
		datosCadena += prestigioItalia;
		datosCadena += '@';
		datosCadena += prestigioMacedonia;
		datosCadena += '@';
		datosCadena += prestigioSyria;
		datosCadena += '@';
		datosCadena += prestigioAegyptus;
		datosCadena += '@';
		datosCadena += prestigioAfrica;
		datosCadena += '@';
		datosCadena += enCarrera;
		datosCadena += '@';
		datosCadena += equipos;
		datosCadena += '@';
		datosCadena += triunfos;
		datosCadena += '@';
		datosCadena += estadisticas;
		datosCadena += '@';
		datosCadena += campanaIron;
		datosCadena += '@';
		datosCadena += tieneMedico;
		datosCadena += '@';
		datosCadena += tieneArtesano;
		datosCadena += '@';
		datosCadena += tieneVeterinario;
		datosCadena += '@';
		datosCadena += lideresLocales;
		datosCadena += '@';
		datosCadena += lideresGlobales;
		datosCadena += '@';
		datosCadena += nombresVigentes;

		// FileMode.Create replaces any earlier save of the same team.
		using (FileStream fs = new FileStream(Application.persistentDataPath+"/campaign_"+nombreEquipo, FileMode.Create)) {
			using(BinaryWriter bWrite = new BinaryWriter(fs)) {
				bWrite.Write(datosCadena);
				bWrite.Close();
			}
		}
		string cadena = string.Empty;
		// The current file must already exist, since FileMode.Open does not create it.
		BinaryReader bReader = new BinaryReader(File.Open (Application.persistentDataPath+"/current", FileMode.Open));
		try {
			cadena = bReader.ReadString();
		}
		catch (EndOfStreamException e) {
			Debug.Log ("Fichero current mal leido: " + e.GetType().Name);
		}
		finally{
			bReader.Close();
		}
		char[] delimitador = {'|'};
		string[] datos = cadena.Split(delimitador);
		
		// The first '|' field of current is made to read '@' plus the team name. For current "A|B"
		// and team T the text becomes "@T|A|B", and for "@S|B" the first field is replaced, giving
		// "@T|B". When it already reads "@T", nothing is written.
		if(datos[0][0] != '@' || datos[0].Substring(1) != nombreEquipo){
			if(datos[0][0] != '@')
				cadena = '@' + nombreEquipo + '|' + cadena;
			else { //En este caso el campo actividad no es un campo alfanumérico sino '@'
				cadena = '@' + nombreEquipo;
				for (int i = 1; i < datos.Length; i++) {
					cadena += '|' + datos[i];
				}
			}

			// Truncate empties the existing file before the new string is written.
			using (FileStream fs = new FileStream(Application.persistentDataPath+"/current", FileMode.Truncate)) {
				using(BinaryWriter bWrite = new BinaryWriter(fs)) {
					bWrite.Write(cadena);
					bWrite.Close();
				}
			}
		}
		
	}
	
	/// <summary>
	/// inicioAvanzado, sonidoActivado, minPromociones, liderLocalNuevo, ciudadActual and
	/// nombreAurigasInicial are left as they are.
	/// </summary>
	public void reset(){
		nombreEquipo = string.Empty;
		faccion = 0;
		hardMode = 0;
		staticTurn = true;
		ovalo = false;
		carriles = 8;
		gradasDobles = false;
		longitud = 170;
		aurigasExtras = false;
		region = string.Empty;
		circo = string.Empty;
		categoria = 1;
		sestercios = 0;
		prestigioHispania = 0;
		prestigioGalia = 0;
		prestigioItalia = 0; 
		prestigioMacedonia = 0;
		prestigioSyria = 0;
		prestigioAegyptus = 0;
		prestigioAfrica = 0;
		enCarrera = -1;
		equipos = "|||";
		lideresLocales = "|||||";
		lideresGlobales = "|||||";
		triunfos = string.Empty;
		estadisticas = "0|0|0|0|0|0";
		campanaIron = false;
		tieneMedico = false;
		tieneArtesano = false;
		tieneVeterinario = false;
		nombresVigentes = string.Empty;
	}
}

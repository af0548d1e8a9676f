/*
 * Holds one leader record and converts it to and from a text form where each field is written as
 * key:value and fields are joined by '¬'. The string constructor reads what enCadena writes.
 * dimeMaxTriunfos scans such text for the highest TR value.
 */
using UnityEngine;

public class Lider {
	public string nombre;
	public string nacionalidad;
	public int triunfos;
	public int e,c;
	public bool mio;
	public int faccion;
	public int A;

	public Lider(int faccion_in, string nombre_in, string nacionalidad_in, int triunfos_in){
		faccion = faccion_in;
		nombre 			= nombre_in;
		nacionalidad 	= nacionalidad_in;
		triunfos		= triunfos_in;
		e = 0;
		c = 0;
		mio = false;
		A = 0;
	}
	
	/// <summary>
	/// Parses the enCadena format: each '¬'-separated piece is split on ':' and its first part
	/// selects the field. Unknown keys are ignored, and absent keys leave the defaults of null
	/// text, zero and false. The leading '¬' that enCadena writes gives an empty first piece that
	/// matches no key.
	/// </summary>
	public Lider(int faccion_in, string cad){
		faccion = faccion_in;	
		char[] delimitador = new char[]{'¬'};
		string[] cadena = null;
		cadena = cad.Split(delimitador);
		
		for (int i=0; i<cadena.Length;i++){
			char[] delimitador2 = new char[]{':'};
			string[] cadena2 = null;
			
			cadena2 = cadena[i].Split(delimitador2);
			if(cadena2[0] == "NO"){
				nombre = cadena2[1];
			}
			if(cadena2[0] == "NA"){
				nacionalidad = cadena2[1];
			}			
			if(cadena2[0] == "TR"){
				triunfos = System.Convert.ToInt32(cadena2[1]);
			}
			if(cadena2[0] == "e"){
				e = System.Convert.ToInt32(cadena2[1]);
			}
			if(cadena2[0] == "c"){
				c = System.Convert.ToInt32(cadena2[1]);
			}

			if(cadena2[0] == "m"){
				mio = System.Convert.ToBoolean(cadena2[1]);
			}
			if(cadena2[0] == "A"){
				A = System.Convert.ToInt32(cadena2[1]);
			}
		}
	}
	
	public string enCadena(){
		string cad = string.Empty;

		cad = cad + "¬NO:" + nombre;
		cad = cad + "¬NA:" + nacionalidad;
		cad = cad + "¬TR:" + triunfos;
		cad = cad + "¬e:" + e;
		cad = cad + "¬c:" + c;
		cad = cad + "¬m:" + mio;
		cad = cad + "¬A:" + A;

		return cad;
	}

	/// <summary>
	/// Maps a region name to an English nationality adjective, and returns an empty string for any
	/// name it does not know.
	/// </summary>
	public static string dimeNacionalidad(string region){
		if(region == "Hispania"){
			return "Hispanic";
		}	
		if(region == "Galia"){
			return "Gaul";
		}
		if(region == "Italia"){
			return "Italian";
		}
		if(region == "Macedonia"){
			return "Macedonian";
		}
		if(region == "Syria"){
			return "Syrian";
		}
		
		if(region == "Aegyptus"){
			return "Egyptian";
		}
		if(region == "Africa"){
			return "African";
		}
		return string.Empty;
	}

	public static int dimeMaxTriunfos(string cadena){
		
		int mayor = 0;
		int acumCarrera = 0;	
		int comienzo = 0;
		
		// Reads every value after "TR:" up to the next '¬' or '|', whichever comes first, or to
		// the end of the text, and keeps the largest; it returns 0 when there is none. For
		// "¬TR:3|¬TR:7" the values are 3 and then 7, giving 7.
		while( cadena.IndexOf("TR:",comienzo)!=-1){
			comienzo = cadena.IndexOf("TR:",comienzo)+3;
			
			int final = cadena.IndexOf("¬",comienzo);
			int final2 = cadena.IndexOf("|",comienzo);
			if(final > comienzo && (final < final2 || final2 == -1)){
				acumCarrera = System.Convert.ToInt32(cadena.Substring(comienzo,final-comienzo));
			}else{
				if (final2 > comienzo){
					acumCarrera = System.Convert.ToInt32(cadena.Substring(comienzo,final2-comienzo));
				}else{
					acumCarrera = System.Convert.ToInt32(cadena.Substring(comienzo,cadena.Length-comienzo));
				}
			}
			
			if(acumCarrera > mayor){
				mayor = acumCarrera;
			}
		}
		
		return mayor;
	}
}

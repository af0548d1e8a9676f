/*
 * Prepares shared race settings and then switches scene. On start it finds the DatosJugador object
 * and marks it to survive scene loads, along with every object tagged Respawn or Carpa. It then
 * matches the current scene name against a fixed list of venues and writes that venue's ovalo,
 * carriles, gradasDobles and longitud into the Datos component. It fills region only when region
 * is still empty. Finally it loads the scene at build index 4, and the kept objects and written
 * values remain after that load.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own apart from the cached player-data reference. All of its work happens
/// once, in Start, so the scene it sits in only writes settings and hands over to another scene.
/// </summary>
public class Circo : MonoBehaviour {
	
	/// <summary>
	/// Reference to the scene object named DatosJugador, set once in Start. The venue settings are
	/// written to its Datos component, not stored in this class.
	/// </summary>
	private GameObject datosJugador;
	// Use this for initialization
	void Start () {
		// GameObject.Find matches by name and returns null when no active object has that name.
		// The scene must therefore hold an active DatosJugador that carries a Datos component,
		// because every later line dereferences it.
		datosJugador = GameObject.Find ("DatosJugador");  
		// Without this call, DatosJugador and its Datos values would be destroyed by the LoadLevel
		// at the end of Start. The settings written below would then not reach the next scene.
		DontDestroyOnLoad(datosJugador);	
		
		//Respawn para mantener la sella en cada loading
		GameObject[] respawns = GameObject.FindGameObjectsWithTag("Respawn");
		// FindGameObjectsWithTag returns only active objects with the tag. When there are none it
		// returns an empty array, and this loop does nothing.
		foreach (GameObject respawn in respawns){
			DontDestroyOnLoad(respawn);
		}

		// Objects tagged Carpa are kept across the load in the same way as the Respawn objects.
		// Each kept object stays in every later scene unless something destroys it.
		GameObject[] elementos = GameObject.FindGameObjectsWithTag("Carpa");
		foreach (GameObject elemento in elementos){
			DontDestroyOnLoad(elemento);
		}

		// Region is read once, before any branch writes it, so each empty check below tests the
		// value carried in from earlier scenes. A region that is already set, for example "Galia",
		// is kept even when the current venue belongs to another group.
		string regionRetorno = datosJugador.GetComponent<Datos>().region;

		// Scene names are compared with string ==, which is exact and case-sensitive. The first
		// match wins and the rest of the chain is skipped. A name that matches none of the 43
		// venues leaves Datos untouched, and the scene change at the end still happens. Each
		// assignment looks up the Datos component again through GetComponent.
		if(Application.loadedLevelName == "ALEXANDRIA"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = true;
			datosJugador.GetComponent<Datos>().longitud = 270;
			// The default region follows the venue's group. For ALEXANDRIA with an empty region,
			// region becomes "Aegyptus". A null region is not equal to string.Empty, so it is not
			// filled here.
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Aegyptus";
			}
		} else 
		if(Application.loadedLevelName == "ANTINOPOLIS"){
			// Traced for ANTINOPOLIS: ovalo false, carriles 4, gradasDobles false, longitud 150.
			// Across all branches carriles is one of 4, 6 or 8, and longitud runs from 150 to 290
			// in steps of 20.
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Aegyptus";
			}
		} else 
		if(Application.loadedLevelName == "OXYRHYNCHUS"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Aegyptus";
			}
		} else 
		if(Application.loadedLevelName == "CYRENE"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Aegyptus";
			}
		} else 
		if(Application.loadedLevelName == "LEPTISMAGNA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 210;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Aegyptus";
			}
		} else 
		if(Application.loadedLevelName == "GORTYN"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 190;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Aegyptus";
			}
		} else 
		if(Application.loadedLevelName == "CAMULODUNUM"){
			// The venues from CAMULODUNUM through VIENNA default region to "Galia". CAMULODUNUM
			// shares longitud 270 with ALEXANDRIA but uses 6 carriles and leaves gradasDobles
			// false.
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 270;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Galia";
			}
		} else 
		if(Application.loadedLevelName == "TREVERORUM"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = true;
			datosJugador.GetComponent<Datos>().longitud = 230;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Galia";
			}
		}else 
		if(Application.loadedLevelName == "SANTONUM"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Galia";
			}
		} else 
		if(Application.loadedLevelName == "ARELATE"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 210;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Galia";
			}
		} else 
		if(Application.loadedLevelName == "LUGDUNUM"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 190;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Galia";
			}
		} else
		if(Application.loadedLevelName == "VIENNA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 230;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Galia";
			}
		} else
		if(Application.loadedLevelName == "ANTIOCH"){
			// ANTIOCH starts the Syria group, which has six venues ending at BOSTRA. It is one of
			// seven venues that set gradasDobles true. The others are ALEXANDRIA, TREVERORUM,
			// CARTHAGO, CONSTANTINOPLE, MEDIOLANUM and CIRCUSMAXIMUS.
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = true;
			datosJugador.GetComponent<Datos>().longitud = 230;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Syria";
			}
		} else
		if(Application.loadedLevelName == "CAESAREACOASTAL"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Syria";
			}
		} else
		if(Application.loadedLevelName == "CAESAREAINLAND"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 190;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Syria";
			}
		} else
		if(Application.loadedLevelName == "TIRUS"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 210;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Syria";
			}
		} else
		if(Application.loadedLevelName == "GERASA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Syria";
			}
		} else
		if(Application.loadedLevelName == "BOSTRA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 210;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Syria";
			}
		} else
		if(Application.loadedLevelName == "CARTHAGO"){
			// CARTHAGO through CLAUDIACAESAREA default region to "Africa". None of these six
			// venues sets ovalo true, and the same holds for the Syria group.
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = true;
			datosJugador.GetComponent<Datos>().longitud = 250;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Africa";
			}
		} else
		if(Application.loadedLevelName == "SITIFIS"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 230;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Africa";
			}
		} else
		if(Application.loadedLevelName == "THYSDRUS"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 250;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Africa";
			}
		} else
		if(Application.loadedLevelName == "THUGGA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Africa";
			}
		} else
		if(Application.loadedLevelName == "UTICA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Africa";
			}
		} else
		if(Application.loadedLevelName == "CLAUDIACAESAREA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 190;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Africa";
			}
		} else
		if(Application.loadedLevelName == "MIROBRIGA"){
			// MIROBRIGA through TOLETUM form the Hispania group, and all six keep ovalo false.
			// Their longitud values stay between 150 and 210.
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Hispania";
			}
		} else
		if(Application.loadedLevelName == "CORDUBA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Hispania";
			}
		} else
		if(Application.loadedLevelName == "EMERITAAUGUSTA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 190;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Hispania";
			}
		}else
		if(Application.loadedLevelName == "SAGUNTUM"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Hispania";
			}
		} else
		if(Application.loadedLevelName == "TARRACO"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Hispania";
			}
		} else
		if(Application.loadedLevelName == "TOLETUM"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 210;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Hispania";
			}
		} else
		if(Application.loadedLevelName == "NICOPOLIS"){
			// The Macedonia group runs from NICOPOLIS through THESSALONICA. Four of its six venues
			// set ovalo true, out of nine such venues in the whole chain.
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Macedonia";
			}
		} else
		if(Application.loadedLevelName == "TRIMONTIUM"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Macedonia";
			}
		} else
		if(Application.loadedLevelName == "APHRODISIAS"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 4;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Macedonia";
			}
		} else
		if(Application.loadedLevelName == "CONSTANTINOPLE"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = true;
			datosJugador.GetComponent<Datos>().longitud = 190;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Macedonia";
			}
		} else
		if(Application.loadedLevelName == "CORINTH"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 170;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Macedonia";
			}
		} else
		if(Application.loadedLevelName == "THESSALONICA"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			// THESSALONICA sets longitud 290, the largest value used anywhere in the chain. Only
			// SIENA and CIRCUSMAXIMUS share that value.
			datosJugador.GetComponent<Datos>().longitud = 290;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Macedonia";
			}
		} else
		if(Application.loadedLevelName == "MEDIOLANUM"){
			// MEDIOLANUM through CIRCUSMAXIMUS default region to "Italia". With seven venues, this
			// is the only group larger than six.
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = true;
			datosJugador.GetComponent<Datos>().longitud = 230;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Italia";
			}
		} else
		if(Application.loadedLevelName == "SIENA"){
			datosJugador.GetComponent<Datos>().ovalo = true;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 290;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Italia";
			}
		} else
		if(Application.loadedLevelName == "AQUILEIA"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 210;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Italia";
			}
		} else
		if(Application.loadedLevelName == "BOVILLAE"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 150;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Italia";
			}
		} else 
		if(Application.loadedLevelName == "ROMEMAXENTIUS"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 230;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Italia";
			}
		} else
		if(Application.loadedLevelName == "ROMENERO"){
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 6;
			datosJugador.GetComponent<Datos>().gradasDobles = false;
			datosJugador.GetComponent<Datos>().longitud = 250;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Italia";
			}
		}else
		if(Application.loadedLevelName == "CIRCUSMAXIMUS"){
			// CIRCUSMAXIMUS is the last name tested. It sets 8 carriles, gradasDobles true and
			// longitud 290, the highest values used for each of these fields, while ovalo stays
			// false.
			datosJugador.GetComponent<Datos>().ovalo = false;
			datosJugador.GetComponent<Datos>().carriles = 8;
			datosJugador.GetComponent<Datos>().gradasDobles = true;
			datosJugador.GetComponent<Datos>().longitud = 290;
			if(regionRetorno == string.Empty){
				datosJugador.GetComponent<Datos>().region = "Italia";
			}
		}

		
		
		// Loads the scene at build index 4 in place of this one. This call must come after every
		// DontDestroyOnLoad call and after the Datos fields are written. It runs whether or not a
		// venue name matched.
		Application.LoadLevel(4);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

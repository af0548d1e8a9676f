/*
 * Works out how a damaged chariot looks and how its state is reported, using the horse and wheel
 * life arrays declared here together with other fields of Jugador.
 * colocarTexturasConCaballosMuertos swaps the chariot and driver textures for variants missing one
 * horse, choosing each by the prefix of a texture name. colocarCuadrigaDestrozada spawns a wreck
 * prefab where the driver stands and adds it to a per-sector list supplied by the caller. enCadena
 * takes the team's starting '¬'-separated key:value string and rebuilds it. It drops stats whose
 * owner has been destroyed, adds damage figures shaped by the current Evento.nombre, and may add a
 * random promotion marker.
 */
using UnityEngine;
using System.Collections;

public partial class Jugador {
	
	// necesitamos tener todas las texturas para las cuadrigas más habituales en las pelis:
	// ligera del equipo 1, cuadriga ligera del 2 y cuadriga ligera del 3
	// de las cuadrigas todoterreno habituales en las pelis: necesitamos 2 en condiciones con los 4 caballos y 3 con 3 caballos
	// con los 4 caballos necesitamos la 2 de cada equipo
	// las que necesitamos con 3 caballos son la 0 y la 1 del equipo 0; la 3 del equipo 1; la 1, la 2 y la 3 del equipo 2

	// para los auriga y los caballos habría que hacer todas las combinaciones
	// y las que servirían son: quedarse sin caballos; cambiar el auriga
	
	// a n GameObjects hay que darles diferentes texturas, que seleccionar en función del auriga
	
	public int [] vidaCaballosInicial = new int[4];
	/// <summary>
	/// Current life per horse, read against vidaCaballosInicial at the same index. A value of 0
	/// means that horse is dead. enCadena reports index 0 as C1 through index 3 as C4.
	/// </summary>
	public int [] vidaCaballosActual = new int[4];
	/// <summary>
	/// Current life of the two wheels. enCadena reports index 0 as QI and index 1 as QD. If either
	/// wheel is at 0, both keys are written as -1.
	/// </summary>
	public int [] vidaRuedaActual = new int[2];
	
	// se supone que esta función sólo se va a hacer bajo condición necesaria: que menos caballos quedan en pista que caballos que faltan
	private void colocarTexturasConCaballosMuertos(int indCaballo, string nombreTexturaCuadriga, string nombreTexturaAuriga){
		// problemón: el p. posterior al game over se ve basándose en el nombre de cuadriga y caballos
		if(nombreTexturaCuadriga.Length >= 15 && nombreTexturaCuadriga.Substring(0,15) == "CuadrigaLigera1"){
			// Each name test checks Length before Substring, so a short name just fails the test
			// instead of throwing. The switch only handles indexes 0 to 3; any other indCaballo,
			// or a name matching no prefix, leaves the chariot texture as it was.
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaLigera1sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaLigera1sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaLigera1sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaLigera1sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 14 && nombreTexturaCuadriga.Substring(0,14) == "CuadrigaMedia1"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaMedia1sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaMedia1sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaMedia1sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaMedia1sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 15 && nombreTexturaCuadriga.Substring(0,15) == "CuadrigaPesada1"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaPesada1sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaPesada1sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaPesada1sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaPesada1sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 15 && nombreTexturaCuadriga.Substring(0,15) == "CuadrigaLigera2"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaLigera2sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaLigera2sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaLigera2sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaLigera2sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 14 && nombreTexturaCuadriga.Substring(0,14) == "CuadrigaMedia2"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaMedia2sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaMedia2sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaMedia2sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaMedia2sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 15 && nombreTexturaCuadriga.Substring(0,15) == "CuadrigaPesada2"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaPesada2sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaPesada2sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaPesada2sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaPesada2sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 15 && nombreTexturaCuadriga.Substring(0,15) == "CuadrigaLigera3"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaLigera3sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaLigera3sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaLigera3sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaLigera3sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 14 && nombreTexturaCuadriga.Substring(0,14) == "CuadrigaMedia3"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaMedia3sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaMedia3sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaMedia3sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaMedia3sin3; break;
			}
		}else if(nombreTexturaCuadriga.Length >= 15 && nombreTexturaCuadriga.Substring(0,15) == "CuadrigaPesada3"){
			switch(indCaballo){
			case 0: cuadriga.renderer.material.mainTexture = cuadrigaPesada3sin0; break;
			case 1: cuadriga.renderer.material.mainTexture = cuadrigaPesada3sin1; break;
			case 2: cuadriga.renderer.material.mainTexture = cuadrigaPesada3sin2; break;
			case 3: cuadriga.renderer.material.mainTexture = cuadrigaPesada3sin3; break;
			}
		}
		
		// The driver texture is chosen on its own, after the chariot one, so it changes even when
		// the chariot name matched nothing.
		if(nombreTexturaAuriga.Length >= 14 && nombreTexturaAuriga.Substring(0, 14) == "AurigaAcelerar"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaAcelerarSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaAcelerarSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaAcelerarSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaAcelerarSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 14 && nombreTexturaAuriga.Substring(0, 14) == "AurigaArrastre"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaArrastreSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaArrastreSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaArrastreSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaArrastreSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 15 && nombreTexturaAuriga.Substring(0, 15) == "AurigaControlar"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaControlarSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaControlarSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaControlarSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaControlarSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 13 && nombreTexturaAuriga.Substring(0, 13) == "AurigaDefecto"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaDefectoSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaDefectoSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaDefectoSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaDefectoSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 13 && nombreTexturaAuriga.Substring(0, 13) == "AurigaDerecha"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaDerechaSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaDerechaSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaDerechaSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaDerechaSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 12 && nombreTexturaAuriga.Substring(0, 12) == "AurigaFrenar"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaFrenarSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaFrenarSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaFrenarSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaFrenarSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 15 && nombreTexturaAuriga.Substring(0, 15) == "AurigaFustigarB"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaFustigarBSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaFustigarBSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaFustigarBSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaFustigarBSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 14 && nombreTexturaAuriga.Substring(0, 14) == "AurigaFustigar"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaFustigarSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaFustigarSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaFustigarSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaFustigarSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 15 && nombreTexturaAuriga.Substring(0, 15) == "AurigaIzquierda"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaIzquierdaSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaIzquierdaSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaIzquierdaSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaIzquierdaSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 14 && nombreTexturaAuriga.Substring(0, 14) == "AurigaLacerarB"){  //antes de mirar si trae B comprobamos si es la referencia al caballo de la derecha
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaLacerarBSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaLacerarBSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaLacerarBSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaLacerarBSin3; break;
			}
		}else if(nombreTexturaAuriga.Length >= 13 && nombreTexturaAuriga.Substring(0, 13) == "AurigaLacerar"){
			switch(indCaballo){
			case 0: auriga.renderer.material.mainTexture = aurigaLacerarSin0; break;
			case 1: auriga.renderer.material.mainTexture = aurigaLacerarSin1; break;
			case 2: auriga.renderer.material.mainTexture = aurigaLacerarSin2; break;
			case 3: auriga.renderer.material.mainTexture = aurigaLacerarSin3; break;
			}
		}
	}
	
	/// <summary>
	/// listaNaufragia is passed by ref, but the method only calls Add on it. The caller's list
	/// gains at most one wreck per call.
	/// </summary>
	private void colocarCuadrigaDestrozada(int sectorLider, ref ArrayList listaNaufragia){
		// The chariot is identified from the name of its renderer's material. Unity adds "
		// (Instance)" to that name once the material has been instanced, so the tests below
		// compare the whole string, lowercase names and suffix included.
		string nombreCuadriga = cuadriga.renderer.material.name;
		GameObject cuadrigaMuerta = null;
		// hay que identificar la cuadriga que ha llegado
		if(nombreCuadriga == "cuadrigaligera1 (Instance)"){
			// The wreck takes the driver's x and z but a fixed height of 0.7. Its yaw is a random
			// whole number of degrees from 0 to 359, since the integer Random.Range excludes its
			// upper bound.
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaLigera1Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigamedia1 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaMedia1Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigapesada1 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaPesada1Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigaligera2 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaLigera2Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigamedia2 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaMedia2Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigapesada2 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaPesada2Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigaligera3 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaLigera3Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigamedia3 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaMedia3Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}else if(nombreCuadriga == "cuadrigapesada3 (Instance)"){
			cuadrigaMuerta = (GameObject)MonoBehaviour.Instantiate(cuadrigaPesada3Muerta,new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z),Quaternion.Euler(0, Random.Range(0, 360),0));
		}
		// When the material name matched none of the nine cases, nothing is spawned and the list
		// is left unchanged.
		if(cuadrigaMuerta != null){
			// The name joins this player's id and the sector, so id 3 in sector 5 gives
			// cuadrigaMuerta3-5.
			cuadrigaMuerta.name = "cuadrigaMuerta" + id + "-" + sectorLider;
			// la añadimos a la lista de cadaveres de este sector
			listaNaufragia.Add(cuadrigaMuerta);
		}
	}
	
	public string enCadena(string equipoInicial, string circo){
		// al puntero llega una cadena del tipo e:3¬c:4¬m:0¬r:0¬f:3¬g:3¬VE:65¬VI:38¬PE:0¬NO:Alexis¬NA:Greek¬TR:5¬QD:0¬QI:1¬C2:1¬A:6¬P:2
		// identificativos válidos: A (vida del auriga), C4 (vida del caballo de la derecha... hasta el C1), QD (vida de la rueda derecha), QI, e (espíritu del auriga), c (condición del caballo), m (manejabilidad), r (resistencia), f (fuerza), g (velocidad), VE (veteranía), VI (victorias), PE (pelo), NO (nombre), TR (triunfos), NA (nacionalidad), P: punto por el que pasa el pelotón. 
		// ejemplo para el caso en el que su equipo ha pasado el primero: ¬VE:95¬VI:285¬PE:0¬NO:Ben Hur¬NA:Judea¬TR:12¬P:1
		// pero si ya hay un conductor muerto, no nos sirve esta cadena y me tengo que inventar otra también válida
		string []subfragmentos = null;
		// Each piece of the input has the form key:value and is split again on ':' inside the
		// loop.
		char []delimitador = {'¬'};
		subfragmentos = equipoInicial.Split( delimitador );
	
		string cadenaInfo = string.Empty;
		// A dead driver removes e and c from the output, and either wheel at 0 removes m and r. f
		// and g are removed only when all four horses are at 0; a single dead horse keeps them.
		bool auriMuerto = vidaAurigaActual == 0;
		bool ruedMuerto = vidaRuedaActual[0] == 0 || vidaRuedaActual[1] == 0;
		bool caballMuerto = vidaCaballosActual[0] == 0 && vidaCaballosActual[1] == 0 && vidaCaballosActual[2] == 0 && vidaCaballosActual[3] == 0;
		int velocidadExtra = 0, vidaExtra = 0, experiencia = 0, coraje = 0;
		// Kept keys (e, c, m, r, f, g) are copied in the order they arrive. VE and VI are held
		// back and appended again near the end. Any other key is dropped here, including NO, NA,
		// TR, PE, A, Q*, C* and P, because those are rebuilt from this object's own fields. Every
		// piece is added with a leading '¬', which is removed once at the end.
		for (int i = 0; i < subfragmentos.Length; i++){
			string [] conjunto = null;
			char [] separador = {':'};
			conjunto = subfragmentos[i].Split(separador);
			if(conjunto[0] == "e" && !auriMuerto){
				// experiencia and coraje keep their parsed values only for the promotion roll. If
				// the driver is dead or the key is absent, they stay at 0.
				experiencia = System.Convert.ToInt32(conjunto[1]);
				cadenaInfo += "¬e:" + conjunto[1];
			}else if(conjunto[0] == "c" && !auriMuerto){
				coraje = System.Convert.ToInt32(conjunto[1]);
				cadenaInfo += "¬c:" + conjunto[1];
			}else if(conjunto[0] == "m" && !ruedMuerto){
				cadenaInfo += "¬m:" + conjunto[1];
			}else if(conjunto[0] == "r" && !ruedMuerto){
				cadenaInfo += "¬r:" + conjunto[1];
			}else if(conjunto[0] == "f" && !caballMuerto){
				cadenaInfo += "¬f:" + conjunto[1];
			}else if(conjunto[0] == "g" && !caballMuerto){
				cadenaInfo += "¬g:" + conjunto[1];
			}else if(conjunto[0] == "VE"){
				velocidadExtra = System.Convert.ToInt32(conjunto[1]);
			}else if(conjunto[0] == "VI"){
				vidaExtra = System.Convert.ToInt32(conjunto[1]);
			}
		}
		
		
		// ahora añadimos un fragmento extra con información de dasño real, para que se pueda leer en el riñón del juego
		if(Evento.nombre != "retired auriga"){
			if(vidaAurigaActual == 0){
				cadenaInfo += "¬A:-1";
			}else if(vidaAurigaActual < vidaAuriga){
				if(Evento.nombre == "medic sympathizer"){
					cadenaInfo += "¬A:" + Mathf.Floor((vidaAuriga - vidaAurigaActual)/2f);
				}else{
					cadenaInfo += "¬A:" + (vidaAuriga - vidaAurigaActual);
				}
			}
		}
		
		// Under "let us help you" no wheel keys are written. Each wheel's loss is measured against
		// the shared maximum vidaRueda. Example: vidaRueda 8 and wheel 0 at 5 give QI:3, or QI:1
		// under "craftsman sympathizer" from Floor(1.5).
		if(Evento.nombre != "let us help you"){
			if(vidaRuedaActual[0] == 0 || vidaRuedaActual[1] == 0){
				cadenaInfo += "¬QI:-1";
			}else if(vidaRuedaActual[0] < vidaRueda){
				if(Evento.nombre == "craftsman sympathizer"){
					cadenaInfo += "¬QI:" + Mathf.Floor((vidaRueda - vidaRuedaActual[0])/2f);
				}else{
					cadenaInfo += "¬QI:" + (vidaRueda - vidaRuedaActual[0]);
				}
			}
			
			// This repeats the check that either wheel is at 0, so a single broken wheel marks
			// both QI and QD as -1.
			if(vidaRuedaActual[0] == 0 || vidaRuedaActual[1] == 0){
				cadenaInfo += "¬QD:-1";
			}else if(vidaRuedaActual[1] < vidaRueda){
				if(Evento.nombre == "craftsman sympathizer"){
					cadenaInfo += "¬QD:" + Mathf.Floor((vidaRueda - vidaRuedaActual[1])/2f);
				}else{
					cadenaInfo += "¬QD:" + (vidaRueda - vidaRuedaActual[1]);
				}
			}
		}
		
		
		// Under "try with these" no horse keys are written. Each horse is handled the same way: -1
		// if dead, the loss against its own starting life if hurt, or nothing. Under "veterinary
		// sympathizer" the loss is halved and rounded down. Example: initial 12 and current 5 give
		// C1:7, or C1:3 when halved.
		if(Evento.nombre != "try with these"){
			if(vidaCaballosActual[0] == 0){
				cadenaInfo += "¬C1:-1";
			}else if(vidaCaballosActual[0] < vidaCaballosInicial[0]){
				if(Evento.nombre == "veterinary sympathizer"){
					cadenaInfo += "¬C1:" + Mathf.Floor((vidaCaballosInicial[0] - vidaCaballosActual[0])/2f);
				}else{
					cadenaInfo += "¬C1:" + (vidaCaballosInicial[0] - vidaCaballosActual[0]);
				}
			}
			
			if(vidaCaballosActual[1] == 0){
				cadenaInfo += "¬C2:-1";
			}else if(vidaCaballosActual[1] < vidaCaballosInicial[1]){
				if(Evento.nombre == "veterinary sympathizer"){
					cadenaInfo += "¬C2:" + Mathf.Floor((vidaCaballosInicial[1] - vidaCaballosActual[1])/2f);
				}else{
					cadenaInfo += "¬C2:" + (vidaCaballosInicial[1] - vidaCaballosActual[1]);
				}
			}
			
			if(vidaCaballosActual[2] == 0){
				cadenaInfo += "¬C3:-1";
			}else if(vidaCaballosActual[2] < vidaCaballosInicial[2]){
				if(Evento.nombre == "veterinary sympathizer"){
					cadenaInfo += "¬C3:" + Mathf.Floor((vidaCaballosInicial[2] - vidaCaballosActual[2])/2f);
				}else{
					cadenaInfo += "¬C3:" + (vidaCaballosInicial[2] - vidaCaballosActual[2]);
				}
			}
			
			if(vidaCaballosActual[3] == 0){
				cadenaInfo += "¬C4:-1";
			}else if(vidaCaballosActual[3] < vidaCaballosInicial[3]){
				if(Evento.nombre == "veterinary sympathizer"){
					cadenaInfo += "¬C4:" + Mathf.Floor((vidaCaballosInicial[3] - vidaCaballosActual[3])/2f);
				}else{
					cadenaInfo += "¬C4:" + (vidaCaballosInicial[3] - vidaCaballosActual[3]);
				}
			}
		}
		
		// VE and VI are always written back, as 0 when the input string did not contain them. This
		// also means cadenaInfo is never empty before the leading separator is removed.
		cadenaInfo += "¬VE:" + velocidadExtra;
		cadenaInfo += "¬VI:" + vidaExtra;
		// PE, the hair colour, comes from this object's colorPelo rather than from the input
		// string, so it is written whatever state the driver is in.
		cadenaInfo += "¬PE:" + colorPelo;
		if(vidaAurigaActual != 0){  // aunque alguno de sus caballos haya muerto, al menos el auriga está vivo y queremos tener todos sus datos
			cadenaInfo += "¬NO:" + nombre;
			cadenaInfo += "¬NA:" + nacionalidad; 
			cadenaInfo += "¬TR:" + triunfos;
		}
		
		// This drops the '¬' in front of the first piece. The removal is always possible because
		// the VE piece has been appended by this point.
		cadenaInfo = cadenaInfo.Remove(0,1);
		
		// provocamos la posibilidad de que esté hablando y falle
		// evento "retired auriga" si no hay conductor, no sirve
		if(vidaAurigaActual != 0 && Evento.nombre != "retired auriga"){
			int probPromocion = 0;
			switch (experiencia + coraje){
				case 0: probPromocion = 26; break;
				case 1: probPromocion = 14; break;
				case 2: probPromocion = 6; break;
				case 3: probPromocion = 2; break;
			}
			// In ALEXANDRIA or MEDIOLANUM the chance is doubled. Example: experiencia 1 and coraje
			// 1 give a sum of 2, which becomes 12 here.
			if(circo == "ALEXANDRIA" || circo == "MEDIOLANUM"){
				probPromocion *= 2;
			}
			// Random.Range(0,100) returns a whole number from 0 to 99, so comparing with less than
			// probPromocion gives exactly that many chances in a hundred.
			if(Random.Range(0,100) < probPromocion){
				// Whichever of the two stats is lower gets raised, and a tie goes to experiencia.
				// A raised experiencia writes a positive P and a raised coraje writes a negative
				// P. The size is 2 when the new value reaches 2, otherwise 1. Example: with
				// experiencia 1 and coraje 1, experiencia becomes 2 and P:2 is written. The e: and
				// c: values copied earlier are not changed; only P reports the promotion.
				if(experiencia <= coraje){
					experiencia++;
					if(experiencia == 2){
						cadenaInfo += "¬P:2";
					}else{
						cadenaInfo += "¬P:1";
					}
				}else{ // experiencia > coraje
					coraje++;
					if(coraje == 2){
						cadenaInfo += "¬P:-2";
					}else{
						cadenaInfo += "¬P:-1";
					}
				}
			}
		}
		// The result has no leading separator. It holds the kept stats first, then the damage
		// keys, then VE, VI and PE. NO, NA and TR follow if the driver is alive, and P comes last
		// if a promotion happened.
		return cadenaInfo;
	}
}

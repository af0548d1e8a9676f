/*
 * Builds and maintains one chariot team for the intro presentation: a chariot, a driver made of
 * three layered pieces, and four horses. Each piece is spawned from prefabs held in static fields,
 * which must be assigned before the constructor runs. The integer attributes choose which prefab,
 * texture or tint is used. The chariot's x position anchors everything else: the driver pieces sit
 * behind it and the horses four units ahead. After changing a public attribute, a caller passes
 * that field's name to recarga to rebuild only the affected pieces; desplazar moves the chariot
 * alone, ajustaComponentes snaps the rest back onto it, and destruyeGameObjects removes the whole
 * set.
 */
using System;
using UnityEngine;


public class JugadorPres {

	/// <summary>
	/// Prefab slots shared by every instance. The constructor and recarga instantiate from them, so
	/// they must be filled before the first JugadorPres is built. The nine chariot prefabs form a
	/// grid: size first, then quality index plus one.
	/// </summary>
	public static GameObject cuadrigaLigera1;
	public static GameObject cuadrigaMedia1;
	public static GameObject cuadrigaPesada1;
	public static GameObject cuadrigaLigera2;
	public static GameObject cuadrigaMedia2;
	public static GameObject cuadrigaPesada2;
	public static GameObject cuadrigaLigera3;
	public static GameObject cuadrigaMedia3;
	public static GameObject cuadrigaPesada3;
	/// <summary>
	/// Nine horse coats, one for each combination of horse speed and horse stamina; the
	/// constructor's indexCaballos switch defines which coat goes with which pair.
	/// </summary>
	public static GameObject caballoNegro;
	public static GameObject caballoBlanco;
	public static GameObject caballoRojo;
	public static GameObject caballoCrema;
	public static GameObject caballoMarron;
	public static GameObject caballoNaranja;
	public static GameObject caballoOscuro;
	public static GameObject caballoChampan;
	public static GameObject caballoGris;
	/// <summary>
	/// Driver pieces: a body, a separately tinted overlay, and a head chosen by vidaAuriga. Only
	/// the base head takes one of the three textures below; the steel and golden heads are used as
	/// the prefab provides them.
	/// </summary>
	public static GameObject aurigaDefecto;
	public static GameObject aurigaColores;
	public static GameObject aurigaCabezasBase;
	public static Texture2D aurigaCabezasBaseCalva;
	public static Texture2D aurigaCabezasBaseMarron;
	public static Texture2D aurigaCabezasBaseRubia;
	public static GameObject aurigaCabezasAcero;
	public static GameObject aurigaCabezasDorada;

	/// <summary>
	/// The live chariot instance. Its x position, read through dameX, is the anchor used to place
	/// every other piece.
	/// </summary>
	private GameObject cuadriga;
	private GameObject auriga;
	/// <summary>
	/// Tinted overlay piece; its material colour comes from the faccion and nivelAuriga table.
	/// </summary>
	public GameObject aurigaColor;
	private GameObject aurigaCabeza;
	/// <summary>
	/// Always four horses. The index order matches the z offsets used in the constructor, in
	/// recarga and in ajustaComponentes.
	/// </summary>
	private GameObject[] caballos = new GameObject[4];

	/// <summary>
	/// Attribute codes, each expected in the range 0 to 2, except faccion, which runs 0 to 5.
	/// Editing these fields changes nothing on screen until recarga is called with the field's
	/// name.
	/// </summary>
	public int faccion;
	public int nivelAuriga;
	public int vidaAuriga;
	public int tamanoCuadriga;
	public int calidadCuadriga;
	public int velocidadCaballos;
	public int vidaCaballos;
	/// <summary>
	/// Picked once in the constructor and reused whenever the base head is recreated, so the driver
	/// keeps the same hair across recarga calls.
	/// </summary>
	public int colorPelo;
	/// <summary>
	/// Drives both the per-step move in desplazar and the horses' animation rate. The animation
	/// rate is read only when horses are instantiated, so later changes don't reach existing
	/// horses.
	/// </summary>
	public float velocidadActual = 30f;

	/// <summary>
	/// Spawns the complete team at x = posX, y = 1, z = -25. The order matters: the chariot must
	/// exist first, because the driver pieces and the horses all read its x position.
	/// </summary>
	public JugadorPres(int faccione, int nAuriga, int vAuriga, int tCuadriga, int cCuadriga, int veCaballos, int viCaballos, float posX){
		faccion = faccione;
		nivelAuriga = nAuriga;
		vidaAuriga = vAuriga;
		tamanoCuadriga = tCuadriga;
		calidadCuadriga = cCuadriga;
		velocidadCaballos = veCaballos;
		vidaCaballos = viCaballos;
		// Random.Range with int bounds excludes the upper bound, so this yields 0 to 3. A value of
		// 0 matches no texture case below and leaves the base head with its prefab texture.
		colorPelo = UnityEngine.Random.Range(0, 4);

		// Size picks the row and quality the column of the chariot grid; for example, size 1 with
		// quality 2 gives cuadrigaMedia3. Values outside 0 to 2 leave cuadriga unassigned.
		switch(tamanoCuadriga){
		case 0: //Ligera
			switch(calidadCuadriga){
			case 0: //1
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaLigera1, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			case 1: //2
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaLigera2, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			case 2: //3
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaLigera3, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			}
			break;
		case 1: //Media
			switch(calidadCuadriga){
			case 0: //1
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaMedia1, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			case 1: //2
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaMedia2, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			case 2: //3
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaMedia3, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			}
			break;
		case 2: //Pesada
			switch(calidadCuadriga){
			case 0: //1
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaPesada1, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			case 1: //2
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaPesada2, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			case 2: //3
				cuadriga = (GameObject) GameObject.Instantiate(cuadrigaPesada3, new Vector3(posX,1,-25), Quaternion.identity);
				break;
			}
			break;
		}	
		cuadriga.name = "Cuadriga";
		cuadriga.tag = "Untagged";
		// Removes only the RatonInfo component from this copy, not the chariot; Unity's Destroy
		// takes effect at the end of the frame.
		GameObject.Destroy (cuadriga.GetComponent<RatonInfo>());
		// The driver body shares the chariot's x. The overlay and head below sit 3.86 and 4 units
		// behind it, the same offsets ajustaComponentes restores later.
		auriga = (GameObject) GameObject.Instantiate(aurigaDefecto, new Vector3(cuadriga.transform.position.x,2,-25), Quaternion.identity);
		auriga.name = "Auriga";
		aurigaColor = (GameObject) GameObject.Instantiate(aurigaColores, new Vector3(cuadriga.transform.position.x - 3.86f,2.5f,-25), Quaternion.identity);
		aurigaColor.name = "AurigaColor";
		// The head prefab follows vidaAuriga: 2 gives the golden head, 1 the steel head, and 0 the
		// base head with the hair texture chosen by colorPelo.
		switch(vidaAuriga){
		case 2: //Dorado
			aurigaCabeza = (GameObject) GameObject.Instantiate(aurigaCabezasDorada, new Vector3(cuadriga.transform.position.x - 4f,3,-25), Quaternion.identity);
			break;
		case 1: //Acero
			aurigaCabeza = (GameObject) GameObject.Instantiate(aurigaCabezasAcero, new Vector3(cuadriga.transform.position.x - 4f,3,-25), Quaternion.identity);
			break;
		case 0: //Base
			aurigaCabeza = (GameObject) GameObject.Instantiate(aurigaCabezasBase, new Vector3(cuadriga.transform.position.x - 4f,3,-25), Quaternion.identity);
			switch(colorPelo){
			case 1: //Calva
				aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseCalva;
				break;
			case 2: //Marron
				aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseMarron;
				break;
			case 3: //Rubia
				aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseRubia;
				break;
			}
			break;
		}
		aurigaCabeza.name = "AurigaCabeza";
		// The tint comes from a faction-by-level table, and for some factions levels 0 and 1 share
		// a colour. The same table appears again in recarga, so a colour change has to be made in
		// both places.
		switch(faccion) {
		case 0: //Blanca
			switch(nivelAuriga){
			case 2: //Victoria
				aurigaColor.renderer.material.color = new Color(1,1,1);
				break;
			case 1: //Carrera
				aurigaColor.renderer.material.color = new Color(0.85f,0.85f,0.85f);
				break;
			case 0: //Aprendiz
				aurigaColor.renderer.material.color = new Color(0.7f,0.7f,0.7f);
				break;
			}
			break;
		case 1: //Roja
			switch(nivelAuriga){
			case 2: //Victoria
				aurigaColor.renderer.material.color = new Color(0.83f,0.11f,0.11f);
				break;
			case 1: //Carrera
				aurigaColor.renderer.material.color = new Color(0.69f,0.29f,0.29f);
				break;
			case 0: //Aprendiz
				aurigaColor.renderer.material.color = new Color(0.69f,0.29f,0.29f);
				break;
			}
			break;
		case 2: //Azul
			switch(nivelAuriga){
			case 2: //Victoria
				aurigaColor.renderer.material.color = new Color(0.02f,0.29f,1);
				break;
			case 1: //Carrera
				aurigaColor.renderer.material.color = new Color(0.28f,0.33f,0.67f);
				break;
			case 0: //Aprendiz
				aurigaColor.renderer.material.color = new Color(0.28f,0.33f,0.67f);
				break;
			}
			break;
		case 3: //Verde
			switch(nivelAuriga){
			case 2: //Victoria
				aurigaColor.renderer.material.color = new Color(0,0.75f,0.11f);
				break;
			case 1: //Carrera
				aurigaColor.renderer.material.color = new Color(0.27f,0.67f,0.29f);
				break;
			case 0: //Aprendiz
				aurigaColor.renderer.material.color = new Color(0.4f,0.57f,0.43f);
				break;
			}
			break;
		case 4: //Oro
			switch(nivelAuriga){
			case 2: //Victoria
				aurigaColor.renderer.material.color = new Color(0.87f,0.82f,0f);
				break;
			case 1: //Carrera
				aurigaColor.renderer.material.color = new Color(0.82f,0.77f,0.18f);
				break;
			case 0: //Aprendiz
				aurigaColor.renderer.material.color = new Color(0.66f,0.64f,0.34f);
				break;
			}
			break;
		case 5: //Purpura
			switch(nivelAuriga){
			case 2: //Victoria
				aurigaColor.renderer.material.color = new Color(0.68f,0.19f,0.67f);
				break;
			case 1: //Carrera
				aurigaColor.renderer.material.color = new Color(0.54f,0.35f,0.55f);
				break;
			case 0: //Aprendiz
				aurigaColor.renderer.material.color = new Color(0.54f,0.35f,0.55f);
				break;
			}
			break;
		}
		// Collapses the two horse attributes into one code from 1 to 9, equal to velocidadCaballos
		// * 3 + vidaCaballos + 1. For example, speed 1 with stamina 2 gives 6, the Oscuro horse.
		// Out-of-range input leaves the code at 0, which matches no prefab.
		float desp = 0;
		int indexCaballos = 0;
		switch(velocidadCaballos){
		case 0: //Lento
			switch(vidaCaballos){
			case 0: //Caballo Triste
				indexCaballos = 1;
				break;
			case 1: //Caballo Normal
				indexCaballos = 2;
				break;
			case 2: //Caballo Energico
				indexCaballos = 3;
				break;
			}
			break;
		case 1: //Normal
			switch(vidaCaballos){
			case 0: //Caballo Triste
				indexCaballos = 4;
				break;
			case 1: //Caballo Normal
				indexCaballos = 5;
				break;
			case 2: //Caballo Energico
				indexCaballos = 6;
				break;
			}
			break;
		case 2: //Veloz
			switch(vidaCaballos){
			case 0: //Caballo Triste
				indexCaballos = 7;
				break;
			case 1: //Caballo Normal
				indexCaballos = 8;
				break;
			case 2: //Caballo Energico
				indexCaballos = 9;
				break;
			}
			break;
		}
		// Each horse goes four units ahead of the chariot, at z = -25 plus an offset. The offsets
		// 3.7, -3.7, 1.3 and -1.3 give z values of -21.3, -28.7, -23.7 and -26.3: the outer pair
		// at indices 0 and 1, the inner pair at 2 and 3.
		for(int a=0;a<4;a++){
			switch(a){
			case 0: //Primer Caballo
				desp = 3.7f;
				break;
			case 1: //Segundo Caballo
				desp = -3.7f;
				break;
			case 2: //Tercer Caballo
				desp = 1.3f;
				break;
			case 3: //Cuarto Caballo
				desp = -1.3f;
				break;
			}
			switch(indexCaballos){
			case 1: //Champan
				caballos[a] = (GameObject) GameObject.Instantiate(caballoChampan, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 2: //Marron
				caballos[a] = (GameObject) GameObject.Instantiate(caballoMarron, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 3: //Negro
				caballos[a] = (GameObject) GameObject.Instantiate(caballoNegro, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 4: //Crema
				caballos[a] = (GameObject) GameObject.Instantiate(caballoCrema, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 5: //Naranja
				caballos[a] = (GameObject) GameObject.Instantiate(caballoNaranja, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 6: //Oscuro
				caballos[a] = (GameObject) GameObject.Instantiate(caballoOscuro, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 7: //Blanco
				caballos[a] = (GameObject) GameObject.Instantiate(caballoBlanco, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 8: //Gris
				caballos[a] = (GameObject) GameObject.Instantiate(caballoGris, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			case 9: //Rojo
				caballos[a] = (GameObject) GameObject.Instantiate(caballoRojo, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
				break;
			}
			caballos[a].name = "Caballo" + a;
			// Each horse gets a random start frame from 0 to animationTile - 1, so the four need
			// not share a frame. With the default velocidadActual of 30, they play at 10 + 30 = 40
			// frames per second.
			caballos[a].GetComponent<Animacion>().indexInicial = UnityEngine.Random.Range(0,caballos[a].GetComponent<Animacion>().animationTile);
			caballos[a].GetComponent<Animacion>().framesPerSecond = 10 + (int)velocidadActual;
		}
	}

	/// <summary>
	/// Rebuilds only what the named attribute affects. The caller sets the public field first, then
	/// passes its name as a string; an unknown name does nothing. Each branch repeats the
	/// constructor's logic, so changes to prefab choice, colours or offsets must be made in both
	/// places.
	/// </summary>
	public void recarga(String atributo){ //Recarga su apariencia si sus atributos cambiaron (tamaño cuadriga/calidad cuadriga) y recarga sus valores en caso de que su nivel de auriga cambiara (y su color asociado lo hacía)
		if(atributo == "nivelAuriga"){
			switch(faccion) {
			case 0: //Blanca
				switch(nivelAuriga){
				case 2: //Victoria
					aurigaColor.renderer.material.color = new Color(1,1,1);
					break;
				case 1: //Carrera
					aurigaColor.renderer.material.color = new Color(0.85f,0.85f,0.85f);
					break;
				case 0: //Aprendiz
					aurigaColor.renderer.material.color = new Color(0.7f,0.7f,0.7f);
					break;
				}
				break;
			case 1: //Roja
				switch(nivelAuriga){
				case 2: //Victoria
					aurigaColor.renderer.material.color = new Color(0.83f,0.11f,0.11f);
					break;
				case 1: //Carrera
					aurigaColor.renderer.material.color = new Color(0.69f,0.29f,0.29f);
					break;
				case 0: //Aprendiz
					aurigaColor.renderer.material.color = new Color(0.69f,0.29f,0.29f);
					break;
				}
				break;
			case 2: //Azul
				switch(nivelAuriga){
				case 2: //Victoria
					aurigaColor.renderer.material.color = new Color(0.02f,0.29f,1);
					break;
				case 1: //Carrera
					aurigaColor.renderer.material.color = new Color(0.28f,0.33f,0.67f);
					break;
				case 0: //Aprendiz
					aurigaColor.renderer.material.color = new Color(0.28f,0.33f,0.67f);
					break;
				}
				break;
			case 3: //Verde
				switch(nivelAuriga){
				case 2: //Victoria
					aurigaColor.renderer.material.color = new Color(0,0.75f,0.11f);
					break;
				case 1: //Carrera
					aurigaColor.renderer.material.color = new Color(0.27f,0.67f,0.29f);
					break;
				case 0: //Aprendiz
					aurigaColor.renderer.material.color = new Color(0.4f,0.57f,0.43f);
					break;
				}
				break;
			case 4: //Oro
				switch(nivelAuriga){
				case 2: //Victoria
					aurigaColor.renderer.material.color = new Color(0.87f,0.82f,0f);
					break;
				case 1: //Carrera
					aurigaColor.renderer.material.color = new Color(0.82f,0.77f,0.18f);
					break;
				case 0: //Aprendiz
					aurigaColor.renderer.material.color = new Color(0.66f,0.64f,0.34f);
					break;
				}
				break;
			case 5: //Purpura
				switch(nivelAuriga){
				case 2: //Victoria
					aurigaColor.renderer.material.color = new Color(0.68f,0.19f,0.67f);
					break;
				case 1: //Carrera
					aurigaColor.renderer.material.color = new Color(0.54f,0.35f,0.55f);
					break;
				case 0: //Aprendiz
					aurigaColor.renderer.material.color = new Color(0.54f,0.35f,0.55f);
					break;
				}
				break;
			}
		} else if (atributo == "vidaAuriga") {
			// Destroys the old head and spawns the new one at the chariot's current x. Reusing
			// colorPelo keeps the same hair on a base head.
			GameObject.Destroy (aurigaCabeza);
			switch(vidaAuriga){
			case 2: //Dorado
				aurigaCabeza = (GameObject) GameObject.Instantiate(aurigaCabezasDorada, new Vector3(cuadriga.transform.position.x - 4f,3,-25), Quaternion.identity);
				break;
			case 1: //Acero
				aurigaCabeza = (GameObject) GameObject.Instantiate(aurigaCabezasAcero, new Vector3(cuadriga.transform.position.x - 4f,3,-25), Quaternion.identity);
				break;
			case 0: //Base
				aurigaCabeza = (GameObject) GameObject.Instantiate(aurigaCabezasBase, new Vector3(cuadriga.transform.position.x - 4f,3,-25), Quaternion.identity);
				switch(colorPelo){
				case 1: //Calva
					aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseCalva;
					break;
				case 2: //Marron
					aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseMarron;
					break;
				case 3: //Rubia
					aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseRubia;
					break;
				}
				break;
			}
			aurigaCabeza.name = "AurigaCabeza";
		} else if (atributo == "tamanoCuadriga" || atributo == "calidadCuadriga"){
			// Keeps the current x so the replacement chariot appears where the old one stood.
			// resetPresentacion runs on the old chariot's CuadrigaTrails before that chariot is
			// destroyed.
			float seguir = cuadriga.transform.position.x;
			cuadriga.GetComponent<CuadrigaTrails>().resetPresentacion();
			GameObject.Destroy (cuadriga);
			switch(tamanoCuadriga){
			case 0: //Ligera
				switch(calidadCuadriga){
				case 0: //1
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaLigera1, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				case 1: //2
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaLigera2, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				case 2: //3
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaLigera3, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				}
				break;
			case 1: //Media
				switch(calidadCuadriga){
				case 0: //1
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaMedia1, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				case 1: //2
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaMedia2, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				case 2: //3
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaMedia3, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				}
				break;
			case 2: //Pesada
				switch(calidadCuadriga){
				case 0: //1
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaPesada1, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				case 1: //2
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaPesada2, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				case 2: //3
					cuadriga = (GameObject) GameObject.Instantiate(cuadrigaPesada3, new Vector3(seguir,1,-25), Quaternion.identity);
					break;
				}
				break;
			}
			cuadriga.name = "Cuadriga";
			GameObject.Destroy (cuadriga.GetComponent<RatonInfo>());
		} else if (atributo == "velocidadCaballos" || atributo == "vidaCaballos"){
			// The new horses are placed from the chariot's current x, and their framesPerSecond is
			// recomputed from the current velocidadActual.
			for(int a = 0; a<4; a++){
				GameObject.Destroy (caballos[a]);
			}
			float desp = 0;
			int indexCaballos = 0;
			switch(velocidadCaballos){
			case 0: //Lento
				switch(vidaCaballos){
				case 0: //Caballo Triste
					indexCaballos = 1;
					break;
				case 1: //Caballo Normal
					indexCaballos = 2;
					break;
				case 2: //Caballo Energico
					indexCaballos = 3;
					break;
				}
				break;
			case 1: //Normal
				switch(vidaCaballos){
				case 0: //Caballo Triste
					indexCaballos = 4;
					break;
				case 1: //Caballo Normal
					indexCaballos = 5;
					break;
				case 2: //Caballo Energico
					indexCaballos = 6;
					break;
				}
				break;
			case 2: //Veloz
				switch(vidaCaballos){
				case 0: //Caballo Triste
					indexCaballos = 7;
					break;
				case 1: //Caballo Normal
					indexCaballos = 8;
					break;
				case 2: //Caballo Energico
					indexCaballos = 9;
					break;
				}
				break;
			}
			for(int a=0;a<4;a++){
				switch(a){
				case 0: //Primer Caballo
					desp = 3.7f;
					break;
				case 1: //Segundo Caballo
					desp = -3.7f;
					break;
				case 2: //Tercer Caballo
					desp = 1.3f;
					break;
				case 3: //Cuarto Caballo
					desp = -1.3f;
					break;
				}
				switch(indexCaballos){
				case 1: //Champan
					caballos[a] = (GameObject) GameObject.Instantiate(caballoChampan, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 2: //Marron
					caballos[a] = (GameObject) GameObject.Instantiate(caballoMarron, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 3: //Negro
					caballos[a] = (GameObject) GameObject.Instantiate(caballoNegro, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 4: //Crema
					caballos[a] = (GameObject) GameObject.Instantiate(caballoCrema, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 5: //Naranja
					caballos[a] = (GameObject) GameObject.Instantiate(caballoNaranja, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 6: //Oscuro
					caballos[a] = (GameObject) GameObject.Instantiate(caballoOscuro, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 7: //Blanco
					caballos[a] = (GameObject) GameObject.Instantiate(caballoBlanco, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 8: //Gris
					caballos[a] = (GameObject) GameObject.Instantiate(caballoGris, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				case 9: //Rojo
					caballos[a] = (GameObject) GameObject.Instantiate(caballoRojo, new Vector3(dameX() + 4, 1.5f, -25 + desp), Quaternion.identity);
					break;
				}
				caballos[a].name = "Caballo" + a;
				caballos[a].GetComponent<Animacion>().indexInicial = UnityEngine.Random.Range(0,caballos[a].GetComponent<Animacion>().animationTile);
				caballos[a].GetComponent<Animacion>().framesPerSecond = 10 + (int)velocidadActual;
			}
		}
	}

	/// <summary>
	/// Resets the chariot's trail state before destroying every piece. Afterwards the fields still
	/// reference destroyed objects, so no other method should be called on this instance.
	/// </summary>
	public void destruyeGameObjects(){ //Destruye todos los GameObject
		cuadriga.GetComponent<CuadrigaTrails>().resetPresentacion();
		GameObject.Destroy (cuadriga);
		GameObject.Destroy (auriga);
		GameObject.Destroy (aurigaColor);
		GameObject.Destroy (aurigaCabeza);
		for(int a = 0; a<4; a++){
			GameObject.Destroy (caballos[a]);
		}
	}

	/// <summary>
	/// The single source of the team's x position, read by horse placement and by
	/// ajustaComponentes.
	/// </summary>
	public float dameX(){ //Devuelve la posicion x de la cuadriga
		return cuadriga.transform.position.x;
	}

	public void desplazar(){ //Desplaza todo el jugador (cada valor a su ritmo) hacia la derecha
		// Each call advances the chariot by velocidadActual / 80, for example 0.375 units at the
		// default of 30. The overall speed therefore depends on how often the caller invokes this
		// method.
		float desp = velocidadActual/80;
		cuadriga.transform.position = new Vector3(cuadriga.transform.position.x + desp, cuadriga.transform.position.y, cuadriga.transform.position.z); //Cuadriga
		//Resto de componentes los mueve su CuadrigaTrails de forma independiente
	}

	public void saltarIntro (){ //Pone el jugador al final de la ruta
		cuadriga.GetComponent<CuadrigaTrails>().resetPresentacion();
		// Jumps the chariot to x = -86 after resetting its trails, keeping y and z;
		// ajustaComponentes then places the other pieces around that point.
		cuadriga.transform.position = new Vector3(-86, cuadriga.transform.position.y, cuadriga.transform.position.z); //Cuadriga
		//El resto lo pone ajustaComponentes()
		ajustaComponentes();
	}

	/// <summary>
	/// Uses the offsets the pieces were spawned with: the driver body at the chariot's x, the
	/// overlay at -3.86, the head at -4, and the horses at +4 in their fixed z lanes. Horses keep
	/// their current y. The body takes the chariot's z, while the overlay and head use the fixed
	/// -25 lane.
	/// </summary>
	public void ajustaComponentes(){ //Sincroniza el eje X de los demas componentes con el de la cuadriga, retraso de cada componente distinto para dar sensacion de movimiento
		auriga.transform.position = new Vector3(cuadriga.transform.position.x,2,cuadriga.transform.position.z);
		aurigaColor.transform.position = new Vector3(dameX() - 3.86f,2.5f,-25);
		aurigaCabeza.transform.position = new Vector3(dameX() - 4f,3,-25);
		caballos[0].transform.position = new Vector3(dameX() + 4, caballos[0].transform.position.y, -21.3f);
		caballos[1].transform.position = new Vector3(dameX() + 4, caballos[1].transform.position.y, -28.7f);
		caballos[2].transform.position = new Vector3(dameX() + 4, caballos[2].transform.position.y, -23.7f);
		caballos[3].transform.position = new Vector3(dameX() + 4, caballos[3].transform.position.y, -26.3f);
	}
}

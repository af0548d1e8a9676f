/*
 * Builds the purchase screen for up to three driver slots. For each slot, ponGraficosCompra reads
 * the static per-slot stats and instantiates a driver figure, a chariot and four horses, then
 * stores them in the matching per-slot fields. It then places the three staff-contract plates.
 * ponBotonesCompra adds a buy button beside each item shown and each contract not yet hired,
 * priced from the Costes tables with per-city discounts. Rows sit at z 35, 25 and 15 for the slots
 * and z 5 for contracts; columns are at x = posX + 10 + n*espacioX/4, with items at n = 4, 12, 20
 * and their buttons three quarters further right at n = 7, 15, 23.
 */
using UnityEngine;


public partial class Ciudad : MonoBehaviour {

	/// <summary>
	/// Slots whose stat is -1 get no object of that kind, and their fields end up null. Because
	/// every object is newly instantiated, calling this again without destroying the earlier
	/// objects leaves both sets in the scene.
	/// </summary>
	public void ponGraficosCompra(){
		GameObject auriga = null;
		GameObject aurigaColor = null;
		GameObject aurigaCabeza = null;
		GameObject cuadriga = null; 
		GameObject[] caballos;

		int aurigaStat, colorStat, cuadrigaStat, peloStat, carroStat, caballoClase, caballoStat;
		float z = 0;

		// i runs 7, 8, 9 instead of 0 to 2. The value only picks the slot and serves as the name
		// suffix (Auriga7, Cuadriga8), and that suffix matches the one ponBotonesCompra gives the
		// buttons for the same row.
		for (int i = 7; i<10; i++){
			// A new array is made on each pass because the array reference itself is stored in
			// caballos, caballos2 or caballos3. Reusing one array would leave all three slots
			// sharing the same horses.
			caballos = new GameObject[4];
			// Reset so that a slot whose stats are -1 stores null instead of the previous slot's
			// objects.
			auriga = aurigaColor = aurigaCabeza = cuadriga = null;

			if(i == 7){
				aurigaStat = Ciudad.e;
				colorStat = Ciudad.c;
				peloStat = Ciudad.colorPelo;
				cuadrigaStat = Ciudad.m;
				carroStat = Ciudad.r;
				caballoClase = Ciudad.f;
				caballoStat = Ciudad.g;
				z = 35;
			}else if(i == 8){
				aurigaStat = Ciudad.e2;
				colorStat = Ciudad.c2;
				peloStat = Ciudad.colorPelo2;
				cuadrigaStat = Ciudad.m2;
				carroStat = Ciudad.r2;
				caballoClase = Ciudad.f2;
				caballoStat = Ciudad.g2;
				z = 25;
			}else{
				aurigaStat = Ciudad.e3;
				colorStat = Ciudad.c3;
				peloStat = Ciudad.colorPelo3;
				cuadrigaStat = Ciudad.m3;
				carroStat = Ciudad.r3;
				caballoClase = Ciudad.f3;
				caballoStat = Ciudad.g3;
				z = 15;
			}

			//Auriga
			if(aurigaStat != -1){
				// The driver is three overlapping instances at the same x and z: the body at
				// height 2, the tinted overlay at 2.5 and the head at 3. Here 4*espacioX/4 is just
				// espacioX, which gives column 4.
				auriga = (GameObject)Instantiate(aurigaCompra, new Vector3(posX+10+4*espacioX/4,2,z),Quaternion.identity);
				auriga.name = "Auriga"+i;				
				aurigaColor = (GameObject)Instantiate (aurigaColoresCompra, new Vector3 (posX + 10 + 4 * espacioX / 4, 2.5f, z), Quaternion.identity);
				aurigaColor.name = "AurigaColor"+i;
				// colorStat picks the head prefab: 2 gold, 1 steel, 0 base. Only the base head
				// gets a hair texture, chosen by peloStat 1 to 3; any other peloStat keeps the
				// texture the prefab already has.
				switch(colorStat){
					case 2: //Rico
						aurigaCabeza = (GameObject)Instantiate (aurigaCompraCabezaDorada, new Vector3 (posX + 10 + 4 * espacioX / 4, 3f, z), Quaternion.identity);
						break;
					case 1: //Clase Media
						aurigaCabeza = (GameObject)Instantiate (aurigaCompraCabezaAcero, new Vector3 (posX + 10 + 4 * espacioX / 4, 3f, z), Quaternion.identity);
						break;
					case 0: //Plebeyo
						aurigaCabeza = (GameObject)Instantiate (aurigaCompraCabezaBase, new Vector3 (posX + 10 + 4 * espacioX / 4, 3f, z), Quaternion.identity);
						//Cambiar aspecto del pelo
						switch(peloStat){
							case 1: //Calvo
								aurigaCabeza.renderer.material.mainTexture = aurigaCompraCabezaBaseCalva;
								break;
							case 2: //Pelo Marron
								aurigaCabeza.renderer.material.mainTexture = aurigaCompraCabezaBaseMarron;
								break;
							case 3: //Rubio
								aurigaCabeza.renderer.material.mainTexture = aurigaCompraCabezaBaseRubia;
								break;
						}
						break;					
				}
				aurigaCabeza.name = "AurigaCabeza"+i;
				//Se selecciona animacion de descanso para los aurigas y caballos
				int indexAnim = Random.Range(0,3);
				switch(indexAnim){
					case 0:
						auriga.GetComponent<Animacion>().indexInicial = 4;
						aurigaColor.GetComponent<Animacion>().indexInicial = 4;
						aurigaCabeza.GetComponent<Animacion>().indexInicial = 4;
						break;
					case 1:
						auriga.GetComponent<Animacion>().indexInicial = 11;
						aurigaColor.GetComponent<Animacion>().indexInicial = 11;
						aurigaCabeza.GetComponent<Animacion>().indexInicial = 11;
						break;
					case 2:
						auriga.GetComponent<Animacion>().indexInicial = 12;
						aurigaColor.GetComponent<Animacion>().indexInicial = 12;
						aurigaCabeza.GetComponent<Animacion>().indexInicial = 12;
						break;
				}
			 	//Cambiar color en funcion de la faccion
				switch(this.faccion){
					case 0: //Blancos
						switch(aurigaStat){
							case 2:
								aurigaColor.renderer.material.color = new Color(1f,1f,1f); //Blanco
								break;
							case 1:
								aurigaColor.renderer.material.color = new Color(0.85f,0.85f,0.85f); //Blanco roto
								break;
							case 0:
								aurigaColor.renderer.material.color = new Color(0.7f,0.7f,0.7f); //Gris claro
								break;
						}
						break;
					case 1: //Rojos
						switch(aurigaStat){
							case 2:
								aurigaColor.renderer.material.color = new Color(0.83f,0.11f,0.11f); //Rojo Intenso
								break;
							case 1:
								aurigaColor.renderer.material.color = new Color(0.69f,0.29f,0.29f); // Rojo Apagado
								break;
							case 0:
								aurigaColor.renderer.material.color = new Color (0.69f,0.29f,0.29f); //Rojo Apagado
								break;
						}
						break;				
					case 2: //Azules
						switch(aurigaStat){
							case 2:
								aurigaColor.renderer.material.color = new Color(0.02f,0.29f,1f); //Azul Real
								break;
							case 1:
								aurigaColor.renderer.material.color = new Color(0.28f,0.33f,0.67f); //Azul Oscuro
								break;
							case 0:
								aurigaColor.renderer.material.color = new Color (0.28f,0.33f,0.67f); //Azul Oscuro
								break;
						}
						break;
					case 3: //Verdes
						switch(aurigaStat){
							case 2:
								aurigaColor.renderer.material.color = new Color(0.0f,0.75f,0.11f); //Verde Intenso
								break;
							case 1:
								aurigaColor.renderer.material.color = new Color(0.27f,0.67f,0.29f);//Verde Claro
								break;
							case 0:
								aurigaColor.renderer.material.color = new Color (0.4f,0.57f,0.43f); //Verde Claro
								break;
						}
						break;
					case 4: //Amarillo
						switch(aurigaStat){
							case 2:
								aurigaColor.renderer.material.color = new Color(0.87f,0.82f,0.0f); //Amarillo Brillante
								break;
							case 1:
								aurigaColor.renderer.material.color = new Color(0.82f,0.77f,0.18f); //Amarillo Oscuro
								break;
							case 0:
								aurigaColor.renderer.material.color = new Color (0.66f,0.64f,0.34f); //Verde oliva
								break;
						}
						break;
					case 5: //Morado
						switch(aurigaStat){
							case 2:
								aurigaColor.renderer.material.color = new Color(0.68f,0.19f,0.67f); //Morado Fuerte
								break;
							case 1:
								aurigaColor.renderer.material.color = new Color(0.54f,0.35f,0.55f); //Morado Apagado
								break;
							case 0:
								aurigaColor.renderer.material.color = new Color(0.54f,0.35f,0.55f); //Morado Apagado
								break;
						}
						break;
				}
				auriga.GetComponent<Animacion>().framesPerSecond = 0;
				aurigaColor.GetComponent<Animacion>().framesPerSecond = 0;
				aurigaCabeza.GetComponent<Animacion>().framesPerSecond = 0;
			}
			//Cuadriga
			if(cuadrigaStat != -1){
				// cuadrigaStat picks the weight class and carroStat picks one of three models,
				// giving nine prefabs. Each one gets its matching Limpia texture. The chariot goes
				// in column 12 at height 1.
				switch(cuadrigaStat){
					case 0: //Ligero
						switch(carroStat) { //Carros seleccionables
							case 0:
								cuadriga = (GameObject)Instantiate(cuadrigaLigera1, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaLigera1Limpia;
								break;
							case 1:
								cuadriga = (GameObject)Instantiate(cuadrigaLigera2, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaLigera2Limpia;
								break;
							case 2:
								cuadriga = (GameObject)Instantiate(cuadrigaLigera3, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaLigera3Limpia;
								break;
						}
						break;
					case 1: //Medio
						switch(carroStat) { //Carros seleccionables
							case 0:
								cuadriga = (GameObject)Instantiate(cuadrigaMedia1, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaMedia1Limpia;
								break;
							case 1:
								cuadriga = (GameObject)Instantiate(cuadrigaMedia2, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaMedia2Limpia;
								break;
							case 2:
								cuadriga = (GameObject)Instantiate(cuadrigaMedia3, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaMedia3Limpia;
								break;
						}
						break;
					case 2: //Pesado
						switch(carroStat) { //Carros seleccionables
							case 0:
								cuadriga = (GameObject)Instantiate(cuadrigaPesada1, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaPesada1Limpia;
								break;
							case 1:
								cuadriga = (GameObject)Instantiate(cuadrigaPesada2, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaPesada2Limpia;
								break;
							case 2:
								cuadriga = (GameObject)Instantiate(cuadrigaPesada3, new Vector3(posX+10+12*espacioX/4,1,z),Quaternion.identity);
								cuadriga.renderer.material.mainTexture = cuadrigaPesada3Limpia;
								break;
						}
						break;
				}
				cuadriga.name = "Cuadriga"+i;
				// Clearing the tag means tag-based searches that match the prefab's tag will not
				// find this display copy.
				cuadriga.tag = "Untagged";
				Destroy(cuadriga.GetComponent<RatonInfo>()); //Eliminar script de nombre descriptivo sobre el mouse 
				Destroy(cuadriga.GetComponent<CuadrigaTrails>()); //Eliminar las trails
			}
			//Caballos de la cuadriga
			if(caballoClase != -1){
				// caballoPorTipo works out to caballoClase*3 + caballoStat + 1, so it ranges from
				// 1 to 9. For example, class 1 with stat 2 gives 6, which selects caballoOscuro.
				// It stays 0 when either value is outside 0 to 2.
				float posCaballos = 0;
				int caballoPorTipo = 0;
				switch(caballoClase){
					case 0: //Caballo de Baja calidad
						switch(caballoStat){
							case 0:
								caballoPorTipo = 1;
								break;							
							case 1:
								caballoPorTipo = 2;
								break;							
							case 2:
								caballoPorTipo = 3;
								break;								
						}
						break;
					case 1: //Caballo de Media Calidad
						switch(caballoStat){
							case 0:
								caballoPorTipo = 4;
								break;							
							case 1:
								caballoPorTipo = 5;
								break;							
							case 2:
								caballoPorTipo = 6;
								break;	
						}
						break;
					case 2:
						switch(caballoStat){ //Caballo de Alta Calidad
							case 0:
								caballoPorTipo = 7;
								break;							
							case 1:
								caballoPorTipo = 8;
								break;							
							case 2:
								caballoPorTipo = 9;
								break;	
						}
						break;
				}
				//Instanciar caballos
				for (int k = 0; k<4; k++){
					switch(k){
						case 0: posCaballos = 3.7f;
							break;
						case 1: posCaballos = -3.7f;
							break;
						case 2: posCaballos = 1.3f;
							break;
						case 3: posCaballos = -1.3f;
							break;
					}
						switch(caballoPorTipo){
							case 1:
								caballos[k] = (GameObject)Instantiate(caballoChampan, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 2:
								caballos[k] = (GameObject)Instantiate(caballoMarron, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 3:
								caballos[k] = (GameObject)Instantiate(caballoNegro, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 4:
								caballos[k] = (GameObject)Instantiate(caballoCrema, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 5:
								caballos[k] = (GameObject)Instantiate(caballoNaranja, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 6:
								caballos[k] = (GameObject)Instantiate(caballoOscuro, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 7:
								caballos[k] = (GameObject)Instantiate(caballoBlanco, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 8:
								caballos[k] = (GameObject)Instantiate(caballoGris, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;
							case 9:
								caballos[k] = (GameObject)Instantiate(caballoRojo, new Vector3(posX+10+20*espacioX/4,1.5f,z+posCaballos),Quaternion.identity);
								break;

						}					
					// String concatenation runs left to right, so slot 7, horse 2 is named
					// "Caballo72", not "Caballo9".
					caballos[k].name = "Caballo"+i+k;
					// Each horse gets its own random start frame in [0, animationTile), so the
					// four horses do not show the same pose.
					caballos[k].GetComponent<Animacion>().indexInicial = Random.Range(0,caballos[k].GetComponent<Animacion>().animationTile); //Caballos Desconchados
					caballos[k].GetComponent<Animacion>().framesPerSecond = 0;
				}
			}

			// Slot 7 fills the unsuffixed fields, while slots 8 and 9 fill the fields ending in 2
			// and 3. An empty slot stores null objects and a four-element array of nulls.
			if(i == 7 ){
				this.cuadriga = cuadriga;
				this.auriga = auriga;
				this.aurigaColor = aurigaColor;
				this.aurigaCabeza = aurigaCabeza;
				this.caballos = caballos;
			}
			else if(i == 8){
				this.cuadriga2 = cuadriga;
				this.auriga2 = auriga;
				this.aurigaColor2 = aurigaColor;
				this.aurigaCabeza2 = aurigaCabeza;
				this.caballos2 = caballos;
			}else{
				this.cuadriga3 = cuadriga;
				this.auriga3 = auriga;
				this.aurigaColor3 = aurigaColor;
				this.aurigaCabeza3 = aurigaCabeza;
				this.caballos3 = caballos;
			}
		}

		//Ponemos los contratos
		z = 5;
		// A hired staff member's plate moves to z = -52.5 at posXcontratos, which then drops by
		// 20. Plates therefore line up leftwards in the order veterinarian, artisan, doctor.
		// posXcontratos is not reset here, so each further call starts where the last one ended.
		// An unhired plate sits in the contract row z = 5 at column 20.2, 12.2 or 4.2, just left
		// of its buy button at 23, 15 or 7.
		if(datosJugador.GetComponent<Datos>().tieneVeterinario){
			placaVeterinario.transform.position = new Vector3(posXcontratos,0.9f,-52.5f);
			posXcontratos = posXcontratos - 20;
		}else{ //Sitio para contratarlo
			placaVeterinario.transform.position = new Vector3(posX+10+20.2f*espacioX/4,0.9f,z);
		}
		if(datosJugador.GetComponent<Datos>().tieneArtesano){
			placaArtesano.transform.position = new Vector3(posXcontratos,0.9f,-52.5f);
			posXcontratos = posXcontratos - 20;
		}else{ //Sitio para contratarlo
			placaArtesano.transform.position = new Vector3(posX+10+12.2f*espacioX/4,0.9f,z);
		}
		if(datosJugador.GetComponent<Datos>().tieneMedico){
			placaMedico.transform.position = new Vector3(posXcontratos,0.9f,-52.5f);
			posXcontratos = posXcontratos - 20;
		}else{ //Sitio para contratarlo
			placaMedico.transform.position = new Vector3(posX+10+4.2f*espacioX/4,0.9f,z);
		}

	}

	//Metodo para disponer botones de compra
	void ponBotonesCompra(bool borrar = false){
		if(borrar){
			borraBotonesCompra ();
		}
		//Poner botones compra
		GameObject boton;
		//Boton Auriga
		if(e != -1){
			//Control costes segun circo
			int costeAuriga = Costes.costeAurigas[e+c];
			// The base price comes from costeAurigas at index e+c; for example, e = 2 and c = 1
			// read entry 3. CARTHAGO and ARELATE take 25% off, and TIRUS and VIENNA take 10% off.
			// The int cast truncates, so 1001 * 0.9 = 900.9 becomes 900.
			if(circo == "CARTHAGO" || circo == "ARELATE"){
				costeAuriga = (int)(Costes.costeAurigas [e + c] * 0.75f);
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeAuriga = (int)(Costes.costeAurigas [e + c] * 0.9f);
			}
			// Affordability is judged against sestercios at the moment of the call. Unaffordable
			// items get the comprarTrans prefab with the tooltip's boton flag set to false.
			if(sestercios >= costeAuriga){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+7*espacioX/4,1,35),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+7*espacioX/4,1,35),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			// Every button created here is turned 180 degrees around Y in the same way.
			boton.transform.Rotate(0,-180,0);
			// "ComprarAuriga"+7 gives "ComprarAuriga7", the same suffix used for the slot-7
			// figure, "Auriga7".
			boton.name = "ComprarAuriga"+7;
			// The tooltip keeps the discounted price, not the table price.
			boton.GetComponent<TooltipCiudad>().coste = costeAuriga;
		}
		if(m != -1){
			//Control costes segun circo
			int costeCuadriga = Costes.costeCuadrigas[m+r];
			// Chariot discounts apply in a different pair of cities than driver discounts, GORTYN
			// and THUGGA; TIRUS and VIENNA again take 10% off.
			if(circo == "GORTYN" || circo == "THUGGA"){
				costeCuadriga = (int)(Costes.costeCuadrigas[m+r]*0.75f);
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeCuadriga = (int)(Costes.costeCuadrigas[m+r]*0.9f);
			}
			if(sestercios >= costeCuadriga){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+15*espacioX/4,1,35),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+15*espacioX/4,1,35),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarCuadriga"+7;
			boton.GetComponent<TooltipCiudad>().coste = costeCuadriga;
		}
		if(f != -1){
			//Control costes segun circo
			int costeCaballos = Costes.costeCaballos[f+g]*4;
			// Horses are priced as a team of four: the table price times 4. SAGUNTUM and GERASA
			// multiply by 3 (25% off) and TIRUS and VIENNA by 3.6 (10% off). For a table price of
			// 500, that gives 2000, 1500 or 1800.
			if(circo == "SAGUNTUM" || circo == "GERASA"){
				costeCaballos = Costes.costeCaballos[f+g]*3;
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeCaballos = (int)(Costes.costeCaballos[f+g]*3.6f);
			}
			if(sestercios >= costeCaballos){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+23*espacioX/4,1,35),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+23*espacioX/4,1,35),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarCaballos"+7;
			boton.GetComponent<TooltipCiudad>().coste = costeCaballos;
		}
		//Auriga 2
		if(e2 != -1){
			//Control costes segun circo
			int costeAuriga2 = Costes.costeAurigas[e2+c2];
			// Slot 8 repeats the slot-7 logic with the e2 and c2 stats, row z 25 and suffix 8.
			if(circo == "CARTHAGO" || circo == "ARELATE"){
				costeAuriga2 = (int)(Costes.costeAurigas [e2 + c2] * 0.75f);
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeAuriga2 = (int)(Costes.costeAurigas [e2 + c2] * 0.9f);
			}
			if(sestercios >= costeAuriga2){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+7*espacioX/4,1,25),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+7*espacioX/4,1,25),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarAuriga"+8;
			boton.GetComponent<TooltipCiudad>().coste = costeAuriga2;
		}
		if(m2 != -1){
			//Control costes segun circo
			int costeCuadriga2 = Costes.costeCuadrigas[m2+r2];
			if(circo == "GORTYN" || circo == "THUGGA"){
				costeCuadriga2 = (int)(Costes.costeCuadrigas[m2+r2]*0.75f);
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeCuadriga2 = (int)(Costes.costeCuadrigas[m2+r2]*0.9f);
			}
			if(sestercios >= costeCuadriga2){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+15*espacioX/4,1,25),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+15*espacioX/4,1,25),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarCuadriga"+8;
			boton.GetComponent<TooltipCiudad>().coste = costeCuadriga2;
		}
		if(f2 != -1){
			//Control costes segun circo
			int costeCaballos2 = Costes.costeCaballos[f2+g2]*4;
			if(circo == "SAGUNTUM" || circo == "GERASA"){
				costeCaballos2 = Costes.costeCaballos[f2+g2]*3;
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeCaballos2 = (int)(Costes.costeCaballos[f2+g2]*3.6f);
			}
			if(sestercios >= costeCaballos2){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+23*espacioX/4,1,25),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+23*espacioX/4,1,25),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarCaballos"+8;
			boton.GetComponent<TooltipCiudad>().coste = costeCaballos2;
		}
		//Auriga 3
		if(e3 != -1){
			//Control costes segun circo
			int costeAuriga3 = Costes.costeAurigas[e3+c3];
			// Slot 9 repeats the same logic with the e3 and c3 stats, row z 15 and suffix 9.
			if(circo == "CARTHAGO" || circo == "ARELATE"){
				costeAuriga3 = (int)(Costes.costeAurigas [e3 + c3] * 0.75f);
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeAuriga3 = (int)(Costes.costeAurigas [e3 + c3] * 0.9f);
			}
			if(sestercios >= costeAuriga3){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+7*espacioX/4,1,15),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+7*espacioX/4,1,15),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarAuriga"+9;
			boton.GetComponent<TooltipCiudad>().coste = costeAuriga3;
		}
		if(m3 != -1){
			//Control costes segun circo
			int costeCuadriga3 = Costes.costeCuadrigas[m3+r3];
			if(circo == "GORTYN" || circo == "THUGGA"){
				costeCuadriga3 = (int)(Costes.costeCuadrigas[m3+r3]*0.75f);
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeCuadriga3 = (int)(Costes.costeCuadrigas[m3+r3]*0.9f);
			}
			if(sestercios >= costeCuadriga3){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+15*espacioX/4,1,15),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+15*espacioX/4,1,15),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarCuadriga"+9;
			boton.GetComponent<TooltipCiudad>().coste = costeCuadriga3;
		}
		if(f3 != -1){
			//Control costes segun circo
			int costeCaballos3 = Costes.costeCaballos[f3+g3]*4;
			if(circo == "SAGUNTUM" || circo == "GERASA"){
				costeCaballos3 = Costes.costeCaballos[f3+g3]*3;
			}else if(circo == "TIRUS" || circo == "VIENNA"){
				costeCaballos3 = (int)(Costes.costeCaballos[f3+g3]*3.6f);
			}
			if(sestercios >= costeCaballos3){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+23*espacioX/4,1,15),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+23*espacioX/4,1,15),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarCaballos"+9;
			boton.GetComponent<TooltipCiudad>().coste = costeCaballos3;
		}

		//Boton contratar Veterinario
		if(!datosJugador.GetComponent<Datos>().tieneVeterinario){
			// Contracts have fixed prices with no city discount: veterinarian 60000, artisan
			// 40000, doctor 80000. Their buttons all use row z 5 and the suffix 4.
			if(sestercios >= 60000){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+23*espacioX/4,1,5),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+23*espacioX/4,1,5),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarVeterinario"+4;
			boton.GetComponent<TooltipCiudad>().coste = 60000;
		}
		//Boton contratar Artesano
		if(!datosJugador.GetComponent<Datos>().tieneArtesano){
			// The artisan button sits in column 15, to the right of the unhired artisan plate at
			// 12.2.
			if(sestercios >= 40000){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+15*espacioX/4,1,5),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+15*espacioX/4,1,5),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarArtesano"+4;
			boton.GetComponent<TooltipCiudad>().coste = 40000;
		}
		//Boton contratar Medico
		if(!datosJugador.GetComponent<Datos>().tieneMedico){
			// The doctor button sits in column 7, to the right of the unhired doctor plate at 4.2.
			if(sestercios >= 80000){
				boton = (GameObject)Instantiate(comprar, new Vector3(posX+10+7*espacioX/4,1,5),Quaternion.identity);
			}else{
				boton = (GameObject)Instantiate(comprarTrans, new Vector3(posX+10+7*espacioX/4,1,5),Quaternion.identity);
				boton.GetComponent<TooltipCiudad>().boton = false;
			}
			boton.transform.Rotate(0,-180,0);
			boton.name = "ComprarMedico"+4;
			boton.GetComponent<TooltipCiudad>().coste = 80000;
		}
	}

}

using UnityEngine;
using System.Collections;

public partial class Jugador
{
	//orden en el que ha seleccionado
	public string ordenDinamicaElegida = string.Empty;
	//cuadriga
	GameObject[] caballos = new GameObject[4];
	//tiene látigo y puede hacerle daño al contrincante
	public bool tieneLatigo = true; 
	//puede fustigar a la cuadriga para avanzar más
	public bool puedeFustigar = true;
	//en True con la cuadriga en la linea de salida
	public bool enSalida = true;
	//posición final de cada segmento
	public Vector3[] finalSegmento = new Vector3[4];
	//desplazamiento lateral realizado en cada segmento como porcentaje del ancho del tramo (100% = salto)
	public int[] desplazamientoSegmento = new int[4];
	//variables para apuntar a cuadriga rival cuando colisiona
	public bool haciaCaballosPri = true; //caballos principales o secundarios
	public bool haciaCaballosSec = true; //escoger cuadriga con los caballos primarios
	//posición a la que ha llegado esta cuadriga, 0..num.cuadrigas-1, y -1 si no llega
	public int posicionFinal = -1;
	//detalle de eventos en el segmento actual
	ArrayList eventosEnCurso = new ArrayList();
	//detalle de eventos en el turno actual
	SortedList eventosTurno = new SortedList();
	//objetos con Info para poder usar el mouse over
	ArrayList objetosInfo = new ArrayList();
	public int perdedorIndiceGanador = -1;
	
	/// <summary>
	/// Builds one chariot. It takes overrides from miJugador for the own player, or random picks
	/// for a robot. It places the chariot by lane, creates the chariot, the auriga pieces and four
	/// horses, and loads speed and life from Tablas. Event and extra modifiers are applied last,
	/// then actualizaVelocidad(true) is called.
	/// </summary>
	public Jugador(int ordenSalida, string nombreJugador, int faccionJugador, int nivelAuriga, int vidAuriga, int tamanoCuadriga, int calidadCuadriga, int velocidadCaballos, int vidaCaballos, bool crearLider, bool esteEsMiJugador = false, string miJugador = "")
	{
		id = ordenSalida;
		nombre = nombreJugador;
		faccion = faccionJugador;
		esMiJugador = esteEsMiJugador;
		esLider = crearLider;
		
		int cuadrigaElegida = 0; //elección de cuadriga por el jugador
		int caballosElegidos = 0; //elección de caballos por el jugador
		int adicionalRuedaDerecha = 0;			//dato de rueda derecha
		int adicionalRuedaIzquierda = 0;		//dato de rueda izquierda
		int adicionalAuriga = 0;		//dato del auriga
		int adicionalCaballo1 = 0;	//dato de caballo 1
		int adicionalCaballo2 = 0; //dato de caballo 2
		int adicionalCaballo3 = 0; //dato de caballo 3
		int adicionalCaballo4 = 0;	//dato de caballo 4
		int perdidaVelocidad = 0;		//dato de pérdida de velocidad
		
		//leer MiJugador para ver si hay que añadir parámetros de la cuadriga
		if(esMiJugador) {
			string[] miJugadorParametros = new string[1];
			char[] delimiterCaracter1 = new char[] {'¬'};
			// An empty string yields one empty entry that matches no key. Each matched key needs a
			// ':' followed by a value, and every key except NO and NA needs an integer value, or
			// the indexing or Convert.ToInt32 throws. A repeated key overwrites the earlier one.
			miJugadorParametros = miJugador.Split(delimiterCaracter1);
			for(int qq = 0; qq < miJugadorParametros.Length; qq++){
				string[] valoresPar = new string[1];
				char[] delimiterCaracter2 = new char[] {':'};
				valoresPar = miJugadorParametros[qq].Split(delimiterCaracter2);
				//e nivel del auriga
				if(valoresPar[0] == "e"){
					nivelAuriga = System.Convert.ToInt32(valoresPar[1]);
				}
				//c vida del auriga
				else if(valoresPar[0] == "c"){
					vidAuriga = System.Convert.ToInt32(valoresPar[1]);
				}
				//m tamaño de cuadriga
				else if(valoresPar[0] == "m"){
					tamanoCuadriga = System.Convert.ToInt32(valoresPar[1]);
				}
				//r calidad de cuadriga
				else if(valoresPar[0] == "r"){
					calidadCuadriga = System.Convert.ToInt32(valoresPar[1]);
				}
				//f velocidad de caballos
				else if(valoresPar[0] == "f"){
					velocidadCaballos = System.Convert.ToInt32(valoresPar[1]);
				}
				//g vida de caballos
				else if(valoresPar[0] == "g"){
					vidaCaballos = System.Convert.ToInt32(valoresPar[1]);
				}
				//A auriga
				else if(valoresPar[0] == "A"){
					adicionalAuriga = System.Convert.ToInt32(valoresPar[1]);
				}
				//QI rueda izquierda
				else if(valoresPar[0] == "QI"){
					adicionalRuedaIzquierda = System.Convert.ToInt32(valoresPar[1]);
				}
				//QD rueda derecha
				else if(valoresPar[0] == "QD"){
					adicionalRuedaDerecha = System.Convert.ToInt32(valoresPar[1]);
				}
				//C1 caballo 1
				else if(valoresPar[0] == "C1"){
					adicionalCaballo1 = System.Convert.ToInt32(valoresPar[1]);
				}
				//C2 caballo 2
				else if(valoresPar[0] == "C2"){
					adicionalCaballo2 = System.Convert.ToInt32(valoresPar[1]);
				}
				//C3 caballo 3
				else if(valoresPar[0] == "C3"){
					adicionalCaballo3 = System.Convert.ToInt32(valoresPar[1]);
				}
				//C4 caballo 4
				else if(valoresPar[0] == "C4"){
					adicionalCaballo4 = System.Convert.ToInt32(valoresPar[1]);
				}
				//VE velocidad extra
				else if(valoresPar[0] == "VE"){
					// VE sets the column into Tablas.velocidadCaballos and VI the column into
					// Tablas.vidaCaballos below.
					caballosElegidos = System.Convert.ToInt32(valoresPar[1]);
				}
				//VI vida extra
				else if(valoresPar[0] == "VI"){
					cuadrigaElegida = System.Convert.ToInt32(valoresPar[1]);
				}
				//D defecto
				else if(valoresPar[0] == "D"){
					perdidaVelocidad = System.Convert.ToInt32(valoresPar[1]);
				}
				//PE pelo del auriga
				else if(valoresPar[0] == "PE"){
					colorPelo = System.Convert.ToInt32(valoresPar[1]);
				}
				//NO nombre del jugador
				else if(valoresPar[0] == "NO"){
					// An empty value keeps the name passed to the constructor.
					if(valoresPar[1] != string.Empty){
						nombre = valoresPar[1];
					}
				}
				//NA nacionalidad del jugador
				else if(valoresPar[0] == "NA"){
					if(valoresPar[1] != string.Empty){
						nacionalidad = valoresPar[1];
					}
				}
				//TR triunfos del jugador
				else if(valoresPar[0] == "TR"){
					triunfos = System.Convert.ToInt32(valoresPar[1]);
				}
			}
		}
		//si es un robot, se le asigna de forma aleatoria
		else {
			// Random.Range with integers excludes the upper bound, so picks are 0..5 and hair is
			// 0..3. Hair 0 matches no case below and keeps the instantiated texture.
			caballosElegidos = Random.Range(0,6); //escoger calidad de los caballos
			cuadrigaElegida = Random.Range(0,6); //escoger calidad de la cuadriga
			colorPelo = Random.Range(0,4); //escoger color del pelo del auriga
		}
		
		//carriles circunferenciales
		float z = 0;
		// Starting orders from CARRILES onward reuse the same lanes from the inside out. Lane k
		// gives radius 15+10k and z -15-10k, so k = 2 gives 35 and -35.
		if(Juego.OVALO){
			if(ordenSalida < Juego.CARRILES){
				radioCarril = 15 + 10*ordenSalida;
				z = -15 - 10*ordenSalida;
			}
			else {
				radioCarril = 15 + 10*(ordenSalida - Juego.CARRILES);
				z = -15 - 10*(ordenSalida - Juego.CARRILES);
			}
		}
		//carriles rectilíneos
		else {
			int jugadorIndice = ordenSalida; //se usa para pasar de cuadrigas a equipos
			switch(Juego.CARRILES){
				//cuádruple
				case 4:
					//modificar el orden de los carriles para distribuir los equipos
					if(Juego.EQUIPOS == Juego.CARRILES){
						// When there are as many teams as lanes, the index moves outward by half
						// the lane count, so these players take the outer cases. The x switch
						// below applies the same shift, and both must stay in step. An index with
						// no case leaves z at 0 and radioCarril unchanged.
						jugadorIndice = jugadorIndice + 2; //desplazar el indice dos carriles hacia afuera
					}
					switch(jugadorIndice){
						//carril 0
						case 0:
							// Lanes here sit 17 units apart; with six lanes they are 16 apart and
							// with eight, 15. radioCarril stays 15 for the inner indices and then
							// grows by 10 per lane.
							z = 42.5f;
							radioCarril = 15;
						break;
						//carril 1
						case 1:
							z = 25.5f;
							radioCarril = 15;
						break;
						//carril 2
						case 2:
							z = 8.5f;
							radioCarril = 15;
						break;
						//carril 3
						case 3:
							z = -8.5f;
							radioCarril = 25;
						break;
						//carril 4
						case 4:
							z = -25.5f;
							radioCarril = 35;
						break;
						//carril 5
						case 5:
							z = -42.5f;
							radioCarril = 45;
						break;
					}
				break;
				//séxtuple
				case 6:
					//modificar el orden de los carriles para distribuir los equipos
					if(Juego.EQUIPOS == Juego.CARRILES){
						jugadorIndice = jugadorIndice + 3; //desplazar el indice tres carriles hacia afuera
					}
					switch(jugadorIndice){
						//carril 0
						case 0:
							z = 64;
							radioCarril = 15;
						break;
						//carril 1
						case 1:
							z = 48;
							radioCarril = 15;
						break;
						//carril 2
						case 2:
							z = 32;
							radioCarril = 15;
						break;
						//carril 3
						case 3:
							z = 16;
							radioCarril = 15;
						break;
						//carril 4
						case 4:
							z = 0;
							radioCarril = 25;
						break;
						//carril 5
						case 5:
							z = -16;
							radioCarril = 35;
						break;
						//carril 6
						case 6:
							z = -32;
							radioCarril = 45;
						break;
						//carril 7
						case 7:
							z = -48;
							radioCarril = 55;
						break;
						//carril 8
						case 8:
							z = -64;
							radioCarril = 65;
						break;
					}
				break;
				//óctuple
				case 8:
					//modificar el orden de los carriles para distribuir los equipos
					if(Juego.EQUIPOS == Juego.CARRILES){
						jugadorIndice = jugadorIndice + 4; //desplazar el indice cuatro carriles hacia afuera
					}
					switch(jugadorIndice){
						//carril 0
						case 0:
							z = 82.5f;
							radioCarril = 15;
						break;
						//carril 1
						case 1:
							z = 67.5f;
							radioCarril = 15;
						break;
						//carril 2
						case 2:
							z = 52.5f;
							radioCarril = 15;
						break;
						//carril 3
						case 3:
							z = 37.5f;
							radioCarril = 15;
						break;
						//carril 4
						case 4:
							z = 22.5f;
							radioCarril = 15;
						break;
						//carril 5
						case 5:
							z = 7.5f;
							radioCarril = 25;
						break;
						//carril 6
						case 6:
							z = -7.5f;
							radioCarril = 35;
						break;
						//carril 7
						case 7:
							z = -22.5f;
							radioCarril = 45;
						break;
						//carril 8
						case 8:
							z = -37.5f;
							radioCarril = 55;
						break;
						//carril 9
						case 9:
							z = -52.5f;
							radioCarril = 65;
						break;
						//carril 10
						case 10:
							z = -67.5f;
							radioCarril = 75;
						break;
						//carril 11
						case 11:
							z = -82.5f;
							radioCarril = 85;
						break;
					}
				break;
			}
		}
		
		//posición inicial en el eje x
		float x = 0;
		if(Juego.OVALO){ //si hay curva, desplazar la posición inicial para equiparar distancias
			x = -9.5f;
			// Starting orders from CARRILES onward form a second row 20 units behind the first.
			if(ordenSalida >= Juego.CARRILES){
				x = -29.5f;
			}
		}
		else{ //desplazar la posición inicial dependiendo de la longitud del tramo y el carril de salida
			// A larger lane index gets a smaller addend and so starts further back. With 4 lanes,
			// index 0 starts at -13.99 - 2*LONGITUD and index 5 at -30.9 - 2*LONGITUD.
			x = -11 - Juego.LONGITUD*2;
			int jugadorIndice = ordenSalida; //se usa para pasar de cuadrigas a equipos
			switch(Juego.CARRILES){
				//cuádruple
				case 4:
					//modificar el orden de los carriles para distribuir los equipos
					if(Juego.EQUIPOS == Juego.CARRILES){
						jugadorIndice = jugadorIndice + 2; //desplazar el indice dos carriles hacia afuera
					}
					x -= 20;
					switch(jugadorIndice){
						//carril 0
						case 0:
							x += 17.01f;
						break;
						//carril 1
						case 1:
							x += 11.2f;
						break;
						//carril 2
						case 2:
							x += 6.67f;
						break;
						//carril 3
						case 3:
							x += 3.34f;
						break;
						//carril 4
						case 4:
							x += 1.16f;
						break;
						//carril 5
						case 5:
							x += 0.10f;
						break;
					}
				break;
				//séxtuple
				case 6:
					//modificar el orden de los carriles para distribuir los equipos
					if(Juego.EQUIPOS == Juego.CARRILES){
						jugadorIndice = jugadorIndice + 3; //desplazar el indice tres carriles hacia afuera
					}
					x -= 40;
					switch(jugadorIndice){
						//carril 0
						case 0:
							x += 36.38f;
						break;
						//carril 1
						case 1:
							x += 27.72f;
						break;
						//carril 2
						case 2:
							x += 20.42f;
						break;
						//carril 3
						case 3:
							x += 14.34f;
						break;
						//carril 4
						case 4:
							x += 9.41f;
						break;
						//carril 5
						case 5:
							x += 5.56f;
						break;
						//carril 6
						case 6:
							x += 2.74f;
						break;
						//carril 7
						case 7:
							x += 0.91f;
						break;
						//carril 8
						case 8:
							x += 0.07f;
						break;
					}
				break;
				//óctuple
				case 8:
					//modificar el orden de los carriles para distribuir los equipos
					if(Juego.EQUIPOS == Juego.CARRILES){
						jugadorIndice = jugadorIndice + 4; //desplazar el indice cuatro carriles hacia afuera
					}
					x -= 60;
					switch(jugadorIndice){
						//carril 0
						case 0:
							x += 54.55f;
						break;
						//carril 1
						case 1:
							x += 44.67f;
						break;
						//carril 2
						case 2:
							x += 36;
						break;
						//carril 3
						case 3:
							x += 28.44f;
						break;
						//carril 4
						case 4:
							x += 21.89f;
						break;
						//carril 5
						case 5:
							x += 16.29f;
						break;
						//carril 6
						case 6:
							x += 11.57f;
						break;
						//carril 7
						case 7:
							x += 7.69f;
						break;
						//carril 8
						case 8:
							x += 4.63f;
						break;
						//carril 9
						case 9:
							x += 2.35f;
						break;
						//carril 10
						case 10:
							x += 0.84f;
						break;
						//carril 11
						case 11:
							x += 0.09f;
						break;
					}
				break;
			}
		}
		
		//asignar valores y crear objetos según tamaño de la cuadriga
		tamano = tamanoCuadriga-1;
		// tamanoCuadriga and calidadCuadriga must each be 0..2. Any other value creates no chariot
		// here, yet cuadriga is read just below.
		switch(tamanoCuadriga){
			//para cuadriga ligera
			case 0:
				//crear los objetos según la calidad
				vidaRueda = 8;
				// Wheel life comes from size (8, 10, 12) and acceleration from quality (4.5, 5,
				// 5.5), independently of each other.
				switch(calidadCuadriga){
					//calidad normal
					case 0:
						aceleracionCuadriga = 4.5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaLigera1, new Vector3(x, 1, z), Quaternion.identity);
					break;
					//calidad buena
					case 1:
						aceleracionCuadriga = 5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaLigera2, new Vector3(x, 1, z), Quaternion.identity);
					break;
					//calidad óptima
					case 2:
						aceleracionCuadriga = 5.5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaLigera3, new Vector3(x, 1, z), Quaternion.identity);
					break;
				}
			break;
			//para cuadriga media
			case 1:
				//crear los objetos según la calidad
				vidaRueda = 10;
				switch(calidadCuadriga){
					//calidad normal
					case 0:
						aceleracionCuadriga = 4.5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaMedia1, new Vector3(x, 1, z), Quaternion.identity);
					break;
					//calidad buena
					case 1:
						aceleracionCuadriga = 5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaMedia2, new Vector3(x, 1, z), Quaternion.identity);
					break;
					//calidad óptima
					case 2:
						aceleracionCuadriga = 5.5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaMedia3, new Vector3(x, 1, z), Quaternion.identity);
					break;
				}
			break;
			//para cuadriga pesada
			case 2:
				//crear los objetos según la calidad
				vidaRueda = 12;
				switch(calidadCuadriga){
					//calidad normal
					case 0:
						aceleracionCuadriga = 4.5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaPesada1, new Vector3(x, 1, z), Quaternion.identity);
					break;
					//calidad buena
					case 1:
						aceleracionCuadriga = 5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaPesada2, new Vector3(x, 1, z), Quaternion.identity);
					break;
					//calidad óptima
					case 2:
						aceleracionCuadriga = 5.5f;
						cuadriga = (GameObject)Object.Instantiate(cuadrigaPesada3, new Vector3(x, 1, z), Quaternion.identity);
					break;
				}
			break;
		}
		cuadriga.name = string.Format("Cuadriga{0}", ordenSalida);
		
		//aplicar el evento "neglected track"
		if(Evento.nombre == "neglected track"){
			// Applied after the quality table, so an optimal chariot drops from 5.5 to 5.
			aceleracionCuadriga = aceleracionCuadriga - 0.5f;
		}
		
		//destino para desplazar la cuadriga hacia la primera curva
		destinoCarceres = new Vector3(0, 0, 0);
		//tramo rectilíneo
		if(!Juego.OVALO){
			//por equipos
			if(Juego.EQUIPOS > Juego.CARRILES){
				//si son dos equipos de 3
				if(Juego.EQUIPOS == 6){
					// Team starts spread the targets evenly from z -15. Six players are 6 apart
					// down to -45, nine are 6.25 apart down to -65, and twelve are about 6.36
					// apart down to -85.
					switch(ordenSalida){
						//Jugador 0
						case 0:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -15);
						break;
						//Jugador 1
						case 1:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -21);
						break;
						//Jugador 2
						case 2:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -27);
						break;
						//Jugador 3
						case 3:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -33);
						break;
						//Jugador 4
						case 4:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -39);
						break;
						//Jugador 5
						case 5:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -45);
						break;
					}
				}
				//si son tres equipos de 3
				else if(Juego.EQUIPOS == 9){
					switch(ordenSalida){
						//Jugador 0
						case 0:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -15);
						break;
						//Jugador 1
						case 1:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -21.25f);
						break;
						//Jugador 2
						case 2:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -27.5f);
						break;
						//Jugador 3
						case 3:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -33.75f);
						break;
						//Jugador 4
						case 4:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -40);
						break;
						//Jugador 5
						case 5:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -46.25f);
						break;
						//Jugador 6
						case 6:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -52.5f);
						break;
						//Jugador 7
						case 7:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -58.75f);
						break;
						//Jugador 8
						case 8:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -65);
						break;
					}
				}
				//si son seis equipos de 2
				else if(Juego.EQUIPOS == 12){
					switch(ordenSalida){
						//Jugador 0
						case 0:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -15);
						break;
						//Jugador 1
						case 1:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -21.36f);
						break;
						//Jugador 2
						case 2:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -27.72f);
						break;
						//Jugador 3
						case 3:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -34.09f);
						break;
						//Jugador 4
						case 4:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -40.45f);
						break;
						//Jugador 5
						case 5:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -46.81f);
						break;
						//Jugador 6
						case 6:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -53.18f);
						break;
						//Jugador 7
						case 7:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -59.54f);
						break;
						//Jugador 8
						case 8:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -65.9f);
						break;
						//Jugador 9
						case 9:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -72.27f);
						break;
						//Jugador 10
						case 10:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -78.63f);
						break;
						//Jugador 11
						case 11:
							destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -85f);
						break;
					}
				}
			}
			//por cuádruples, séxtuples y óctuples
			else {
				// This gives the same z as the oval lane formula, 10 units apart.
				destinoCarceres = new Vector3(-Juego.LONGITUD - 5, cuadriga.transform.position.y, -15 - 10*ordenSalida);
			}
			// Must run after the chariot is instantiated and destinoCarceres is set. It must also
			// run before the block below that copies cuadriga.transform.eulerAngles to the auriga
			// and horses.
			orientarACarceres(false);
		}
		
		//reproducir el sonido de la cuadriga con un retardo aleatorio
		cuadriga.GetComponent<AudioSource>().PlayDelayed(2*Random.Range(0,3));
		//ajustes específicos para el jugador
		if(esMiJugador){
			//mayor volumen
			cuadriga.GetComponent<AudioSource>().volume = 0.4f;
			//aplicar "perfect training"
			if(Evento.nombre == "perfect training"){
				// Raises auriga life first, and raises level only when life is already 2, by one
				// step at most. This must happen before vidaAuriga, modificadorAuriga, the head
				// choice and the tunic colour read these values.
				if(vidAuriga < 2){
					vidAuriga++;
				}
				else if(nivelAuriga < 2){
					nivelAuriga++;
				}
			}
		}
		
		//vida de las ruedas
		vidaRuedaActual = new int[2];
		vidaRuedaActual[0] = vidaRueda;
		vidaRuedaActual[1] = vidaRueda;
		
		//vida del auriga
		vidaAuriga = 4+vidAuriga;
		vidaAurigaActual = vidaAuriga;
		
		//modificador de daño del auriga
		modificadorAuriga = nivelAuriga;
		//aplicar el "heavy fog" y al "sand storm"
		if(Evento.nombre == "heavy fog" || Evento.nombre == "sand storm"){
			// A level-0 auriga ends at -1 here.
			modificadorAuriga--;
		}
		modificadorAurigaActual = modificadorAuriga;
		
		//añadir cuerpo del auriga
		auriga = (GameObject)Object.Instantiate(aurigaDefecto, new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z), Quaternion.identity);
		//calcular la posición inicial de la animación del auriga
		indexInicialAuriga = Random.Range(0,auriga.GetComponent<Animacion>().animationTile);
		auriga.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
		auriga.name = string.Format("Auriga{0}", ordenSalida);
		
		//textura del auriga y colores de la túnica
		aurigaColor = (GameObject)Object.Instantiate(aurigaColores, new Vector3(cuadriga.transform.position.x - 3.86f, 2.5f, cuadriga.transform.position.z), Quaternion.identity);
		aurigaColor.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
		aurigaColor.name = string.Format("AurigaColor{0}", ordenSalida);
		
		//añadir cabeza del auriga
		nivelVidaAuriga = vidAuriga;
		switch(nivelVidaAuriga){
			//añadir casco de oro y corona de oro
			case 2:
				//sobre la cabeza
				aurigaCabeza = (GameObject)Object.Instantiate(aurigaCabezasDorada, new Vector3(cuadriga.transform.position.x - 4f, 3, cuadriga.transform.position.z), Quaternion.identity);
				if(esLider){
					aurigaLider = (GameObject)Object.Instantiate(aurigaCabezasCresta, new Vector3(cuadriga.transform.position.x - 4f, 3.1f, cuadriga.transform.position.z), Quaternion.identity);
				}
			break;
			//añadir casco de acero
			case 1:
				//sobre la cabeza
				aurigaCabeza = (GameObject)Object.Instantiate(aurigaCabezasAcero, new Vector3(cuadriga.transform.position.x - 4f, 3, cuadriga.transform.position.z), Quaternion.identity);
				if(esLider){
					aurigaLider = (GameObject)Object.Instantiate(aurigaCabezasCresta, new Vector3(cuadriga.transform.position.x - 4f, 3.1f, cuadriga.transform.position.z), Quaternion.identity);
				}
			break;
			//sólo la cabeza
			case 0:
				aurigaCabeza = (GameObject)Object.Instantiate(aurigaCabezasBase, new Vector3(cuadriga.transform.position.x - 4f, 3, cuadriga.transform.position.z), Quaternion.identity);
				// Only the bare head takes a hair texture; helmeted heads ignore colorPelo.
				switch(colorPelo){
					case 1:
						aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseCalva;
					break;
					case 2:
						aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseMarron;
					break;
					case 3:
						aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseRubia;
					break;
				}
				if(esLider){
					aurigaLider = (GameObject)Object.Instantiate(aurigaCabezasCinta, new Vector3(cuadriga.transform.position.x - 4f, 3.1f, cuadriga.transform.position.z), Quaternion.identity);
				}
			break;
		}
		aurigaCabeza.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
		aurigaCabeza.name = string.Format("AurigaCabeza{0}", ordenSalida);
		// aurigaLider exists only when esLider is set and vidAuriga is 0..2, matching the cases
		// above.
		if(esLider){
			aurigaLider.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
			aurigaLider.name = string.Format("AurigaLider{0}", ordenSalida);
		}
		
		//asignarle la textura correspondiente a cada facción y nivel del auriga
		switch(faccion){
			//blancos
			case 0:
				switch(nivelAuriga){
					case 2:
						aurigaColor.renderer.material.color = new Color(1f, 1f, 1f);
					break;
					case 1:
						aurigaColor.renderer.material.color = new Color(0.85f, 0.85f, 0.85f);
					break;
					case 0:
						aurigaColor.renderer.material.color = new Color(0.7f, 0.7f, 0.7f);
					break;
				}
			break;
			//rojos 211,28,28
			case 1:
				switch(nivelAuriga){
					case 2:
						aurigaColor.renderer.material.color = new Color(0.83f, 0.11f, 0.11f);
					break;
					case 1:
						aurigaColor.renderer.material.color = new Color(0.69f, 0.29f, 0.29f);
					break;
					case 0:
						aurigaColor.renderer.material.color = new Color(0.69f, 0.29f, 0.29f);
					break;
				}
			break;
			//azules 5,75,255
			case 2:
				switch(nivelAuriga){
					case 2:
						aurigaColor.renderer.material.color = new Color(0.02f, 0.29f, 1f);
					break;
					case 1:
						aurigaColor.renderer.material.color = new Color(0.28f, 0.33f, 0.67f);
					break;
					case 0:
						aurigaColor.renderer.material.color = new Color(0.28f, 0.33f, 0.67f);
					break;
				}
			break;
			//verdes 0,192,28
			case 3:
				switch(nivelAuriga){
					case 2:
						aurigaColor.renderer.material.color = new Color(0f, 0.75f, 0.11f);
					break;
					case 1:
						aurigaColor.renderer.material.color = new Color(0.27f, 0.67f, 0.29f);
					break;
					case 0:
						aurigaColor.renderer.material.color = new Color(0.40f, 0.57f, 0.43f);
					break;
				}
			break;
			//amarillos 228,210,0
			case 4:
				switch(nivelAuriga){
					case 2:
						aurigaColor.renderer.material.color = new Color(0.87f, 0.82f, 0f);
					break;
					case 1:
						aurigaColor.renderer.material.color = new Color(0.82f, 0.77f, 0.18f);
					break;
					case 0:
						aurigaColor.renderer.material.color = new Color(0.66f, 0.64f, 0.34f);
					break;
				}
			break;
			//morados 173,49,171
			case 5:
				switch(nivelAuriga){
					case 2:
						aurigaColor.renderer.material.color = new Color(0.68f, 0.19f, 0.67f);
					break;
					case 1:
						aurigaColor.renderer.material.color = new Color(0.54f, 0.35f, 0.55f);
					break;
					case 0:
						aurigaColor.renderer.material.color = new Color(0.54f, 0.35f, 0.55f);
					break;
				}
			break;
		}
		//colorear la corona de laurel si corresponde
		if(esLider){
			// Must follow the faction switch, since it copies the tunic colour just set. A faction
			// outside 0..5 leaves the instantiated material colour on both.
			aurigaLider.renderer.material.color = aurigaColor.renderer.material.color;
		}
		
		//elegir las texturas para los caballos
		float desplazamiento = 0;
		tipoCaballos = 0;
		// tipoCaballos equals 3*velocidadCaballos + vidaCaballos + 1, so speed 1 and life 2 give
		// 6. Values outside 0..2 leave it at 0; then no horse is instantiated and caballos[con]
		// stays null when it is named.
		switch(velocidadCaballos){
			//velocidad normal
			case 0:
				switch(vidaCaballos){
					//resistencia normal, caballo champán
					case 0:
						tipoCaballos = 1;
					break;
					//resistencia buena, caballo marrón
					case 1:
						tipoCaballos = 2;
					break;
					//resistencia óptima, caballo negro
					case 2:
						tipoCaballos = 3;
					break;
				}
			break;
			//velocidad buena
			case 1:
				switch(vidaCaballos){
					//resistencia normal, caballo crema
					case 0:
						tipoCaballos = 4;
					break;
					//resistencia buena, caballo naranja
					case 1:
						tipoCaballos = 5;
					break;
					//resistencia óptima, caballo oscuro
					case 2:
						tipoCaballos = 6;
					break;
				}
			break;
			//velocidad óptima
			case 2:
				switch(vidaCaballos){
					//resistencia normal, caballo blanco
					case 0:
						tipoCaballos = 7;
					break;
					//resistencia buena, caballo gris
					case 1:
						tipoCaballos = 8;
					break;
					//resistencia óptima, caballo rojo
					case 2:
						tipoCaballos = 9;
					break;
				}
			break;
		}
		
		//crear los caballos
		for(int con = 0; con < 4; con++){
			switch(con){
				//caballo-1, casco derecho
				case 0:
					desplazamiento = 3.7f;
				break;
				//caballo-2, casco izquierdo
				case 1:
					desplazamiento = -3.7f;
				break;
				//caballo-3, flanco derecho
				case 2:
					desplazamiento = 1.3f;
				break;
				//caballo-4, flanco izquierdo
				case 3:
					desplazamiento = -1.3f;
				break;
			}
			switch(tipoCaballos){
				//caballo champan
				case 1:
					caballos[con] = (GameObject)Object.Instantiate(caballoChampan, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo marrón
				case 2:
					caballos[con] = (GameObject)Object.Instantiate(caballoMarron, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo negro
				case 3:
					caballos[con] = (GameObject)Object.Instantiate(caballoNegro, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo crema
				case 4:
					caballos[con] = (GameObject)Object.Instantiate(caballoCrema, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo naranja
				case 5:
					caballos[con] = (GameObject)Object.Instantiate(caballoNaranja, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo oscuro
				case 6:
					caballos[con] = (GameObject)Object.Instantiate(caballoOscuro, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo blanco
				case 7:
					caballos[con] = (GameObject)Object.Instantiate(caballoBlanco, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo gris
				case 8:
					caballos[con] = (GameObject)Object.Instantiate(caballoGris, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
				//caballo rojo
				case 9:
					caballos[con] = (GameObject)Object.Instantiate(caballoRojo, new Vector3(dameX() + 4, 1.5f, dameZ() + desplazamiento), Quaternion.identity);
				break;
			}
			caballos[con].name = string.Format("Caballo{0}{1}", ordenSalida, con);
			// Each horse draws its own start frame, while the auriga pieces share one.
			caballos[con].GetComponent<Animacion>().indexInicial = Random.Range(0,caballos[con].GetComponent<Animacion>().animationTile);
		}
		
		//calcular perdida de velocidad
		int indiceVelocidad = velocidadCaballos - perdidaVelocidad;
		if(indiceVelocidad < 0){
			indiceVelocidad = 0;
		}
		
		/////////velocidad
		//obtener la operación correspondiente a la velocidad
		string velocidadOperacion = Tablas.velocidadCaballos[indiceVelocidad][caballosElegidos];
		//obtener los efectos de la velocidad
		velocidadCaballosInicial = new int[]{
			velocidadOperacion[0]-48, velocidadOperacion[1]-48, velocidadOperacion[2]-48, velocidadOperacion[3]-48
		};
		// A second array is built rather than sharing the first, so later changes to the current
		// values leave the initial ones intact. The life scaling below divides by the initial
		// values.
		velocidadCaballosActual = new int[]{
			velocidadOperacion[0]-48, velocidadOperacion[1]-48, velocidadOperacion[2]-48, velocidadOperacion[3]-48
		};
		
		/////////vida
		//obtener la operación correspondiente a la vida
		string vidaOperacion = Tablas.vidaCaballos[vidaCaballos][cuadrigaElegida];
		//obtener los efectos de la vida
		if(Evento.nombre == "unhealthy stables"){ //aplicación del "unhealthy stables"
			// The event takes one point from every horse, so a table digit 0 becomes -1.
			vidaCaballosInicial = new int[]{
				vidaOperacion[0]-48-1, vidaOperacion[1]-48-1, vidaOperacion[2]-48-1, vidaOperacion[3]-48-1
			};
			vidaCaballosActual = new int[]{
				vidaOperacion[0]-48-1, vidaOperacion[1]-48-1, vidaOperacion[2]-48-1, vidaOperacion[3]-48-1
			};
		}
		else {
			vidaCaballosInicial = new int[]{
				vidaOperacion[0]-48, vidaOperacion[1]-48, vidaOperacion[2]-48, vidaOperacion[3]-48
			};
			vidaCaballosActual = new int[]{
				vidaOperacion[0]-48, vidaOperacion[1]-48, vidaOperacion[2]-48, vidaOperacion[3]-48
			};
		}
		
		//si no es un recorrido circunferencial, orientar los elementos de la cuadriga
		//tramo rectilíneo
		if(!Juego.OVALO){
			//calcular la orientación del auriga
			float cos = Mathf.Cos(cuadriga.transform.eulerAngles.y*Mathf.PI/180);
			float sin = Mathf.Sin(cuadriga.transform.eulerAngles.y*Mathf.PI/180);
			
			//colocar auriga
			auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
			//ropaje
			aurigaColor.transform.position = new Vector3(dameX() - 3.86f*cos, aurigaColor.transform.position.y, dameZ() + 3.86f*sin);
			//cabeza
			aurigaCabeza.transform.position = new Vector3(dameX() - 4f*cos, aurigaCabeza.transform.position.y, dameZ() + 4f*sin);
			//orientar el ropaje y la cabeza
			aurigaColor.transform.eulerAngles = cuadriga.transform.eulerAngles;
			aurigaCabeza.transform.eulerAngles = cuadriga.transform.eulerAngles;
			//si es lider, modificar la orientación de la corona de laurel
			if(esLider){
				aurigaLider.transform.position = new Vector3(dameX() - 4f*cos, aurigaLider.transform.position.y, dameZ() + 4f*sin);
				aurigaLider.transform.eulerAngles = cuadriga.transform.eulerAngles;
			}
			
			//colocar los caballos
			//caballo-1, casco derecho
			caballos[0].transform.position = new Vector3(dameX() + 4f*cos + 3.7f*sin, caballos[0].transform.position.y, dameZ() - 4f*sin + 3.7f*cos);
			//caballo-2, casco izquierdo
			caballos[1].transform.position = new Vector3(dameX() + 4f*cos - 3.7f*sin, caballos[1].transform.position.y, dameZ() - 4f*sin - 3.7f*cos);
			//caballo-3, flanco derecho
			caballos[2].transform.position = new Vector3(dameX() + 4f*cos + 1.3f*sin, caballos[2].transform.position.y, dameZ() - 4f*sin + 1.3f*cos);
			//caballo-4, flanco izquierdo
			caballos[3].transform.position = new Vector3(dameX() + 4f*cos - 1.3f*sin, caballos[3].transform.position.y, dameZ() - 4f*sin - 1.3f*cos);
			
			//ajuste final de la orientación de caballos
			caballos[0].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
			caballos[1].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
			caballos[2].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
			caballos[3].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
		}
		
		//variable inicial
		ultimaColision = null;
		
		/////////elementos adicionales
		if(esMiJugador){
			//primero comprobar si el evento lo prohibe
			if(Evento.nombre == "retired auriga"){
				adicionalAuriga = 0;
			}
			else if(Evento.nombre == "let us help you"){
				adicionalRuedaIzquierda = 0;
				adicionalRuedaDerecha = 0;
			}
			else if(Evento.nombre == "try with these"){
				adicionalCaballo1 = 0;
				adicionalCaballo2 = 0;
				adicionalCaballo3 = 0;
				adicionalCaballo4 = 0;
			}
			
			//añadir elementos adicionales
			if(adicionalAuriga > 0){
				// Extras only subtract; zero or negative values are ignored.
				vidaAurigaActual = vidaAurigaActual - adicionalAuriga;
				// The damage modifier drops by half the life already lost, truncated. vidaAuriga 6
				// with 3 extra gives current life 3 and modificadorAuriga minus 1.
				modificadorAurigaActual = modificadorAuriga - (vidaAuriga-vidaAurigaActual)/2;
			}
			if(adicionalRuedaIzquierda > 0){
				vidaRuedaActual[0] -= adicionalRuedaIzquierda;
			}
			if(adicionalRuedaDerecha > 0){
				vidaRuedaActual[1] -= adicionalRuedaDerecha;
			}
			if(adicionalCaballo1 > 0){
				vidaCaballosActual[0] -= adicionalCaballo1;
				// Speed is scaled by remaining life over initial life in integer arithmetic,
				// multiplying first. Speed 4 with life 5 reduced to 3 gives 4*3/5 = 2. An initial
				// life of 0 makes this division throw.
				velocidadCaballosActual[0] = velocidadCaballosActual[0]*vidaCaballosActual[0]/vidaCaballosInicial[0];
			}
			if(adicionalCaballo2 > 0){
				vidaCaballosActual[1] -= adicionalCaballo2;
				velocidadCaballosActual[1] = velocidadCaballosActual[1]*vidaCaballosActual[1]/vidaCaballosInicial[1];
			}
			if(adicionalCaballo3 > 0){
				vidaCaballosActual[2] -= adicionalCaballo3;
				velocidadCaballosActual[2] = velocidadCaballosActual[2]*vidaCaballosActual[2]/vidaCaballosInicial[2];
			}
			if(adicionalCaballo4 > 0){
				vidaCaballosActual[3] -= adicionalCaballo4;
				velocidadCaballosActual[3] = velocidadCaballosActual[3]*vidaCaballosActual[3]/vidaCaballosInicial[3];
			}
		}
		// Runs last, after every speed and life array is final.
		actualizaVelocidad(true); 
	}
}

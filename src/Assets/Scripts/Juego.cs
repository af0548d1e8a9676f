using UnityEngine;
public partial class Juego : MonoBehaviour {
	// Configuración de la carrera (la leen Jugador, Evento y otros)
	public static int EQUIPOS, CARRILES, LONGITUD;
	public static bool OVALO;
	public bool dandoOrdenes;

	// Prefabs y texturas del inspector que se copian a Jugador
	public GameObject cuadrigaLigera1;
	public GameObject cuadrigaMedia1;
	public GameObject cuadrigaPesada1;
	public GameObject cuadrigaLigera2;
	public GameObject cuadrigaMedia2;
	public GameObject cuadrigaPesada2;
	public GameObject cuadrigaLigera3;
	public GameObject cuadrigaMedia3;
	public GameObject cuadrigaPesada3;
	public Texture2D cuadrigaLigera1sin0;
	public Texture2D cuadrigaMedia1sin0;
	public Texture2D cuadrigaPesada1sin0;
	public Texture2D cuadrigaLigera2sin0;
	public Texture2D cuadrigaMedia2sin0;
	public Texture2D cuadrigaPesada2sin0;
	public Texture2D cuadrigaLigera3sin0;
	public Texture2D cuadrigaMedia3sin0;
	public Texture2D cuadrigaPesada3sin0;
	public Texture2D cuadrigaLigera1sin1;
	public Texture2D cuadrigaMedia1sin1;
	public Texture2D cuadrigaPesada1sin1;
	public Texture2D cuadrigaLigera2sin1;
	public Texture2D cuadrigaMedia2sin1;
	public Texture2D cuadrigaPesada2sin1;
	public Texture2D cuadrigaLigera3sin1;
	public Texture2D cuadrigaMedia3sin1;
	public Texture2D cuadrigaPesada3sin1;
	public Texture2D cuadrigaLigera1sin2;
	public Texture2D cuadrigaMedia1sin2;
	public Texture2D cuadrigaPesada1sin2;
	public Texture2D cuadrigaLigera2sin2;
	public Texture2D cuadrigaMedia2sin2;
	public Texture2D cuadrigaPesada2sin2;
	public Texture2D cuadrigaLigera3sin2;
	public Texture2D cuadrigaMedia3sin2;
	public Texture2D cuadrigaPesada3sin2;
	public Texture2D cuadrigaLigera1sin3;
	public Texture2D cuadrigaMedia1sin3;
	public Texture2D cuadrigaPesada1sin3;
	public Texture2D cuadrigaLigera2sin3;
	public Texture2D cuadrigaMedia2sin3;
	public Texture2D cuadrigaPesada2sin3;
	public Texture2D cuadrigaLigera3sin3;
	public Texture2D cuadrigaMedia3sin3;
	public Texture2D cuadrigaPesada3sin3;
	public GameObject cuadrigaLigera1Muerta;
	public GameObject cuadrigaMedia1Muerta;
	public GameObject cuadrigaPesada1Muerta;
	public GameObject cuadrigaLigera2Muerta;
	public GameObject cuadrigaMedia2Muerta;
	public GameObject cuadrigaPesada2Muerta;
	public GameObject cuadrigaLigera3Muerta;
	public GameObject cuadrigaMedia3Muerta;
	public GameObject cuadrigaPesada3Muerta;
	public GameObject caballoNegro;
	public GameObject caballoBlanco;
	public GameObject caballoRojo;
	public GameObject caballoCrema;
	public GameObject caballoMarron;
	public GameObject caballoNaranja;
	public GameObject caballoOscuro;
	public GameObject caballoChampan;
	public GameObject caballoGris;
	public GameObject caballoNegroMuerto;
	public GameObject caballoBlancoMuerto;
	public GameObject caballoRojoMuerto;
	public GameObject caballoCremaMuerto;
	public GameObject caballoMarronMuerto;
	public GameObject caballoNaranjaMuerto;
	public GameObject caballoOscuroMuerto;
	public GameObject caballoChampanMuerto;
	public GameObject caballoGrisMuerto;
	public GameObject aurigaDefecto;
	public GameObject aurigaFrenar;
	public GameObject aurigaFustigar;
	public GameObject aurigaFustigarB;
	public GameObject aurigaLacerar;
	public GameObject aurigaLacerarB;
	public GameObject aurigaControlar;
	public GameObject aurigaAcelerar;
	public GameObject aurigaIzquierda;
	public GameObject aurigaDerecha;
	public GameObject aurigaArrastre;
	public GameObject aurigaColoresArrastre;
	public GameObject aurigaColores;
	public GameObject aurigaCabezasBase;
	public Texture2D aurigaCabezasBaseCalva;
	public Texture2D aurigaCabezasBaseMarron;
	public Texture2D aurigaCabezasBaseRubia;
	public GameObject aurigaCabezasAcero;
	public GameObject aurigaCabezasDorada;
	public GameObject aurigaCabezasBaseVigilar;
	public Texture2D aurigaCabezasBaseVigilarCalva;
	public Texture2D aurigaCabezasBaseVigilarMarron;
	public Texture2D aurigaCabezasBaseVigilarRubia;
	public GameObject aurigaCabezasAceroVigilar;
	public GameObject aurigaCabezasDoradaVigilar;
	public GameObject aurigaCabezasCresta;
	public GameObject aurigaCabezasCrestaVigilar;
	public GameObject aurigaCabezasCinta;
	public GameObject aurigaCabezasCintaVigilar;
	public GameObject aurigaHuida;
	public GameObject aurigaColoresHuida;
	public GameObject aurigaHuidaCabezaBase;
	public Texture2D aurigaHuidaCabezaBaseCalva;
	public Texture2D aurigaHuidaCabezaBaseMarron;
	public Texture2D aurigaHuidaCabezaBaseRubia;
	public GameObject aurigaHuidaCabezaAcero;
	public GameObject aurigaHuidaCabezaDorada;
	public GameObject aurigaMuerto;
	public Texture2D aurigaAcelerarSin0;
	public Texture2D aurigaAcelerarSin1;
	public Texture2D aurigaAcelerarSin2;
	public Texture2D aurigaAcelerarSin3;
	public Texture2D aurigaArrastreSin0;
	public Texture2D aurigaArrastreSin1;
	public Texture2D aurigaArrastreSin2;
	public Texture2D aurigaArrastreSin3;
	public Texture2D aurigaControlarSin0;
	public Texture2D aurigaControlarSin1;
	public Texture2D aurigaControlarSin2;
	public Texture2D aurigaControlarSin3;
	public Texture2D aurigaDefectoSin0;
	public Texture2D aurigaDefectoSin1;
	public Texture2D aurigaDefectoSin2;
	public Texture2D aurigaDefectoSin3;
	public Texture2D aurigaDerechaSin0;
	public Texture2D aurigaDerechaSin1;
	public Texture2D aurigaDerechaSin2;
	public Texture2D aurigaDerechaSin3;
	public Texture2D aurigaFrenarSin0;
	public Texture2D aurigaFrenarSin1;
	public Texture2D aurigaFrenarSin2;
	public Texture2D aurigaFrenarSin3;
	public Texture2D aurigaFustigarBSin0;
	public Texture2D aurigaFustigarBSin1;
	public Texture2D aurigaFustigarBSin2;
	public Texture2D aurigaFustigarBSin3;
	public Texture2D aurigaFustigarSin0;
	public Texture2D aurigaFustigarSin1;
	public Texture2D aurigaFustigarSin2;
	public Texture2D aurigaFustigarSin3;
	public Texture2D aurigaIzquierdaSin0;
	public Texture2D aurigaIzquierdaSin1;
	public Texture2D aurigaIzquierdaSin2;
	public Texture2D aurigaIzquierdaSin3;
	public Texture2D aurigaLacerarBSin0;
	public Texture2D aurigaLacerarBSin1;
	public Texture2D aurigaLacerarBSin2;
	public Texture2D aurigaLacerarBSin3;
	public Texture2D aurigaLacerarSin0;
	public Texture2D aurigaLacerarSin1;
	public Texture2D aurigaLacerarSin2;
	public Texture2D aurigaLacerarSin3;
	public GameObject dañoFustigar;
	public GameObject dañoLacerarIzqCaballo;
	public GameObject dañoLacerarIzqAuriga;
	public GameObject dañoLacerarDerCaballo;
	public GameObject dañoLacerarDerAuriga;
	public GameObject danoLanzamiento;
	public GameObject dañoSueloCaballo;
	public GameObject dañoSueloCuadriga;
	public GameObject dañoChoqueCaballo;
	public GameObject dañoChoqueCuadriga;
	public GameObject muerteAurigaI;
	public GameObject muerteAurigaD;
	public GameObject muerteCaballo;
	public GameObject muerteCuadrigaI;
	public GameObject muerteCuadrigaD;
	public GameObject vuelco;
	public GameObject atontamiento;
	public GameObject flipFlecha;
	public GameObject lacerarPierdeLatigo;
	public GameObject latigoPerdido;
	public GameObject lacerarFrenada;
	public GameObject lacerarAcelere;

	// Prefabs del inspector
	public GameObject animOrdenAcelerar;
	public GameObject animOrdenAguantar;
	public GameObject animOrdenBribed;
	public GameObject animOrdenChocarD;
	public GameObject animOrdenChocarI;
	public GameObject animOrdenControlar;
	public GameObject animOrdenDerecha1;
	public GameObject animOrdenDerecha2;
	public GameObject animOrdenDerecha3;
	public GameObject animOrdenEscapar;
	public GameObject animOrdenFrenar;
	public GameObject animOrdenFustigar;
	public GameObject animOrdenIzquierda1;
	public GameObject animOrdenIzquierda2;
	public GameObject animOrdenIzquierda3;
	public GameObject animOrdenLacerarD;
	public GameObject animOrdenLacerarI;
	public GameObject animOrdenPoison;
	public GameObject animOrdenStubborn;
	public GameObject animOrdenVigilar;
	public GameObject finCrash;
	public GameObject finDie;
	public GameObject finFin;
	public GameObject finFirst;
	public GameObject finSecond;
	public GameObject finThird;
	// Texturas del interfaz
	public Texture2D autoReturn;
	public Texture2D betting;
	public Texture2D city;
	public Texture2D evento;
	public Texture2D exit;
	public Texture2D orders;
	public Texture2D ordenes;
	public Texture2D race;
	public Texture2D reset;
	public Texture2D saveAuriga;
	public Texture2D soundOff;
	public Texture2D soundOn;
	public Texture2D corazon;
	public Texture2D estrella;
	public Texture2D flecha;
	public Texture2D flechaC;
	public Texture2D flechaD;
	public Texture2D flechaI;
	public Texture2D gota;
	public Texture2D martillo;
	public Texture2D rayo;
	// Materiales de niebla y tormenta
	public Material nieblaDensa;
	public Material tormentaArena;
	// Sonidos
	public AudioClip AmbienteB;
	public AudioClip AmbienteC;
	public AudioClip gritosMuerteAuriga;
	public AudioClip gritosMuerteCaballo;
	public AudioClip gritosMuerteCuadriga;
	// Estilos del interfaz
	public GUIStyle interfazEventos;
	public GUIStyle interfazTooltip;
	public GUIStyle miInterfaz;
	public GUIStyle miInterfazMini;
	public GUIStyle miInterfazRoja;
	// Cámara
	public float camaraSizeMin;
	public float velocidadScroll;
	public float velocidadZoom;

	// Objetos de la escena
	private GameObject ordenAcelerar;
	private GameObject ordenAguantar;
	private GameObject ordenChocarD;
	private GameObject ordenChocarI;
	private GameObject ordenControlar;
	private GameObject ordenDerecha1;
	private GameObject ordenDerecha2;
	private GameObject ordenDerecha3;
	private GameObject ordenEscapar;
	private GameObject ordenFrenar;
	private GameObject ordenFustigar;
	private GameObject ordenIzquierda1;
	private GameObject ordenIzquierda2;
	private GameObject ordenIzquierda3;
	private GameObject ordenLacerarD;
	private GameObject ordenLacerarI;
	private GameObject ordenVigilar;
	private GameObject delfinCurva1;
	private GameObject delfinCurva2;
	private GameObject delfinCurva3;
	private GameObject bolaCurva1;
	private GameObject bolaCurva2;
	private GameObject bolaCurva3;
	private GameObject cortinillaAbajo;
	private GameObject cortinillaArriba;
	private GameObject finish;
	private GameObject datosJugador;

	// Estado de la carrera
	private bool STATICTURN;
	private int ANCHURACAMARA;
	private int APERTURACORTINILLAS;
	private int LONGIZQCAMARA;
	private int LONGDERCAMARA;
	private float camaraSizeMax;
	private Jugador[] jugadores;
	private GameObject[] showOrdenes;
	private int miJugador;
	private bool miJugadorEstaPar;
	private System.Collections.ArrayList lideresLocales;
	private System.Collections.ArrayList lideresGlobales;
	private System.Collections.ArrayList lideresMuertos;
	private System.Collections.ArrayList lideresDanados;
	private System.Collections.ArrayList listaNaufragia;
	private System.Collections.ArrayList estandartesA;
	private System.Collections.ArrayList estandartesB;
	private System.Collections.ArrayList ranking;
	private GameObject niebla;
	private GameObject letrasFin;
	private GameObject estandarteParpadeante;
	private Texture2D barraDinamica;
	private Color colorDinamicoActual;
	private Color cMio;
	private bool enCurvaMio;
	private TouchScreenKeyboard keyboard;
	private int apuesta;
	private int apuestaMaxima;
	private int ganancias;
	private int odds;
	private int ordenLlegada;
	private int sectorLider;
	private int contaFixedUpdate;
	private int huecoBotones;
	private int posBotonSound;
	private int liderGanador = -1;
	private int indiceAurigaTooltip = -1;
	private int nivel = 1;
	private float penalizacionTriunfos = 1f;
	private float tiempoComienzo;
	private float tiempoTranscurrido;
	private float tiempoVidaScroll;
	private float desplReLetrasFin;
	private float lineaAjusteSalidaPorMasJugadoresQueCarriles;
	private bool subirTelon = true;
	private bool mostrarEvento = true;
	private bool enCampana = true;
	private bool primerTurno = true;
	private bool primeraVezOrdenesArrastre = true;
	private bool vueltaExtraBloqueoBola = true;
	private bool vueltaExtraBloqueoDelfin = true;
	private bool apostando;
	private bool bajarTelon;
	private bool bloqueaRetornoScroll;
	private bool campanaIron;
	private bool estandarteParpadeanteUp;
	private bool mostrarMenuFin;
	private bool primeraVueltaCompletada;
	private bool reiniciarNivel;
	private bool reposicionar;
	private bool showOrdenesActivo;
	private bool soundAct;
	private bool ajustarSalidaPorMasJugadoresQueCarriles;
	
	/// <summary>
	/// Decide la orden de la IA para un equipo.
	/// </summary>
	/// <returns>
	/// comando de tipo string.
	/// </returns>
	/// <param name='id'>
	/// identificador del equipo.
	/// </param>
	public string decideOrdenIA(int id){
		string comando = string.Empty; // Acelerar, Frenar, Controlar, Vigilar, Izquierda1(2,3), Derecha1(2,3), Fustigar.
		// Acts as a priority score rather than being returned. Later checks replace comando only
		// when their own score beats it, and the lane-change threat checks run only while it is 7
		// or less.
		int probabilidad=-1;//valor de la probabilidad.
		int numero1_100; //numero aleatorio al que hay que comparar para saber si ocurre el suceso.
		Jugador jugador = jugadores [id]; //jugador por el que queremos saber la orden.
		// Lane index from the lane radius: radius 15 is lane 0, 25 is lane 1, and so on. Every
		// comparison with CARRILES-1 and every Tablas.peligroCurvas index relies on this.
		int carril = (int)Mathf.Round((jugador.radioCarril-15)/10); //carril real empezando por el 0. ---> es el carril por el que esta el jugador actual.
		if (jugador.enSalida) { //estas en la salida.
			if(Evento.nombre == "whips removed"){ //no hay latigos
				comando = "Acelerar";
			}else if((OVALO && id >= CARRILES) || jugador.perdedorIndiceGanador != -1){ //es un ovalo y estas en los 4 carriles de abajo o has sido descalificado resultadista ---> solo puedes acelerar.
				comando = "Acelerar";
			}else if(jugador.velocidadActual+jugador.aceleracionCuadriga < jugador.velocidadMaxima){ //Si estas en la salida y no tienes la velocidad maxima.
				numero1_100 = Random.Range(1,11);
				// Random.Range(1,11) is 1..10, so < 7 is 6 in 10.
				if(numero1_100 < 7 && jugador.tieneLatigo && jugador.puedeFustigar){ // prob 60% y tienes latigo ---> fustigar
					comando = "Fustigar";
				}else{ //Acelerar.
					comando = "Acelerar";
				}
			}else{ //Estamos al maximo de la velocidad.
				numero1_100 = Random.Range(1,11);
				if(numero1_100 < 3 && jugador.tieneLatigo && jugador.puedeFustigar ){ // prob 20% y tienes latigo ---> fustigar
					comando = "Fustigar";
				}else{ //Acelerar.
					comando = "Acelerar";
				}
			}
			probabilidad = 10;
		}else if(jugador.finalizado){ //has acabado ---> frenar.
			comando = "Frenar";
			probabilidad = 10;


		}else if(Evento.nombre == "drunk public" && jugador.radioCarril >= Juego.CARRILES*10){ //Condicion dados borrachos no puedes estar en el ultimo. Controlamos que no estes lo estaras cuando siempre esteis en el ultimo.
			int numDerechas = 0;
			for(int i= carril; i >0 && (int)jugador.velocidadActual-Tablas.peligroCurvas[i]-jugador.modificadorAurigaActual <= 0; i--){
				numDerechas++;
			}
			comando = "Izquierda";
			if(numDerechas > 3){ //derechas >3 ---> izq 3.
				numDerechas = 3;
			}else if(numDerechas < 1){ //cero derechas ---> izq 1.
				numDerechas = 1;
			}
			comando = comando + numDerechas;
			probabilidad = 10;
			 
		}else{
			// The wheel rule applies only before sector 11 on the circuit or sector 12 on the
			// oval.
			if(jugador.peligrosidadRueda > 0 && ((!OVALO && jugador.sector < 11) || (OVALO && jugador.sector < 12))){ //Sera carril 1. No estamos en la recta opuesta del circuito ---> se aplica rueda.
				// velocidadCorr above zero means the current speed, less the driver modifier,
				// exceeds this lane's value in Tablas.peligroCurvas. The branches below treat zero
				// or less as within the limit.
				int velocidadCorr = (int)jugador.velocidadActual-Tablas.peligroCurvas[carril]-jugador.modificadorAurigaActual;
				// Random.Range(1,12) yields 1 to 11, and the wheel, dusk and overspeed terms shift
				// that range down. With peligrosidadRueda 3, dusk and overspeed it becomes -4..6,
				// so rolls 1 to 4 (4 in 11) give Frenar.
				numero1_100 = Random.Range(1,12)-(jugador.peligrosidadRueda + ((Evento.nombre == "dusk")?1:0) + ((velocidadCorr > 0)?1:0)); //numero 0-10.
				if(numero1_100 >= 0){
					comando = "Controlar";
				}else{
					comando = "Frenar";
					jugador.haFrenadoPorRueda = true;
				}
				// 5 plus the wheel danger, capped at 10.
				probabilidad = 5+jugador.peligrosidadRueda;
				if(probabilidad > 10){
					probabilidad = 10;
				}
			}else if(jugador.dameX() >= -Juego.LONGITUD && jugador.dameX() <= Juego.LONGITUD){ //Estamos en la recta.
				int velocidadCorr = (int)jugador.velocidadActual-Tablas.peligroCurvas[carril]-jugador.modificadorAurigaActual;
				if(Evento.nombre == "dusk"){velocidadCorr++;}
				// True only when the end point finalSegmento[3] is still on the straight and on
				// the same side (same sign of z), so the whole move stays on this straight.
				if(jugador.finalSegmento[3].x >= -Juego.LONGITUD && jugador.finalSegmento[3].x <= Juego.LONGITUD && ((jugador.dameZ()>0&&jugador.finalSegmento[3].z > 0) || (jugador.dameZ()<0 && jugador.finalSegmento[3].z < 0))){ //Estamos en el mismo sitio y vamos a acelerar o vamos a fustigar.
					if(jugador.velocidadActual < jugador.velocidadMaxima){
						if(jugador.velocidadActual+jugador.aceleracionCuadriga < jugador.velocidadMaxima){
							numero1_100 = Random.Range(1,11);
							if(numero1_100 < 8 && jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){ // prob 70% y tienes latigo ---> fustigar.
								comando = "Fustigar";
							}else{ //Acelerar.
								comando = "Acelerar";
							}
						}else{
							numero1_100 = Random.Range(1,11);
							if(numero1_100 < 5 && jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){ // prob 40% y tienes latigo ---> fustigar.
								comando = "Fustigar";
							}else{ //Acelerar.
								comando = "Acelerar";
							}
						}
						probabilidad = 8;
						
					}else{
						if(velocidadCorr > 0){
							// The outermost lane has no lane to its right, so the driver holds
							// instead.
							if(carril == Juego.CARRILES-1){
								if(Evento.nombre != "fair play"){
									comando = "Vigilar";
								}else{
									comando = "Controlar";
								}
								probabilidad = 1;
							}else if(jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed" && Random.Range(1,5) == 1){ //Prob 25% FUstigar.
								comando = "Fustigar";
								probabilidad = 2;
							}else{
								int carrilesObstaculos = 0;
								// Counts outward lanes, starting with the current one, that are
								// still over the limit. It stops before the outermost lane, and
								// cont only bounds the loop.
								for(int carlC= carril,cont=0; carlC < Juego.CARRILES-1 && ((int)jugador.velocidadActual-Tablas.peligroCurvas[carlC]-jugador.modificadorAurigaActual) >0  && cont < 99999; carlC++){
									cont++;
									carrilesObstaculos++;
								}
								comando = "Derecha";
								// Random.Range(0,2) is 0 or 1, so the move is sometimes one lane
								// shorter. It is then clamped to 1..3, because only Derecha1 to
								// Derecha3 exist.
								carrilesObstaculos -= Random.Range(0,2);
								if(carrilesObstaculos < 1){
									carrilesObstaculos = 1;
								}else if(carrilesObstaculos > 3){
									carrilesObstaculos = 3;
								}
								comando += carrilesObstaculos;
								// A blocked right lane lowers the priority: with 2 lanes it is 3
								// instead of 5, leaving room for later checks to override it.
								if(colisiona(id,carril,1)){
									probabilidad = carrilesObstaculos+1;
								}else{
									probabilidad = carrilesObstaculos*2+1;
								}
							}
						}else{
							int carrilesObstaculos = 0;
							// Counts inward lanes, starting with the current one, whose speed is
							// within the limit. It never counts lane 0, so the result is at most
							// carril.
							for(int carlC= carril,cont=0; carlC >0 && ((int)jugador.velocidadActual-Tablas.peligroCurvas[carlC]-jugador.modificadorAurigaActual) <= 0 && cont < 99999; carlC--){
								cont++;
								carrilesObstaculos++;
								
							}
							// Whips when in lane 0, when only one inner lane is usable, or, with
							// two or more, when Random.Range(1,4) != 1 (2 in 3).
							if(jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed" && (carril == 0 ||  carrilesObstaculos == 1 || (carrilesObstaculos >= 2 && Random.Range(1,4) != 1))){ //El carril actual es el 1 y se puede con velocidad se fustiga ---> Fustigar.
								comando = "Fustigar";
								probabilidad = 2;
							}else{//No tengo latigo o no me han dejado fustigar o velocidad, no es el carril 1.
								if(carril == 0){
									if(Evento.nombre != "fair play"){
										comando = "Vigilar";
									}else{
										comando = "Controlar";
									}
									probabilidad = 1;
								}else{
									comando = "Izquierda";
									carrilesObstaculos += Random.Range(0,2);
									if(carrilesObstaculos > 3){
										carrilesObstaculos = 3;
									}
									comando += carrilesObstaculos;
									if(colisiona(id,carril,-1)){
										probabilidad = carrilesObstaculos-1;
									}else{
										probabilidad = carrilesObstaculos*2-1;
									}
								}
							}
						}
					}
				}else{
					//Pasamos por dentro o fuera y ahora estamos en otro sitio.
					if(velocidadCorr > 0){
						numero1_100 = Random.Range(1,4); //aleatorio para saber si nos la jugamos.
						// Random.Range(1,4) is 1..3, and it is doubled only when the right lane is
						// free. With velocidadCorr 7 a roll of 1 gives 7-5-1 = 1 > 0, so Frenar.
						// After doubling every roll gives at most 0, so it never brakes.
						if(velocidadCorr > 5){ // 6 o mas ---> culo o cara.
							if(!colisiona(id,carril,1)){ //derecha 
								numero1_100 = numero1_100*2;
							}
							if(velocidadCorr-5-numero1_100 <= 0){
								if(carril == Juego.CARRILES-1){ //Ya estas por fuera pero con velocidad.
									comando= "Controlar";
									probabilidad = velocidadCorr;
									if(probabilidad > 10){
										probabilidad = 10;
									}
								}else{
									comando = "Derecha";
								}
							}else{ //Cae del caballo.
								comando = "Frenar";
								probabilidad = velocidadCorr;
								if(probabilidad > 10){
									probabilidad = 10;
								}
							}
						}else{ //Entre 1-5
							// Here the roll is doubled when the right lane is blocked, which makes
							// Controlar more likely. With velocidadCorr 3 a free lane gives
							// Derecha on rolls 1 and 2; a blocked lane gives Derecha only on roll
							// 1.
							if(colisiona(id,carril,1)){ //derecha 
								numero1_100 = numero1_100*2;
							}
							if(carril == Juego.CARRILES-1 || velocidadCorr-numero1_100 <= 0){ 
								comando= "Controlar";
								probabilidad = velocidadCorr;
							}else{
								comando = "Derecha";
							}
						}
						// Every Derecha chosen above gets its lane count here. Later code reads
						// the last character as that count, so a bare "Derecha" must not leave
						// this block.
						if(comando == "Derecha"){
							int carrilesObstaculos = 0;
							for(int carlC= carril,cont=0; carlC < Juego.CARRILES-1 && ((int)jugador.velocidadActual-Tablas.peligroCurvas[carlC]-jugador.modificadorAurigaActual) >0  && cont < 99999; carlC++){
								cont++;
								carrilesObstaculos++;
							}
							carrilesObstaculos -= Random.Range(0,2);
							if(carrilesObstaculos < 1){
								carrilesObstaculos = 1;
							}else if(carrilesObstaculos > 3){
								carrilesObstaculos = 3;
							}
							comando += carrilesObstaculos;
							if(colisiona(id,carril,1)){
								probabilidad = carrilesObstaculos*2;
							}else{
								probabilidad = carrilesObstaculos*3;
							}
						}
					}else if(jugador.velocidadActual < jugador.velocidadMaxima){
						if(jugador.velocidadActual+jugador.aceleracionCuadriga < jugador.velocidadMaxima){
							numero1_100 = Random.Range(1,11);
							if(numero1_100 < 3 && jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){ // prob 20% y tienes latigo ---> fustigar.
								comando = "Fustigar";
							}else{ //Acelerar.
								comando = "Acelerar";
							}
						}else{
							comando = "Acelerar";
						}
						probabilidad = 7;
						
					}else{ //Estamos al maximo de la velocidad.
						int carrilesObstaculos = 0;
						for(int carlC= carril,cont=0; carlC >0 && ((int)jugador.velocidadActual-Tablas.peligroCurvas[carlC]-jugador.modificadorAurigaActual) <= 0 && cont < 99999; carlC--){
							cont++;
							carrilesObstaculos++;
							
						}
						// Random.Range(1,5) == 1 is 1 in 4, and whipping needs at least two usable
						// inner lanes.
						if(jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed" && carrilesObstaculos >= 2 && Random.Range(1,5) == 1){ //Prob 25% FUstigar.
							comando = "Fustigar";
							probabilidad = 2;
						}else{ //No contemplo posibilidad de ser culo o cara.
							if(carril == 0){ //estamos en el ultimo interior y no podemos hacer nada, solo seguir
								if(Evento.nombre != "fair play"){
									comando = "Vigilar";
								}else{
									comando = "Controlar";
								}
								probabilidad = 1;
							}else{
								comando = "Izquierda";
								carrilesObstaculos += Random.Range(0,2);
								if(carrilesObstaculos > 3){
									carrilesObstaculos = 3;
								}
								comando += carrilesObstaculos;
								if(colisiona(id,carril,-1)){
									probabilidad = carrilesObstaculos;
								}else{
									probabilidad = carrilesObstaculos*2;
								}
							}
						}
					}
				}
			}else{
				//Estamos fuera de entrar en la recta en unos instantes.
				int velocidadCorr = (int)jugador.velocidadActual-Tablas.peligroCurvas[carril]-jugador.modificadorAurigaActual;
				if(Evento.nombre == "dusk"){velocidadCorr++;}
				if(velocidadCorr > 0){
					if(velocidadCorr > 5){ // 6 o mas ---> culo o cara.
						// In a curve with large overspeed, drivers leave to the right only when a
						// free outer lane exists. Otherwise they brake, with priority
						// 2*velocidadCorr capped at 10.
						if(carril != Juego.CARRILES-1 && !colisiona(id,carril,1)){
							comando = "Derecha";
						}else{
							comando= "Frenar";
							probabilidad = velocidadCorr*2;
							if(probabilidad > 10){
								probabilidad = 10;
							}
						}
					}else{
						if(carril == Juego.CARRILES-1 || colisiona(id,carril,1)){
							comando= "Controlar";
							probabilidad = velocidadCorr*2;
							if(probabilidad > 10){
								probabilidad = 10;
							}
						}else{
							comando= "Derecha";
						}
					}
					if(comando == "Derecha"){
						int carrilesObstaculos = 0;
						for(int carlC= carril,cont=0; carlC < Juego.CARRILES-1 && ((int)jugador.velocidadActual-Tablas.peligroCurvas[carlC]-jugador.modificadorAurigaActual) >0  && cont < 99999; carlC++){
							cont++;
							carrilesObstaculos++;
						}
						carrilesObstaculos -= Random.Range(0,2);
						if(carrilesObstaculos < 1){
							carrilesObstaculos = 1;
						}else if(carrilesObstaculos > 3){
							carrilesObstaculos = 3;
						}
						comando += carrilesObstaculos;
						// Curve exits to the right get a high priority: 1 lane gives 4, 3 lanes
						// give 10.
						probabilidad = carrilesObstaculos*3+1;
					}
				}else{
					if(jugador.velocidadActual < jugador.velocidadMaxima){
						if(jugador.velocidadActual+jugador.aceleracionCuadriga < jugador.velocidadMaxima){
							
							numero1_100 = Random.Range(1,11);
							// Random.Range(1,11) < 2 happens 1 time in 10.
							if(numero1_100 < 2 && jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){ // prob 10% y tienes latigo ---> fustigar. 90-10.
								comando = "Fustigar";
							}else{ //Acelerar.
								comando = "Acelerar";
							}
						}else{
							comando = "Acelerar";
						}
						probabilidad = 6;
					}else{
						int carrilesObstaculos = 0;
						for(int carlC= carril,cont=0; carlC >0 && ((int)jugador.velocidadActual-Tablas.peligroCurvas[carlC]-jugador.modificadorAurigaActual) <= 0 && cont < 99999; carlC--){
							cont++;
							carrilesObstaculos++;
							
						}
						if(carril == 0){ //Estamos en el ultimo interior y no podemos hacer nada, solo seguir.
							if(Evento.nombre != "fair play"){
								comando = "Vigilar";
							}else{
								comando = "Controlar";
							}
							probabilidad = 1;
						}else{
							comando = "Izquierda";
							carrilesObstaculos += Random.Range(0,2);
							if(carrilesObstaculos > 3){
								carrilesObstaculos = 3;
							}
							comando += carrilesObstaculos;
							if(colisiona(id,carril,-1)){
								probabilidad = carrilesObstaculos-1;
							}else{
								probabilidad = carrilesObstaculos*2-1;
							}
						}
					}
				}
			}
		}
		// The start keeps its choice as it is; none of the overrides below run there.
		if(!jugador.enSalida){
			// After braking for the wheel, whipping below top speed is replaced by plain
			// acceleration.
			if(jugador.haFrenadoPorRueda && comando == "Fustigar" && jugador.velocidadActual < jugador.velocidadMaxima){
				comando = "Acelerar";
				probabilidad = 1;
			}
			//ULTIMO PASO: revisar el gol porque esten pasando demasiado cerca.
			if(comando == "Acelerar" || comando == "Fustigar"){
				// The projected speed adds one and a half times aceleracionCuadriga, so an
				// accelerating driver is checked against where the boost would take it.
				if(estaDelanteYLeAlcanzo(id,carril,jugador.velocidadActual+jugador.aceleracionCuadriga+(jugador.aceleracionCuadriga/2),0)){ //Tengo amenaza de colision recta arriba.
					// Steers left when not in lane 0 and the current speed is within the limit, or
					// when in the outermost lane staying on this straight. Otherwise it steers
					// right if a lane exists, or drops Fustigar to Acelerar.
					if(carril != 0 && ((int)jugador.velocidadActual-Tablas.peligroCurvas[carril]-jugador.modificadorAurigaActual <= 0 || (carril == Juego.CARRILES-1 &&  jugador.dameX() >= -Juego.LONGITUD && jugador.dameX() <= Juego.LONGITUD && jugador.finalSegmento[3].x >= -Juego.LONGITUD && jugador.finalSegmento[3].x <= Juego.LONGITUD && ((jugador.dameZ()>0&&jugador.finalSegmento[3].z > 0) || (jugador.dameZ()<0 && jugador.finalSegmento[3].z < 0)) ) )){
						comando = "Izquierda1";
					}else if(carril != Juego.CARRILES-1){
						comando = "Derecha1";
					}else if(comando == "Fustigar"){
						comando = "Acelerar";
					}
					// The score is capped at 1 so that the wreck and threat checks below can still
					// replace this move.
					probabilidad--;
					if(probabilidad >1){
						probabilidad = 1;
					}
				}
			}else if(comando == "Izquierda1"){
				//Comprobar que a la izquierda no estas chocando. Para ello miras si vas alcanzar al de la izquierda.
				if(estaDelanteYLeAlcanzo(id,carril,jugador.velocidadActual,-1) || (!OVALO && jugador.sector == 11) || (OVALO && jugador.sector == 13)){ //Tengo amenaza de colision recta arriba ---> cambiar de carril.
					if(jugador.velocidadActual < jugador.velocidadMaxima){
						comando = "Acelerar";
					}else{
						if(jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){
							comando = "Fustigar";
						}else{
							comando = "Controlar";
						}
					}
					probabilidad = probabilidad-2;
					if(probabilidad >1){
						probabilidad = 1;
					}
				}
			}else if(comando == "Derecha1"){
				//Comprobar que a la derecha no estas chocando. Para ello miras si vas alcanzar al de la derecha.
				if(estaDelanteYLeAlcanzo(id,carril,jugador.velocidadActual,1) || (!OVALO && jugador.sector == 11) || (OVALO && jugador.sector == 13)){ //Tengo amenaza de colision recta arriba ---> cambiar de carril.
					if((int)jugador.velocidadActual-Tablas.peligroCurvas[carril]-jugador.modificadorAurigaActual <= 0){
						comando = "Controlar";
					}else{
						if(jugador.velocidadActual < jugador.velocidadMaxima){
							comando = "Acelerar";
						}else{
							if(jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){
								comando = "Fustigar";
							}
						}
					}
					probabilidad = probabilidad-2;
					if(probabilidad >1){
						probabilidad = 1;
					}
				}
			}
			//---> SOLO si evento = dados drunk.
			// DADOS -- Solo puedes salirte y no puedes ir hacia la izquierda  -- > derecha 1, 2 , 3 maximo.
			if(Evento.nombre == "drunk public" && comando.Contains("Derecha")){
				int potSalir = 1;
				if(comando[comando.Length-1] == '3'){ //Si quieres irte 3.
					potSalir = 3;
				}else if(comando[comando.Length-1] == '2'){
					potSalir = 2;
				}
				if(jugador.radioCarril+ 10*potSalir >= Juego.CARRILES*10){ //controlarlo
					if(potSalir == 3 && jugador.radioCarril+ 20 < Juego.CARRILES*10){ //Si quieres irte 3.
						comando = "Derecha2";
					}else if(potSalir >= 2 && jugador.radioCarril+ 10 < Juego.CARRILES*10){
						comando = "Derecha1";
					}else{
						comando = "Controlar";
					}
					// Priority 10 keeps every later check from replacing the clamped move.
					probabilidad = 10;
				}
			}
			//ULTIMO PASO: revisar el gol porque me esten meando fuera chocando o porque me esten metiendo dentro del muro.
			//Llegados a este punto estas en la recta de arriba o en la de abajo vigilando si pueden meterte chispa.
			//Revisamos si tu velocidad se pega con el muro.
			if(!comando.Contains("Derecha") && !comando.Contains("Izquierda") && pisoNaufragia(id,(comando == "Acelerar" || comando == "Fustigar")?jugador.velocidadActual+jugador.aceleracionCuadriga+(jugador.aceleracionCuadriga/2):jugador.velocidadActual,0)){//controla
				if(carril != 0 && (int)jugador.velocidadActual-Tablas.peligroCurvas[carril]-jugador.modificadorAurigaActual <= 0 || carril == Juego.CARRILES-1){
					comando = "Izquierda1";
				}else{
					comando = "Derecha1";
				}
				probabilidad = 10;
			}else if(comando == "Izquierda1" && pisoNaufragia(id,jugador.velocidadActual,-10)){
				if(jugador.velocidadActual < jugador.velocidadMaxima){
					comando = "Acelerar";
				}else{
					if(jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){
						comando = "Fustigar";
					}else{
						comando = "Controlar";
					}
				}
				probabilidad = probabilidad-2;
				if(probabilidad >1){
					probabilidad = 1;
				}
			}else if(comando == "Derecha1" && pisoNaufragia(id,jugador.velocidadActual,10)){
				if((int)jugador.velocidadActual-Tablas.peligroCurvas[carril]-jugador.modificadorAurigaActual <= 0){
					comando = "Controlar";
				}else{
					if(jugador.velocidadActual < jugador.velocidadMaxima){
						comando = "Acelerar";
					}else{
						if(jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed"){
							comando = "Fustigar";
						}
					}
				}
				probabilidad = probabilidad-2;
				if(probabilidad >1){
					probabilidad = 1;
				}
			}
			// Only low-priority choices are open to lane changes away from faster drivers closing
			// from behind. A move is replaced only when its score is strictly greater.
			if(probabilidad <= 7){ //Revisamos tanto si puedo ver si alguien me puede dar cuando yo le voy a alcanzar como si me pueden dar con la ventaja las personas de detras de mi y yo al pasar el al lado se me pega.
				int probabilidadPupita = -2;
				if(carril != 0){ //Gira izquierda:
					if(!colisiona(id,carril,-1)){
						probabilidadPupita = estaPorDetrasADistanciaDeAlcanzarme(id,carril,-1); //Estan delante de mi.
					}
					if(probabilidadPupita > probabilidad){
						comando = "Izquierda1";
						probabilidad = probabilidadPupita;
					}
				}
				if(carril != Juego.CARRILES-1){
					if(!colisiona(id,carril,1)){
						probabilidadPupita = estaPorDetrasADistanciaDeAlcanzarme(id,carril,1);
					}
					if(probabilidadPupita > probabilidad){
						comando = "Derecha1";
						probabilidad = probabilidadPupita;
					}
				}
				// With this event, the checks that may turn comando into a move against a nearby
				// driver are skipped.
				if(Evento.nombre != "fair play"){
					//Revisamos si me van a hacer pupa al girar a derechas o izquierdas.
					string resultado = string.Empty;
					probabilidadPupita = -2;
					probabilidadPupita = estaCercaParaHacerPupita(id,carril,-1,ref resultado);
					if(probabilidadPupita > probabilidad){
						comando = resultado;
						probabilidad = probabilidadPupita;
					}
					resultado = string.Empty;
					probabilidadPupita = estaCercaParaHacerPupita(id,carril,1,ref resultado);
					if(probabilidadPupita > probabilidad){
						comando = resultado;
						probabilidad = probabilidadPupita;
					}
				}
			}
		}	
		return comando;
	}
	//---------------------------------
	// Funciones / Metodos.
	//---------------------------------
	private bool colisiona(int id, int carril, int desplazamientoLateral){ //Equipo, carril sobre el que estoy y desplazamiento lateral que voy a querer hacer.
		bool hayColision = false;
		int carrilRealJugador = carril+desplazamientoLateral;
		for(int i = 0;i<EQUIPOS;i++){ //Para cada uno de los jugadores.
			if(i != id && carrilRealJugador==(int)Mathf.Round((jugadores[i].radioCarril-15)/10) && hayColisionLateral(jugadores[i].preparaVector(1.5f,0),jugadores[id].preparaVector(1.5f,desplazamientoLateral))){ //No me miro a mi mismo y el carril es el mismo que el que uqeremos.
				hayColision = true;
			}
		}
		return hayColision;
	}
	/// <summary>
	/// Tests whether a wreck in listaNaufragia lies in the given lane (lateral in radius units)
	/// ahead of the driver and within 10*speed. At speed 3 that reach is 30.
	/// </summary>
	private bool pisoNaufragia(int jugador,float velocidadFuturaJugador,float lateral = 0){
		float distanciaCentro;
		for(int i=0;i < listaNaufragia.Count;i++){
			Vector3 posicionNaufragia =((GameObject)listaNaufragia[i]).transform.position;
			distanciaCentro = 0;
			// On a straight the distance from the centre line is |z|. In a curve it is the
			// distance to the curve centre at (±LONGITUD, y, 0), so it compares directly with
			// radioCarril.
			if(posicionNaufragia.x >= -Juego.LONGITUD && posicionNaufragia.x <= Juego.LONGITUD){
				//Esta recta:
				if(posicionNaufragia.z < 0){ //Esta arriba.
					distanciaCentro = -posicionNaufragia.z;
				}else{
					distanciaCentro = posicionNaufragia.z;
				}
			}else if(posicionNaufragia.x < -Juego.LONGITUD){
				distanciaCentro = Vector3.Distance(new Vector3(-Juego.LONGITUD,posicionNaufragia.y,0),posicionNaufragia);
			}else{
				distanciaCentro = Vector3.Distance(new Vector3(Juego.LONGITUD,posicionNaufragia.y,0),posicionNaufragia);
			}
			float distanciaRadios = Mathf.Abs(distanciaCentro-(jugadores[jugador].radioCarril+lateral));
			// The wreck must be within 4 radius units of the driver's lane to count.
			if(distanciaRadios <= 4){ //Misma recta.
				//ahora miro si me daria si mantengo la velocidad / velcidad futura.
				Vector3 posicionJugadorFutura = new Vector3(jugadores[jugador].dameX(),0,jugadores[jugador].dameZ());
				if(lateral != 0){
					posicionJugadorFutura = jugadores[jugador].preparaVector(8.5f,(lateral>0)?1:-1);
				}
				if(vaAdelante(posicionNaufragia,posicionJugadorFutura)){ //Hay posibilidad de colision.
					float distancia = Mathf.Sqrt(Mathf.Pow((posicionJugadorFutura.x - posicionNaufragia.x),2) + Mathf.Pow((posicionJugadorFutura.z - posicionNaufragia.z),2));
					if(distancia-10*velocidadFuturaJugador <= 0){
					   return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// True if a driver in the target lane is ahead and closes within 10*(own future speed - their
	/// speed). With 6 against 4 that is 20 units; a faster driver ahead is never reached. Dead
	/// drivers are not skipped here.
	/// </summary>
	private bool estaDelanteYLeAlcanzo(int jugador,int carril,float velocidadFuturaJugador,int desplazamientoLateral = 0){
		int carrilRealTrueque = carril+desplazamientoLateral;
		for(int i = 0;i<EQUIPOS;i++){ //Para cada uno de los jugadores.
			if(i != jugador && carrilRealTrueque==(int)Mathf.Round((jugadores[i].radioCarril-15)/10)){ //No me miro a mi mismo y el carril es el mismo que el que uqeremos.
				//Mira a ver si estan delante y le alcanzo.
				Vector3 posicionJugadorFutura = new Vector3(jugadores[jugador].dameX(),0,jugadores[jugador].dameZ());
				if(desplazamientoLateral != 0){
					posicionJugadorFutura = jugadores[jugador].preparaVector(0,desplazamientoLateral);
				}
				if(vaAdelante(new Vector3(jugadores[i].dameX(),0,jugadores[i].dameZ()),posicionJugadorFutura)){ //Esta delante
					float distancia = Mathf.Sqrt(Mathf.Pow((posicionJugadorFutura.x - jugadores[i].dameX()),2) + Mathf.Pow((posicionJugadorFutura.z - jugadores[i].dameZ()),2));
					if(distancia-(10*velocidadFuturaJugador-10*jugadores[i].velocidadActual) <= 0){
					   return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Returns -2 when no faster living driver in the target lane qualifies. Otherwise it returns
	/// the highest score, from 0 to 4, where nearer means higher.
	/// </summary>
	private int estaPorDetrasADistanciaDeAlcanzarme(int jugador,int carril,int desplazamientoLateral){ //0 no se puede --> 5 muy cerca. 
		int valorBonus = -2;
		int valorObtenido = -2;
		for(int i = 0;i<EQUIPOS;i++){ //Para cada uno de los jugadores.
			//Miro que no estén muertos ya y no me miro a mi mismo y el carril es el mismo que el que uqeremos. y el va mas rápido que yo
			if(!jugadores[i].muertoAuriga && i != jugador && carril+desplazamientoLateral==(int)Mathf.Round((jugadores[i].radioCarril-15)/10) && 
			   jugadores[i].velocidadActual > jugadores[jugador].velocidadActual && vaAdelante(new Vector3(jugadores[jugador].dameX(),0,jugadores[jugador].dameZ()),new Vector3(jugadores[i].dameX(),0,jugadores[i].dameZ()))/*Esta delante*/){
				Vector3 posicionDeDelante = jugadores[i].preparaVector(1.5f,0);
				Vector3 posicionJugadorFutura = jugadores[jugador].preparaVector(1.5f,desplazamientoLateral);
				// Removes 16 from the gap, 8 for each vehicle, so touching vehicles count as
				// distance zero.
				float distancia = Mathf.Sqrt(Mathf.Pow((posicionJugadorFutura.x - posicionDeDelante.x),2) + Mathf.Pow((posicionJugadorFutura.z - posicionDeDelante.z),2))-16; //Le quitamos los 2x8 metros por estar juntos a la vez.
				if(distancia > 0 && distancia < (jugadores[i].velocidadActual-jugadores[jugador].velocidadActual)*10){
					//Estas delante y ademas estoy a una distancia inferior a para chocar.
					float distanciaImpacto = (jugadores[i].velocidadActual-jugadores[jugador].velocidadActual)*10;
					if(distanciaImpacto == 0){
						return 0;
					}
					// With a speed gap of 2 the impact distance is 20, and a gap of 5 gives
					// (int)(5*0.75) = 3. Since distance is above zero, 5 itself is never reached.
					valorObtenido = (int)(5*(1-(distancia/distanciaImpacto)));
					if(valorObtenido > valorBonus){
						valorBonus = valorObtenido;
					}
				}
			}
		}
		return valorBonus;
	}
}

/*
 * Runs the campaign travel map. When the scene starts, it reads the player's saved state from the
 * persistent DatosJugador object. From that state it works out a global prestige score, a
 * fractional team count and the regional and local travel fares, and it rebuilds the six local and
 * six global leaders. Each OnGUI pass then draws one of three screens: the initial region picker,
 * the map of the current region with its circus and neighbour-region buttons, or a yes/no fare
 * confirmation. The static PulsableMapas tooltip serves both as the message display and as the
 * first click of a two-click city choice. Picking a city writes its race settings back to Datos,
 * may reshuffle the leaders through cambiaLideres, and loads scene index 3.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// One map screen per scene load; all campaign state it changes is pushed into the Datos component
/// on DatosJugador before a scene change, because the fields here are lost when scene 3 loads.
/// </summary>
public class Mapas : MonoBehaviour {
	/// <summary>
	/// interfazMapas paints the map band: each region branch sets its normal.background to that
	/// region's map and draws an empty label across the band, and the region picker reuses it for
	/// its title text.
	/// </summary>
	public GUIStyle interfazMapas;
	/// <summary>
	/// interfazBotones styles every texture button and the region header labels; interfazTooltip
	/// styles both the PulsableMapas tooltip labels and the fare confirmation box.
	/// </summary>
	public GUIStyle interfazBotones;
	public GUIStyle interfazTooltip;
	/// <summary>
	/// Texture of the button drawn at the bottom centre of a region map only while a circus is set;
	/// pressing it reloads scene 3 without charging or writing anything.
	/// </summary>
	public Texture2D cityBack;
	//territorios de cada region
	public Texture2D cartelAegyptus, cartelAfrica, cartelGalia;
	/// <summary>
	/// The cartel textures serve twice: as buttons on the initial region picker and as the header
	/// label near the top of each region's map.
	/// </summary>
	public Texture2D cartelHispania, cartelItalia, cartelMacedonia, cartelSyria;
	//mapas de cada region
	public Texture2D mapaAegyptus, mapaAfrica, mapaGalia;
	/// <summary>
	/// One of these is assigned as interfazMapas' background when its region is drawn, so only the
	/// current region's map is visible.
	/// </summary>
	public Texture2D mapaHispania, mapaItalia, mapaMacedonia, mapaSyria;
	//acceso a otras regiones - izquierda
	public Texture2D izqAegyptus, izqAfrica, izqGalia;
	/// <summary>
	/// izq and der textures label the neighbour-region buttons; which one is used depends on where
	/// the button sits, e.g. Italia reaches Africa through izqAfrica at the bottom centre while
	/// Hispania uses derAfrica at the bottom right.
	/// </summary>
	public Texture2D izqHispania, izqItalia, izqMacedonia, izqSyria;
	//acceso a otras regiones - derecha
	public Texture2D derAegyptus, derAfrica, derGalia;
	/// <summary>
	/// Syria is reached through derSyria from both Aegyptus and Macedonia; Galia, Italia and Africa
	/// appear in both sets.
	/// </summary>
	public Texture2D derHispania, derItalia, derMacedonia, derSyria;
	//nombres de las ciudades
	public Texture2D alexandria, antinopolis, oxyrhynchus, cyrene, leptisMagna, gortyn;
	/// <summary>
	/// Each row groups the cities of one region map, in roughly the order OnGUI draws them.
	/// </summary>
	public Texture2D camulodunum, treverorum, santonum, arelate, lugdunum, vienna;
	public Texture2D antioch, caesareaCoastal, caesareaInland, tirus, gerasa, bostra;
	public Texture2D carthago, sitifis, thysdrus, thugga, utica, claudiaCaesarea;
	public Texture2D mirobriga, corduba, emeritaAugusta, saguntum, tarraco, toletum;
	public Texture2D nicopolis, trimontium, aphrodisias, constantinople, corinth, thessalonica;
	/// <summary>
	/// Italia has three Rome circuses; travel between any two of them is free in confirmaCiudad.
	/// </summary>
	public Texture2D mediolanum, siena, aquileia, bovillae, romeMaxentius, romeNero, circusMaximus;
	//ciudades transparentes, cuando no cumples la fama para acceder
	public Texture2D alexandriaTrans, antinopolisTrans, oxyrhynchusTrans, leptisMagnaTrans, gortynTrans;
	public Texture2D camulodunumTrans, treverorumTrans, arelateTrans, lugdunumTrans, viennaTrans;
	public Texture2D antiochTrans, caesareaCoastalTrans, tirusTrans, gerasaTrans, bostraTrans;
	public Texture2D carthagoTrans, sitifisTrans, thysdrusTrans, uticaTrans, claudiaCaesareaTrans;
	public Texture2D cordubaTrans, emeritaAugustaTrans, saguntumTrans, tarracoTrans, toletumTrans;
	public Texture2D trimontiumTrans, aphrodisiasTrans, constantinopleTrans, corinthTrans, thessalonicaTrans;
	public Texture2D mediolanumTrans, aquileiaTrans, bovillaeTrans, romeMaxentiusTrans, romeNeroTrans, circusMaximusTrans;
	//info de interfaz
	private float inicioAltura, grosorAltura;
	/// <summary>
	/// Working copy of the player's money; each charge subtracts here first and then writes the
	/// result to Datos.sestercios, so the two stay equal.
	/// </summary>
	private int sestercios;
	//info campaña
	private string region = string.Empty;
	/// <summary>
	/// Uppercase code of the circus the player is at, empty when none. It controls three things:
	/// whether the back button shows, which fare checks are skipped, and whether confirmaCiudad
	/// asks for payment.
	/// </summary>
	private string circo = string.Empty;
	/// <summary>
	/// Found by name in Start; every read and write of campaign data goes through its Datos
	/// component.
	/// </summary>
	private GameObject datosJugador;
	/// <summary>
	/// Sum of thirds of the four highest regional prestiges, computed in Start; each region's fame
	/// is this plus that region's own prestige.
	/// </summary>
	private int prestigioGlobal = 0;
	/// <summary>
	/// Float because a team missing parts counts for a fraction of one; the fares are linear in it.
	/// </summary>
	private float numEquipos = 0;
	/// <summary>
	/// Fare for switching regions: 2000 per counted team, before circus and leader discounts.
	/// </summary>
	private int costeViajeRegional;
	/// <summary>
	/// Fare for moving between circuses of one region: 500 per counted team, before discounts.
	/// </summary>
	private int costeViajeLocal;
	//confirmación a siguiente destino
	private bool confirmacion = false;
	/// <summary>
	/// Tells the YES handler whether the pending trip is a region change (stay on this screen) or a
	/// circus trip (load the race scene).
	/// </summary>
	private bool esViajeRegion;
	/// <summary>
	/// Fare shown in the confirmation box and subtracted on YES; set by confirmaRegion or
	/// confirmaCiudad just before confirmacion turns on.
	/// </summary>
	private int coste;
	//info para escena de carreras
	private string destino = string.Empty;
	/// <summary>
	/// Race settings of the chosen circus, set by each city button just before confirmaCiudad and
	/// copied into Datos when the trip goes ahead.
	/// </summary>
	int categoria = 1;
	int carriles = 8;
	bool ovalo = false;
	/// <summary>
	/// Set right before a scene load so the GUI stops drawing and no second click can fire during
	/// the load.
	/// </summary>
	bool guiFuera = false;
	//desbloqueo de personas
	bool comienzoCampana = false;
	/// <summary>
	/// Six leaders each, index matching slot; built only when the campaign is not starting, so they
	/// stay null at campaign start.
	/// </summary>
	ArrayList lideresLocales;
	ArrayList lideresGlobales;

	// Use this for initialization
	void Start () {
		// PulsableMapas is static, so a tooltip left over from a previous visit to this scene
		// would otherwise still be showing.
		PulsableMapas.reset();
		// Computes the vertical position and height of the map band.
		inicioAltura = (Screen.height - Screen.width/2)/2;
		grosorAltura = Screen.width/2;

		//pillo los datos del jefe
		this.datosJugador = GameObject.Find("DatosJugador");
		// Keeps the data object alive across Application.LoadLevel(3) so the values written to it
		// here reach the next scene.
		DontDestroyOnLoad(this.datosJugador);
		region = this.datosJugador.GetComponent<Datos>().region;

		//asignacion de fama local
		if (this.region == string.Empty)
			this.comienzoCampana = true;
		// The circus code, money and per-region prestige are copied into fields and locals because
		// OnGUI runs several times per frame.
		this.circo = this.datosJugador.GetComponent<Datos>().circo;
		this.sestercios = this.datosJugador.GetComponent<Datos>().sestercios;
		// Fixed order of the seven regional prestiges; the top-four search below does not depend
		// on this order.
		int[] prestigios = {this.datosJugador.GetComponent<Datos>().prestigioHispania,
			this.datosJugador.GetComponent<Datos>().prestigioGalia,
			this.datosJugador.GetComponent<Datos>().prestigioItalia,
			this.datosJugador.GetComponent<Datos>().prestigioMacedonia,
			this.datosJugador.GetComponent<Datos>().prestigioSyria,
			this.datosJugador.GetComponent<Datos>().prestigioAegyptus,
			this.datosJugador.GetComponent<Datos>().prestigioAfrica};
		// Keeps the four largest values in uno ≥ dos ≥ tres ≥ cuatro by shifting lower places down
		// on each insertion. For {9000, 3000, 0, 0, 6000, 0, 0}, the result is uno 9000, dos 6000,
		// tres 3000, cuatro 0. Equal values both count, because the comparison is strict and an
		// equal value drops into the next place. Values of zero or below never enter.
		int uno = 0; 	int dos = 0;	int tres = 0;	int cuatro = 0;
		for (int i = 0; i < 7; i++) {
			if (prestigios[i] > cuatro) {
				if (prestigios[i] > tres) {
					if (prestigios[i] > dos) {
						if (prestigios[i] > uno) {
							cuatro = tres;
							tres = dos;
							dos = uno;
							uno = prestigios[i];
						}
						else {
							cuatro = tres;
							tres = dos;
							dos = prestigios[i];
						}
					}
					else {
						cuatro = tres;
						tres = prestigios[i];
					}
				}
				else {
					cuatro = prestigios[i];
				}
			}
		}
		// Each term is divided separately in integer arithmetic, so remainders are dropped four
		// times; with the example above this gives 3000 + 2000 + 1000 + 0 = 6000.
		this.prestigioGlobal = uno/3 + dos/3 + tres/3 + cuatro/3;
		//esto calcula el numero de equipos y el coste del viaje global y local
		string equipos = this.datosJugador.GetComponent<Datos>().equipos;
		char[] delimitador = {'|'};
		string[] cadenasEquipos = equipos.Split(delimitador);
		foreach(string equipo in cadenasEquipos) {
			if (equipo != string.Empty) {				
				// A team starts as one, and each empty slot group found in its text takes off
				// 0.33. Examples: "A:-1" alone gives 0.67; two groups give 0.34; all three give
				// 0.01.
				float siCuenta = 1.0f;
				if (equipo.Contains("A:-1"))
					siCuenta -= 0.33f;
				if (equipo.Contains("QI:-1¬QD:-1"))
					siCuenta -= 0.33f;
				if (equipo.Contains("C1:-1¬C2:-1¬C3:-1¬C4:-1"))
					siCuenta -= 0.33f;
				// Floors near-empty teams to zero, so a team with all three groups missing (0.01)
				// adds nothing to the count or the fares.
				if (siCuenta < 0.3f)
					siCuenta = 0;
				this.numEquipos = this.numEquipos + siCuenta;
			}
		}
		// Snaps sums within 0.2 of a whole number. Three 0.67 teams give 2.01, which becomes 2.
		// One full team plus two 0.67 teams give 2.34, which stays 2.34 and so makes the fares
		// fractional.
		if ((Mathf.Abs(this.numEquipos - Mathf.Round(this.numEquipos))) < 0.2)
			this.numEquipos = Mathf.Round(this.numEquipos);
		// Casts truncate the product. Two counted teams give 4000 regional and 1000 local; 2.34
		// teams give about 4680 and 1170.
		this.costeViajeRegional = (int)(this.numEquipos*2000);
		this.costeViajeLocal = (int)(this.numEquipos*500);
		// Circus perks applied to the fares kept for the whole scene: Leptis Magna and Claudia
		// Caesarea halve the regional fare, while Thysdrus and Lugdunum halve the local one.
		if (this.circo == "LEPTISMAGNA" || this.circo == "CLAUDIACAESAREA")
			this.costeViajeRegional = this.costeViajeRegional/2;
		else if (circo == "THYSDRUS" || circo == "LUGDUNUM")
			this.costeViajeLocal = this.costeViajeLocal/2;
		//sonido
		if (!this.datosJugador.GetComponent<Datos>().sonidoActivado)
			this.audio.Stop();
		
		// Leader lists exist only after the first region and circus are chosen; at campaign start
		// they stay null and are never touched.
		if (!this.comienzoCampana) {		
			this.lideresLocales = new ArrayList();
			this.lideresGlobales = new ArrayList();
			//cargo locales
			string[] trozosLocales = null;
			trozosLocales = this.datosJugador.GetComponent<Datos>().lideresLocales.Split(delimitador);
			// Expects at least six '|' pieces in Datos.lideresLocales. Each local leader with mio
			// set halves both fares again, so two such leaders turn 4000 into 1000.
			for (int i = 0; i < 6; i++) {
				Lider lider = new Lider(i,trozosLocales[i]);
				if (lider.mio) {
					this.costeViajeRegional = this.costeViajeRegional/2;
					this.costeViajeLocal = this.costeViajeLocal/2;
				}
				this.lideresLocales.Add(lider);
			}
			//cargo globales
			string[] trozosGlobales = null;
			trozosGlobales = this.datosJugador.GetComponent<Datos>().lideresGlobales.Split(delimitador);
			// Global leaders are loaded the same way but do not affect fares; cambiaLideres
			// compares and promotes into this list.
			for (int i = 0; i < 6; i++) {
				Lider lider = new Lider(i,trozosGlobales[i]);
				this.lideresGlobales.Add(lider);
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Escape leaves the application straight from the map.
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		// Counts the tooltip's remaining life down by frame time and clears it at zero, which also
		// ends any half-finished two-click city choice.
		if (PulsableMapas.activo) {
			PulsableMapas.tiempoVida -= Time.deltaTime;
			if (PulsableMapas.tiempoVida <= 0)
				PulsableMapas.reset();
		}
	}
	/// <summary>
	/// Immediate-mode GUI: every button below is drawn and tested on each OnGUI event, and a
	/// branch's actions run in the same event as the click.
	/// </summary>
	void OnGUI() {
		// After a scene load is requested, nothing is drawn, so no button can fire again before
		// the load completes.
		if (!this.guiFuera) {
			// The confirmation box replaces the whole map, so destino and coste cannot change
			// while it is open.
			if (this.confirmacion) {
				//cartel de confirmacion
				string destinoTexto = string.Empty;
				// Turns joined uppercase codes into readable names for the box; any other code,
				// including region names, is shown as stored.
				if (destino == "LEPTISMAGNA")
					destinoTexto = "LEPTIS MAGNA";
				else if (destino == "CAESAREACOASTAL")
					destinoTexto = "CAESAREA COASTAL";
				else if (destino == "CAESAREAINLAND")
					destinoTexto = "CAESAREA INLAND";
				else if (destino == "CLAUDIACAESAREA")
					destinoTexto = "CLAUDIA CAESAREA";
				else if (destino == "EMERITAAUGUSTA")
					destinoTexto = "EMERITA AUGUSTA";
				else if (destino == "ROMEMAXENTIUS")
					destinoTexto = "CIRCUS OF MAXENTIUS ";
				else if (destino == "ROMENERO")
					destinoTexto = "CIRCUS OF NERO";
				else if (destino == "CIRCUSMAXIMUS")
					destinoTexto = "CIRCUS MAXIMUS";
				else
					destinoTexto = destino;
				// 400x100 box centred on the screen, with the YES and NO buttons in its lower
				// part.
				GUI.Box(new Rect(Screen.width/2-200, Screen.height/2-50, 400, 100),
					"TRAVEL TO "+destinoTexto+
						"\nCOST "+coste+" OF "+sestercios+" denarius",
					this.interfazTooltip);
				// YES charges coste; the button only became reachable when the fare was affordable
				// or free, so no balance check is repeated here.
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+25, 50, 30),
					"YES",
					this.interfazBotones)) {
					// A region trip stays in this scene: after the fare is paid, the new region is
					// drawn with circo empty. That means no back button and no fare checks on
					// cities, and the first city picked there goes through confirmaCiudad's direct
					// path, so that city trip itself is not charged.
					if (esViajeRegion) {
						this.region = this.destino;
						this.circo = string.Empty;
						this.sestercios = this.sestercios - this.coste;
						this.datosJugador.GetComponent<Datos>().sestercios = this.sestercios;
						this.confirmacion = false;
						this.esViajeRegion = false;
					}
					else {
						//ponemos todos los parámetros
						this.guiFuera = true;
						// Circus trip: the destination and its race settings are written to Datos
						// before the scene load, since these fields do not survive it.
						this.datosJugador.GetComponent<Datos>().circo = this.destino;
						this.datosJugador.GetComponent<Datos>().categoria = this.categoria;
						this.datosJugador.GetComponent<Datos>().carriles = this.carriles;
						this.datosJugador.GetComponent<Datos>().ovalo = this.ovalo;
						//choose if extraaurigas
						if (UnityEngine.Random.Range(0,2) == 0)
							this.datosJugador.GetComponent<Datos>().aurigasExtras = false;
						else
							this.datosJugador.GetComponent<Datos>().aurigasExtras = true;
						//cobras el precio
						this.sestercios = this.sestercios - this.coste;
						this.datosJugador.GetComponent<Datos>().sestercios = this.sestercios;
						//si viajas a la misma ciudad, no hace falta ajustar líderes
						if (!this.datosJugador.GetComponent<Datos>().ciudadActual.Contains(this.destino))
							this.cambiaLideres();
						// Scene index 3 is the scene every circus choice and the back button lead
						// to.
						Application.LoadLevel(3);
					}
				}
				// NO only closes the box; destino, coste and esViajeRegion stay until the next
				// choice overwrites them.
				if (GUI.Button(new Rect(Screen.width/2+60, Screen.height/2+25, 50, 30),
					"NO",
					this.interfazBotones)) {
					this.confirmacion = false;
				}
			}
			else {
				// Initial region picker: each region's cartel is a button placed over its spot on
				// the shared background, and a click sets region directly with no fare.
				if (region == string.Empty) {
					this.interfazMapas.alignment = TextAnchor.UpperCenter;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), "SELECT INITIAL REGION", this.interfazMapas);
					// Button x positions are fractions of screen width and y positions fractions
					// of the band height, so the layout scales with resolution while the button
					// size stays 280x35 pixels.
					if (GUI.Button(new Rect(Screen.width*0.73f, this.inicioAltura+this.grosorAltura*0.7f, 280, 35), this.cartelAegyptus, this.interfazBotones))
						region = "Aegyptus";
					if (GUI.Button(new Rect(Screen.width*0.308f, this.inicioAltura+this.grosorAltura*0.79f, 280, 35), this.cartelAfrica, this.interfazBotones))
						region = "Africa";
					if (GUI.Button(new Rect(Screen.width*0.1f, this.inicioAltura+this.grosorAltura*0.29f, 280, 35), this.cartelGalia, this.interfazBotones))
						region = "Galia";
					if (GUI.Button(new Rect(Screen.width*0.043f, this.inicioAltura+this.grosorAltura*0.755f, 280, 35), this.cartelHispania, this.interfazBotones))
						region = "Hispania";
					if (GUI.Button(new Rect(Screen.width*0.355f, this.inicioAltura+this.grosorAltura*0.376f, 280, 35), this.cartelItalia, this.interfazBotones))
						region = "Italia";
					if (GUI.Button(new Rect(Screen.width*0.58f, this.inicioAltura+this.grosorAltura*0.28f, 280, 35), this.cartelMacedonia, this.interfazBotones))
						region = "Macedonia";
					if (GUI.Button(new Rect(Screen.width*0.86f, this.inicioAltura+this.grosorAltura*0.43f, 280, 35), this.cartelSyria, this.interfazBotones))
						region = "Syria";
				}
				else if (region == "Aegyptus") {
					// Regional fame is global prestige plus this region's prestige; it unlocks
					// both the neighbour-region buttons (over 60000) and the circuses. Each region
					// branch below follows this same pattern.
					int fama = this.prestigioGlobal + this.datosJugador.GetComponent<Datos>().prestigioAegyptus;
					//mapa
					this.interfazMapas.alignment = TextAnchor.UpperCenter;
					// Draws the region map first so the header, buttons and tooltip drawn later in
					// this pass appear over it.
					this.interfazMapas.normal.background = this.mapaAegyptus;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), string.Empty, this.interfazMapas);
					//cartel
					GUI.Label(new Rect(Screen.width/2-158, this.inicioAltura+5, 320, 40), this.cartelAegyptus, this.interfazBotones);
					//volver
					bool enCirco = this.circo != string.Empty;
					// Returning to the current circus needs no fare; the tooltip is cleared so it
					// does not linger into the next visit.
					if (enCirco && GUI.Button(new Rect(Screen.width/2-82, this.inicioAltura+this.grosorAltura-45, 164, 40), this.cityBack, this.interfazBotones)) {
						if (PulsableMapas.activo)
							PulsableMapas.reset();
						this.esViajeRegion = false;
						this.guiFuera = true;
						Application.LoadLevel(3);
					}
					//acceso arriba - Africa
					if (fama > 60000 || this.comienzoCampana) {
						// A region route shows only above 60000 fame or at campaign start. The
						// fare check is skipped at campaign start, so confirmaRegion switches
						// regions for free.
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqAfrica, this.interfazBotones)) {
								this.destino = "Africa";
								confirmaRegion();
							}
						}
						else {
							// Same button in the same place, but unaffordable: the click only
							// shows a message. The empty key keeps a second click from ever
							// confirming.
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqAfrica, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", 165, (int)(this.inicioAltura+55));
						}
					}
					//acceso derecha - SIRIA
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || comienzoCampana) {
							if (GUI.Button(new Rect(Screen.width-183, this.inicioAltura+5, 320, 40), this.derSyria, this.interfazBotones)) {
								this.destino = "Syria";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-183, this.inicioAltura+5, 320, 40), this.derSyria, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-23, (int)(this.inicioAltura+45));
						}
					}
					//circo alexandria
					if (fama > 80000) {
						// A circus is affordable when it is the current one, when no circus is set
						// yet (after arriving in the region), or when the local fare fits the
						// purse.
						if ((this.circo == "ALEXANDRIA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.72f, this.inicioAltura+this.grosorAltura*0.445f, 180, 35), alexandria, this.interfazBotones)) {
								// Two-click choice: the first click shows the description under
								// this city's key. A second click while that tooltip is still
								// active and holds this key sets the race settings and calls
								// confirmaCiudad. Clicking another city or waiting out tiempoVida
								// starts over.
								if (PulsableMapas.activo && PulsableMapas.ciudad == "alexandria") {
									this.destino = "ALEXANDRIA";
									this.categoria = 5;
									this.carriles = 8;
									this.ovalo = true;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("alexandria", "Category V\nknowledge center: aurigas gain more experience",
					                 Screen.width*0.72f+90, (int)(this.inicioAltura+this.grosorAltura*0.445f)+35);
							}
						}
						else {
							// The message repeats numEquipos and the local fare so the player can
							// see how the price was reached.
							if (GUI.Button(new Rect(Screen.width*0.72f, this.inicioAltura+this.grosorAltura*0.445f, 180, 35), alexandria, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.72f+90, (int)(this.inicioAltura+this.grosorAltura*0.445f)+35);
						}
					}
					else {
						// Below the fame threshold, the faded texture is drawn in the same
						// rectangle and a click only explains the fame shortfall.
						if (GUI.Button(new Rect(Screen.width*0.72f, this.inicioAltura+this.grosorAltura*0.445f, 180, 35), alexandriaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to alexandria",
				                 Screen.width*0.72f+90, (int)(this.inicioAltura+this.grosorAltura*0.445f)+35);
						}
					}
					//circo antinopolis
					if (fama > 5000) {
						// Category II needs more than 5000 fame; lanes and oval flag come from the
						// city's case here, not from any table.
						if ((this.circo == "ANTINOPOLIS") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.76f, this.inicioAltura+this.grosorAltura*0.755f, 180, 35), antinopolis, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "antinopolis") {
									this.destino = "ANTINOPOLIS";
									this.categoria = 2;
									this.carriles = 4;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("antinopolis", "Category II\nathletic worship: aurigas have one extra upgrade",
					                 Screen.width*0.76f+90, (int)(this.inicioAltura+this.grosorAltura*0.755f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.76f, this.inicioAltura+this.grosorAltura*0.755f, 180, 35), antinopolis, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.76f+90, (int)(this.inicioAltura+this.grosorAltura*0.755f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.76f, this.inicioAltura+this.grosorAltura*0.755f, 180, 35), antinopolisTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to antinopolis",
				                 Screen.width*0.76f+90, (int)(this.inicioAltura+this.grosorAltura*0.755f)+35);
						}
					}
					//circo oxyrhynchus
					if (fama > 20000) {
						// No fare check at all: confirmaCiudad charges nothing for trips to
						// Oxyrhynchus, so the button is always usable once the fame gate is
						// passed.
						if (GUI.Button(new Rect(Screen.width*0.75f, this.inicioAltura+this.grosorAltura*0.685f, 180, 35), oxyrhynchus, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "oxyrhynchus") {
								this.destino = "OXYRHYNCHUS";
								this.categoria = 3;
								this.carriles = 6;
								this.ovalo = true;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("oxyrhynchus", "Category III\nadministrative capital: free travel to the city",
				                 Screen.width*0.75f+90, (int)(this.inicioAltura+this.grosorAltura*0.685f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.75f, this.inicioAltura+this.grosorAltura*0.685f, 180, 35), oxyrhynchusTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to oxyrhynchus",
				                 Screen.width*0.75f+90, (int)(this.inicioAltura+this.grosorAltura*0.685f)+35);
						}
					}
					//circo cyrene
					if ((this.circo == "CYRENE") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
						if (GUI.Button(new Rect(Screen.width*0.398f, this.inicioAltura+this.grosorAltura*0.29f, 180, 35), cyrene, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "cyrene") {
								this.destino = "CYRENE";
								this.categoria = 1;
								this.carriles = 4;
								this.ovalo = false;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("cyrene", "Category I\nherbalism: half price medical services",
				                 Screen.width*0.398f+90, (int)(this.inicioAltura+this.grosorAltura*0.29f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.398f, this.inicioAltura+this.grosorAltura*0.29f, 180, 35), cyrene, this.interfazBotones))
							PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
				                 Screen.width*0.398f+90, (int)(this.inicioAltura+this.grosorAltura*0.29f)+35);
					}
					//circo leptisMagna
					if (fama > 40000) {
						if ((this.circo == "LEPTISMAGNA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Leptis Magna needs more than 40000 fame; being at this circus is
							// what halved costeViajeRegional in Start.
							if (GUI.Button(new Rect(Screen.width*0.1f, this.inicioAltura+this.grosorAltura*0.31f, 180, 35), this.leptisMagna, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "leptisMagna") {
									this.destino = "LEPTISMAGNA";
									this.categoria = 4;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("leptisMagna", "Category IV\ntrading post: half price traveling to another region",
					                 Screen.width*0.1f+90, (int)(this.inicioAltura+this.grosorAltura*0.31f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.1f, this.inicioAltura+this.grosorAltura*0.31f, 180, 35), this.leptisMagna, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.1f+90, (int)(this.inicioAltura+this.grosorAltura*0.31f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.1f, this.inicioAltura+this.grosorAltura*0.31f, 180, 35), this.leptisMagnaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to leptis Magna",
				                 Screen.width*0.1f+90, (int)(this.inicioAltura+this.grosorAltura*0.31f)+35);
						}
					}
					//circo gortyn
					if (fama > 5000) {
						if ((this.circo == "GORTYN") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Gortyn sits near the top of the Aegyptus map at 11.5% of the band
							// height, so its tooltip opens below the button.
							if (GUI.Button(new Rect(Screen.width*0.52f, this.inicioAltura+this.grosorAltura*0.115f, 180, 35), this.gortyn, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "gortyn") {
									this.destino = "GORTYN";
									this.categoria = 2;
									this.carriles = 4;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("gortyn", "Category II\ngranary of rome: chariots are 25% cheaper",
					                 Screen.width*0.52f+90, (int)(this.inicioAltura+this.grosorAltura*0.115f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.52f, this.inicioAltura+this.grosorAltura*0.115f, 180, 35), this.gortyn, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.52f+90, (int)(this.inicioAltura+this.grosorAltura*0.115f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.52f, this.inicioAltura+this.grosorAltura*0.115f, 180, 35), this.gortynTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to gortyn",
				                 Screen.width*0.52f+90, (int)(this.inicioAltura+this.grosorAltura*0.115f)+35);
						}
					}
				}
				else if (region == "Africa") {
					// Africa has three neighbour routes (Hispania top left, Italia top right,
					// Aegyptus bottom right), each with the same fame and fare rules.
					int fama = this.prestigioGlobal + this.datosJugador.GetComponent<Datos>().prestigioAfrica;
					//mapa
					this.interfazMapas.alignment = TextAnchor.UpperCenter;
					this.interfazMapas.normal.background = this.mapaAfrica;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), string.Empty, this.interfazMapas);
					//cartel
					GUI.Label(new Rect(Screen.width/2-123, this.inicioAltura+5, 320, 40), this.cartelAfrica, this.interfazBotones);
					//volver
					bool enCirco = this.circo != string.Empty;
					if (enCirco && GUI.Button(new Rect(Screen.width/2-82, this.inicioAltura+this.grosorAltura-45, 164, 40), this.cityBack, this.interfazBotones)) {
						if (PulsableMapas.activo)
							PulsableMapas.reset();
						this.esViajeRegion = false;
						this.guiFuera = true;
						Application.LoadLevel(3);
					}
					//acceso arriba - Hispania
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqHispania, this.interfazBotones)) {
								this.destino = "Hispania";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqHispania, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", 165, (int)(this.inicioAltura+55));
						}
					}
					//acceso derecha - Italia
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || comienzoCampana) {
							if (GUI.Button(new Rect(Screen.width-198, this.inicioAltura+5, 320, 40), this.derItalia, this.interfazBotones)) {
								this.destino = "Italia";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-198, this.inicioAltura+5, 320, 40), this.derItalia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-38, (int)(this.inicioAltura+45));
						}
					}
					//acceso lado derecho - Aegyptus
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || comienzoCampana) {
							// Bottom-edge route: the button sits 45 pixels above the band's
							// bottom, and its error tooltip appears just above it.
							if (GUI.Button(new Rect(Screen.width-274, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derAegyptus, this.interfazBotones)) {
								this.destino = "Aegyptus";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-274, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derAegyptus, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-114, (int)(this.inicioAltura+this.grosorAltura)-5);
						}
					}
					//circo carthago
					if (fama > 40000) {
						if ((this.circo == "CARTHAGO") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Carthago, category IV, needs more than 40000 fame; 8 lanes and no
							// oval.
							if (GUI.Button(new Rect(Screen.width*0.71f, this.inicioAltura+this.grosorAltura*0.195f, 180, 35), carthago, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "carthago") {
									this.destino = "CARTHAGO";
									this.categoria = 4;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("carthago", "Category IV\npopulous: aurigas are 25% cheaper",
					                 Screen.width*0.71f+90, (int)(this.inicioAltura+this.grosorAltura*0.195f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.71f, this.inicioAltura+this.grosorAltura*0.195f, 180, 35), this.carthago, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.71f+90, (int)(this.inicioAltura+this.grosorAltura*0.195f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.71f, this.inicioAltura+this.grosorAltura*0.195f, 180, 35), carthagoTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to carthago",
				                 Screen.width*0.71f+90, (int)(this.inicioAltura+this.grosorAltura*0.195f)+35);
						}
					}
					//circo sitifis
					if (fama > 5000) {
						if ((this.circo == "SITIFIS") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.35f, this.inicioAltura+this.grosorAltura*0.315f, 180, 35), sitifis, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "sitifis") {
									this.destino = "SITIFIS";
									this.categoria = 2;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("sitifis", "Category II\nlivestock: half price veterinarian services",
					                 Screen.width*0.35f+90, (int)(this.inicioAltura+this.grosorAltura*0.315f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.35f, this.inicioAltura+this.grosorAltura*0.315f, 180, 35), sitifis, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.35f+90, (int)(this.inicioAltura+this.grosorAltura*0.315f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.35f, this.inicioAltura+this.grosorAltura*0.315f, 180, 35), sitifisTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to sitifis",
				                 Screen.width*0.35f+90, (int)(this.inicioAltura+this.grosorAltura*0.315f)+35);
						}
					}
					//circo thysdrus
					if (fama > 20000) {
						// Thysdrus is affordable at half the local fare, matching the half price
						// that confirmaCiudad charges for trips to it.
						if ((this.circo == "THYSDRUS") || (!enCirco) || (this.costeViajeLocal/2 <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.74f, this.inicioAltura+this.grosorAltura*0.475f, 180, 35), thysdrus, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "thysdrus") {
									this.destino = "THYSDRUS";
									this.categoria = 3;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("thysdrus", "Category III\ntrade center: half price traveling to and from the city",
					                 Screen.width*0.74f+90, (int)(this.inicioAltura+this.grosorAltura*0.475f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.74f, this.inicioAltura+this.grosorAltura*0.475f, 180, 35), thysdrus, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+(this.costeViajeLocal/2)+" denarius to travel",
					                 Screen.width*0.74f+90, (int)(this.inicioAltura+this.grosorAltura*0.475f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.74f, this.inicioAltura+this.grosorAltura*0.475f, 180, 35), thysdrusTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to thysdrus",
				                 Screen.width*0.74f+90, (int)(this.inicioAltura+this.grosorAltura*0.475f)+35);
						}
					}
					//circo thugga
					if ((this.circo == "THUGGA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
						// Thugga, category I, has no fame gate.
						if (GUI.Button(new Rect(Screen.width*0.63f, this.inicioAltura+this.grosorAltura*0.27f, 180, 35), thugga, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "thugga") {
								this.destino = "THUGGA";
								this.categoria = 1;
								this.carriles = 4;
								this.ovalo = false;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("thugga", "Category I\ngranary of rome: chariots are 25% cheaper",
				                 Screen.width*0.63f+90, (int)(this.inicioAltura+this.grosorAltura*0.27f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.63f, this.inicioAltura+this.grosorAltura*0.27f, 180, 35), thugga, this.interfazBotones))
							PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
				                 Screen.width*0.63f+90, (int)(this.inicioAltura+this.grosorAltura*0.27f)+35);
					}
					//circo utica
					if (fama > 20000) {
						if ((this.circo == "UTICA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.69f, this.inicioAltura+this.grosorAltura*0.14f, 180, 35), utica, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "utica") {
									this.destino = "UTICA";
									this.categoria = 3;
									this.carriles = 4;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("utica", "Category III\nwealthy families: winner earns 50% more",
					                 Screen.width*0.69f+90, (int)(this.inicioAltura+this.grosorAltura*0.14f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.69f, this.inicioAltura+this.grosorAltura*0.14f, 180, 35), utica, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.69f+90, (int)(this.inicioAltura+this.grosorAltura*0.14f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.69f, this.inicioAltura+this.grosorAltura*0.14f, 180, 35), uticaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to utica",
				                 Screen.width*0.69f+90, (int)(this.inicioAltura+this.grosorAltura*0.14f)+35);
						}
					}
					//circo claudia Caesarea
					if (fama > 5000) {
						if ((this.circo == "CLAUDIACAESAREA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Wider 197-pixel button for the longer name, so the tooltip anchor
							// moves to x plus 98 to stay centred.
							if (GUI.Button(new Rect(Screen.width*0.11f, this.inicioAltura+this.grosorAltura*0.24f, 197, 35), claudiaCaesarea, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "claudiaCaesarea") {
									this.destino = "CLAUDIACAESAREA";
									this.categoria = 2;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("claudiaCaesarea", "Category II\ntrading post: half price traveling to another region",
					                 Screen.width*0.11f+98, (int)(this.inicioAltura+this.grosorAltura*0.24f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.11f, this.inicioAltura+this.grosorAltura*0.24f, 197, 35), claudiaCaesarea, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.11f+98, (int)(this.inicioAltura+this.grosorAltura*0.24f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.11f, this.inicioAltura+this.grosorAltura*0.24f, 197, 35), claudiaCaesareaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to claudia Caesarea",
				                 Screen.width*0.11f+98, (int)(this.inicioAltura+this.grosorAltura*0.24f)+35);
						}
					}
				}
				else if (region == "Galia") {
					// Galia reaches only Hispania and Italia, both through buttons along the
					// bottom edge of its map.
					int fama = this.prestigioGlobal + this.datosJugador.GetComponent<Datos>().prestigioGalia;
					//mapa
					this.interfazMapas.alignment = TextAnchor.LowerCenter;
					this.interfazMapas.normal.background = this.mapaGalia;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), string.Empty, this.interfazMapas);
					//cartel
					GUI.Label(new Rect(Screen.width/2-108, this.inicioAltura+5, 320, 40), this.cartelGalia, this.interfazBotones);
					//volver
					bool enCirco = this.circo != string.Empty;
					if (enCirco && GUI.Button(new Rect(Screen.width/2-82, this.inicioAltura+this.grosorAltura-45, 164, 40), this.cityBack, this.interfazBotones)) {
						if (PulsableMapas.activo)
							PulsableMapas.reset();
						this.esViajeRegion = false;
						this.guiFuera = true;
						Application.LoadLevel(3);
					}
					//acceso izquierda - Hispania
					if (fama > 60000 || this.comienzoCampana)
					{
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							// Hispania's route button sits bottom left here, unlike Africa's
							// top-left placement, so its error tooltip anchor follows the bottom
							// edge.
							if (GUI.Button(new Rect(5, this.inicioAltura+this.grosorAltura-45, 320, 50), this.izqHispania, this.interfazBotones)) {
								this.destino = "Hispania";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(5, this.inicioAltura+this.grosorAltura-45, 320, 50), this.izqHispania, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", 165, (int)(this.inicioAltura+this.grosorAltura-45)+5);
						}
					}
					//acceso derecha - Italia
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(Screen.width-198, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derItalia, this.interfazBotones)) {
								this.destino = "Italia";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-198, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derItalia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-38, (int)(this.inicioAltura+this.grosorAltura)-5);
						}
					}
					//circo camulodunum
					if (fama > 5000) {
						if ((this.circo == "CAMULODUNUM") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// This button's y is a fixed 50 pixels into the band, while its
							// tooltip anchor uses 3% of the band height plus 35, so the tooltip's
							// gap from the button changes with screen size.
							if (GUI.Button(new Rect(Screen.width*0.285f, this.inicioAltura+50, 197, 35), camulodunum, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "camulodunum") {
									this.destino = "CAMULODUNUM";
									this.categoria = 2;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("camulodunum", "Category II\niron forge: chariots have one extra upgrade",
					                 Screen.width*0.285f+98, (int)(this.inicioAltura+this.grosorAltura*0.03f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.285f, this.inicioAltura+50, 197, 35), camulodunum, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.285f+98, (int)(this.inicioAltura+this.grosorAltura*0.03f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.285f, this.inicioAltura+50, 197, 35), camulodunumTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to camulodunum",
				                 Screen.width*0.285f+98, (int)(this.inicioAltura+this.grosorAltura*0.03f)+35);
						}
					}
					//circo treverorum
					if (fama > 40000) {
						if ((this.circo == "TREVERORUM") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.525f, this.inicioAltura+this.grosorAltura*0.195f, 180, 35), treverorum, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "treverorum") {
									this.destino = "TREVERORUM";
									this.categoria = 4;
									this.carriles = 4;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("treverorum", "Category IV\nIndustry: half price craftsman services",
					                 Screen.width*0.525f+90, (int)(this.inicioAltura+this.grosorAltura*0.195f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.525f, this.inicioAltura+this.grosorAltura*0.195f, 180, 35), treverorum, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.525f+90, (int)(this.inicioAltura+this.grosorAltura*0.195f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.525f, this.inicioAltura+this.grosorAltura*0.195f, 180, 35), treverorumTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to treverorum",
				                 Screen.width*0.525f+90, (int)(this.inicioAltura+this.grosorAltura*0.195f)+35);
						}
					}
					//circo santonum
					if ((this.circo == "SANTONUM") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
						// Santonum, category I, has no fame gate; 4 lanes on an oval track.
						if (GUI.Button(new Rect(Screen.width*0.29f, this.inicioAltura+this.grosorAltura*0.73f, 180, 35), santonum, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "santonum") {
								this.destino = "SANTONUM";
								this.categoria = 1;
								this.carriles = 4;
								this.ovalo = true;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("santonum", "Category I\ngold mining: podium rewards are 30% increased",
				                 Screen.width*0.29f+90, (int)(this.inicioAltura+this.grosorAltura*0.73f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.29f, this.inicioAltura+this.grosorAltura*0.73f, 180, 35), santonum, this.interfazBotones))
							PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
				                 Screen.width*0.29f+90, (int)(this.inicioAltura+this.grosorAltura*0.73f)+35);
					}
					//circo arelate
					if (fama > 40000) {
						if ((this.circo == "ARELATE") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.518f, this.inicioAltura+this.grosorAltura*0.85f, 180, 35), arelate, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "arelate") {
									this.destino = "ARELATE";
									this.categoria = 4;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("arelate", "Category IV\npopulous: aurigas are 25% cheaper",
					                 Screen.width*0.518f+90, (int)(this.inicioAltura+this.grosorAltura*0.85f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.518f, this.inicioAltura+this.grosorAltura*0.85f, 180, 35), arelate, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.518f+90, (int)(this.inicioAltura+this.grosorAltura*0.85f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.518f, this.inicioAltura+this.grosorAltura*0.85f, 180, 35), arelateTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to arelate",
				                 Screen.width*0.518f+90, (int)(this.inicioAltura+this.grosorAltura*0.85f)+35);
						}
					}
					//circo lugdunum
					if (fama > 20000) {
						// Lugdunum uses the same half-fare rule as Thysdrus, in both this check
						// and the message below.
						if ((this.circo == "LUGDUNUM") || (!enCirco) || (this.costeViajeLocal/2 <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.51f, this.inicioAltura+this.grosorAltura*0.665f, 180, 35), lugdunum, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "lugdunum") {
									this.destino = "LUGDUNUM";
									this.categoria = 3;
									this.carriles = 6;
									this.ovalo = true;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("lugdunum", "Category III\ntrade center: half price traveling to and from the city",
					                 Screen.width*0.51f+90, (int)(this.inicioAltura+this.grosorAltura*0.665f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.51f, this.inicioAltura+this.grosorAltura*0.665f, 180, 35), lugdunum, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+(this.costeViajeLocal/2)+" denarius to travel",
					                 Screen.width*0.51f+90, (int)(this.inicioAltura+this.grosorAltura*0.665f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.51f, this.inicioAltura+this.grosorAltura*0.665f, 180, 35), lugdunumTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to lugdunum",
				                 Screen.width*0.51f+90, (int)(this.inicioAltura+this.grosorAltura*0.665f)+35);
						}
					}
					//circo vienna
					if (fama > 5000) {
						if ((this.circo == "VIENNA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Vienna, category II with 8 lanes, needs more than 5000 fame.
							if (GUI.Button(new Rect(Screen.width*0.515f, this.inicioAltura+this.grosorAltura*0.72f, 180, 35), vienna, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "vienna") {
									this.destino = "VIENNA";
									this.categoria = 2;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("vienna", "Category II\nmain warehouses: all team purchases are slighly cheaper",
					                 Screen.width*0.515f+90, (int)(this.inicioAltura+this.grosorAltura*0.72f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.515f, this.inicioAltura+this.grosorAltura*0.72f, 180, 35), vienna, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.515f+90, (int)(this.inicioAltura+this.grosorAltura*0.72f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.515f, this.inicioAltura+this.grosorAltura*0.72f, 180, 35), viennaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to vienna",
				                 Screen.width*0.515f+90, (int)(this.inicioAltura+this.grosorAltura*0.72f)+35);
						}
					}
				}
				else if (region == "Hispania") {
					// Hispania's map uses MiddleRight alignment; its routes lead to Galia at the
					// top right and Africa at the bottom right.
					int fama = this.prestigioGlobal + this.datosJugador.GetComponent<Datos>().prestigioHispania;
					//mapa
					this.interfazMapas.alignment = TextAnchor.MiddleRight;
					this.interfazMapas.normal.background = this.mapaHispania;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), string.Empty, this.interfazMapas);
					//cartel
					GUI.Label(new Rect(Screen.width/2-154, this.inicioAltura+5, 320, 40), this.cartelHispania, this.interfazBotones);
					//volver
					bool enCirco = this.circo != string.Empty;
					if (enCirco && GUI.Button(new Rect(Screen.width/2-82, this.inicioAltura+this.grosorAltura-45, 164, 40), this.cityBack, this.interfazBotones)) {
						if (PulsableMapas.activo)
							PulsableMapas.reset();
						this.esViajeRegion = false;
						this.guiFuera = true;
						Application.LoadLevel(3);
					}
					//acceso arriba - Galia
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							// Galia is reached here through the right-hand derGalia texture at the
							// top right.
							if (GUI.Button(new Rect(Screen.width-192, this.inicioAltura+5, 320, 50), this.derGalia, this.interfazBotones)) {
								this.destino = "Galia";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-192, this.inicioAltura+5, 320, 50), this.derGalia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-32, (int)(this.inicioAltura+55));
						}
					}
					//acceso abajo - Africa
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(Screen.width-216, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derAfrica, this.interfazBotones)) {
								this.destino = "Africa";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-216, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derAfrica, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-56, (int)(this.inicioAltura+this.grosorAltura)-5);
						}
					}
					//circo mirobriga
					if ((this.circo == "MIROBRIGA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
						// Mirobriga, category I, has no fame gate.
						if (GUI.Button(new Rect(Screen.width*0.155f, this.inicioAltura+this.grosorAltura*0.74f, 180, 35), mirobriga, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "mirobriga") {
								this.destino = "MIROBRIGA";
								this.categoria = 1;
								this.carriles = 6;
								this.ovalo = false;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("mirobriga", "Category I\nlivestock: half price veterinarian services",
				                 Screen.width*0.155f+90, (int)(this.inicioAltura+this.grosorAltura*0.74f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.155f, this.inicioAltura+this.grosorAltura*0.74f, 180, 35), mirobriga, this.interfazBotones))
							PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
				                 Screen.width*0.155f+90, (int)(this.inicioAltura+this.grosorAltura*0.74f)+35);
					}
					//circo corduba
					if (fama > 20000) {
						if ((this.circo == "CORDUBA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.368f, this.inicioAltura+this.grosorAltura*0.74f, 180, 35), corduba, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "corduba") {
									this.destino = "CORDUBA";
									this.categoria = 3;
									this.carriles = 4;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("corduba", "Category III\npure breeds: horses have one extra upgrade",
					                 Screen.width*0.368f+90, (int)(this.inicioAltura+this.grosorAltura*0.74f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.368f, this.inicioAltura+this.grosorAltura*0.74f, 180, 35), corduba, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.368f+90, (int)(this.inicioAltura+this.grosorAltura*0.74f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.368f, this.inicioAltura+this.grosorAltura*0.74f, 180, 35), cordubaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to corduba",
				                 Screen.width*0.368f+90, (int)(this.inicioAltura+this.grosorAltura*0.74f)+35);
						}
					}
					//circo emeritaAugusta
					if (fama > 40000) {
						if ((this.circo == "EMERITAAUGUSTA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// 188-pixel button, so the tooltip anchor is x plus 94.
							if (GUI.Button(new Rect(Screen.width*0.268f, this.inicioAltura+this.grosorAltura*0.63f, 188, 35), emeritaAugusta, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "emeritaAugusta") {
									this.destino = "EMERITAAUGUSTA";
									this.categoria = 4;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("emeritaAugusta", "Category IV\nsilver mining: podium rewards are 30% increased",
					                 Screen.width*0.268f+94, (int)(this.inicioAltura+this.grosorAltura*0.63f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.268f, this.inicioAltura+this.grosorAltura*0.63f, 188, 35), emeritaAugusta, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.268f+94, (int)(this.inicioAltura+this.grosorAltura*0.63f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.268f, this.inicioAltura+this.grosorAltura*0.63f, 188, 35), emeritaAugustaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to emerita Augusta",
				                 Screen.width*0.268f+94, (int)(this.inicioAltura+this.grosorAltura*0.63f)+35);
						}
					}
					//circo saguntum
					if (fama > 5000) {
						if ((this.circo == "SAGUNTUM") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Saguntum, category II, needs more than 5000 fame.
							if (GUI.Button(new Rect(Screen.width*0.57f, this.inicioAltura+this.grosorAltura*0.53f, 180, 35), saguntum, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "saguntum") {
									this.destino = "SAGUNTUM";
									this.categoria = 2;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("saguntum", "Category II\nhorse fair: horses are 25% cheaper",
					                 Screen.width*0.57f+90, (int)(this.inicioAltura+this.grosorAltura*0.53f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.57f, this.inicioAltura+this.grosorAltura*0.53f, 180, 35), saguntum, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.57f+90, (int)(this.inicioAltura+this.grosorAltura*0.53f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.57f, this.inicioAltura+this.grosorAltura*0.53f, 180, 35), saguntumTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to saguntum",
				                 Screen.width*0.57f+90, (int)(this.inicioAltura+this.grosorAltura*0.53f)+35);
						}
					}
					//circo tarraco
					if (fama > 40000) {
						if ((this.circo == "TARRACO") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Tarraco, category IV with 8 lanes, needs more than 40000 fame.
							if (GUI.Button(new Rect(Screen.width*0.64f, this.inicioAltura+this.grosorAltura*0.345f, 180, 35), tarraco, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "tarraco") {
									this.destino = "TARRACO";
									this.categoria = 4;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("tarraco", "Category IV\nfamous stables: spare horses are trained without penalization",
					                 Screen.width*0.64f+90, (int)(this.inicioAltura+this.grosorAltura*0.345f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.64f, this.inicioAltura+this.grosorAltura*0.345f, 180, 35), tarraco, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.64f+90, (int)(this.inicioAltura+this.grosorAltura*0.345f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.64f, this.inicioAltura+this.grosorAltura*0.345f, 180, 35), tarracoTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to tarraco",
				                 Screen.width*0.64f+90, (int)(this.inicioAltura+this.grosorAltura*0.345f)+35);
						}
					}
					//circo toletum
					if (fama > 5000) {
						if ((this.circo == "TOLETUM") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Toletum, category II with 8 lanes, needs more than 5000 fame.
							if (GUI.Button(new Rect(Screen.width*0.385f, this.inicioAltura+this.grosorAltura*0.505f, 180, 35), toletum, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "toletum") {
									this.destino = "TOLETUM";
									this.categoria = 2;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("toletum", "Category II\niron forge: chariots have one extra upgrade",
					                 Screen.width*0.385f+90, (int)(this.inicioAltura+this.grosorAltura*0.505f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.385f, this.inicioAltura+this.grosorAltura*0.505f, 180, 35), toletum, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.385f+90, (int)(this.inicioAltura+this.grosorAltura*0.505f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.385f, this.inicioAltura+this.grosorAltura*0.505f, 180, 35), toletumTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to toletum",
				                 Screen.width*0.385f+90, (int)(this.inicioAltura+this.grosorAltura*0.505f)+35);
						}
					}
				}
				else if (region == "Italia") {
					// Italia links to three regions: Galia top left, Macedonia top right and
					// Africa bottom centre.
					int fama = this.prestigioGlobal + this.datosJugador.GetComponent<Datos>().prestigioItalia;
					//mapa
					this.interfazMapas.alignment = TextAnchor.UpperCenter;
					this.interfazMapas.normal.background = this.mapaItalia;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), string.Empty, this.interfazMapas);
					//cartel
					GUI.Label(new Rect(Screen.width/2-112, this.inicioAltura+5, 320, 40), this.cartelItalia, this.interfazBotones);
					//volver
					bool enCirco = this.circo != string.Empty;
					if (enCirco && GUI.Button(new Rect(Screen.width/2-82, this.inicioAltura+this.grosorAltura-45, 164, 40), this.cityBack, this.interfazBotones)) {
						if (PulsableMapas.activo)
							PulsableMapas.reset();
						this.esViajeRegion = false;
						this.guiFuera = true;
						Application.LoadLevel(3);
					}
					//acceso arriba - Galia
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqGalia, this.interfazBotones)) {
								this.destino = "Galia";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqGalia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", 165, (int)(this.inicioAltura+55));
						}
					}
					//acceso derecha - Macedonia
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(Screen.width-318, this.inicioAltura+5, 320, 40), this.derMacedonia, this.interfazBotones)) {
								this.destino = "Macedonia";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-318, this.inicioAltura+5, 320, 40), this.derMacedonia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-158, (int)(this.inicioAltura+45));
						}
					}
					//acceso abajo - Africa
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							// Africa from Italia uses izqAfrica centred near the bottom of the
							// band, with its error tooltip anchored below the button's middle.
							if (GUI.Button(new Rect(Screen.width/2-106, this.inicioAltura+this.grosorAltura-45, 320, 50), this.izqAfrica, this.interfazBotones)) {
								this.destino = "Africa";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width/2-106, this.inicioAltura+this.grosorAltura-45, 320, 50), this.izqAfrica, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width/2+54, (int)(this.inicioAltura+this.grosorAltura)+5);
						}
					}
					//circo mediolanum
					if (fama > 40000) {
						if ((this.circo == "MEDIOLANUM") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Mediolanum, category IV, needs more than 40000 fame.
							if (GUI.Button(new Rect(Screen.width*0.21f, this.inicioAltura+this.grosorAltura*0.25f, 180, 35), mediolanum, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "mediolanum") {
									this.destino = "MEDIOLANUM";
									this.categoria = 4;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("mediolanum", "Category IV\nknowledge center: aurigas gain more experience",
					                 Screen.width*0.21f+90, (int)(this.inicioAltura+this.grosorAltura*0.25f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.21f, this.inicioAltura+this.grosorAltura*0.25f, 180, 35), mediolanum, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.21f+90, (int)(this.inicioAltura+this.grosorAltura*0.25f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.21f, this.inicioAltura+this.grosorAltura*0.25f, 180, 35), mediolanumTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to mediolanum",
				                 Screen.width*0.21f+90, (int)(this.inicioAltura+this.grosorAltura*0.25f)+35);
						}
					}
					//circo siena
					if ((this.circo == "SIENA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
						// Siena, category I, has no fame gate; 8 lanes on an oval track.
						if (GUI.Button(new Rect(Screen.width*0.35f, this.inicioAltura+this.grosorAltura*0.385f, 180, 35), siena, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "siena") {
								this.destino = "SIENA";
								this.categoria = 1;
								this.carriles = 8;
								this.ovalo = true;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("siena", "Category I\nlivestock: half price veterinarian services",
				                 Screen.width*0.35f+90, (int)(this.inicioAltura+this.grosorAltura*0.385f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.35f, this.inicioAltura+this.grosorAltura*0.385f, 180, 35), siena, this.interfazBotones))
							PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
				                 Screen.width*0.35f+90, (int)(this.inicioAltura+this.grosorAltura*0.385f)+35);
					}
					//circo aquileia
					if (fama > 5000) {
						if ((this.circo == "AQUILEIA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Aquileia, category II with 8 lanes, needs more than 5000 fame.
							if (GUI.Button(new Rect(Screen.width*0.374f, this.inicioAltura+this.grosorAltura*0.083f, 180, 35), aquileia, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "aquileia") {
									this.destino = "AQUILEIA";
									this.categoria = 2;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("aquileia", "Category II\nIndustry: half price craftsman services",
					                 Screen.width*0.374f+90, (int)(this.inicioAltura+this.grosorAltura*0.083f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.374f, this.inicioAltura+this.grosorAltura*0.083f, 180, 35), aquileia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.374f+90, (int)(this.inicioAltura+this.grosorAltura*0.083f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.374f, this.inicioAltura+this.grosorAltura*0.083f, 180, 35), aquileiaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to aquileia",
				                 Screen.width*0.374f+90, (int)(this.inicioAltura+this.grosorAltura*0.083f)+35);
						}
					}
					//circo bovillae
					if (fama > 20000) {
						if ((this.circo == "BOVILLAE") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Bovillae, category III, needs more than 20000 fame.
							if (GUI.Button(new Rect(Screen.width*0.543f, this.inicioAltura+this.grosorAltura*0.515f, 180, 35), bovillae, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "bovillae") {
									this.destino = "BOVILLAE";
									this.categoria = 3;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("bovillae", "Category III\nwealthy families: winner earns 50% more",
					                 Screen.width*0.543f+90, (int)(this.inicioAltura+this.grosorAltura*0.515f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.543f, this.inicioAltura+this.grosorAltura*0.515f, 180, 35), bovillae, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.543f+90, (int)(this.inicioAltura+this.grosorAltura*0.515f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.543f, this.inicioAltura+this.grosorAltura*0.515f, 180, 35), bovillaeTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to bovillae",
				                 Screen.width*0.543f+90, (int)(this.inicioAltura+this.grosorAltura*0.515f)+35);
						}
					}
					//circo maxentius
					if (fama > 80000) {
						// Being at any of the three Rome circuses counts as affordable, because
						// confirmaCiudad makes trips among them free.
						if ((this.circo == "ROMEMAXENTIUS") || (this.circo == "CIRCUSMAXIMUS") || (this.circo == "ROMENERO") || (!enCirco) || (this.costeViajeLocal <=
						                                                                                                                          this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.4f, this.inicioAltura+this.grosorAltura*0.515f, 180, 35), romeMaxentius, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "romeMaxentius") {
									this.destino = "ROMEMAXENTIUS";
									this.categoria = 5;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("romeMaxentius", "Category V\nrome: free travel between city circuses",
					                 Screen.width*0.4f+90, (int)(this.inicioAltura+this.grosorAltura*0.515f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.4f, this.inicioAltura+this.grosorAltura*0.515f, 180, 35), romeMaxentius, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.4f+90, (int)(this.inicioAltura+this.grosorAltura*0.515f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.4f, this.inicioAltura+this.grosorAltura*0.515f, 180, 35), romeMaxentiusTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to the Maxentius circus",
				                 Screen.width*0.4f+90, (int)(this.inicioAltura+this.grosorAltura*0.515f)+35);
						}
					}
					//circo nero
					if (fama > 40000) {
						// The Nero circus is category IV, so it needs only more than 40000 fame,
						// and its checks accept the other two Rome circuses as well.
						if ((this.circo == "ROMENERO") || (this.circo == "CIRCUSMAXIMUS") || (this.circo == "ROMEMAXENTIUS") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.37f, this.inicioAltura+this.grosorAltura*0.46f, 180, 35), romeNero, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "romeNero") {
									this.destino = "ROMENERO";
									this.categoria = 4;
									this.carriles = 6;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("romeNero", "Category IV\nrome: free travel between city circuses",
					                 Screen.width*0.37f+90, (int)(this.inicioAltura+this.grosorAltura*0.46f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.37f, this.inicioAltura+this.grosorAltura*0.46f, 180, 35), romeNero, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.37f+90, (int)(this.inicioAltura+this.grosorAltura*0.46f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.37f, this.inicioAltura+this.grosorAltura*0.46f, 180, 35), romeNeroTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to the Nero circus ",
				                 Screen.width*0.37f+90, (int)(this.inicioAltura+this.grosorAltura*0.46f)+35);
						}
					}
					//circo maximus
					if (this.prestigioGlobal > 130000) {
						// The gate above uses prestigioGlobal alone, not fama. Circus Maximus
						// therefore needs more than 130000 global prestige, and Italia's own
						// prestige does not help. It is the only category VI circus on this map.
						if ((this.circo == "CIRCUSMAXIMUS") || (this.circo == "ROMEMAXENTIUS") || (this.circo == "ROMENERO") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.43f, this.inicioAltura+this.grosorAltura*0.57f, 211, 35), circusMaximus, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "circusMaximus") {
									this.destino = "CIRCUSMAXIMUS";
									this.categoria = 6;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("circusMaximus", "Category VI\nrome: free travel between city circuses",
					                 Screen.width*0.43f+105, (int)(this.inicioAltura+this.grosorAltura*0.57f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.43f, this.inicioAltura+this.grosorAltura*0.57f, 211, 35), circusMaximus, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.43f+105, (int)(this.inicioAltura+this.grosorAltura*0.57f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.43f, this.inicioAltura+this.grosorAltura*0.57f, 211, 35), circusMaximusTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to the circus Maximus",
				                 Screen.width*0.43f+105, (int)(this.inicioAltura+this.grosorAltura*0.57f)+35);
						}
					}
					
				}
				else if (region == "Macedonia") {
					// Macedonia links to Italia at the top left and Syria at the bottom right.
					int fama = this.prestigioGlobal + this.datosJugador.GetComponent<Datos>().prestigioMacedonia;
					//mapa
					this.interfazMapas.alignment = TextAnchor.UpperCenter;
					this.interfazMapas.normal.background = this.mapaMacedonia;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), string.Empty, this.interfazMapas);
					//cartel
					GUI.Label(new Rect(Screen.width/2-194, this.inicioAltura+5, 320, 40), this.cartelMacedonia, this.interfazBotones);
					//volver
					bool enCirco = this.circo != string.Empty;
					if (enCirco && GUI.Button(new Rect(Screen.width/2-82, this.inicioAltura+this.grosorAltura-45, 164, 40), this.cityBack, this.interfazBotones)) {
						if (PulsableMapas.activo)
							PulsableMapas.reset();
						this.esViajeRegion = false;
						this.guiFuera = true;
						Application.LoadLevel(3);
					}
					//acceso izquierda - Italia
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqItalia, this.interfazBotones)) {
								this.destino = "Italia";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 50), this.izqItalia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", 165, (int)(this.inicioAltura+55));
						}
					}
					//acceso derecha - Syria
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(Screen.width-183, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derSyria, this.interfazBotones)) {
								this.destino = "Syria";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width-183, this.inicioAltura+this.grosorAltura-45, 320, 40), this.derSyria, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", Screen.width-23, (int)(this.inicioAltura+this.grosorAltura)-5);
						}
					}
					//circo nicopolis
					if ((this.circo == "NICOPOLIS") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
						// Nicopolis, category I, has no fame gate; 4 lanes on an oval track.
						if (GUI.Button(new Rect(Screen.width*0.06f, this.inicioAltura+this.grosorAltura*0.545f, 180, 35), nicopolis, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "nicopolis") {
								this.destino = "NICOPOLIS";
								this.categoria = 1;
								this.carriles = 4;
								this.ovalo = true;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("nicopolis", "Category I\nherbalism: half price medical services",
				                 Screen.width*0.06f+90, (int)(this.inicioAltura+this.grosorAltura*0.545f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.06f, this.inicioAltura+this.grosorAltura*0.545f, 180, 35), nicopolis, this.interfazBotones))
							PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
				                 Screen.width*0.06f+90, (int)(this.inicioAltura+this.grosorAltura*0.545f)+35);
					}
					//circo trimontium
					if (fama > 20000) {
						if ((this.circo == "TRIMONTIUM") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// The button's y is a fixed 50 pixels into the band, while its tooltip
							// uses 6.5% of the band height, as with Camulodunum.
							if (GUI.Button(new Rect(Screen.width*0.29f, this.inicioAltura+50, 180, 35), trimontium, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "trimontium") {
									this.destino = "TRIMONTIUM";
									this.categoria = 3;
									this.carriles = 4;
									this.ovalo = true;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("trimontium", "Category III\nluxury lifestyle: all earnings are 20% greater",
					                 Screen.width*0.29f+90, (int)(this.inicioAltura+this.grosorAltura*0.065f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.29f, this.inicioAltura+50, 180, 35), trimontium, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.29f+90, (int)(this.inicioAltura+this.grosorAltura*0.065f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.29f, this.inicioAltura+50, 180, 35), trimontiumTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to trimontium",
				                 Screen.width*0.29f+90, (int)(this.inicioAltura+this.grosorAltura*0.065f)+35);
						}
					}
					//circo aphrodisias
					if (fama > 5000) {
						if ((this.circo == "APHRODISIAS") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Aphrodisias, category II, needs more than 5000 fame.
							if (GUI.Button(new Rect(Screen.width*0.523f, this.inicioAltura+this.grosorAltura*0.735f, 180, 35), aphrodisias, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "aphrodisias") {
									this.destino = "APHRODISIAS";
									this.categoria = 2;
									this.carriles = 4;
									this.ovalo = true;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("aphrodisias", "Category II\nathletic worship: aurigas have one extra upgrade",
					                 Screen.width*0.523f+90, (int)(this.inicioAltura+this.grosorAltura*0.735f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.523f, this.inicioAltura+this.grosorAltura*0.735f, 180, 35), aphrodisias, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.523f+90, (int)(this.inicioAltura+this.grosorAltura*0.735f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.523f, this.inicioAltura+this.grosorAltura*0.735f, 180, 35), aphrodisiasTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to aphrodisias",
				                 Screen.width*0.523f+90, (int)(this.inicioAltura+this.grosorAltura*0.735f)+35);
						}
					}
					//circo constantinople
					if (fama > 130000) {
						// Constantinople needs more than 130000 regional fame, which includes
						// global prestige, unlike Circus Maximus which tests global prestige
						// alone.
						if ((this.circo == "CONSTANTINOPLE") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.538f, this.inicioAltura+this.grosorAltura*0.24f, 180, 35), constantinople, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "constantinople") {
									this.destino = "CONSTANTINOPLE";
									this.categoria = 6;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("constantinople", "Category VI\nfame: reputation gained from results is doubled",
					                 Screen.width*0.538f+90, (int)(this.inicioAltura+this.grosorAltura*0.24f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.538f, this.inicioAltura+this.grosorAltura*0.24f, 180, 35), constantinople, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.538f+90, (int)(this.inicioAltura+this.grosorAltura*0.24f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.538f, this.inicioAltura+this.grosorAltura*0.24f, 180, 35), constantinopleTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to constantinople",
				                 Screen.width*0.538f+90, (int)(this.inicioAltura+this.grosorAltura*0.24f)+35);
						}
					}
					//circo corinth
					if (fama > 5000) {
						// Corinth has a fame gate but no fare check, matching confirmaCiudad's
						// free trips to Corinth.
						if (GUI.Button(new Rect(Screen.width*0.183f, this.inicioAltura+this.grosorAltura*0.705f, 180, 35), corinth, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "corinth") {
								this.destino = "CORINTH";
								this.categoria = 2;
								this.carriles = 6;
								this.ovalo = false;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("corinth", "Category II\nadministrative capital: free travel to the city",
					                 Screen.width*0.183f+90, (int)(this.inicioAltura+this.grosorAltura*0.705f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.183f, this.inicioAltura+this.grosorAltura*0.705f, 180, 35), corinthTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to corinth",
				                 Screen.width*0.183f+90, (int)(this.inicioAltura+this.grosorAltura*0.705f)+35);
						}
					}
					//circo thessalonica
					if (fama > 40000) {
						if ((this.circo == "THESSALONICA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Thessalonica, category IV on an oval track, needs more than 40000
							// fame.
							if (GUI.Button(new Rect(Screen.width*0.188f, this.inicioAltura+this.grosorAltura*0.3f, 180, 35), thessalonica, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "thessalonica") {
									this.destino = "THESSALONICA";
									this.categoria = 4;
									this.carriles = 6;
									this.ovalo = true;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("thessalonica", "Category IV\nfamous stables: spare horses are trained without penalization",
					                 Screen.width*0.188f+90, (int)(this.inicioAltura+this.grosorAltura*0.3f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.188f, this.inicioAltura+this.grosorAltura*0.3f, 180, 35), thessalonica, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.188f+90, (int)(this.inicioAltura+this.grosorAltura*0.3f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.188f, this.inicioAltura+this.grosorAltura*0.3f, 180, 35), thessalonicaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to thessalonica",
				                 Screen.width*0.188f+90, (int)(this.inicioAltura+this.grosorAltura*0.3f)+35);
						}
					}
				}
				else if (region == "Syria") {
					// Syria's map uses MiddleLeft alignment; both of its routes sit on the left
					// edge, Macedonia at the top and Aegyptus at the bottom.
					int fama = this.prestigioGlobal + this.datosJugador.GetComponent<Datos>().prestigioSyria;
					//mapa
					this.interfazMapas.alignment = TextAnchor.MiddleLeft;
					this.interfazMapas.normal.background = this.mapaSyria;
					GUI.Label(new Rect(0, this.inicioAltura, Screen.width, this.grosorAltura), string.Empty, this.interfazMapas);
					//cartel
					GUI.Label(new Rect(Screen.width/2-102, this.inicioAltura+5, 320, 40), this.cartelSyria, this.interfazBotones);
					//volver
					bool enCirco = this.circo != string.Empty;
					if (enCirco && GUI.Button(new Rect(Screen.width/2-82, this.inicioAltura+this.grosorAltura-45, 164, 40), this.cityBack, this.interfazBotones)) {
						if (PulsableMapas.activo)
							PulsableMapas.reset();
						this.esViajeRegion = false;
						this.guiFuera = true;
						Application.LoadLevel(3);
					}
					//acceso izquierda - Macedonia
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 40), this.izqMacedonia, this.interfazBotones)) {
								this.destino = "Macedonia";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(5, this.inicioAltura+5, 320, 40), this.izqMacedonia, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", 165, (int)(this.inicioAltura+45));
						}
					}
					//acceso abajo - Aegyptus
					if (fama > 60000 || this.comienzoCampana) {
						if ((this.costeViajeRegional <= this.sestercios) || this.comienzoCampana) {
							// Bottom-left route whose error tooltip sits just above the band's
							// bottom edge.
							if (GUI.Button(new Rect(5, this.inicioAltura+this.grosorAltura-45, 320, 40), this.izqAegyptus, this.interfazBotones)) {
								this.destino = "Aegyptus";
								confirmaRegion();
							}
						}
						else {
							if (GUI.Button(new Rect(5, this.inicioAltura+this.grosorAltura-45, 320, 40), this.izqAegyptus, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeRegional+" denarius to travel", 165, (int)(this.inicioAltura+this.grosorAltura)-5);
						}
					}
					//circo antioch
					if (fama > 80000) {
						if ((this.circo == "ANTIOCH") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Antioch, category V, needs more than 80000 fame.
							if (GUI.Button(new Rect(Screen.width*0.43f, this.inicioAltura+this.grosorAltura*0.12f, 180, 35), antioch, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "antioch") {
									this.destino = "ANTIOCH";
									this.categoria = 5;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("antioch", "Category V\nluxury lifestyle: all earnings are 20% greater",
					                 Screen.width*0.43f+90, (int)(this.inicioAltura+this.grosorAltura*0.12f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.43f, this.inicioAltura+this.grosorAltura*0.12f, 180, 35), antioch, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.43f+90, (int)(this.inicioAltura+this.grosorAltura*0.12f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.43f, this.inicioAltura+this.grosorAltura*0.12f, 180, 35), antiochTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to antioch",
				                 Screen.width*0.43f+90, (int)(this.inicioAltura+this.grosorAltura*0.12f)+35);
						}
					}
					//circo gerasa
					if (fama > 20000) {
						if ((this.circo == "GERASA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Gerasa, category III, needs more than 20000 fame.
							if (GUI.Button(new Rect(Screen.width*0.48f, this.inicioAltura+this.grosorAltura*0.775f, 180, 35), gerasa, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "gerasa") {
									this.destino = "GERASA";
									this.categoria = 3;
									this.carriles = 4;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("gerasa", "Category III\nhorse fair: horses are 25% cheaper",
					                 Screen.width*0.48f+90, (int)(this.inicioAltura+this.grosorAltura*0.775f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.48f, this.inicioAltura+this.grosorAltura*0.775f, 180, 35), gerasa, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.48f+90, (int)(this.inicioAltura+this.grosorAltura*0.775f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.48f, this.inicioAltura+this.grosorAltura*0.775f, 180, 35), gerasaTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to gerasa",
				                 Screen.width*0.48f+90, (int)(this.inicioAltura+this.grosorAltura*0.775f)+35);
						}
					}
					//circo bostra
					if (fama > 20000) {
						if ((this.circo == "BOSTRA") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Bostra, category III with 8 lanes, needs more than 20000 fame.
							if (GUI.Button(new Rect(Screen.width*0.5f, this.inicioAltura+this.grosorAltura*0.72f, 180, 35), bostra, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "bostra") {
									this.destino = "BOSTRA";
									this.categoria = 3;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("bostra", "Category III\npure breeds: horses have one extra upgrade",
					                 Screen.width*0.5f+90, (int)(this.inicioAltura+this.grosorAltura*0.72f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.5f, this.inicioAltura+this.grosorAltura*0.72f, 180, 35), bostra, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.5f+90, (int)(this.inicioAltura+this.grosorAltura*0.72f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.5f, this.inicioAltura+this.grosorAltura*0.72f, 180, 35), bostraTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to bostra",
				                 Screen.width*0.5f+90, (int)(this.inicioAltura+this.grosorAltura*0.72f)+35);
						}
					}
					//circo caesarea
					if (fama > 5000) {
						// Either Caesarea circus counts as affordable from the other, since
						// confirmaCiudad makes travel between them free.
						if ((this.circo == "CAESAREACOASTAL") || (this.circo == "CAESAREAINLAND") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							if (GUI.Button(new Rect(Screen.width*0.33f, this.inicioAltura+this.grosorAltura*0.71f, 195, 35), caesareaCoastal, this.interfazBotones)) {
								if (PulsableMapas.activo && PulsableMapas.ciudad == "caesareaCoastal") {
									this.destino = "CAESAREACOASTAL";
									this.categoria = 2;
									this.carriles = 4;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("caesareaCoastal", "Category II\ncaesarea: free travel between city circuses",
					                 Screen.width*0.33f+90, (int)(this.inicioAltura+this.grosorAltura*0.71f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.33f, this.inicioAltura+this.grosorAltura*0.71f, 195, 35), caesareaCoastal, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.33f+90, (int)(this.inicioAltura+this.grosorAltura*0.71f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.33f, this.inicioAltura+this.grosorAltura*0.71f, 195, 35), caesareaCoastalTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to caesarea Coastal",
				                 Screen.width*0.33f+90, (int)(this.inicioAltura+this.grosorAltura*0.71f)+35);
						}
					}
					// Caesarea Inland sits just below Coastal and has no fame gate, so it shows
					// whenever Coastal's fame gate fails too.
					if ((this.circo == "CAESAREAINLAND") || (this.circo == "CAESAREACOASTAL") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
						if (GUI.Button(new Rect(Screen.width*0.33f, this.inicioAltura+this.grosorAltura*0.765f, 186, 35), caesareaInland, this.interfazBotones)) {
							if (PulsableMapas.activo && PulsableMapas.ciudad == "caesareaInland") {
								this.destino = "CAESAREAINLAND";
								this.categoria = 1;
								this.carriles = 8;
								this.ovalo = false;
								confirmaCiudad();
							}
							else
								PulsableMapas.inicializa("caesareaInland", "Category I\ncaesarea: free travel between city circuses",
				                 Screen.width*0.33f+90, (int)(this.inicioAltura+this.grosorAltura*0.765f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.33f, this.inicioAltura+this.grosorAltura*0.765f, 186, 35), caesareaInland, this.interfazBotones))
							PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
				                 Screen.width*0.33f+90, (int)(this.inicioAltura+this.grosorAltura*0.765f)+35);
					}
					//circo tirus
					if (fama > 5000) {
						if ((this.circo == "TIRUS") || (!enCirco) || (this.costeViajeLocal <= this.sestercios)) {
							// Tirus, category II with 8 lanes, needs more than 5000 fame.
							if (GUI.Button(new Rect(Screen.width*0.37f, this.inicioAltura+this.grosorAltura*0.6f, 180, 35), tirus, this.interfazBotones))
							{
								if (PulsableMapas.activo && PulsableMapas.ciudad == "tirus") {
									this.destino = "TIRUS";
									this.categoria = 2;
									this.carriles = 8;
									this.ovalo = false;
									confirmaCiudad();
								}
								else
									PulsableMapas.inicializa("tirus", "Category II\nmain warehouses: all purchases are slighly cheaper",
					                 Screen.width*0.37f+90, (int)(this.inicioAltura+this.grosorAltura*0.6f)+35);
							}
						}
						else {
							if (GUI.Button(new Rect(Screen.width*0.37f, this.inicioAltura+this.grosorAltura*0.6f, 180, 35), tirus, this.interfazBotones))
								PulsableMapas.inicializa(string.Empty, "not enough denarius: with "+this.numEquipos+" teams you need "+this.costeViajeLocal+" denarius to travel",
					                 Screen.width*0.37f+90, (int)(this.inicioAltura+this.grosorAltura*0.6f)+35);
						}
					}
					else {
						if (GUI.Button(new Rect(Screen.width*0.37f, this.inicioAltura+this.grosorAltura*0.6f, 180, 35), tirusTrans, this.interfazBotones)) {
							PulsableMapas.inicializa(string.Empty, "not enough fame to travel to tirus",
				                 Screen.width*0.37f+90, (int)(this.inicioAltura+this.grosorAltura*0.6f)+35);
						}
					}
				}
				//tooltip de ciudad
				if (PulsableMapas.activo) {
					// Single-line tooltips are sized at 13 pixels per character, 32 pixels tall,
					// centred on posX and clamped to the screen.
					if (PulsableMapas.texto.IndexOf('\n') == -1) {
						// For "not enough fame to travel to gortyn" (35 characters), the width is
						// 455 and x = posX - 227. The steps below push x to 0 or to Screen.width -
						// 455 if the box would leave the screen.
						int x = PulsableMapas.posX-(PulsableMapas.texto.Length*13/2);
						if (x < 0)
							x = 0;
						else if (x+PulsableMapas.texto.Length*13 > Screen.width)
							x = Screen.width-PulsableMapas.texto.Length*13;
						GUI.Label(new Rect(x, PulsableMapas.posY, PulsableMapas.texto.Length*13, 32), PulsableMapas.texto, this.interfazTooltip);
					}
					else {
						// Two-line tooltips are sized from the characters after the first newline,
						// which is the second line plus one. For "Category II\nhorse fair: horses
						// are 25% cheaper", that gives 46 - 11 = 35 characters at 12 pixels each,
						// so the box is 420 wide and 48 tall.
						int largo = PulsableMapas.texto.Length - PulsableMapas.texto.IndexOf('\n');
						int x = PulsableMapas.posX-(largo*12/2);
						if (x < 0)
							x = 0;
						else if (x+largo*12 > Screen.width)
							x = Screen.width-largo*12;
						// The tooltip is drawn last in the map branch so it appears over the map
						// buttons drawn earlier in the same pass.
						GUI.Label(new Rect(x, PulsableMapas.posY, largo*12, 48), PulsableMapas.texto, this.interfazTooltip);
					}
				}
			}
		}
	}

	/// <summary>
	/// Called by a neighbour-region button after destino is set. It clears the tooltip so a stale
	/// city key cannot complete a two-click choice on the new map.
	/// </summary>
	private void confirmaRegion() {
		if (PulsableMapas.activo)
			PulsableMapas.reset();
		// At campaign start the switch is immediate and free, with no confirmation box; circo is
		// cleared so the new map has no current circus.
		if (this.comienzoCampana) {
			region = destino;
			circo = string.Empty;
		}
		else {
			// Otherwise it opens the confirmation box, charging the regional fare worked out in
			// Start, including any halvings.
			this.confirmacion = true;
			this.esViajeRegion = true;
			this.coste = this.costeViajeRegional;
		}
	}
	/// <summary>
	/// Called by a city's second click after destino and the race settings are set. It asks for
	/// payment only when the player is already at a different circus. Otherwise it writes the
	/// choice to Datos and loads the race scene at once.
	/// </summary>
	private void confirmaCiudad() {
		if (PulsableMapas.activo)
			PulsableMapas.reset();
		this.esViajeRegion = false;
		// Only a move from one circus to another costs money; an empty circo means the player has
		// just arrived in the region and the trip was paid for with the regional fare.
		if ((this.circo != string.Empty) && (this.circo != this.destino)) {
			this.confirmacion = true;
			// Fare rules, checked in order: any trip among the three Rome circuses is free, either
			// Caesarea to the other is free, Corinth and Oxyrhynchus are always free to reach,
			// Thysdrus and Lugdunum cost half, and all else costs the full local fare.
			if ((circo == "CIRCUSMAXIMUS" || circo == "ROMEMAXENTIUS" || circo == "ROMENERO") &&
			    (destino == "CIRCUSMAXIMUS" || destino == "ROMEMAXENTIUS" || destino == "ROMENERO"))
				this.coste = 0;
			else if ((circo == "CAESAREACOASTAL" || circo == "CAESAREAINLAND") &&
			         (destino == "CAESAREACOASTAL" || destino == "CAESAREAINLAND"))
				this.coste = 0;
			else if (destino == "CORINTH" || destino == "OXYRHYNCHUS")
				this.coste = 0;
			else if (destino == "THYSDRUS" || destino == "LUGDUNUM")
				this.coste = costeViajeLocal/2;
			else
				this.coste = this.costeViajeLocal;
		}
		else {
			// Direct path, taken when there is no current circus or the player clicked the circus
			// they are already at; no fare is charged.
			this.guiFuera = true;
			//choose if extraaurigas
			if (this.circo == string.Empty) {
				// Extra aurigas are re-rolled only on entering a region's first circus, not when
				// clicking the current one again.
				if (UnityEngine.Random.Range(0,2) == 0)
					this.datosJugador.GetComponent<Datos>().aurigasExtras = false;
				else
					this.datosJugador.GetComponent<Datos>().aurigasExtras = true;
			}
			// Datos.region is written here as well, since this is the path that starts play in a
			// newly chosen region.
			this.datosJugador.GetComponent<Datos>().circo = this.destino;
			this.datosJugador.GetComponent<Datos>().categoria = this.categoria;
			this.datosJugador.GetComponent<Datos>().carriles = this.carriles;
			this.datosJugador.GetComponent<Datos>().ovalo = this.ovalo;
			this.datosJugador.GetComponent<Datos>().region = this.region;
			// Leaders change only on the first circus after a region change. At campaign start the
			// leader lists were never built in Start, so cambiaLideres must not run.
			if (!this.comienzoCampana && this.circo == string.Empty)
				this.cambiaLideres(true);
			Application.LoadLevel(3);
		}
	}

	/// <summary>
	/// Randomly rewrites five of the six leader slots for the category now stored in Datos,
	/// possibly hands the player's faction slot to one of their own teams, and writes both lists
	/// back to Datos as '|'-joined strings.
	/// </summary>
	private void cambiaLideres(bool cambioRegion=false) {    //calcula que líderes se actualizan esta vuelta, aleatoriamente
		// Splits five replacements between global copies and new locals. Higher categories pull in
		// more global leaders: category 3 gives 2 global and 3 local, category 6 gives 4 global
		// and 1 local.
		int cuantosGlobalTocan = this.datosJugador.GetComponent<Datos>().categoria/2 + 1;
		int cuantosLocalTocan = 4-this.datosJugador.GetComponent<Datos>().categoria/2;
		// After a region change one fewer global and one more local is drawn, e.g. category 3
		// gives 1 and 4. In both cases the counts add to 5 for categories 1 to 6.
		if (cambioRegion) {
			cuantosGlobalTocan = this.datosJugador.GetComponent<Datos>().categoria/2;
			cuantosLocalTocan = 5-this.datosJugador.GetComponent<Datos>().categoria/2;
		}
		// Builds a random order of the slots 0 to 5 by redrawing until all six distinct values are
		// in. The loops below consume it in order, so no slot is replaced twice and the last entry
		// is left as it was.
		ArrayList losCuales = new ArrayList();
		while (losCuales.Count < 6) {
			int posible = UnityEngine.Random.Range(0,6);
			if (!losCuales.Contains(posible))
				losCuales.Add(posible);
		}
		// Shared cursor into losCuales; the global loop advances it first, and the local loop
		// continues from where it stopped.
		int cuales = 0;
		for (; cuantosGlobalTocan > 0; cuantosGlobalTocan--) {    //primero, globales metiendo su nom como locals
			// A global leader is placed into the same slot of the local list.
			Lider global = (Lider)this.lideresGlobales[(int)losCuales[cuales]];
			this.lideresLocales[(int)losCuales[cuales]] = global;
			cuales++;
		}
		// maxTriunfos is whatever Lider.dimeMaxTriunfos returns for the team string; it sets the
		// win range below and the faction unlock check.
		int maxTriunfos = Lider.dimeMaxTriunfos(this.datosJugador.GetComponent<Datos>().equipos);		//ahora los demas trienfan
		// Upper bound for new leaders' wins: the larger of maxTriunfos + 4 and four times the
		// category. For maxTriunfos 3 at category 2, 7 is raised to 8.
		int superMaxTriu = maxTriunfos+4;
		if (superMaxTriu < this.categoria*4)
			superMaxTriu = this.categoria*4;
		for (; cuantosLocalTocan > 0; cuantosLocalTocan--) {
			// The local shadows the region field on purpose: it starts as the current region and
			// may be swapped for a random one.
			string region = this.region;						//busco la region, no cambio
			// Chance of drawing a region at random grows with category. Category 1 never changes
			// it (Range(0,1) is always 0), 2 and 3 change it half the time, 4 and 5 two thirds, 6
			// three quarters. The random pick of seven may still be the current region.
			if (UnityEngine.Random.Range(0,1+this.datosJugador.GetComponent<Datos>().categoria/2) != 0) {	//pero si quieres cambio
				switch(UnityEngine.Random.Range(0,7)) {
				case 0:
					region = "Italia";
					break;
				case 1:
					region = "Hispania";
					break;
				case 2:
					region = "Galia";
					break;
				case 3:
					region = "Macedonia";
					break;
				case 4:
					region = "Syria";
					break;
				case 5:
					region = "Aegyptus";
					break;
				case 6:
					region = "Africa";
					break;
				}
			}
			// Nombres.AsignaNombres fills the list through ref, given the region and the names
			// already in use; only the first entry is read.
			ArrayList nombre = new ArrayList();					//nombro un nuevo lider para el jugador y su faccion
			Nombres.AsignaNombres(region, 1,
			                      this.datosJugador.GetComponent<Datos>().nombresVigentes, ref nombre);
			string nacion = Lider.dimeNacionalidad(region);
			// Integer Random.Range excludes the upper bound, so with superMaxTriu 8 the new leader
			// gets 2 to 7 wins.
			int triunfosNuevo = UnityEngine.Random.Range(2,superMaxTriu);
			Lider nuevo = new Lider((int)losCuales[cuales], (string)nombre[0], nacion, triunfosNuevo);
			Lider viejo = (Lider)this.lideresLocales[(int)losCuales[cuales]];
			// A slot held by a leader with mio set is replaced only by a challenger with more
			// wins; any other slot is always replaced. A rejected candidate's name is not added to
			// nombresVigentes.
			if (!viejo.mio || (viejo.mio && viejo.triunfos < triunfosNuevo)) {
				this.datosJugador.GetComponent<Datos>().nombresVigentes += (string)nombre[0];
				this.lideresLocales[(int)losCuales[cuales]] = nuevo;
				// The matching global slot is taken over only when the new leader's wins exceed
				// the global holder's.
				if (nuevo.triunfos > ((Lider)this.lideresGlobales[(int)losCuales[cuales]]).triunfos)
					this.lideresGlobales[(int)losCuales[cuales]] = nuevo;
			}
			cuales++;
		}
		//ultima cosa, desbloquean reys
		int cual = this.datosJugador.GetComponent<Datos>().faccion;
		// The player's faction slot, read from Datos.faccion, is handed to one of their teams when
		// its leader is not mio and has no more wins than maxTriunfos.
		if (!((Lider)this.lideresLocales[cual]).mio && ((Lider)this.lideresLocales[cual]).triunfos <= maxTriunfos) {
			string[] cadenasEquipos = null;
			string equipos = this.datosJugador.GetComponent<Datos>().equipos;
			cadenasEquipos = equipos.Split(new char[] {'|'});
			bool encontrado = false;
			// Looks through the first four team pieces for the first whose text contains "TR:"
			// followed by maxTriunfos; the split must yield at least four pieces.
			string buscoTriunfos = "TR:"+maxTriunfos;
			for (int i = 0; i < 4 && !encontrado; i++) {
				if (cadenasEquipos[i] != string.Empty && cadenasEquipos[i].Contains(buscoTriunfos)) {
					encontrado = true;
					// NO: and NA: fields are read as the text after the tag up to the next '¬'.
					int inicioNombre = cadenasEquipos[i].IndexOf("NO:")+3;
					string nom = cadenasEquipos[i].Substring(inicioNombre, cadenasEquipos[i].IndexOf("¬",inicioNombre)-inicioNombre);
					int inicioNacion = cadenasEquipos[i].IndexOf("NA:")+3;
					string nac = cadenasEquipos[i].Substring(inicioNacion, cadenasEquipos[i].IndexOf("¬",inicioNacion)-inicioNacion);
					// The new leader takes the slot's index and maxTriunfos wins, and is flagged
					// mio, so later reshuffles can only replace it with a leader who has more
					// wins.
					Lider supreme = new Lider(cual, nom, nac, maxTriunfos);
					supreme.mio = true;
					this.lideresLocales[cual] = supreme;
					// Flag left in Datos for the next scene to find; nothing here clears it.
					this.datosJugador.GetComponent<Datos>().liderLocalNuevo = true;
				}
			}
		}
		//guardo en cadenas y mando
		string cachoLocal = string.Empty;
		// Written back as six '|'-separated pieces in slot order, the layout Start splits and
		// reads by index on the next visit.
		for (int i = 0; i < 5; i++)
			cachoLocal += ((Lider)this.lideresLocales[i]).enCadena() + "|";
		cachoLocal += ((Lider)this.lideresLocales[5]).enCadena();
		string cachoGlobal = string.Empty;
		for (int i = 0; i < 5; i++)
			cachoGlobal += ((Lider)this.lideresGlobales[i]).enCadena() + "|";
		cachoGlobal += ((Lider)this.lideresGlobales[5]).enCadena();
		
		// Only the strings in Datos survive the scene load; the ArrayLists are rebuilt from them
		// by Start next time.
		this.datosJugador.GetComponent<Datos>().lideresLocales = cachoLocal;
		this.datosJugador.GetComponent<Datos>().lideresGlobales = cachoGlobal;
	}
}

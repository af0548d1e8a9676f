/*
 * Runs the opening scene: a JugadorPres figure moves right through a series of stops where the
 * user picks a game mode, a faction, then campaign names or upgrades, difficulty and a circos
 * entry, before a race or campaign scene loads. finalizaActo advances acto, sets the target x in
 * marcaX and starts movement. FixedUpdate moves the figure until it arrives, and Update and OnGUI
 * compare its x and acto to choose what to fade in and draw. Confirmed taps reach pulsado, which
 * dispatches to asignaModo, asignaFaccion or asignaMejora. Choices go to the Datos component of
 * DatosJugador, which survives scene loads; circos and the active campaign come from the current
 * file.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;

/// <summary>
/// Runs on the camera object: camera, audio and transform below all refer to it, so changing
/// transform.position.x scrolls the view along with the figure.
/// </summary>
public class Presentacion : MonoBehaviour {

	/// <summary>
	/// These prefab and texture fields, down to aurigaCabezasDorada, are read only in Start, which
	/// copies them into JugadorPres static fields before the first JugadorPres is constructed.
	/// </summary>
	public GameObject cuadrigaLigera1;
	public GameObject cuadrigaMedia1;
	public GameObject cuadrigaPesada1;
	
	public GameObject cuadrigaLigera2;
	public GameObject cuadrigaMedia2;
	public GameObject cuadrigaPesada2;
	
	public GameObject cuadrigaLigera3;
	public GameObject cuadrigaMedia3;
	public GameObject cuadrigaPesada3;
	
	public GameObject caballoNegro;
	public GameObject caballoBlanco;
	public GameObject caballoRojo;
	public GameObject caballoCrema;
	public GameObject caballoMarron;
	public GameObject caballoNaranja;
	public GameObject caballoOscuro;
	public GameObject caballoChampan;
	public GameObject caballoGris;
	
	public GameObject aurigaDefecto;
	public GameObject aurigaColores;
	
	public GameObject aurigaCabezasBase;
	public Texture2D aurigaCabezasBaseCalva;
	public Texture2D aurigaCabezasBaseMarron;
	public Texture2D aurigaCabezasBaseRubia;
	public GameObject aurigaCabezasAcero;
	public GameObject aurigaCabezasDorada;
	
	/// <summary>
	/// Active upgrade-icon prefabs. When a stat gains a level, the scene placeholder named like
	/// Estrella1Des is found, a copy of the matching prefab is made at its position and rotation
	/// and renamed Estrella1Ac, and the placeholder is destroyed; level 1 uses the objects ending
	/// in 1 and level 2 those ending in 2.
	/// </summary>
	public GameObject estrella;
	public GameObject corazon;
	public GameObject rayo;
	public GameObject martillo;
	public GameObject flecha;
	public GameObject gota;	
	
	public Texture2D exit;
	public Texture2D soundOn;
	public Texture2D soundOff;
	public Texture2D reset;
	public Texture2D race;
	
	/// <summary>
	/// city confirms campaign setup; the other textures show the selected circos entry in single
	/// play, matched by upper-case name in OnGUI, with alexandria used for any name not matched
	/// there.
	/// </summary>
	public Texture2D city;
	public Texture2D alexandria;
	public Texture2D antinopolis;
	public Texture2D oxyrhynchus;
	public Texture2D cyrene;
	public Texture2D leptisMagna;
	public Texture2D gortyn;
	public Texture2D camulodunum;
	public Texture2D treverorum;
	public Texture2D santonum;
	public Texture2D arelate;
	public Texture2D lugdunum;
	public Texture2D vienna;
	public Texture2D antioch;
	public Texture2D caesareaCoastal;
	public Texture2D caesareaInland;
	public Texture2D tirus;
	public Texture2D gerasa;
	public Texture2D bostra;
	public Texture2D carthago;
	public Texture2D sitifis;
	public Texture2D thysdrus;
	public Texture2D thugga;
	public Texture2D utica;
	public Texture2D claudiaCaesarea;
	public Texture2D mirobriga;
	public Texture2D corduba;
	public Texture2D emeritaAugusta;
	public Texture2D saguntum;
	public Texture2D tarraco;
	public Texture2D toletum;
	public Texture2D nicopolis;
	public Texture2D trimontium;
	public Texture2D aphrodisias;
	public Texture2D constantinople;
	public Texture2D corinth;
	public Texture2D thessalonica;
	public Texture2D mediolanum;
	public Texture2D siena;
	public Texture2D aquileia;
	public Texture2D bovillae;
	public Texture2D romeMaxentius;
	public Texture2D romeNero;
	public Texture2D circusMaximus;
	
	/// <summary>
	/// datosJugador holds the Datos component and is kept across scene loads; the two cortinilla
	/// objects are curtains whose z positions FixedUpdate moves apart to open the scene and
	/// together before a load.
	/// </summary>
	private GameObject datosJugador;
	private GameObject cortinillaAbajo;
	private GameObject cortinillaArriba;
	
	/// <summary>
	/// The figure that travels between stops. asignaFaccion replaces it with a new object, and its
	/// dameX() gates the input and drawing of every act.
	/// </summary>
	private JugadorPres jugador;
	
	/// <summary>
	/// Current act: 0 curtains opening, 1 mode choice, 2 faction choice, 3 upgrades or names, 4
	/// leaving the scene. It changes only in finalizaActo, either by one step or straight to 4.
	/// </summary>
	private int acto;
	
	/// <summary>
	/// Target x of the current move. FixedUpdate moves the figure while its x is below this, and
	/// asignaModo, asignaFaccion and asignaMejora ignore input until the figure has reached it.
	/// Each finalizaActo call replaces the value.
	/// </summary>
	private float marcaX = -170f;
	private float tiempoComienzo;
	public float tiempoTranscurrido;
	public AudioClip bucle;
	/// <summary>
	/// Mirror of Datos.sonidoActivado; the OnGUI toggle writes both, and Update starts or stops the
	/// audio source to match.
	/// </summary>
	private bool soundAct;
	/// <summary>
	/// Set by the restart buttons; once true, OnGUI draws nothing and FixedUpdate closes the
	/// curtains and reloads scene 1.
	/// </summary>
	private bool reiniciarNivel;
	private bool parpadeoUp = true; 
	
	/// <summary>
	/// Label alphas. Update fades PRESENTS in and back out, and raises each act prompt toward 0.8,
	/// pinning it there once the next act starts.
	/// </summary>
	private float alfaPresent;
	private float alfaSelectMode;
	private float alfaSelectFaction;
	private float alfaSelectUpgrades;
	
	public GUIStyle miInterfaz;
	public GUIStyle miInterfazMedium;
	public GUIStyle miInterfazBoton;
	public GUIStyle miInterfazGrid;
	public GUIStyle miInterfazTextField;
	public GUIStyle miInterfazTextFieldMedium;
	public GUIStyle interfazTooltip;
	
	/// <summary>
	/// True while the figure stands waiting for a choice, false while FixedUpdate moves it toward
	/// marcaX; finalizaActo clears it and FixedUpdate sets it again on arrival.
	/// </summary>
	public bool dandoOrdenes = true;
	/// <summary>
	/// Set when Start has to create the current file; while true, FixedUpdate pulses the scale of
	/// the Howtoplay0 object.
	/// </summary>
	public bool primeraVez;
	private GameObject howToPlay;
	private ArrayList resolucionesV;
	
	/// <summary>
	/// Entries of the saved-campaign grid: index 0 is the literal new campaign, followed by the
	/// saved campaign names, newest first.
	/// </summary>
	private ArrayList campanasV;
	/// <summary>
	/// Empty means no saved campaign is selected; otherwise it holds the text after campaign_ in a
	/// save file name.
	/// </summary>
	public string campanaActual = string.Empty;
	private bool muestraSaves;
	
	/// <summary>
	/// Upgrade points left in single-play act 3. asignaMejora accepts input only while this is
	/// above zero, and OnGUI swaps the prompt for the race button once it is zero or below.
	/// </summary>
	public int mejorasPendientes = 3;
	private int hardMode;
	private bool staticTurn = true;
	
	private bool campanaIron;
	private bool campana;
	
	/// <summary>
	/// circos holds the names read from the current file, whose first entry may be '@' plus the
	/// active campaign name; circoElegido indexes the entry shown and loaded in single play.
	/// </summary>
	private string[] circos;
	private int circoElegido;
	
	private string textFieldString = string.Empty;
	private string textFieldStringAuriga1 = string.Empty;
	private string textFieldStringAuriga2 = string.Empty;
	private string textFieldStringAuriga3 = string.Empty;
	
	private string[] selectionStrings;
	private int selectionGridInt = -1;
	
	/// <summary>
	/// Order matters here: the current file must exist before it is read below, the JugadorPres
	/// statics must be set before the figure is built, and the camera must already be at its
	/// restart position when the figure's start x is taken from it.
	/// </summary>
	void Start(){
	
		// Pulsable is used through static members, so any selection it holds is cleared before
		// this scene uses it.
		Pulsable.reset();
		
		// A missing current file counts as a first launch: the file is created with the default
		// circos list and no '@' campaign entry, and primeraVez starts the how-to-play pulse.
		// BinaryWriter.Write(string) stores a length prefix, which the later ReadString calls
		// expect.
		if(!File.Exists(Application.persistentDataPath + "/current")) {
			primeraVez = true;
			using (BinaryWriter writer = new BinaryWriter(File.Open(Application.persistentDataPath + "/current", FileMode.Create)))
			{
				writer.Write("CYRENE|SANTONUM|CAESAREAINLAND|THUGGA|MIROBRIGA|SIENA|NICOPOLIS");
				writer.Close();
			}
		}
		
		DirectoryInfo dirInfo = new DirectoryInfo(Application.persistentDataPath);
		// Saved campaigns are the files named campaign_*, keyed by last write time, so the
		// SortedList holds them oldest first; the stored value is everything after the first
		// underscore, so campaign_Rome_2 becomes Rome_2.
		FileInfo[] files = dirInfo.GetFiles("campaign_*");
		SortedList campanasPorFecha = new SortedList();
		foreach (FileInfo f in files)
		{
			campanasPorFecha.Add(f.LastWriteTime, f.Name.Substring(f.Name.IndexOf('_') + 1));
		}
		
		// Walking the sorted values backwards puts the newest save right after the fixed new
		// campaign entry; with saves A (older) and B (newer) the list becomes new campaign, B, A.
		IList nombres = campanasPorFecha.GetValueList();
		campanasV = new ArrayList();
		campanasV.Add("new campaign");
		for (int q = campanasPorFecha.Count - 1; q >= 0; q--)
		{
			campanasV.Add(nombres[q]);
		}
		
		JugadorPres.cuadrigaLigera1 = this.cuadrigaLigera1; JugadorPres.cuadrigaMedia1 = this.cuadrigaMedia1; JugadorPres.cuadrigaPesada1 = this.cuadrigaPesada1;
		JugadorPres.cuadrigaLigera2 = this.cuadrigaLigera2; JugadorPres.cuadrigaMedia2 = this.cuadrigaMedia2; JugadorPres.cuadrigaPesada2 = this.cuadrigaPesada2;
		JugadorPres.cuadrigaLigera3 = this.cuadrigaLigera3; JugadorPres.cuadrigaMedia3 = this.cuadrigaMedia3; JugadorPres.cuadrigaPesada3 = this.cuadrigaPesada3;
		JugadorPres.caballoNegro = this.caballoNegro; JugadorPres.caballoBlanco = this.caballoBlanco; JugadorPres.caballoRojo = this.caballoRojo; JugadorPres.caballoCrema = this.caballoCrema; JugadorPres.caballoMarron = this.caballoMarron; JugadorPres.caballoNaranja = this.caballoNaranja; JugadorPres.caballoOscuro = this.caballoOscuro; JugadorPres.caballoChampan = this.caballoChampan; JugadorPres.caballoGris = this.caballoGris;
		JugadorPres.aurigaDefecto = this.aurigaDefecto; JugadorPres.aurigaColores = this.aurigaColores;
		JugadorPres.aurigaCabezasBase = this.aurigaCabezasBase; JugadorPres.aurigaCabezasBaseCalva = this.aurigaCabezasBaseCalva; JugadorPres.aurigaCabezasBaseMarron = this.aurigaCabezasBaseMarron; JugadorPres.aurigaCabezasBaseRubia = this.aurigaCabezasBaseRubia; JugadorPres.aurigaCabezasAcero = this.aurigaCabezasAcero; JugadorPres.aurigaCabezasDorada = this.aurigaCabezasDorada;
		
		cortinillaAbajo = GameObject.Find("CortinillaAbajo");
		cortinillaArriba = GameObject.Find("CortinillaArriba");
		
		howToPlay = GameObject.Find("Howtoplay0");
		
		// Picks one of six faction profiles at random for the figure shown before any choice.
		// Random.Range(0,6) returns 0 to 5. Each profile sets exactly three stats to 1 and matches
		// what asignaFaccion gives the same faction index; case 0 sets vidaAuriga, calidadCuadriga
		// and velocidadCaballos, as FaccionAlbata0 does.
		int faccionDef = 0, vidaCaballosDef = 0, nivelAurigaDef = 0, vidaAurigaDef = 0, tamanoCuadrigaDef = 0, velocidadCaballosDef = 0, calidadCuadrigaDef = 0;
		switch (UnityEngine.Random.Range(0,6)) {
			case 0 :
				faccionDef = 0; nivelAurigaDef = 0; tamanoCuadrigaDef = 0; velocidadCaballosDef = 1; vidaCaballosDef = 0; vidaAurigaDef = 1; calidadCuadrigaDef = 1;
				break;
			case 1 :
				faccionDef = 1; tamanoCuadrigaDef = 0; vidaCaballosDef = 1; nivelAurigaDef = 1; vidaAurigaDef = 1; velocidadCaballosDef = 0; calidadCuadrigaDef = 0;
				break;
			case 2 :
				faccionDef = 2; tamanoCuadrigaDef = 0; velocidadCaballosDef = 1; vidaAurigaDef = 0; nivelAurigaDef = 1; vidaCaballosDef = 0; calidadCuadrigaDef = 1;
				break;
			case 3 :
				faccionDef = 3; nivelAurigaDef = 0; tamanoCuadrigaDef = 1; vidaCaballosDef = 1; vidaAurigaDef = 1; velocidadCaballosDef = 0; calidadCuadrigaDef = 0;
				break;
			case 4 :
				faccionDef = 4; tamanoCuadrigaDef = 1; velocidadCaballosDef = 1; vidaAurigaDef = 0; nivelAurigaDef = 0; vidaCaballosDef = 1; calidadCuadrigaDef = 0;
				break;
			case 5 :
				faccionDef = 5; tamanoCuadrigaDef = 1; velocidadCaballosDef = 0; calidadCuadrigaDef = 1; vidaAurigaDef = 0; vidaCaballosDef = 0; nivelAurigaDef = 1;
				break;
		}
		
		// After a restart the previous Datos object survives under the name DatosJugadorRe. It is
		// kept, the fresh DatosJugador in this scene is destroyed, and the survivor takes the
		// normal name and has reset() called before its flags are read below.
		if (GameObject.Find("DatosJugadorRe") != null){
			datosJugador = GameObject.Find("DatosJugadorRe");
			Destroy(GameObject.Find("DatosJugador"));
			datosJugador.name = "DatosJugador";
			datosJugador.GetComponent<Datos>().reset();
		} else {
			datosJugador = GameObject.Find("DatosJugador");
		}
		// Keeps the object through Application.LoadLevel, so the values written to its Datos in
		// this scene are still there in the next one.
		DontDestroyOnLoad(datosJugador);
		
		// Half the visible width in world units, because an orthographic size is half the view
		// height; size 10 on a 1280×720 screen gives 10 × 1280 / 720 ≈ 17.8. The float size comes
		// first, so the division is not integer.
		float delta = camera.orthographicSize * Screen.width / Screen.height;
		
		// A restart sets inicioAvanzado, so the camera starts at −86, the act-1 stop, with the
		// intro audio stopped; the figure built next takes its x from this position.
		if (datosJugador.GetComponent<Datos>().inicioAvanzado){
			audio.Stop();
			transform.position = new Vector3(-86, transform.position.y, transform.position.z);
		}
		
		// The last argument is an x 10 units left of the view's left edge, for the numbers above
		// camera x − 27.8.
		jugador = new JugadorPres(faccionDef, nivelAurigaDef, vidaAurigaDef, tamanoCuadrigaDef, calidadCuadrigaDef, velocidadCaballosDef, vidaCaballosDef, transform.position.x - 10 - delta);
		
		// The current file holds one length-prefixed string of names separated by '|'. A first
		// entry starting with '@' names the active campaign, so circoElegido starts at 1 to skip
		// it. Random.Range with int arguments excludes the upper bound, giving 0 to 6 for the
		// default seven names, or 1 to 2 for '@Team|A|B'.
		BinaryReader bReader = new BinaryReader(File.Open(Application.persistentDataPath + "/current", FileMode.Open));
		try
		{
			string text = bReader.ReadString();
			char[] delim = new[] {'|'};
			circos = text.Split(delim);
			if (circos[0][0] == '@') {
				circoElegido = 1;
				campanaActual = circos[0].Substring(1);
			}
			circoElegido = UnityEngine.Random.Range(circoElegido, circos.Length);
		} 
		catch (EndOfStreamException e)
		{
			Debug.Log ("Fichero current mal leido: " + e.GetType().Name);
		} 
		finally
		{
			bReader.Close();
		}
		
		// With no active campaign the ModoReset0 button is put at y −1; OnGUI moves it to y 5 when
		// a saved campaign is chosen and back to −1 for new campaign.
		if(campanaActual == string.Empty) {
			GameObject resetgo = GameObject.Find("ModoReset0");
			if(resetgo != null) {
				resetgo.transform.position = new Vector3(resetgo.transform.position.x, -1f, resetgo.transform.position.z);
			}
		}
		
		soundAct = datosJugador.GetComponent<Datos>().sonidoActivado;
		if(!soundAct) {
			audio.Stop();
		}
		
		dandoOrdenes = true;
	}
	
	/// <summary>
	/// Immediate-mode UI, run one or more times per frame, so every widget is rebuilt on each call
	/// from the current fields. Which branch draws depends on the figure's x and acto, so nothing
	/// appears for an act until the figure reaches its stop.
	/// </summary>
	void OnGUI(){
	
		// A tooltip-styled button centred on the position stored in Pulsable acts as the second
		// tap that confirms a selection; clicking it runs pulsado and clears the selection.
		if (Pulsable.activo){
			if (GUI.Button(new Rect(Pulsable.posX - Pulsable.ancho/2, Pulsable.posY - Pulsable.largo/2, Pulsable.ancho, Pulsable.largo), Pulsable.texto, interfazTooltip)){
				pulsado();
				Pulsable.reset();
			}
		}

		if (!reiniciarNivel){
		
			// Sound, restart and quit buttons appear from −86 until acto 4. Screens 1024 wide or
			// less get 42-pixel buttons spaced 47 pixels from the right edge; wider ones get
			// 68-pixel buttons spaced 83 pixels, raised 17 pixels on screens exactly 1280 wide.
			if (jugador.dameX() >= -86 && acto != 4) {	
				if (Screen.width <= 1024) {									
					if (soundAct) {
					if (GUI.Button(new Rect(Screen.width - 141, Screen.height * 0.345f, 42, 42), soundOn, miInterfaz)){ 
						soundAct = false;
						datosJugador.GetComponent<Datos>().sonidoActivado = false;
					}
				} else {
					if (GUI.Button(new Rect(Screen.width - 141, Screen.height * 0.345f, 42, 42), soundOff, miInterfaz)){
						soundAct = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = true;
					}
					}
					// Restart: the flags written to Datos and the DatosJugadorRe name let Start in
					// the reloaded scene keep this object and skip the intro; reiniciarNivel hands
					// the reload itself to FixedUpdate.
					if (GUI.Button(new Rect(Screen.width - 94, Screen.height * 0.345f, 42, 42), reset, miInterfaz) ) {
						datosJugador.GetComponent<Datos>().inicioAvanzado = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = soundAct;
						datosJugador.name = "DatosJugadorRe";
						reiniciarNivel = true;
					}
					if (GUI.Button(new Rect(Screen.width - 47, Screen.height * 0.345f, 42, 42), exit, miInterfaz) ) {
						Application.Quit();
					}
				} else {
				if (soundAct) {
					if (GUI.Button(new Rect(Screen.width - 239, Screen.height * 0.33f - (Screen.width == 1280 ? 17 : 0), 68, 68), soundOn, miInterfaz)){
						soundAct = false;
						datosJugador.GetComponent<Datos>().sonidoActivado = false;
					}
				} else {
					if (GUI.Button(new Rect(Screen.width - 239, Screen.height * 0.33f - (Screen.width == 1280 ? 17 : 0), 68, 68), soundOff, miInterfaz)){ 
						soundAct = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = true;
					}
				}
					if (GUI.Button(new Rect(Screen.width - 156, Screen.height * 0.33f - (Screen.width == 1280 ? 17 : 0), 68, 68), reset, miInterfaz) ) {
						datosJugador.GetComponent<Datos>().inicioAvanzado = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = soundAct;
						datosJugador.name = "DatosJugadorRe";
						reiniciarNivel = true;
					}
					if (GUI.Button(new Rect(Screen.width - 73, Screen.height * 0.33f - (Screen.width == 1280 ? 17 : 0), 68, 68), exit, miInterfaz) ) {
						Application.Quit();
					}
				}
			}
			
			// PRESENTS is drawn in black with the alpha Update fades while the figure is between x
			// −365 and −295.
			if (jugador.dameX() >= -365 && jugador.dameX() <= -295){
			
				GUI.color = new Color(0, 0, 0, alfaPresent);
			
				GUI.Label(new Rect(Screen.width * 0.5f - 160, Screen.height * 0.5f - 25, 320, 50), "PRESENTS", miInterfaz);
				return;
				
			} else if (jugador.dameX() >= -86 && acto == 1){
			
				// Act 1 first shows the campaign button, labelled new campaign or team plus the
				// selected name. It opens the saves grid only when campanasV holds at least one
				// saved name besides its first entry.
				if (!muestraSaves) {
					string cad = campanaActual == string.Empty ? "new campaign" : "team " + campanaActual + " campaign";
					if (GUI.Button(new Rect(Screen.width - dameLongitudBoton(cad) - 15, Screen.height * 0.615f, dameLongitudBoton(cad), 22), cad, miInterfazBoton)) {
						if(campanasV.Count > 1) {
							muestraSaves = true;
						}
					}
					
					GUI.color = new Color(0, 0, 0, alfaSelectMode);
				
					GUI.Label(new Rect(5, Screen.height * 0.345f + 3, 800, 50), "SELECT AND CONFIRM GAME MODE", miInterfaz);
					return;
				} else {
					selectionStrings = new string[campanasV.Count];
					for (int k = 0; k < campanasV.Count; k++) {
						selectionStrings[k] = (string)campanasV[k];
					}
					// Columns are (Screen.width − 20) / 250 in integer division, and nrows counts
					// the extra rows. At width 1280 there are 5 columns: 3 entries give nrows 0
					// and a one-row grid starting at x 1280 − 770 = 510, while 7 entries give
					// nrows 1 and a grid 54 pixels high starting at x 10.
					int nrows = (campanasV.Count - 1) / ((Screen.width - 20) / 250);
					selectionGridInt = GUI.SelectionGrid(new Rect(nrows > 0 ? 10 : Screen.width - (250 * campanasV.Count + 20), Screen.height * 0.615f -5f, Screen.width - 20, 27 * (1 + nrows)), -1, selectionStrings, (Screen.width - 20) / 250, miInterfazGrid);
					// Passing −1 as the selected index makes the grid return −1 until an entry is
					// clicked. Entry 0 clears the campaign and lowers ModoReset0 to y −1; any
					// other entry selects that save and raises ModoReset0 to y 5. Either way the
					// grid closes.
					if (selectionGridInt != -1) {
						if (selectionGridInt == 0) {
							campanaActual = string.Empty;
							GameObject resetgo = GameObject.Find("ModoReset0");
							if(resetgo != null) {
								resetgo.transform.position = new Vector3(resetgo.transform.position.x, -1f, resetgo.transform.position.z);
							}
						} else {
							campanaActual = (string)campanasV[selectionGridInt];
							GameObject resetgo = GameObject.Find("ModoReset0");
							if(resetgo != null) {
								resetgo.transform.position = new Vector3(resetgo.transform.position.x, 5f, resetgo.transform.position.z);
							}
						}
						muestraSaves = false;
					}
				}
			
			} else if (jugador.dameX() >= 70 && acto == 2){
			
				GUI.color = new Color(0, 0, 0, alfaSelectFaction);
			
				GUI.Label(new Rect(5, Screen.height * 0.345f + 3, 800, 50), "SELECT AND CONFIRM FACTION", miInterfaz);
				return;

			} else if (jugador.dameX() >= 214 && acto == 3){
			
				// Campaign act 3: turn-mode and campaign-type toggles, the team name, three auriga
				// names and the city button that confirms. Single play uses the else branch.
				if(campana){
					// Each toggle shows the current setting and flips it on click, writing the new
					// value to Datos too, so the field and Datos stay in step.
					if(staticTurn) {
						if (GUI.Button(new Rect(Screen.width/2 - dameLongitudBoton("STATIC TURNS") - 7, Screen.height * 0.62f, dameLongitudBoton("STATIC TURNS"), 22), "STATIC TURNS", miInterfazBoton)){
							staticTurn = false;
							datosJugador.GetComponent<Datos>().staticTurn = false;
						}
					} else {
						if (GUI.Button(new Rect(Screen.width/2 - dameLongitudBoton("DYNAMIC TURNS") - 7, Screen.height * 0.62f, dameLongitudBoton("DYNAMIC TURNS"), 22), "DYNAMIC TURNS", miInterfazBoton)){
							staticTurn = true;
							datosJugador.GetComponent<Datos>().staticTurn = true;
						}
					}
					
					if(campanaIron) {
						if (GUI.Button(new Rect(Screen.width/2 + 7, Screen.height * 0.62f, dameLongitudBoton("epic campaign"), 22), "epic campaign", miInterfazBoton)){
							campanaIron = false;
							datosJugador.GetComponent<Datos>().campanaIron = false;
						}
					} else {
						if (GUI.Button(new Rect(Screen.width/2 + 7, Screen.height * 0.62f, dameLongitudBoton("normal campaign") + 18, 22), "normal campaign", miInterfazBoton)){
							campanaIron = true;
							datosJugador.GetComponent<Datos>().campanaIron = true;
						}
					}
					
					// The team name is capped at 12 characters. The check runs before the field is
					// drawn, so a character typed past the limit is removed on the next OnGUI
					// call.
					if (textFieldString.Length > 12){
						textFieldString = textFieldString.Substring (0, 12);
					}
					
					// Drops a final character that is one of < > : ' " / \ | ? * or a space. Only
					// the last character is checked, so each such character is removed as it is
					// typed at the end of the name.
					if (textFieldString.Length > 0){
						if (textFieldString[textFieldString.Length-1] == '<' || textFieldString[textFieldString.Length-1] == '>' || textFieldString[textFieldString.Length-1] == ':' || textFieldString[textFieldString.Length-1] == '\'' || textFieldString[textFieldString.Length-1] == '"' || textFieldString[textFieldString.Length-1] == '/' || textFieldString[textFieldString.Length-1] == '\\' || textFieldString[textFieldString.Length-1] == '|' || textFieldString[textFieldString.Length-1] == '?' || textFieldString[textFieldString.Length-1] == '*' || textFieldString[textFieldString.Length-1] == ' '){
							textFieldString = textFieldString.Substring (0, textFieldString.Length-1);
						}
					}
					
					if (Screen.width <= 1024) {
						textFieldString = GUI.TextField (new Rect (Screen.width/2 + 60, Screen.height * 0.46f + 10, 420, 40), textFieldString, miInterfazTextField);
					} else {
						textFieldString = GUI.TextField (new Rect (Screen.width/2 - 30, Screen.height * 0.46f + 10, 420, 40), textFieldString, miInterfazTextField);
					}
					// The city button appears only once a team name exists; it stores the name,
					// makes the auriga names distinct, saves them and ends the act with target x
					// 500.
					if (textFieldString != string.Empty){
						if (GUI.Button(new Rect(Screen.width * 0.57f, Screen.height * 0.718f, 164, 40), city, miInterfaz)){
							datosJugador.GetComponent<Datos>().nombreEquipo = textFieldString;
							
							// Repeated non-empty names get suffixes: Marcus, Marcus, Marcus
							// becomes Marcus, Marcus II, Marcus III, while Marcus, Titus, Marcus
							// or Titus, Marcus, Marcus turns the third into Marcus II. A suffix
							// needs a match with a non-empty name, so blank fields stay blank.
							if (textFieldStringAuriga1 != string.Empty && textFieldStringAuriga1 == textFieldStringAuriga2){
								textFieldStringAuriga2 += " II";
								if (textFieldStringAuriga1 == textFieldStringAuriga3){
									textFieldStringAuriga3 += " III";
								}
							}else if (textFieldStringAuriga1 != string.Empty && textFieldStringAuriga1 == textFieldStringAuriga3 || textFieldStringAuriga2 != string.Empty && textFieldStringAuriga2 == textFieldStringAuriga3){
								textFieldStringAuriga3 += " II";
							}
							
							// Stored as three '|'-separated names with blanks kept as empty slots,
							// e.g. Marcus||Titus when the second field is empty.
							datosJugador.GetComponent<Datos>().nombreAurigasInicial = textFieldStringAuriga1 + "|" +  textFieldStringAuriga2 + "|" +  textFieldStringAuriga3;
							finalizaActo(500f);
						}
					}
					
					if (textFieldStringAuriga1.Length > 10){
						textFieldStringAuriga1 = textFieldStringAuriga1.Substring(0, 10);
					}
					textFieldStringAuriga1 = GUI.TextField (new Rect (20, Screen.height * 0.5f, 150, 20), textFieldStringAuriga1, miInterfazTextFieldMedium);
					
					if (textFieldStringAuriga2.Length > 10){
						textFieldStringAuriga2 = textFieldStringAuriga2.Substring(0, 10);
					}
					textFieldStringAuriga2 = GUI.TextField (new Rect (200, Screen.height * 0.5f, 150, 20), textFieldStringAuriga2, miInterfazTextFieldMedium);
					
					if (textFieldStringAuriga3.Length > 10){
						textFieldStringAuriga3 = textFieldStringAuriga3.Substring(0, 10);
					}
					textFieldStringAuriga3 = GUI.TextField (new Rect (380, Screen.height * 0.5f, 150, 20), textFieldStringAuriga3, miInterfazTextFieldMedium);
					
					GUI.color = new Color(0, 0, 0, alfaSelectUpgrades);
					
					GUI.Label(new Rect(5, Screen.height * 0.345f + 3, 550, 50), "ENTER AURIGA NAMES ", miInterfaz);
					GUI.Label(new Rect(5, Screen.height * 0.46f, 520, 22), "LEAVE BLANK FOR RANDOM NAMES", miInterfazMedium);
		
					if (Screen.width <= 1024) {
						GUI.Label(new Rect(Screen.width / 2 + 40, Screen.height * 0.345f + 3, 500, 50), "ENTER TEAM ", miInterfaz);
					} else {
						GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height * 0.345f + 3, 500, 50), "ENTER TEAM NAME ", miInterfaz);
					}
				} else {
					// Single-play act 3. The circos name picks the button texture, and cirSize its
					// width; names not listed, ALEXANDRIA among them, keep alexandria and size
					// 180. The button is drawn at 1.4 times these, 252 × 49 pixels for size 180,
					// with its right edge 130 pixels left of screen centre.
					Texture2D cirExamp = alexandria;
					int cirSize = 180, cirPlus = 35;
					if (circos[circoElegido] == "ANTINOPOLIS") {
						cirExamp = antinopolis;
					} else if (circos[circoElegido] == "OXYRHYNCHUS") {
						cirExamp = oxyrhynchus;
					} else if (circos[circoElegido] == "CYRENE") {
						cirExamp = cyrene;
					} else if (circos[circoElegido] == "LEPTISMAGNA") {
						cirExamp = leptisMagna;
					} else if (circos[circoElegido] == "GORTYN") {
						cirExamp = gortyn;
					} else if (circos[circoElegido] == "CARTHAGO") {
						cirExamp = carthago;
					} else if (circos[circoElegido] == "SITIFIS") {
						cirExamp = sitifis;
					} else if (circos[circoElegido] == "THYSDRUS") {
						cirExamp = thysdrus;
					} else if (circos[circoElegido] == "THUGGA") {
						cirExamp = thugga;
					} else if (circos[circoElegido] == "UTICA") {
						cirExamp = utica;
					} else if (circos[circoElegido] == "CLAUDIACAESAREA") {
						cirExamp = claudiaCaesarea;
						cirSize = 197;
					} else if (circos[circoElegido] == "CAMULODUNUM") {
						cirExamp = camulodunum;
						cirSize = 197;
					} else if (circos[circoElegido] == "TREVERORUM") {
						cirExamp = treverorum;
					} else if (circos[circoElegido] == "SANTONUM") {
						cirExamp = santonum;
					} else if (circos[circoElegido] == "ARELATE") {
						cirExamp = arelate;
					} else if (circos[circoElegido] == "LUGDUNUM") {
						cirExamp = lugdunum;
					} else if (circos[circoElegido] == "VIENNA") {
						cirExamp = vienna;
					} else if (circos[circoElegido] == "MIROBRIGA") {
						cirExamp = mirobriga;
					} else if (circos[circoElegido] == "CORDUBA") {
						cirExamp = corduba;
					} else if (circos[circoElegido] == "EMERITAAUGUSTA") {
						cirExamp = emeritaAugusta;
						cirSize = 188;
					} else if (circos[circoElegido] == "SAGUNTUM") {
						cirExamp = saguntum;
					} else if (circos[circoElegido] == "TARRACO") {
						cirExamp = tarraco;
					} else if (circos[circoElegido] == "TOLETUM") {
						cirExamp = toletum;
					} else if (circos[circoElegido] == "MEDIOLANUM") {
						cirExamp = mediolanum;
					} else if (circos[circoElegido] == "SIENA") {
						cirExamp = siena;
					} else if (circos[circoElegido] == "AQUILEIA") {
						cirExamp = aquileia;
					} else if (circos[circoElegido] == "BOVILLAE") {
						cirExamp = bovillae;
					} else if (circos[circoElegido] == "ROMEMAXENTIUS") {
						cirExamp = romeMaxentius;
					} else if (circos[circoElegido] == "ROMENERO") {
						cirExamp = romeNero;
					} else if (circos[circoElegido] == "CIRCUSMAXIMUS") {
						cirExamp = circusMaximus;
						cirSize = 211;
					} else if (circos[circoElegido] == "NICOPOLIS") {
						cirExamp = nicopolis;
					} else if (circos[circoElegido] == "TRIMONTIUM") {
						cirExamp = trimontium;
					} else if (circos[circoElegido] == "APHRODISIAS") {
						cirExamp = aphrodisias;
					} else if (circos[circoElegido] == "CONSTANTINOPLE") {
						cirExamp = constantinople;
					} else if (circos[circoElegido] == "CORINTH") {
						cirExamp = corinth;
					} else if (circos[circoElegido] == "THESSALONICA") {
						cirExamp = thessalonica;
					} else if (circos[circoElegido] == "ANTIOCH") {
						cirExamp = antioch;
					} else if (circos[circoElegido] == "GERASA") {
						cirExamp = gerasa;
						} else if (circos[circoElegido] == "BOSTRA") {
						cirExamp = bostra;
					} else if (circos[circoElegido] == "CAESAREACOASTAL") {
						cirExamp = caesareaCoastal;
						cirSize = 195;
					} else if (circos[circoElegido] == "CAESAREAINLAND") {
						cirExamp = caesareaInland;
						cirSize = 186;
					} else if (circos[circoElegido] == "TIRUS") {
						cirExamp = tirus;
					}
						
					if (GUI.Button(new Rect(Screen.width/2 - cirSize * 1.4f - 130, Screen.height * 0.61f, cirSize * 1.4f, cirPlus * 1.4f), cirExamp, miInterfaz)){
						// Each click shows the next circos entry. After the last one it wraps to 1
						// when entry 0 is the '@' campaign marker, otherwise to 0, so the marker
						// is skipped; with the default seven names, index 6 wraps to 0.
						if (circoElegido < circos.Length - 1){
							circoElegido++;
						} else if (circos[0][0] == '@') {
							circoElegido = 1;
						} else {
							circoElegido = 0;
						}	
					}
					
					if (staticTurn) {
						if (GUI.Button(new Rect(Screen.width/2 - 120, Screen.height * 0.62f, 240, 22), "STATIC TURNS", miInterfazBoton)){
							staticTurn = false;
							datosJugador.GetComponent<Datos>().staticTurn = false;
						}
					} else {
						if (GUI.Button(new Rect(Screen.width/2 - 120, Screen.height * 0.62f, 240, 22), "DYNAMIC TURNS", miInterfazBoton)){
							staticTurn = true;
							datosJugador.GetComponent<Datos>().staticTurn = true;
						}
					}
					
					// Difficulty cycles NORMAL (0), HARD (1), VERY HARD (2), EASY (−1) and back to
					// NORMAL, each step also written to Datos.hardMode; all four buttons share one
					// position right of the turn toggle.
					if (hardMode == 0) {
						if (GUI.Button(new Rect(Screen.width/2 + 137, Screen.height * 0.62f, dameLongitudBoton("NORMAL difficulty"), 22), "NORMAL difficulty", miInterfazBoton)){
							hardMode = 1;
							datosJugador.GetComponent<Datos>().hardMode = 1;
						}
					} else if (hardMode == 1) {
						if (GUI.Button(new Rect(Screen.width/2 + 137, Screen.height * 0.62f, dameLongitudBoton("HARD difficulty"), 22), "HARD difficulty", miInterfazBoton)){
							hardMode = 2;
							datosJugador.GetComponent<Datos>().hardMode = 2;
						}
					} else if (hardMode == 2) {
						if (GUI.Button(new Rect(Screen.width/2 + 137, Screen.height * 0.62f, dameLongitudBoton("VERY HARD difficulty"), 22), "VERY HARD difficulty", miInterfazBoton)){
							hardMode = -1;
							datosJugador.GetComponent<Datos>().hardMode = -1;
						}
					} else if (hardMode == -1 ) {
						if (GUI.Button(new Rect(Screen.width/2 + 137, Screen.height * 0.62f, dameLongitudBoton("EASY difficulty"), 22), "EASY difficulty", miInterfazBoton)){
							hardMode = 0;
							datosJugador.GetComponent<Datos>().hardMode = 0;
						}
					}
					
					if(mejorasPendientes > 0) {
						GUI.color = new Color(0, 0, 0, alfaSelectUpgrades);
						string texto = "SELECT AND CONFIRM ";
						texto += "- ";
						for (int k = 0; k < mejorasPendientes; k++) texto += "I";
						texto += " UPGRADES";
						GUI.Label(new Rect(5, Screen.height * 0.345f + 3, 1024, 50), texto, miInterfaz);
					} else if (GUI.Button(new Rect(Screen.width * 0.57f, Screen.height * 0.718f, 176, 40), race, miInterfaz)){
						string mejoras = string.Empty;
						if (jugador.nivelAuriga > 0) mejoras += "e:" + jugador.nivelAuriga + "¬";
						if (jugador.vidaAuriga > 0) mejoras += "c:" + jugador.vidaAuriga + "¬";
						if (jugador.tamanoCuadriga > 0) mejoras += "m:" + jugador.tamanoCuadriga + "¬";
						if (jugador.calidadCuadriga > 0) mejoras += "r:" + jugador.calidadCuadriga + "¬";
						if (jugador.velocidadCaballos > 0) mejoras += "f:" + jugador.velocidadCaballos + "¬";
						if (jugador.vidaCaballos > 0) mejoras += "g:" + jugador.vidaCaballos + "¬";
						datosJugador.GetComponent<Datos>().enCarrera = -1;
						datosJugador.GetComponent<Datos>().equipos =  mejoras + "VE:" + UnityEngine.Random.Range(0, 6) + "¬VI:" + UnityEngine.Random.Range(0, 6) + "¬PE:" + jugador.colorPelo + "||||";
						finalizaActo(500f);
					}	
				}
				
				return;
			}
		}
	}
			
	/// <summary>
	/// Per-frame work: reads the first touch, ages the selection, fades labels by the figure's x
	/// and acto, keeps the camera with the moving figure and keeps the music in line with soundAct.
	/// </summary>
	void Update(){

		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		
		if (Input.touchCount != 0){
			Touch touch = Input.touches[0];
			
			// From −86 on, a new touch casts a ray up to 100 units from the main camera. A hit on
			// an object tagged Pulsable or Single selects it, unless it has the same name as the
			// object already selected, in which case pulsado confirms it. Taps that hit nothing
			// tagged leave the selection alone.
			if (touch.phase == TouchPhase.Began && jugador.dameX() >= -86){
				Ray inputRay = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit threeDInfo;
				if (Physics.Raycast(inputRay, out threeDInfo, 100)){
					if (threeDInfo.transform.gameObject.tag == "Pulsable" || threeDInfo.transform.gameObject.tag == "Single"){
						if (Pulsable.activo && Pulsable.objeto.name == threeDInfo.transform.gameObject.name){
							pulsado();
							Pulsable.reset();
						} else {						
							Pulsable.reset();
							Pulsable.inicializa(threeDInfo.transform.gameObject, campanaActual != string.Empty, transform.position.x);
						}
					}					
				} 
			} else if (touch.phase == TouchPhase.Began && jugador.dameX() < -86){
				// Before −86 any tap skips the intro: saltarIntro is called, the camera jumps to
				// the figure's x and the intro audio stops, after which the sound block below
				// starts the loop in this same call when sound is on.
				jugador.saltarIntro();
				transform.position = new Vector3(jugador.dameX(), transform.position.y, 0);
				audio.Stop();
			}
		}
		
		// The selection expires once Pulsable.tiempoVida, lowered by Time.deltaTime each frame,
		// reaches zero.
		if (Pulsable.activo){
			Pulsable.tiempoVida -= Time.deltaTime;
			if (Pulsable.tiempoVida <= 0){
				Pulsable.reset();
			}
		}
		
		
		
		// PRESENTS fades in at 0.7 per second up to 0.8 while x is below −335, then fades out at
		// 0.8 per second, clamped at 0, until −295; starting from 0, the fade-in takes about 1.14
		// seconds.
		if (jugador.dameX() >= -365 && jugador.dameX() <= -295){
			if (jugador.dameX() < -335){
				if (alfaPresent < 0.8f) {
					alfaPresent += 0.7f * Time.deltaTime;
				}
			} else {
				if (alfaPresent > 0){
					alfaPresent -= 0.8f * Time.deltaTime;
				}
				if (alfaPresent < 0){
					alfaPresent = 0;
				}
			}
		} else if ((jugador.dameX() >= -86 && acto == 1) || (jugador.dameX() < 70 && acto == 2)) {
			// The mode prompt rises at 0.5 per second and reaches 0.8 after 1.6 seconds, during
			// act 1 and the walk toward 70 in act 2.
			if (alfaSelectMode < 0.8f){
				alfaSelectMode += 0.5f * Time.deltaTime;
			} else {
				alfaSelectMode = 0.8f;
			}
		} else if ((jugador.dameX() >= 70 && acto == 2) || (jugador.dameX() < 214 && acto == 3)){
			// From the faction stop on, the mode alpha is pinned at 0.8 and the faction alpha
			// rises the same way, also during the walk toward 214.
			alfaSelectMode = 0.8f;	
			if (alfaSelectFaction < 0.8f){
				alfaSelectFaction += 0.5f * Time.deltaTime;
			} else {
				alfaSelectFaction = 0.8f;
			}
		} else if (jugador.dameX() >= 214 && acto == 3){
			alfaSelectFaction = 0.8f;
			if (alfaSelectUpgrades < 0.8f){
				alfaSelectUpgrades += 0.5f * Time.deltaTime;
			} else {
				alfaSelectUpgrades = 0.8f;
			}
		}
		
		// While the figure moves, the camera jumps to its x whenever the figure is ahead, the
		// camera is at most at 214 and acto is below 4; the camera never moves back.
		if (!dandoOrdenes){
			if (jugador.dameX() > transform.position.x){
				if (transform.position.x <= 214 && acto < 4){
					if (jugador.dameX() != transform.position.x){
						transform.position = new Vector3(jugador.dameX(), transform.position.y, 0);
					}
				}
			}
		}
		
		// Restarts the audio with bucle at volume 0.6 whenever sound is on and the source is
		// silent, and stops it when sound is off.
		if(!audio.isPlaying && soundAct) {
			audio.clip = bucle;
			audio.volume = 0.6f;
			audio.Play();
		} else if(audio.isPlaying && !soundAct) {
			audio.Stop();
		}
	}
	
	/// <summary>
	/// Fixed-step motion: restart curtains, the walk toward marcaX with the scene change during act
	/// 4, the opening curtains of act 0 and the how-to-play pulse.
	/// </summary>
	void FixedUpdate(){
	
		if (reiniciarNivel){
			// The lower curtain's z rises and the upper's falls by 0.7 per fixed step until the
			// lower reaches −44, about 58 steps from −84; then scene 1 is loaded.
			if (cortinillaAbajo.transform.position.z < -44f){
				cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x, cortinillaAbajo.transform.position.y, cortinillaAbajo.transform.position.z + 0.7f);
				cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, cortinillaArriba.transform.position.z - 0.7f);
			} else {
				Application.LoadLevel(1);
			}
		}
	
		if (!dandoOrdenes){
			tiempoTranscurrido = Time.time - tiempoComienzo;
			// Each fixed step calls desplazar and then ajustaComponentes while x is below marcaX;
			// the first step that finds x at or past marcaX sets dandoOrdenes, ending the move.
			if (jugador.dameX() < marcaX){
				jugador.desplazar();
				jugador.ajustaComponentes();
				
				// On the last move the curtains close at 0.5 per step and the music follows:
				// volume is (−44 − z) / 40, so z −84 gives 1, −64 gives 0.5 and −44 gives 0. The
				// scene changes on the first step after the curtain reaches −44, while the figure
				// is still short of marcaX.
				if (acto == 4){
					if (cortinillaAbajo.transform.position.z < -44f){
						cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x, cortinillaAbajo.transform.position.y, cortinillaAbajo.transform.position.z + 0.5f);
						cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, cortinillaArriba.transform.position.z - 0.5f);
						audio.volume = (-44 - cortinillaAbajo.transform.position.z) / 40;
					} else if (campana){
						// A campaign with no save file is new: it gets a random aurigasExtras and
						// scene 2. An existing save goes to scene 3.
						if (!File.Exists (Application.persistentDataPath + "/campaign_" + campanaActual)){
							if (UnityEngine.Random.Range(0,2) == 0){
								datosJugador.GetComponent<Datos>().aurigasExtras = false;
							} else {
								datosJugador.GetComponent<Datos>().aurigasExtras = true;
							}
							Application.LoadLevel(2);
						} else {
							Application.LoadLevel(3);
						}
					} else {
						// Single play: a random aurigasExtras, categoria 3 and the chosen circos
						// name go to Datos, then the scene with that name loads.
						if (UnityEngine.Random.Range(0,2) == 0){
							datosJugador.GetComponent<Datos>().aurigasExtras = false;
						} else {
							datosJugador.GetComponent<Datos>().aurigasExtras = true;
						}
						datosJugador.GetComponent<Datos>().categoria = 3;
						datosJugador.GetComponent<Datos>().circo = circos[circoElegido];
						Application.LoadLevel(circos[circoElegido]);
					}
				}
			} else {
				dandoOrdenes = true;
			}
		} else {
			// Act 0: the lower curtain moves down and the upper up by 0.7 per step until the lower
			// is below −84; then finalizaActo(-86) starts the walk to the act-1 stop.
			if (acto == 0){
				if (cortinillaAbajo.transform.position.z >= -84f){
					cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x, cortinillaAbajo.transform.position.y, cortinillaAbajo.transform.position.z - 0.7f);
					cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, cortinillaArriba.transform.position.z + 0.7f);
				} else {
					finalizaActo (-86, false) ;
				}
			}
		}
		
		// On first launch the x and y scale of the how-to-play object grow by 0.1 per fixed step
		// up to 18, then shrink to 14, about 40 steps per swing.
		if(primeraVez) {
				if(parpadeoUp) {
					howToPlay.transform.localScale = new Vector3(howToPlay.transform.localScale.x + 0.1f, howToPlay.transform.localScale.y + 0.1f, 1);
					if(howToPlay.transform.localScale.x >= 18) { 
						parpadeoUp = false;
					}
				} else {
					howToPlay.transform.localScale = new Vector3(howToPlay.transform.localScale.x - 0.1f, howToPlay.transform.localScale.y - 0.1f, 1);
					if(howToPlay.transform.localScale.x <= 14) {
						parpadeoUp = true;
					}
				}
		}
	}
	
	/// <summary>
	/// Runs a confirmed selection, routing on Pulsable.nombre: names containing Faccion, names
	/// containing Modo or equal to Howtoplay or Creditos, and the six upgrade icon names. Faction
	/// and mode handlers get the object's full name, such as FaccionAlbata0; upgrades get nombre
	/// itself.
	/// </summary>
	void pulsado(){
	
		if (Pulsable.activo){
			if (Pulsable.nombre.Contains("Faccion")){
				asignaFaccion(Pulsable.objeto.name);
			} else if (Pulsable.nombre.Contains("Modo") || Pulsable.nombre == "Howtoplay" || Pulsable.nombre == "Creditos"){
				asignaModo(Pulsable.objeto.name);
			} else if (Pulsable.nombre=="Estrella" || Pulsable.nombre=="Corazon" || Pulsable.nombre=="Martillo" || Pulsable.nombre=="Rayo" || Pulsable.nombre=="Flecha" || Pulsable.nombre=="Gota"){
				// An upgrade icon counts only when its PulsaMejora reports pulsable; its masDos
				// flag is passed on and selects the two-level branch in asignaMejora.
				if (Pulsable.objeto.GetComponent<PulsaMejora>().pulsable){
					asignaMejora(Pulsable.nombre, Pulsable.objeto.GetComponent<PulsaMejora>().masDos);
				}
			}
		}
	}
	
	/// <summary>
	/// Handles act-1 buttons by object name and does nothing until acto is 1 and the figure has
	/// reached marcaX, −86.
	/// </summary>
	public void asignaModo(string modo){
		if (acto == 1 && jugador.dameX() >= marcaX){
		
			if (modo == "ModoSingle0"){			
				finalizaActo(70);
			} else if (modo == "ModoCampana0"){
				// With a selected save that exists, Datos loads it and finalizaActo(70, true)
				// jumps to act 4, so the walk ends in scene 3. Otherwise every object tagged
				// Single is destroyed and the faction choice follows.
				campana = true;
				if (campanaActual != string.Empty && File.Exists(Application.persistentDataPath + "/campaign_" + campanaActual)){
					datosJugador.GetComponent<Datos>().cargar(campanaActual);
					finalizaActo(70, true);
				} else {
					GameObject[] singleButtons = GameObject.FindGameObjectsWithTag("Single");
					foreach (GameObject go in singleButtons){
						Destroy (go);
					}
					finalizaActo(70);
				}
			} else if (modo == "ModoReset0"){
				// Deletes the selected save, then rewrites current without its '@' entry:
				// '@Team|A|B' becomes 'A|B'. When the first entry is not '@' plus this name it is
				// kept, and the list is written back unchanged; FileMode.Truncate empties the file
				// first.
				if(File.Exists(Application.persistentDataPath + "/campaign_" + campanaActual)){
					File.Delete (Application.persistentDataPath + "/campaign_" + campanaActual);
					
					BinaryReader bReader = new BinaryReader(File.Open(Application.persistentDataPath + "/current", FileMode.Open));
					string cads = string.Empty;
					try
					{
						cads = bReader.ReadString();
					} 
					catch (EndOfStreamException e)
					{
						Debug.Log ("Fichero current mal leido: " + e.GetType().Name);
					} 
					finally
					{
						bReader.Close();
					}
					
					char[] delim = new[] {'|'};
					string [] circosRest = cads.Split(delim);
					int primero = (circosRest[0] == "@" + campanaActual) ? 1 : 0;
					cads = circosRest[primero];
					for (int i = primero + 1; i < circosRest.Length; i++) {
						cads += '|' + circosRest[i];
					}
					
					using (BinaryWriter writer = new BinaryWriter(File.Open(Application.persistentDataPath + "/current", FileMode.Truncate)))
					{
						writer.Write(cads);
						writer.Close();
					}
				}
					
				campanasV.Remove(campanaActual);
				campanaActual = string.Empty;
				
				GameObject resetgo = GameObject.Find("ModoReset0");
				if(resetgo != null) {
					resetgo.transform.position = new Vector3(resetgo.transform.position.x, -1f, resetgo.transform.position.z);
				}
			} else if (modo == "Howtoplay0"){
				if (primeraVez){
					primeraVez = false;
				}			
				Application.LoadLevel("Howtoplay");
			} else if (modo == "Creditos0"){
				Application.LoadLevel("Creditos");
			} else if (modo == "ModoMulti0"){
			}
		}
	}

	/// <summary>
	/// Applies a faction in act 2 once the figure has reached 70: the old figure's objects are
	/// destroyed and a new JugadorPres is built at the camera x with the faction's three preset
	/// stats. Campaigns write three team records to Datos.equipos, single play turns on the
	/// faction's three upgrade icons, then the faction goes to Datos and the walk to 214 begins.
	/// </summary>
	public void asignaFaccion(string nombre){
		if (acto == 2 && jugador.dameX() >= marcaX){
			jugador.destruyeGameObjects();
			if (nombre == "FaccionAlbata0"){
				jugador = new JugadorPres(0, 0, 1, 0, 1, 1, 0, transform.position.x);
				if (campana){
					// Each team record lists the faction's stat codes at level 1, then VE and VI
					// from 0 to 5 and PE from 0 to 3; records are joined by '|' and the string
					// ends with '||'.
					datosJugador.GetComponent<Datos>().equipos = "c:1¬r:1¬f:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|c:1¬r:1¬f:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|c:1¬r:1¬f:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) + "¬VI:" + UnityEngine.Random.Range(0,6) + "||";
				} else {
					// The icons match the stats set in the constructor call above: Corazon, Rayo
					// and Flecha for vidaAuriga, calidadCuadriga and velocidadCaballos.
					GameObject corazon1Des = GameObject.Find("Corazon1Des");
					GameObject corazon1Ac = (GameObject)Instantiate(corazon, corazon1Des.transform.position, corazon1Des.transform.rotation);
					corazon1Ac.name = "Corazon1Ac";
					Destroy(corazon1Des);
					
					GameObject rayo1Des = GameObject.Find("Rayo1Des");
					GameObject rayo1Ac = (GameObject)Instantiate(rayo, rayo1Des.transform.position, rayo1Des.transform.rotation);
					rayo1Ac.name = "Rayo1Ac";
					Destroy(rayo1Des);
					
					GameObject flecha1Des = GameObject.Find("Flecha1Des");
					GameObject flecha1Ac = (GameObject)Instantiate(flecha, flecha1Des.transform.position, flecha1Des.transform.rotation);
					flecha1Ac.name = "Flecha1Ac";
					Destroy(flecha1Des);
				}
			} else if (nombre == "FaccionRussata0"){
				jugador = new JugadorPres(1, 1, 1, 0, 0, 0, 1, transform.position.x);
				if (campana){
					datosJugador.GetComponent<Datos>().equipos = "e:1¬c:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|e:1¬c:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|e:1¬c:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) + "||";
				} else {
					GameObject estrella1Des = GameObject.Find("Estrella1Des");
					GameObject estrella1Ac = (GameObject)Instantiate(estrella, estrella1Des.transform.position, estrella1Des.transform.rotation);
					estrella1Ac.name = "Estrella1Ac";
					Destroy(estrella1Des);
					
					GameObject corazon1Des = GameObject.Find("Corazon1Des");
					GameObject corazon1Ac = (GameObject)Instantiate(corazon, corazon1Des.transform.position, corazon1Des.transform.rotation);
					corazon1Ac.name = "Corazon1Ac";
					Destroy(corazon1Des);
					
					GameObject gota1Des = GameObject.Find("Gota1Des");
					GameObject gota1Ac = (GameObject)Instantiate(gota, gota1Des.transform.position, gota1Des.transform.rotation);
					gota1Ac.name = "Gota1Ac";
					Destroy(gota1Des);
				}		
			} else if (nombre=="FaccionVeneta0"){
				jugador = new JugadorPres(2, 1, 0, 0, 1, 1, 0, transform.position.x);
				if (campana){
					datosJugador.GetComponent<Datos>().equipos = "e:1¬r:1¬f:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|e:1¬r:1¬f:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|e:1¬r:1¬f:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) + "||";
				} else {
					GameObject estrella1Des = GameObject.Find("Estrella1Des");
					GameObject estrella1Ac = (GameObject)Instantiate(estrella, estrella1Des.transform.position, estrella1Des.transform.rotation);
					estrella1Ac.name = "Estrella1Ac";
					Destroy(estrella1Des);
					
					GameObject rayo1Des = GameObject.Find("Rayo1Des");
					GameObject rayo1Ac = (GameObject)Instantiate(rayo, rayo1Des.transform.position, rayo1Des.transform.rotation);
					rayo1Ac.name = "Rayo1Ac";
					Destroy(rayo1Des);
					
					GameObject flecha1Des = GameObject.Find("Flecha1Des");
					GameObject flecha1Ac = (GameObject)Instantiate(flecha, flecha1Des.transform.position, flecha1Des.transform.rotation);
					flecha1Ac.name = "Flecha1Ac";
					Destroy(flecha1Des);
				}
			} else if (nombre == "FaccionPrasina0"){
				jugador = new JugadorPres(3, 0, 1, 1, 0, 0, 1, transform.position.x);
				if (campana){
					datosJugador.GetComponent<Datos>().equipos = "c:1¬m:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|c:1¬m:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|c:1¬m:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) + "||";
				} else {
					GameObject corazon1Des = GameObject.Find("Corazon1Des");
					GameObject corazon1Ac = (GameObject)Instantiate(corazon, corazon1Des.transform.position, corazon1Des.transform.rotation);
					corazon1Ac.name = "Corazon1Ac";
					Destroy(corazon1Des);
					
					GameObject martillo1Des = GameObject.Find("Martillo1Des");
					GameObject martillo1Ac = (GameObject)Instantiate(martillo, martillo1Des.transform.position, martillo1Des.transform.rotation);
					martillo1Ac.name = "Martillo1Ac";
					Destroy(martillo1Des);
					
					GameObject gota1Des = GameObject.Find("Gota1Des");
					GameObject gota1Ac = (GameObject)Instantiate(gota, gota1Des.transform.position, gota1Des.transform.rotation);
					gota1Ac.name = "Gota1Ac";
					Destroy(gota1Des);
				}
			} else if (nombre == "FaccionAurata0"){
				jugador = new JugadorPres(4, 0, 0, 1, 0, 1, 1, transform.position.x);
				if (campana){
					datosJugador.GetComponent<Datos>().equipos = "m:1¬f:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|m:1¬f:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|m:1¬f:1¬g:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) + "||";
				} else {
					GameObject martillo1Des = GameObject.Find("Martillo1Des");
					GameObject martillo1Ac = (GameObject)Instantiate(martillo, martillo1Des.transform.position, martillo1Des.transform.rotation);
					martillo1Ac.name = "Martillo1Ac";
					Destroy(martillo1Des);
					
					GameObject flecha1Des = GameObject.Find("Flecha1Des");
					GameObject flecha1Ac = (GameObject)Instantiate(flecha, flecha1Des.transform.position, flecha1Des.transform.rotation);
					flecha1Ac.name = "Flecha1Ac";
					Destroy(flecha1Des);
					
					GameObject gota1Des = GameObject.Find("Gota1Des");
					GameObject gota1Ac = (GameObject)Instantiate(gota, gota1Des.transform.position, gota1Des.transform.rotation);
					gota1Ac.name = "Gota1Ac";
					Destroy(gota1Des);
				}		
			} else if (nombre == "FaccionPurpura0"){
				jugador = new JugadorPres(5, 1, 0, 1, 1, 0, 0, transform.position.x);
				if (campana){
					datosJugador.GetComponent<Datos>().equipos = "e:1¬m:1¬r:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|e:1¬m:1¬r:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) +
					"|e:1¬m:1¬r:1¬VE:" + UnityEngine.Random.Range(0,6) + "¬VI:" + UnityEngine.Random.Range(0,6) + "¬PE:" + UnityEngine.Random.Range(0,4) + "||";
				} else {
					GameObject estrella1Des = GameObject.Find("Estrella1Des");
					GameObject estrella1Ac = (GameObject)Instantiate(estrella, estrella1Des.transform.position, estrella1Des.transform.rotation);
					estrella1Ac.name = "Estrella1Ac";
					Destroy(estrella1Des);
					
					GameObject martillo1Des = GameObject.Find("Martillo1Des");
					GameObject martillo1Ac = (GameObject)Instantiate(martillo, martillo1Des.transform.position, martillo1Des.transform.rotation);
					martillo1Ac.name = "Martillo1Ac";
					Destroy(martillo1Des);

					GameObject rayo1Des = GameObject.Find("Rayo1Des");
					GameObject rayo1Ac = (GameObject)Instantiate(rayo, rayo1Des.transform.position, rayo1Des.transform.rotation);
					rayo1Ac.name = "Rayo1Ac";
					Destroy(rayo1Des);
				}
			}
			
			datosJugador.GetComponent<Datos>().faccion = jugador.faccion;
			
			finalizaActo(214);
		}
	}
	
	/// <summary>
	/// Spends upgrade points in act 3 once the figure has reached 214 and points remain. Each icon
	/// raises one stat (Estrella nivelAuriga, Corazon vidaAuriga, Martillo tamanoCuadriga, Rayo
	/// calidadCuadriga, Flecha velocidadCaballos, Gota vidaCaballos), and recarga is then called
	/// with that stat's name.
	/// </summary>
	public void asignaMejora(string mejora, bool masDos){
		if (acto == 3 && jugador.dameX() >= marcaX && mejorasPendientes > 0){
		
			if (mejora=="Estrella"){
				// A two-level pick applies only to a stat still at 0: it sets 2, costs 2 points
				// and turns on both icons. Otherwise the stat rises by one for 1 point, and the
				// new level picks the placeholder: nivelAuriga 1 from the faction becomes 2,
				// replaces Estrella2Des and leaves 2 of 3 points.
				if (masDos && jugador.nivelAuriga == 0){
					jugador.nivelAuriga = 2;
					jugador.recarga("nivelAuriga");
					mejorasPendientes -= 2;
					
					GameObject estrella1Des = GameObject.Find("Estrella1Des");
					GameObject estrella1Ac = (GameObject)Instantiate(estrella, estrella1Des.transform.position, estrella1Des.transform.rotation);
					estrella1Ac.name = "Estrella1Ac";
					Destroy(estrella1Des);
					
					GameObject estrella2Des = GameObject.Find("Estrella2Des");
					GameObject estrella2Ac = (GameObject)Instantiate(estrella, estrella2Des.transform.position, estrella2Des.transform.rotation);
					estrella2Ac.name = "Estrella2Ac";
					Destroy(estrella2Des);
				} else {
					jugador.nivelAuriga++;
					jugador.recarga("nivelAuriga");
					mejorasPendientes -= 1;
					
					if (jugador.nivelAuriga == 1){
						GameObject estrella1Des = GameObject.Find("Estrella1Des");
						GameObject estrella1Ac = (GameObject)Instantiate(estrella, estrella1Des.transform.position, estrella1Des.transform.rotation);
						estrella1Ac.name = "Estrella1Ac";
						Destroy(estrella1Des);
					} else {
						GameObject estrella2Des = GameObject.Find("Estrella2Des");
						GameObject estrella2Ac = (GameObject)Instantiate(estrella, estrella2Des.transform.position, estrella2Des.transform.rotation);
						estrella2Ac.name = "Estrella2Ac";
						Destroy(estrella2Des);
					}
				}
			} else if (mejora=="Corazon"){
				if (masDos && jugador.vidaAuriga == 0){
					jugador.vidaAuriga = 2;
					jugador.recarga("vidaAuriga");
					mejorasPendientes -= 2;
					
					GameObject corazon1Des = GameObject.Find("Corazon1Des");
					GameObject corazon1Ac = (GameObject)Instantiate(corazon, corazon1Des.transform.position, corazon1Des.transform.rotation);
					corazon1Ac.name = "Corazon1Ac";
					Destroy(corazon1Des);
					
					GameObject corazon2Des = GameObject.Find("Corazon2Des");
					GameObject corazon2Ac = (GameObject)Instantiate(corazon, corazon2Des.transform.position, corazon2Des.transform.rotation);
					corazon2Ac.name = "Corazon2Ac";
					Destroy(corazon2Des);
				} else {
					jugador.vidaAuriga++;
					jugador.recarga("vidaAuriga");
					mejorasPendientes -= 1;
					
					if (jugador.vidaAuriga == 1){
						GameObject corazon1Des = GameObject.Find("Corazon1Des");
						GameObject corazon1Ac = (GameObject)Instantiate(corazon, corazon1Des.transform.position, corazon1Des.transform.rotation);
						corazon1Ac.name = "Corazon1Ac";
						Destroy(corazon1Des);
					} else {
						GameObject corazon2Des = GameObject.Find("Corazon2Des");
						GameObject corazon2Ac = (GameObject)Instantiate(corazon, corazon2Des.transform.position, corazon2Des.transform.rotation);
						corazon2Ac.name = "Corazon2Ac";
						Destroy(corazon2Des);
					}
				}
			} else if (mejora=="Martillo"){
				if (masDos && jugador.tamanoCuadriga == 0){
					jugador.tamanoCuadriga = 2;
					jugador.recarga("tamanoCuadriga");
					mejorasPendientes -= 2;
					
					GameObject martillo1Des = GameObject.Find("Martillo1Des");
					GameObject martillo1Ac = (GameObject)Instantiate(martillo, martillo1Des.transform.position, martillo1Des.transform.rotation);
					martillo1Ac.name = "Martillo1Ac";
					Destroy(martillo1Des);
					
					GameObject martillo2Des = GameObject.Find("Martillo2Des");
					GameObject martillo2Ac = (GameObject)Instantiate(martillo, martillo2Des.transform.position, martillo2Des.transform.rotation);
					martillo2Ac.name = "Martillo2Ac";
					Destroy(martillo2Des);
				} else {
					jugador.tamanoCuadriga++;
					jugador.recarga("tamanoCuadriga");
					mejorasPendientes -= 1;
					
					if (jugador.tamanoCuadriga == 1){
						GameObject martillo1Des = GameObject.Find("Martillo1Des");
						GameObject martillo1Ac = (GameObject)Instantiate(martillo, martillo1Des.transform.position, martillo1Des.transform.rotation);
						martillo1Ac.name = "Martillo1Ac";
						Destroy(martillo1Des);
					} else {
						GameObject martillo2Des = GameObject.Find("Martillo2Des");
						GameObject martillo2Ac = (GameObject)Instantiate(martillo, martillo2Des.transform.position, martillo2Des.transform.rotation);
						martillo2Ac.name = "Martillo2Ac";
						Destroy(martillo2Des);
					}
				}
			} else if (mejora=="Rayo"){
				if (masDos && jugador.calidadCuadriga == 0){
					jugador.calidadCuadriga = 2;
					jugador.recarga("calidadCuadriga");
					mejorasPendientes -= 2;
					
					GameObject rayo1Des = GameObject.Find("Rayo1Des");
					GameObject rayo1Ac = (GameObject)Instantiate(rayo, rayo1Des.transform.position, rayo1Des.transform.rotation);
					rayo1Ac.name = "Rayo1Ac";
					Destroy(rayo1Des);
					
					GameObject rayo2Des = GameObject.Find("Rayo2Des");
					GameObject rayo2Ac = (GameObject)Instantiate(rayo, rayo2Des.transform.position, rayo2Des.transform.rotation);
					rayo2Ac.name = "Rayo2Ac";
					Destroy(rayo2Des);
				} else {
					jugador.calidadCuadriga++;
					jugador.recarga("calidadCuadriga");
					mejorasPendientes -= 1;
					
					if (jugador.calidadCuadriga == 1){
						GameObject rayo1Des = GameObject.Find("Rayo1Des");
						GameObject rayo1Ac = (GameObject)Instantiate(rayo, rayo1Des.transform.position, rayo1Des.transform.rotation);
						rayo1Ac.name = "Rayo1Ac";
						Destroy(rayo1Des);
					} else {
						GameObject rayo2Des = GameObject.Find("Rayo2Des");
						GameObject rayo2Ac = (GameObject)Instantiate(rayo, rayo2Des.transform.position, rayo2Des.transform.rotation);
						rayo2Ac.name = "Rayo2Ac";
						Destroy(rayo2Des);
					}
				}
			} else if (mejora=="Flecha"){
				if (masDos && jugador.velocidadCaballos == 0){
					jugador.velocidadCaballos = 2;
					jugador.recarga("velocidadCaballos");
					mejorasPendientes -= 2;
					
					GameObject flecha1Des = GameObject.Find("Flecha1Des");
					GameObject flecha1Ac = (GameObject)Instantiate(flecha, flecha1Des.transform.position, flecha1Des.transform.rotation);
					flecha1Ac.name = "Flecha1Ac";
					Destroy(flecha1Des);
					
					GameObject flecha2Des = GameObject.Find("Flecha2Des");
					GameObject flecha2Ac = (GameObject)Instantiate(flecha, flecha2Des.transform.position, flecha2Des.transform.rotation);
					flecha2Ac.name = "Flecha2Ac";
					Destroy(flecha2Des);
				} else {
					jugador.velocidadCaballos++;
					jugador.recarga("velocidadCaballos");
					mejorasPendientes -= 1;
					
					if (jugador.velocidadCaballos == 1){
						GameObject flecha1Des = GameObject.Find("Flecha1Des");
						GameObject flecha1Ac = (GameObject)Instantiate(flecha, flecha1Des.transform.position, flecha1Des.transform.rotation);
						flecha1Ac.name = "Flecha1Ac";
						Destroy(flecha1Des);
					} else {
						GameObject flecha2Des = GameObject.Find("Flecha2Des");
						GameObject flecha2Ac = (GameObject)Instantiate(flecha, flecha2Des.transform.position, flecha2Des.transform.rotation);
						flecha2Ac.name = "Flecha2Ac";
						Destroy(flecha2Des);
					}
				}				
			} else if (mejora=="Gota"){
				if (masDos && jugador.vidaCaballos == 0){
					jugador.vidaCaballos = 2;
					jugador.recarga("vidaCaballos");
					mejorasPendientes -= 2;
					
					GameObject gota1Des = GameObject.Find("Gota1Des");
					GameObject gota1Ac = (GameObject)Instantiate(gota, gota1Des.transform.position, gota1Des.transform.rotation);
					gota1Ac.name = "Gota1Ac";
					Destroy(gota1Des);
					
					GameObject gota2Des = GameObject.Find("Gota2Des");
					GameObject gota2Ac = (GameObject)Instantiate(gota, gota2Des.transform.position, gota2Des.transform.rotation);
					gota2Ac.name = "Gota2Ac";
					Destroy(gota2Des);
				} else {
					jugador.vidaCaballos++;
					jugador.recarga("vidaCaballos");
					mejorasPendientes -= 1;
					
					if (jugador.vidaCaballos == 1){
						GameObject gota1Des = GameObject.Find("Gota1Des");
						GameObject gota1Ac = (GameObject)Instantiate(gota, gota1Des.transform.position, gota1Des.transform.rotation);
						gota1Ac.name = "Gota1Ac";
						Destroy(gota1Des);
					} else {
						GameObject gota2Des = GameObject.Find("Gota2Des");
						GameObject gota2Ac = (GameObject)Instantiate(gota, gota2Des.transform.position, gota2Des.transform.rotation);
						gota2Ac.name = "Gota2Ac";
						Destroy(gota2Des);
					}
				}		
			}
		} 
	}
	
	/// <summary>
	/// Ends the current stop: clears any selection, moves acto on by one, or straight to 4 when
	/// cierra is set, and starts a move to marca with its start time recorded. FixedUpdate performs
	/// the move, and the next act's input waits until the figure reaches marca.
	/// </summary>
	private void finalizaActo(float marca, bool cierra = false){
		Pulsable.reset();
		if (cierra){
			acto = 4;
		} else {
			acto++;
		}
		dandoOrdenes = false;
		marcaX = marca;
		tiempoComienzo = Time.time;
	}
	
	/// <summary>
	/// Estimates a button's pixel width from its text: 19 per character when the text is shorter
	/// than 15 and holds a w or m in either case, else 18. new campaign (12 characters, has w)
	/// gives 228, STATIC TURNS gives 216, and NORMAL difficulty (17) gives 306.
	/// </summary>
	private int dameLongitudBoton(string texto) {
		if (texto.Length < 15 && (texto.Contains("w") || texto.Contains("m") || texto.Contains("W") || texto.Contains("M"))) {
			return texto.Length * 19;
		} else {
			return texto.Length * 18;
		}
	}
}

/*
 * Declares the state of Ciudad. Static fields hold the layout origin, money, city name and the
 * stats of up to three driver slots; they are shared by every Ciudad instance and keep their
 * values across scene loads. Per-instance fields hold the objects that ponGraficosCompra creates
 * for each slot, along with counters and plates used for layout. Public fields hold the prefabs,
 * textures, materials and GUI styles assigned in the Unity inspector, which the purchase code
 * instantiates or applies.
 */
using UnityEngine;
using System.Collections;

public partial class Ciudad : MonoBehaviour
{

    /// <summary>
    /// The purchase layout places things at x = posX + 10 + n*espacioX/4. For example, with posX 0
    /// and espacioX 40, column 4 sits at x 50 and column 7 at x 80.
    /// </summary>
    public static float posX;        	// Posición X de la ciudad en el mapa.
    public static float espacioX;    	// Espacio X de la ciudad en el mapa.

    /// <summary>
    /// Each buy button compares this value against its price to choose between the comprar and
    /// comprarTrans prefabs. The shown code only reads it and never deducts from it.
    /// </summary>
    public static int sestercios;     	// Sestercios de los que se dispone para comprar.
    public static int curacionesPorRealizar;
    public static bool campanaIron;  	// Indica si hay campaña de hierro este año.
    public static int categoria;     	// Categoría numérica del jugador en el circo.

    /// <summary>
    /// The purchase-screen methods read hire state from the Datos component on datosJugador, not
    /// from these static fields.
    /// </summary>
    public static bool tieneMedico; 	// Indica si la ciudad tiene médico o no.
    public static bool tieneArtesano; 	// Indica si la ciudad tiene artesano o no.
    public static bool tieneVeterinario; // Indica si la ciudad tiene veterinario o no.

    // Estadísticas iniciales del Auriga que está siendo gestionado por el jugador.
    public static int eIni;
    public static int	cIni;
    public static int	mIni;
    public static int	rIni;
    public static int	fIni;
    public static int	gIni;

    // Estadísticas sólo a mostrar del Auriga que está siendo gestionado por el jugador.
    static  int e;
    static  int	c;
    static int	colorPelo;
    static string nombre;
    static  int	m;
    static  int	r;
    static  int	f;
    static  int	g;

    // Estadísticas sólo a mostrar del segundo Auriga que está siendo gestionado por el jugador.
    static  int e2;
    static  int c2;
    static int colorPelo2;
    static string nombre2;
    static  int m2;
    static  int	r2;
    static  int	f2;
    static  int	g2;

    // Estadísticas sólo a mostrar del tercer Auriga que está siendo gestionado por el jugador.
    static  int e3;
    static  int	c3;
    static int	colorPelo3;
    static string nombre3;
    static  int	m3;
    static  int	r3;
    static  int	f3;
    static  int	g3;

    /// <summary>
    /// Compared against uppercase city names to apply discounts. The initial empty value matches
    /// none of them, so full prices apply.
    /// </summary>
    public static string circo = "";

    // Objetos cuadriga y auriga, y sus artefactos para el jugador que está siendo gestionado actualmente.
    GameObject cuadriga;
    GameObject auriga;
    GameObject aurigaColor;
    GameObject aurigaCabeza;
    GameObject[] caballos;

    // Objetos cuadriga y auriga, y sus artefactos para el segundo jugador que está siendo gestionado actualmente.
    GameObject cuadriga2;
    GameObject auriga2;
    GameObject aurigaColor2;
    GameObject aurigaCabeza2;
    GameObject[] caballos2;

    // Objetos cuadriga y auriga, y sus artefactos para el tercer jugador que está siendo gestionado actualmente.
    GameObject cuadriga3;
    GameObject auriga3;
    GameObject aurigaColor3;
    GameObject aurigaCabeza3;
    GameObject[] caballos3;

    // Variables para referenciar los distintos elementos de la interfaz.
    // Objetos de la escena
    public Texture2D travel;
    public Texture2D travelTrans;
    public Texture2D skip;
    public Texture2D skipTrans;
    public Texture2D race;
    public Texture2D raceTrans;
    public Texture2D back;
    public Texture2D cityBack;
    public Texture2D manager;
    public Texture2D botonGO;
    public Texture2D cartelAegyptus;
    public Texture2D cartelAfrica;
    public Texture2D cartelGalia;
    public Texture2D cartelHispania;
    public Texture2D cartelItalia;
    public Texture2D cartelMacedonia;
    public Texture2D cartelSyria;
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
    public Material arena;
    public Material arena2;
    public Material arena3;
    public Material barroseco;
    public Material dunas;
    public Material hierba;
    public Material hierba2;
    public Material pedregal;
    public Material pedregal2;
    public Material pedregal3;
    public Material secarral;
    public Material secarral2;
    public Material tierra1;
    public Material tierra2;
    public Material tierra3;
    public Material verdin;
    /// <summary>
    /// Nine chariot prefabs, one per weight class (Ligera, Media, Pesada) and model (1 to 3). Each
    /// is paired with the Limpia texture of the same name, which is applied when it is shown for
    /// purchase.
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
    public Texture2D cuadrigaLigera1Limpia;
    public Texture2D cuadrigaMedia1Limpia;
    public Texture2D cuadrigaPesada1Limpia;
    public Texture2D cuadrigaLigera2Limpia;
    public Texture2D cuadrigaMedia2Limpia;
    public Texture2D cuadrigaPesada2Limpia;
    public Texture2D cuadrigaLigera3Limpia;
    public Texture2D cuadrigaMedia3Limpia;
    public Texture2D cuadrigaPesada3Limpia;
    /// <summary>
    /// ponGraficosCompra selects these by caballoPorTipo: 1 Champan, 2 Marron, 3 Negro, 4 Crema, 5
    /// Naranja, 6 Oscuro, 7 Blanco, 8 Gris, 9 Rojo.
    /// </summary>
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
    public GameObject aurigaCabezasCresta;
    public GameObject aurigaCabezasCinta;
    /// <summary>
    /// The Compra variants are the ones the purchase screen instantiates. The base head's three
    /// textures are chosen by the slot's colorPelo value.
    /// </summary>
    public GameObject aurigaCompra;
    public GameObject aurigaColoresCompra;
    public GameObject aurigaCompraCabezaBase;
    public Texture2D aurigaCompraCabezaBaseCalva;
    public Texture2D aurigaCompraCabezaBaseMarron;
    public Texture2D aurigaCompraCabezaBaseRubia;
    public GameObject aurigaCompraCabezaAcero;
    public GameObject aurigaCompraCabezaDorada;
    /// <summary>
    /// comprar is used when the player can afford the item. comprarTrans is used otherwise, and its
    /// TooltipCiudad.boton is then set to false.
    /// </summary>
    public GameObject comprar;    
    public GameObject comprarTrans;
    public GameObject cambiar;    
    public GameObject vender;   
    public GameObject curar;
	public GameObject curarTrans;
    public GameObject reparar;    
    public GameObject repararTrans;
    public GameObject recuperar;
	public GameObject recuperarTrans;
    public GameObject completar;
    public GameObject completarTrans;
    public GameObject cambiarDestino;
    public GameObject estrella;
    public GameObject corazon;
    public GameObject rayo;
    public GameObject martillo;
    public GameObject flecha;
    public GameObject gota;
    public GUIStyle interfazLetras;
    public GUIStyle interfazLetrasMedium;
    public GUIStyle interfazLetrasMediumCentradas;
    public GUIStyle interfazLetrasMini;
    public GUIStyle interfazLetrasScroll;
    public GUIStyle interfazLetrasGrandes;
    public GUIStyle interfazTooltip;
    public GUIStyle interfazTooltipGrande;
    int nivel = -1;
    public GUISkin palabarra;
    bool soundAct = true;

    public Texture2D exit;
    public Texture2D soundOn;
    public Texture2D soundOff;
    public Texture2D reset;

    string listaTriunfos = string.Empty;
    string warnings = string.Empty;
    string cityBonus = string.Empty;
    string scrollText = string.Empty;
    string transText = string.Empty;
    Vector2 scrollViewVector = Vector2.zero;
    string prestigioGlobal = string.Empty;
    string prestigioLocal = string.Empty;
    int[] arrayEstadisticas = new int[6];
    Texture2D colorFaccion;
    public Texture2D faccionAlbata;
    public Texture2D faccionAurata;
    public Texture2D faccionPraesina;
    public Texture2D faccionRussata;
    public Texture2D faccionPurpura;
    public Texture2D faccionVeneta;
    Texture2D colorAlbata;
    Texture2D colorAurata;
    Texture2D colorPraesina;
    Texture2D colorRussata;
    Texture2D colorPurpura;
    Texture2D colorVeneta;
    Equipo[] equipos;
    int equipoSeleccionado;
    GameObject cortinillaAbajo;
    GameObject cortinillaArriba;
    public bool bajarTelon = false;
    public bool subirTelon = true;
    /// <summary>
    /// Holds the Datos component whose tieneVeterinario, tieneArtesano and tieneMedico flags decide
    /// plate placement and which contract buttons appear.
    /// </summary>
    GameObject datosJugador;
    string nombreEquipo;
    string region;
    int teams;
    int numTriunfos = 0;
    float penalizacionTriunfos = 0f;
    int scrollX;
    int scrollTextLong;
    /// <summary>
    /// Ranges from 0 to 5 and selects the colour palette for the driver overlay.
    /// </summary>
    int faccion;
    int numPrestigioLocal;
    int costeCompra;
    int gananciasPerdidas;
    public int indiceOrigenCambio = -1;
    int elementoCambio = -1;
    bool elementoParpadeanteUp = true;
    int indFantasma = -1;
    bool parpadeaArriba = true;
    int numEquipos;
    bool hayJugable = false;
    int pixelsAnchuraMaximaNombre;
    float tamanoX;
    float posXforum;
    float posXworkshop;
    float posXmarket;
    /// <summary>
    /// The x position for the next hired staff plate. ponGraficosCompra lowers it by 20 after each
    /// plate it places there.
    /// </summary>
    float posXcontratos;
    public bool manage;
    GameObject suelo;
    GameObject rayaFaccion;
    GameObject rayaLideres;
    /// <summary>
    /// These plates are not instantiated in the shown code; they are only moved, either to the
    /// hired line or to the contract row.
    /// </summary>
    GameObject placaMedico;
    GameObject placaArtesano;
    GameObject placaVeterinario;
    SortedList lideresLocalesOrd;
    SortedList lideresGlobalesOrd;
}

/*
 * Holds the per-player race state, plus static prefab and texture references that every Jugador
 * instance shares. The trajectory methods of the same class read velocidadActual, radioCarril,
 * vidaRuedaActual, vidaAurigaActual and modificadorAurigaActual to compute peligrosidadRueda and a
 * danger color, and they write finalSegmento. ajustaComponentes places auriga, aurigaColor,
 * aurigaCabeza, aurigaLider, estrellas and the horses relative to cuadriga, so auriga, aurigaColor
 * and aurigaCabeza must be set before it runs. quitaVidaAuriga lowers driver life, recomputes
 * modificadorAurigaActual, and may set futuroAtontado and create estrellas.
 */
using UnityEngine;
using System;



public partial class Jugador : MonoBehaviour
{


    /// <summary>
    /// Appended to "AurigaLacerarD" and "AurigaLacerarI" to recognise the lacerated driver objects
    /// of this player by name in ajustaComponentes.
    /// </summary>
    public int id;

	public string nombre;
	public string nacionalidad;
	public int faccion;
	public int triunfos;
	/// <summary>
	/// Besides the listed values, -1 makes ajustaComponentes walk the driver toward
	/// destinoCarceres, and 3 lowers the wheel danger base from 6 to 4 and reads the next row of
	/// Tablas.peligroCurvas while that index is below 7.
	/// </summary>
	public int estado; //0 en procesio 1 en carrera 2 en curva ...
	
	// PREFABS
	public static GameObject cuadrigaLigera1;
	/// <summary>
	/// Static, so one object per field is shared by every Jugador instance.
	/// </summary>
	public static GameObject cuadrigaMedia1;
	public static GameObject cuadrigaPesada1;
	public static GameObject cuadrigaLigera2;
	public static GameObject cuadrigaMedia2;
	public static GameObject cuadrigaPesada2;
	public static GameObject cuadrigaLigera3;
	public static GameObject cuadrigaMedia3;
	public static GameObject cuadrigaPesada3;
	public static Texture2D cuadrigaLigera1sin0;
	public static Texture2D cuadrigaMedia1sin0;
	public static Texture2D cuadrigaPesada1sin0;
	public static Texture2D cuadrigaLigera2sin0;
	public static Texture2D cuadrigaMedia2sin0;
	public static Texture2D cuadrigaPesada2sin0;
	public static Texture2D cuadrigaLigera3sin0;
	public static Texture2D cuadrigaMedia3sin0;
	public static Texture2D cuadrigaPesada3sin0;
	public static Texture2D cuadrigaLigera1sin1;
	public static Texture2D cuadrigaMedia1sin1;
	public static Texture2D cuadrigaPesada1sin1;
	public static Texture2D cuadrigaLigera2sin1;
	public static Texture2D cuadrigaMedia2sin1;
	public static Texture2D cuadrigaPesada2sin1;
	public static Texture2D cuadrigaLigera3sin1;
	public static Texture2D cuadrigaMedia3sin1;
	public static Texture2D cuadrigaPesada3sin1;
	public static Texture2D cuadrigaLigera1sin2;
	public static Texture2D cuadrigaMedia1sin2;
	public static Texture2D cuadrigaPesada1sin2;
	public static Texture2D cuadrigaLigera2sin2;
	public static Texture2D cuadrigaMedia2sin2;
	public static Texture2D cuadrigaPesada2sin2;
	public static Texture2D cuadrigaLigera3sin2;
	public static Texture2D cuadrigaMedia3sin2;
	public static Texture2D cuadrigaPesada3sin2;
	public static Texture2D cuadrigaLigera1sin3;
	public static Texture2D cuadrigaMedia1sin3;
	public static Texture2D cuadrigaPesada1sin3;
	public static Texture2D cuadrigaLigera2sin3;
	public static Texture2D cuadrigaMedia2sin3;
	public static Texture2D cuadrigaPesada2sin3;
	public static Texture2D cuadrigaLigera3sin3;
	public static Texture2D cuadrigaMedia3sin3;
	public static Texture2D cuadrigaPesada3sin3;
	public static GameObject cuadrigaLigera1Muerta;
	public static GameObject cuadrigaMedia1Muerta;
	public static GameObject cuadrigaPesada1Muerta;
	public static GameObject cuadrigaLigera2Muerta;
	public static GameObject cuadrigaMedia2Muerta;
	public static GameObject cuadrigaPesada2Muerta;
	public static GameObject cuadrigaLigera3Muerta;
	public static GameObject cuadrigaMedia3Muerta;
	public static GameObject cuadrigaPesada3Muerta;

	public static GameObject caballoNegro;
	public static GameObject caballoBlanco;
	public static GameObject caballoRojo;
	public static GameObject caballoCrema;
	public static GameObject caballoMarron;
	public static GameObject caballoNaranja;
	public static GameObject caballoOscuro;
	public static GameObject caballoChampan;
	public static GameObject caballoGris;
	public static GameObject caballoNegroMuerto;
	public static GameObject caballoBlancoMuerto;
	public static GameObject caballoRojoMuerto;
	public static GameObject caballoCremaMuerto;
	public static GameObject caballoMarronMuerto;
	public static GameObject caballoNaranjaMuerto;
	public static GameObject caballoOscuroMuerto;
	public static GameObject caballoChampanMuerto;
	public static GameObject caballoGrisMuerto;

	public static GameObject aurigaDefecto; 
	public static GameObject aurigaFrenar;
	public static GameObject aurigaFustigar;
	public static GameObject aurigaFustigarB;
	public static GameObject aurigaLacerar;
	public static GameObject aurigaLacerarB;
	public static GameObject aurigaControlar;
	public static GameObject aurigaAcelerar;

	public static GameObject aurigaIzquierda;
	public static GameObject aurigaDerecha;
	public static GameObject aurigaArrastre;

	public static GameObject aurigaColores;
	public static GameObject aurigaColoresArrastre;


	public static GameObject aurigaCabezasBase;
	public static Texture2D aurigaCabezasBaseCalva;
	public static Texture2D aurigaCabezasBaseMarron;
	public static Texture2D aurigaCabezasBaseRubia;
	public static GameObject aurigaCabezasAcero;
	public static GameObject aurigaCabezasDorada;

	public static GameObject aurigaCabezasBaseVigilar;
	public static Texture2D aurigaCabezasBaseVigilarCalva;
	public static Texture2D aurigaCabezasBaseVigilarMarron;
	public static Texture2D aurigaCabezasBaseVigilarRubia;
	public static GameObject aurigaCabezasAceroVigilar;
	public static GameObject aurigaCabezasDoradaVigilar;
	public static GameObject aurigaCabezasCresta;
	public static GameObject aurigaCabezasCrestaVigilar;
	public static GameObject aurigaCabezasCinta;
	public static GameObject aurigaCabezasCintaVigilar;

	public static GameObject aurigaHuida;
	public static GameObject aurigaColoresHuida;
	public static GameObject aurigaHuidaCabezaBase;
	public static Texture2D aurigaHuidaCabezaBaseCalva;
	public static Texture2D aurigaHuidaCabezaBaseMarron;
	public static Texture2D aurigaHuidaCabezaBaseRubia;
	public static GameObject aurigaHuidaCabezaAcero;
	public static GameObject aurigaHuidaCabezaDorada;

	public static GameObject aurigaMuerto;

	public static Texture2D aurigaAcelerarSin0;
	public static Texture2D aurigaAcelerarSin1;
	public static Texture2D aurigaAcelerarSin2;
	public static Texture2D aurigaAcelerarSin3;
	public static Texture2D aurigaArrastreSin0;
	public static Texture2D aurigaArrastreSin1;
	public static Texture2D aurigaArrastreSin2;
	public static Texture2D aurigaArrastreSin3;
	public static Texture2D aurigaControlarSin0;
	public static Texture2D aurigaControlarSin1;
	public static Texture2D aurigaControlarSin2;
	public static Texture2D aurigaControlarSin3;
	public static Texture2D aurigaDefectoSin0;
	public static Texture2D aurigaDefectoSin1;
	public static Texture2D aurigaDefectoSin2;
	public static Texture2D aurigaDefectoSin3;
	public static Texture2D aurigaDerechaSin0;
	public static Texture2D aurigaDerechaSin1;
	public static Texture2D aurigaDerechaSin2;
	public static Texture2D aurigaDerechaSin3;
	public static Texture2D aurigaFrenarSin0;
	public static Texture2D aurigaFrenarSin1;
	public static Texture2D aurigaFrenarSin2;
	public static Texture2D aurigaFrenarSin3;
	public static Texture2D aurigaFustigarBSin0;
	public static Texture2D aurigaFustigarBSin1;
	public static Texture2D aurigaFustigarBSin2;
	public static Texture2D aurigaFustigarBSin3;
	public static Texture2D aurigaFustigarSin0;
	public static Texture2D aurigaFustigarSin1;
	public static Texture2D aurigaFustigarSin2;
	public static Texture2D aurigaFustigarSin3;
	public static Texture2D aurigaIzquierdaSin0;
	public static Texture2D aurigaIzquierdaSin1;
	public static Texture2D aurigaIzquierdaSin2;
	public static Texture2D aurigaIzquierdaSin3;
	public static Texture2D aurigaLacerarBSin0;
	public static Texture2D aurigaLacerarBSin1;
	public static Texture2D aurigaLacerarBSin2;
	public static Texture2D aurigaLacerarBSin3;
	public static Texture2D aurigaLacerarSin0;
	public static Texture2D aurigaLacerarSin1;
	public static Texture2D aurigaLacerarSin2;
	public static Texture2D aurigaLacerarSin3;

	public static GameObject dañoFustigar;
	public static GameObject dañoLacerarIzqCaballo;
	public static GameObject dañoLacerarIzqAuriga;
	public static GameObject dañoLacerarDerCaballo;
	public static GameObject dañoLacerarDerAuriga;
	public static GameObject danoLanzamiento;
	public static GameObject dañoSueloCaballo;
	public static GameObject dañoSueloCuadriga;
	public static GameObject dañoChoqueCaballo;
	public static GameObject dañoChoqueCuadriga;
	public static GameObject muerteAurigaI;
	public static GameObject muerteAurigaD;
	public static GameObject muerteCaballo;
	public static GameObject muerteCuadrigaI;
	public static GameObject muerteCuadrigaD;
	public static GameObject vuelco;
	/// <summary>
	/// Instantiated into estrellas by quitaVidaAuriga when the driver becomes dazed, and only while
	/// estrellas is null, so at most one copy exists per player.
	/// </summary>
	public static GameObject atontamiento;
	public static GameObject flipFlecha;
	public static GameObject lacerarPierdeLatigo;
	public static GameObject latigoPerdido;
	public static GameObject lacerarFrenada;
	public static GameObject lacerarAcelere;

    //La cuadriga para este jugador sacada del Resources
    private GameObject cuadriga;
    /// <summary>
    /// Its name decides the placement branch in ajustaComponentes; otherwise it is moved to the
    /// cuadriga's x and z while keeping its own height.
    /// </summary>
    private GameObject auriga;
    /// <summary>
    /// On a straight it sits 3.86 units behind cuadriga along x, with the sign chosen by which side
    /// of z = 0 it is on; in a curve the offset is rotated by the cuadriga's yaw.
    /// </summary>
    public GameObject aurigaColor;
    public GameObject aurigaCabeza;
    /// <summary>
    /// Moved and rotated only while esLider is true and this reference is not null, always to the
    /// same spot as aurigaCabeza.
    /// </summary>
    public GameObject aurigaLider;
    private int colorPelo; //Número que multiplica a la animación del pelo de la mascara

    /// <summary>
    /// Stays null until the driver is dazed; while set, ajustaComponentes keeps it at height 2.9
    /// above aurigaCabeza.
    /// </summary>
    public GameObject estrellas;

    //Radio del carril (distancia entre el centro de la circunferencia y el centro del carril)
    public float radioCarril;

    //Tipo de los caballos (1 a 9, según su velocidad y su resistencia): elige su textura y sus iconos
    public int tipoCaballos;

    //Información variable relacionada con Elementos de la cuadriga y la conducción
    public int[] velocidadCaballosInicial;
    public int[] velocidadCaballosActual;

    //Información variable relacionada con la cuadriga en la carrera
    private int nivelVidaAuriga;
    /// <summary>
    /// Full driver life. Each 2 points lost cost one modifier point, since the division is integer:
    /// with vidaAuriga 6 and vidaAurigaActual 3, modificadorAurigaActual is modificadorAuriga - 1.
    /// </summary>
    public int vidaAuriga;
    /// <summary>
    /// Clamped at 0, and reaching 0 makes quitaVidaAuriga return true. With a broken wheel, wheel
    /// danger is 8 minus this value, floored at 0.
    /// </summary>
    public int vidaAurigaActual;
    public int modificadorAuriga;
    /// <summary>
    /// Added to the curve table value before it is compared with speed. Example: speed 12, table 8
    /// and modifier 1 give curve danger 12 - 9 = 3, and a result at or below 0 becomes 0.
    /// </summary>
    public int modificadorAurigaActual;
    /// <summary>
    /// Reference full value; any vidaRuedaActual entry different from it counts as damage, and an
    /// entry of 0 counts as a broken wheel.
    /// </summary>
    public int vidaRueda; //Son tres pero todas tienen la misma siempre
    public int tamano; //Tamaño de la cuadriga: Tamaño pequeño 0, mediano 1 y grande 2

    public float aceleracionCuadriga;
    public float velocidadMaxima;
    /// <summary>
    /// Each of the four trajectory segments spans velocidadActual * 2.5 units, so speed 4 gives
    /// 10-unit segments.
    /// </summary>
    public float velocidadActual;
    /// <summary>
    /// Once set, quitaVidaAuriga stops rolling for a daze again. The roll Random.Range(0, 7) yields
    /// 0 to 6, so a driver with 6 or more life is never dazed by the roll alone.
    /// </summary>
    public bool futuroAtontado;
    public bool atontado;



    //Sobre el tipo de choque
    public bool haFrenadoPorRueda;
    /// <summary>
    /// Overwritten by calculaTrayectoria and by both color methods. Example: lowest wheel life 2 at
    /// speed 16 gives (6 - 2) + (16 - 14) / 2 = 5, which is doubled on a straight to 10.
    /// </summary>
    public int peligrosidadRueda;
    public bool haciaIzquierda;

    public int sector;
    public int estadoChoquePri;
    public int estadoChoqueSec;

    public Vector3 posOriginal;
    public float congelarVelocidad;

    /// <summary>
    /// While true, quitaVidaAuriga changes nothing and returns false.
    /// </summary>
    public bool finalizado;
    public bool muertoAuriga;
    /// <summary>
    /// While true, aurigaColor is placed on the cuadriga's x and z instead of at the usual offset.
    /// </summary>
    public bool muertoCuadriga;
    /// <summary>
    /// Set once the walking driver comes within 0.125 of destinoCarceres; afterwards, in the -1
    /// state, the driver parts stay at their fixed positions.
    /// </summary>
    public bool escapadoAuriga;
    public bool atropelladoAuriga;
    public bool fallaAcelere;
    public bool soborno;

    public GameObject ultimaColision;
    /// <summary>
    /// Target of the driver walk, which moves 0.125 per call, and of desplazarCarceresPunto, which
    /// replaces its height with that of the moved point.
    /// </summary>
    public Vector3 destinoCarceres;

    /// <summary>
    /// With the "drugged auriga" event, only a player with this set is dazed on every hit.
    /// </summary>
    private bool esMiJugador;
    public bool esLider;

    private int indexInicialAuriga;
}

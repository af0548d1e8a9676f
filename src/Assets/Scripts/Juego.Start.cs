/*
 * Sets up one race when the scene starts: track and camera constants get defaults and are then
 * overridden from the Datos component of a persistent settings object, and every sprite, animation
 * and effect reference assigned on this component is copied into Jugador's static fields before
 * any Jugador is built. The roster `jugadores` is then filled slot by slot, with the human at a
 * random slot `miJugador` and AI rivals given faction base stats plus random upgrades scaled by
 * `dificultad`. In campaign mode the team string, region, circo, leaders and the Evento chosen by
 * Evento.AsignaEvento further shape slots, stats and scenery. The method ends by placing camera,
 * curtains and banners, choosing ambient audio, and, in campaign, computing the betting cap and
 * `odds`.
 */
using UnityEngine;
using System.Collections;

public partial class Juego : MonoBehaviour
{
	private void Start()
	{
		// Defaults only: STATICTURN, OVALO, CARRILES and LONGITUD are overwritten from Datos below
		// and EQUIPOS is recomputed, so just the camera and curtain values can survive, and only
		// when CARRILES is 8.
		STATICTURN = false;		 //true->turno en curso estatico, false->cuenta atras
		OVALO= false;			 //true->pista ovalada, false->pista en forma de U
		CARRILES = 8;			 //Numero total de carriles de la pista
		EQUIPOS = 8;			 //Numero total de equipos en competición
		LONGITUD = 170;			 //Medida de tramos rectos de pista 'normales'
		APERTURACORTINILLAS=175; //Distancia carrera 1-pecho 1
		ANCHURACAMARA=110;		 //Ancho de cámara hacia arriba
		LONGIZQCAMARA=280;		 //Largo de cámara hacia la izquierda
		LONGDERCAMARA=280;		 //Largo de cámara hacia la derecha
		
		// Static fields on Jugador are shared by every Jugador instance, so these assignments
		// happen here, ahead of the roster loop that constructs them.
		Jugador.cuadrigaLigera1 = cuadrigaLigera1;
		Jugador.cuadrigaMedia1 = cuadrigaMedia1;
		Jugador.cuadrigaPesada1 = cuadrigaPesada1;
		Jugador.cuadrigaLigera2 = cuadrigaLigera2;
		Jugador.cuadrigaMedia2 = cuadrigaMedia2;
		Jugador.cuadrigaPesada2 = cuadrigaPesada2;
		Jugador.cuadrigaLigera3 = cuadrigaLigera3;
		Jugador.cuadrigaMedia3 = cuadrigaMedia3;
		Jugador.cuadrigaPesada3 = cuadrigaPesada3;
		
		Jugador.cuadrigaLigera1sin0 = cuadrigaLigera1sin0;
		Jugador.cuadrigaMedia1sin0 = cuadrigaMedia1sin0;
		Jugador.cuadrigaPesada1sin0 = cuadrigaPesada1sin0;
		Jugador.cuadrigaLigera2sin0 = cuadrigaLigera2sin0;
		Jugador.cuadrigaMedia2sin0 = cuadrigaMedia2sin0;
		Jugador.cuadrigaPesada2sin0 = cuadrigaPesada2sin0;
		Jugador.cuadrigaLigera3sin0 = cuadrigaLigera3sin0;
		Jugador.cuadrigaMedia3sin0 = cuadrigaMedia3sin0;
		Jugador.cuadrigaPesada3sin0 = cuadrigaPesada3sin0;
		
		Jugador.cuadrigaLigera1sin1 = cuadrigaLigera1sin1;
		Jugador.cuadrigaMedia1sin1 = cuadrigaMedia1sin1;
		Jugador.cuadrigaPesada1sin1 = cuadrigaPesada1sin1;
		Jugador.cuadrigaLigera2sin1 = cuadrigaLigera2sin1;
		Jugador.cuadrigaMedia2sin1 = cuadrigaMedia2sin1;
		Jugador.cuadrigaPesada2sin1 = cuadrigaPesada2sin1;
		Jugador.cuadrigaLigera3sin1 = cuadrigaLigera3sin1;
		Jugador.cuadrigaMedia3sin1 = cuadrigaMedia3sin1;
		Jugador.cuadrigaPesada3sin1 = cuadrigaPesada3sin1;
		
		Jugador.cuadrigaLigera1sin2 = cuadrigaLigera1sin2;
		Jugador.cuadrigaMedia1sin2 = cuadrigaMedia1sin2;
		Jugador.cuadrigaPesada1sin2 = cuadrigaPesada1sin2;
		Jugador.cuadrigaLigera2sin2 = cuadrigaLigera2sin2;
		Jugador.cuadrigaMedia2sin2 = cuadrigaMedia2sin2;
		Jugador.cuadrigaPesada2sin2 = cuadrigaPesada2sin2;
		Jugador.cuadrigaLigera3sin2 = cuadrigaLigera3sin2;
		Jugador.cuadrigaMedia3sin2 = cuadrigaMedia3sin2;
		Jugador.cuadrigaPesada3sin2 = cuadrigaPesada3sin2;
		
		Jugador.cuadrigaLigera1sin3 = cuadrigaLigera1sin3;
		Jugador.cuadrigaMedia1sin3 = cuadrigaMedia1sin3;
		Jugador.cuadrigaPesada1sin3 = cuadrigaPesada1sin3;
		Jugador.cuadrigaLigera2sin3 = cuadrigaLigera2sin3;
		Jugador.cuadrigaMedia2sin3 = cuadrigaMedia2sin3;
		Jugador.cuadrigaPesada2sin3 = cuadrigaPesada2sin3;
		Jugador.cuadrigaLigera3sin3 = cuadrigaLigera3sin3;
		Jugador.cuadrigaMedia3sin3 = cuadrigaMedia3sin3;
		Jugador.cuadrigaPesada3sin3 = cuadrigaPesada3sin3;
		
		Jugador.cuadrigaLigera1Muerta = cuadrigaLigera1Muerta;
		Jugador.cuadrigaMedia1Muerta = cuadrigaMedia1Muerta;
		Jugador.cuadrigaPesada1Muerta = cuadrigaPesada1Muerta;
		Jugador.cuadrigaLigera2Muerta = cuadrigaLigera2Muerta;
		Jugador.cuadrigaMedia2Muerta = cuadrigaMedia2Muerta;
		Jugador.cuadrigaPesada2Muerta = cuadrigaPesada2Muerta;
		Jugador.cuadrigaLigera3Muerta = cuadrigaLigera3Muerta;
		Jugador.cuadrigaMedia3Muerta = cuadrigaMedia3Muerta;
		Jugador.cuadrigaPesada3Muerta = cuadrigaPesada3Muerta;
		
		Jugador.caballoNegro = caballoNegro;
		Jugador.caballoBlanco = caballoBlanco;
		Jugador.caballoRojo = caballoRojo;
		Jugador.caballoCrema = caballoCrema;
		Jugador.caballoMarron = caballoMarron;
		Jugador.caballoNaranja = caballoNaranja;
		Jugador.caballoOscuro = caballoOscuro;
		Jugador.caballoChampan = caballoChampan;
		Jugador.caballoGris = caballoGris;
		
		Jugador.caballoNegroMuerto = caballoNegroMuerto;
		Jugador.caballoBlancoMuerto = caballoBlancoMuerto;
		Jugador.caballoRojoMuerto = caballoRojoMuerto;
		Jugador.caballoCremaMuerto = caballoCremaMuerto;
		Jugador.caballoMarronMuerto = caballoMarronMuerto;
		Jugador.caballoNaranjaMuerto = caballoNaranjaMuerto;
		Jugador.caballoOscuroMuerto = caballoOscuroMuerto;
		Jugador.caballoChampanMuerto = caballoChampanMuerto;
		Jugador.caballoGrisMuerto = caballoGrisMuerto;
		
		// conductor
		Jugador.aurigaDefecto = aurigaDefecto;
		Jugador.aurigaFrenar = aurigaFrenar;
		Jugador.aurigaFustigar = aurigaFustigar;
		Jugador.aurigaFustigarB = aurigaFustigarB;
		Jugador.aurigaLacerar = aurigaLacerar;
		Jugador.aurigaLacerarB = aurigaLacerarB;
		Jugador.aurigaControlar = aurigaControlar;
		Jugador.aurigaAcelerar = aurigaAcelerar;
		Jugador.aurigaIzquierda = aurigaIzquierda;
		Jugador.aurigaDerecha = aurigaDerecha;
		Jugador.aurigaArrastre = aurigaArrastre;
		Jugador.aurigaColoresArrastre = aurigaColoresArrastre;
		Jugador.aurigaColores = aurigaColores;
		Jugador.aurigaCabezasBase = aurigaCabezasBase;
		Jugador.aurigaCabezasBaseCalva = aurigaCabezasBaseCalva;
		Jugador.aurigaCabezasBaseMarron = aurigaCabezasBaseMarron;
		Jugador.aurigaCabezasBaseRubia = aurigaCabezasBaseRubia;
		Jugador.aurigaCabezasAcero = aurigaCabezasAcero;
		Jugador.aurigaCabezasDorada = aurigaCabezasDorada;
		Jugador.aurigaCabezasBaseVigilar = aurigaCabezasBaseVigilar;
		Jugador.aurigaCabezasBaseVigilarCalva = aurigaCabezasBaseVigilarCalva;
		Jugador.aurigaCabezasBaseVigilarMarron = aurigaCabezasBaseVigilarMarron;
		Jugador.aurigaCabezasBaseVigilarRubia = aurigaCabezasBaseVigilarRubia;
		Jugador.aurigaCabezasAceroVigilar = aurigaCabezasAceroVigilar;
		Jugador.aurigaCabezasDoradaVigilar = aurigaCabezasDoradaVigilar;
		Jugador.aurigaCabezasCresta = aurigaCabezasCresta;
		Jugador.aurigaCabezasCrestaVigilar = aurigaCabezasCrestaVigilar;
		Jugador.aurigaCabezasCinta = aurigaCabezasCinta;
		Jugador.aurigaCabezasCintaVigilar = aurigaCabezasCintaVigilar;
		Jugador.aurigaHuida = aurigaHuida;
		Jugador.aurigaColoresHuida = aurigaColoresHuida;
		Jugador.aurigaHuidaCabezaBase = aurigaHuidaCabezaBase;
		Jugador.aurigaHuidaCabezaBaseCalva = aurigaHuidaCabezaBaseCalva;
		Jugador.aurigaHuidaCabezaBaseMarron = aurigaHuidaCabezaBaseMarron;
		Jugador.aurigaHuidaCabezaBaseRubia = aurigaHuidaCabezaBaseRubia;
		Jugador.aurigaHuidaCabezaAcero = aurigaHuidaCabezaAcero;
		Jugador.aurigaHuidaCabezaDorada = aurigaHuidaCabezaDorada;
		Jugador.aurigaMuerto = aurigaMuerto;
		
		Jugador.aurigaAcelerarSin0 = aurigaAcelerarSin0;
		Jugador.aurigaAcelerarSin1 = aurigaAcelerarSin1;
		Jugador.aurigaAcelerarSin2 = aurigaAcelerarSin2;
		Jugador.aurigaAcelerarSin3 = aurigaAcelerarSin3;
		Jugador.aurigaArrastreSin0 = aurigaArrastreSin0;
		Jugador.aurigaArrastreSin1 = aurigaArrastreSin1;
		Jugador.aurigaArrastreSin2 = aurigaArrastreSin2;
		Jugador.aurigaArrastreSin3 = aurigaArrastreSin3;
		Jugador.aurigaControlarSin0 = aurigaControlarSin0;
		Jugador.aurigaControlarSin1 = aurigaControlarSin1;
		Jugador.aurigaControlarSin2 = aurigaControlarSin2;
		Jugador.aurigaControlarSin3 = aurigaControlarSin3;
		Jugador.aurigaDefectoSin0 = aurigaDefectoSin0;
		Jugador.aurigaDefectoSin1 = aurigaDefectoSin1;
		Jugador.aurigaDefectoSin2 = aurigaDefectoSin2;
		Jugador.aurigaDefectoSin3 = aurigaDefectoSin3;
		Jugador.aurigaDerechaSin0 = aurigaDerechaSin0;
		Jugador.aurigaDerechaSin1 = aurigaDerechaSin1;
		Jugador.aurigaDerechaSin2 = aurigaDerechaSin2;
		Jugador.aurigaDerechaSin3 = aurigaDerechaSin3;
		Jugador.aurigaFrenarSin0 = aurigaFrenarSin0;
		Jugador.aurigaFrenarSin1 = aurigaFrenarSin1;
		Jugador.aurigaFrenarSin2 = aurigaFrenarSin2;
		Jugador.aurigaFrenarSin3 = aurigaFrenarSin3;
		Jugador.aurigaFustigarBSin0 = aurigaFustigarBSin0;
		Jugador.aurigaFustigarBSin1 = aurigaFustigarBSin1;
		Jugador.aurigaFustigarBSin2 = aurigaFustigarBSin2;
		Jugador.aurigaFustigarBSin3 = aurigaFustigarBSin3;
		Jugador.aurigaFustigarSin0 = aurigaFustigarSin0;
		Jugador.aurigaFustigarSin1 = aurigaFustigarSin1;
		Jugador.aurigaFustigarSin2 = aurigaFustigarSin2;
		Jugador.aurigaFustigarSin3 = aurigaFustigarSin3;
		Jugador.aurigaIzquierdaSin0 = aurigaIzquierdaSin0;
		Jugador.aurigaIzquierdaSin1 = aurigaIzquierdaSin1;
		Jugador.aurigaIzquierdaSin2 = aurigaIzquierdaSin2;
		Jugador.aurigaIzquierdaSin3 = aurigaIzquierdaSin3;
		Jugador.aurigaLacerarBSin0 = aurigaLacerarBSin0;
		Jugador.aurigaLacerarBSin1 = aurigaLacerarBSin1;
		Jugador.aurigaLacerarBSin2 = aurigaLacerarBSin2;
		Jugador.aurigaLacerarBSin3 = aurigaLacerarBSin3;
		Jugador.aurigaLacerarSin0 = aurigaLacerarSin0;
		Jugador.aurigaLacerarSin1 = aurigaLacerarSin1;
		Jugador.aurigaLacerarSin2 = aurigaLacerarSin2;
		Jugador.aurigaLacerarSin3 = aurigaLacerarSin3;
		
		Jugador.dañoFustigar = dañoFustigar;
		Jugador.dañoLacerarIzqCaballo = dañoLacerarIzqCaballo;
		Jugador.dañoLacerarIzqAuriga = dañoLacerarIzqAuriga;
		Jugador.dañoLacerarDerCaballo = dañoLacerarDerCaballo;
		Jugador.dañoLacerarDerAuriga = dañoLacerarDerAuriga;
		Jugador.danoLanzamiento = danoLanzamiento;
		Jugador.dañoSueloCaballo = dañoSueloCaballo;
		Jugador.dañoSueloCuadriga = dañoSueloCuadriga;
		Jugador.dañoChoqueCaballo = dañoChoqueCaballo;
		Jugador.dañoChoqueCuadriga = dañoChoqueCuadriga;
		Jugador.muerteAurigaI = muerteAurigaI;
		Jugador.muerteAurigaD = muerteAurigaD;
		Jugador.muerteCaballo = muerteCaballo;
		Jugador.muerteCuadrigaI = muerteCuadrigaI;
		Jugador.muerteCuadrigaD = muerteCuadrigaD;
		
		Jugador.vuelco = vuelco;
		Jugador.atontamiento = atontamiento;
		Jugador.flipFlecha = flipFlecha;
		Jugador.lacerarPierdeLatigo = lacerarPierdeLatigo;
		Jugador.latigoPerdido = latigoPerdido;
		
		Jugador.lacerarFrenada = lacerarFrenada;
		Jugador.lacerarAcelere = lacerarAcelere;
		
		// Unity's GameObject.Find returns null when no active object has that name, so any of
		// these order widgets missing from the scene stays null.
		ordenAcelerar = GameObject.Find("OrdenAcelerar");
		ordenChocarI = GameObject.Find("OrdenChocarI");
		ordenChocarD = GameObject.Find("OrdenChocarD");
		ordenControlar = GameObject.Find("OrdenControlar");
		ordenDerecha1 = GameObject.Find("OrdenDerecha1");
		ordenDerecha2 = GameObject.Find("OrdenDerecha2");
		ordenDerecha3 = GameObject.Find("OrdenDerecha3");
		ordenFrenar = GameObject.Find("OrdenFrenar");
		ordenFustigar = GameObject.Find("OrdenFustigar");
		ordenIzquierda1 = GameObject.Find("OrdenIzquierda1");
		ordenIzquierda2 = GameObject.Find("OrdenIzquierda2");
		ordenIzquierda3 = GameObject.Find("OrdenIzquierda3");
		ordenLacerarI = GameObject.Find("OrdenLacerarI");
		ordenLacerarD = GameObject.Find("OrdenLacerarD");
		ordenVigilar = GameObject.Find("OrdenVigilar");
		ordenEscapar = GameObject.Find("OrdenEscapar");
		ordenAguantar = GameObject.Find("OrdenAguantar");
		
		// Scene markers looked up by fixed name.
		delfinCurva1 = GameObject.Find("DelfinCurva1");
		delfinCurva2 = GameObject.Find("DelfinCurva2");
		delfinCurva3 = GameObject.Find("DelfinCurva3");
		
		bolaCurva1 = GameObject.Find("BolaCurva1");
		bolaCurva2 = GameObject.Find("BolaCurva2");
		bolaCurva3 = GameObject.Find("BolaCurva3");

		// Falls back to DatosJugadorDef when no DatosJugador object exists; nothing checks the
		// second lookup, so every GetComponent<Datos>() below requires one of the two objects to
		// be present.
		datosJugador = GameObject.Find("DatosJugador");
		if(datosJugador==null)
		{
			datosJugador = GameObject.Find("DatosJugadorDef");
		}
		
		STATICTURN = datosJugador.GetComponent<Datos>().staticTurn;
		OVALO = datosJugador.GetComponent<Datos>().ovalo;
		CARRILES = datosJugador.GetComponent<Datos>().carriles;
		LONGITUD = datosJugador.GetComponent<Datos>().longitud;
		// Without extra aurigas there is one team per lane. With them, an oval doubles the field,
		// while a U track sets the start-adjust flag and maps 4, 6 and 8 lanes to 6, 9 and 12
		// teams. Any other lane count on a U track keeps EQUIPOS equal to CARRILES but still sets
		// the flag.
		EQUIPOS = CARRILES;
		if(datosJugador.GetComponent<Datos>().aurigasExtras)
		{
			if(OVALO)
			{
				EQUIPOS*=2;
			}
			else
			{
				ajustarSalidaPorMasJugadoresQueCarriles = true;
				switch (CARRILES)
				{
					case 4:
						EQUIPOS = 6;
						// The line lies a fixed fraction of the way from (6.01 - 2·LONGITUD)
						// toward (-LONGITUD - 5). With LONGITUD 170 that is 0.65217394·(-175 +
						// 333.99) - 333.99 ≈ -230.3.
						lineaAjusteSalidaPorMasJugadoresQueCarriles = 0.65217394f*(-LONGITUD-5-(6.01f-LONGITUD*2))+(6.01f-LONGITUD*2);
						break;
					case 6:
						EQUIPOS = 9;
						lineaAjusteSalidaPorMasJugadoresQueCarriles = 0.62025315f*(-LONGITUD-5-(25.38f-LONGITUD*2))+(25.38f-LONGITUD*2);
						break;
					case 8:
						EQUIPOS = 12;
						lineaAjusteSalidaPorMasJugadoresQueCarriles = 0.5897436f*(-LONGITUD-5-(43.55f-LONGITUD*2))+(43.55f-LONGITUD*2);
						break;
				}
			}
		}

			
		// Camera reach scales with lane count. For 8 lanes and LONGITUD 170, a U track gives 80 +
		// 340 = 420 to the left and 280 to the right, while an oval gives 280 on both sides.
		if(CARRILES == 8)
		{
			if(OVALO)
			{
				LONGIZQCAMARA = LONGITUD+110;
			}
			else
			{
				LONGIZQCAMARA = 80 + LONGITUD*2;
			}
			LONGDERCAMARA = LONGITUD+110;
		}
		else if(CARRILES == 6)
		{
			APERTURACORTINILLAS = 155;
			ANCHURACAMARA = 90;
			if(OVALO)
			{
				LONGIZQCAMARA = LONGITUD+90;			
			}
			else
			{
				LONGIZQCAMARA = 60 + LONGITUD*2;
			}
			LONGDERCAMARA = LONGITUD+90;	
		}
		else if(CARRILES == 4)
		{
			APERTURACORTINILLAS = 135;
			ANCHURACAMARA = 70;
			if(OVALO)
			{
				LONGIZQCAMARA = LONGITUD+70;				
			}
			else
			{
				LONGIZQCAMARA = 40 + LONGITUD*2;
			}
			LONGDERCAMARA = LONGITUD+70;
		}
		string circo = datosJugador.GetComponent<Datos>().circo;
		// Double stands widen the view. An oval gains 20 more to the left, and TREVERORUM adds 15
		// to the curtain gap, width and right reach where every other circo adds 20.
		if(datosJugador.GetComponent<Datos>().gradasDobles)
		{
			if(OVALO)
				LONGIZQCAMARA+=20;
			if(circo == "TREVERORUM")
			{
				APERTURACORTINILLAS+=15;
				ANCHURACAMARA+=15;
				LONGDERCAMARA+=15;
			}
			else
			{
				APERTURACORTINILLAS+=20;
				ANCHURACAMARA+=20;
				LONGDERCAMARA+=20;
			}
		}
		
		// Captured only after all lane and stand adjustments; the fog and sand planes below are
		// sized from it.
		camaraSizeMax = ANCHURACAMARA;
		
		// Random.Range with int arguments excludes the upper bound, so the player's slot is
		// 0..EQUIPOS-1; several events below override it.
		miJugador = Random.Range(0, EQUIPOS);
		jugadores = new Jugador[EQUIPOS];
		showOrdenes = new GameObject[EQUIPOS];
		
		// enCarrera -1 marks a race outside the campaign. enCampana is cleared and index 0 is used
		// for the team string; otherwise enCampana keeps the value it already holds.
		int enCarrera = datosJugador.GetComponent<Datos>().enCarrera;
		campanaIron = datosJugador.GetComponent<Datos>().campanaIron;
		if(enCarrera == -1)
		{
			enCampana = false;
			enCarrera = 0;
		}else
		if(campanaIron)
		{
			// Button spacing switches on a 1024-pixel screen-width threshold.
			huecoBotones = Screen.width<=1024 ? 57 : 93;
			posBotonSound = Screen.width<=1024 ? 47 : 73;		
		}
		
		// `nombres` gets EQUIPOS generated names and is indexed by slot number j in the roster
		// loop.
		ArrayList nombres = new ArrayList();
		Nombres.AsignaNombres(datosJugador.GetComponent<Datos>().region, EQUIPOS, datosJugador.GetComponent<Datos>().nombresVigentes, ref nombres);
		
		string[] equipos = null;
		string textoEquipos = datosJugador.GetComponent<Datos>().equipos;
		// Teams are '|'-separated. Entry `enCarrera` is this race's team string: it is parsed
		// below and handed to the human player's Jugador.
		equipos = textoEquipos.Split ('|');
		

		// Outside the campaign the base is 3. In the campaign, categoria 6..1 maps to 5..0, and
		// any other categoria keeps 3.
		int dificultad = 3;
		if(enCampana)
		{ //si va bien, aumenta la dificultad respecto a la penalización que hubiera
			switch(datosJugador.GetComponent<Datos>().categoria)
			{
				case 6: dificultad=5; break;
				case 5: dificultad=4; break;
				case 4: dificultad=3; break;
				case 3: dificultad=2; break;
				case 2: dificultad=1; break;
				case 1: dificultad=0; break;
			}
			// minPromociones acts as a floor for dificultad and is reset to 0, so it applies to
			// one race only.
			if(datosJugador.GetComponent<Datos>().minPromociones>dificultad)
			{
				dificultad = datosJugador.GetComponent<Datos>().minPromociones;
			}
			datosJugador.GetComponent<Datos>().minPromociones = 0;
			
			int asistencia = 0;
			int quimeraI = 0;
			int quimeraD = 0;
			int cascadas1 = 0;
			int cascadas2 = 0;
			int cascadas3 = 0;
			int cascadas4 = 0;
			// The team string holds '¬'-separated "key:value" tokens. Keys e and c add to both
			// sums, m, r, f and g add only to rsc, and the A, QI, QD and C1–C4 keys store flags.
			// Example: "e:2¬m:1¬A:1" gives sumaSacados 2, rsc -3+2+1 = 0 and asistencia 1. A token
			// without ':' or with a non-numeric value throws when converted.
			int rsc = (-3); //restar saques-chart
			int sumaSacados = 0; //para ver si hay sorteo
			string[] equipo=null;
			char[] separadorOpciones = {'¬'};
			equipo = equipos[enCarrera].Split (separadorOpciones);
			for(int i=0; i<equipo.Length; i++)
			{
				string[] opciones=null;
				char[] punto2 = {':'};
				opciones = equipo[i].Split(punto2);
				if(opciones[0]=="e" || opciones[0]=="c") //sacado
				{
					sumaSacados += System.Convert.ToInt32(opciones[1]);
					rsc += System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="m" || opciones[0]=="r" || opciones[0]=="f" || opciones[0]=="g") //no sacado
				{
					rsc += System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="A") //Asistencia
				{
					asistencia = System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="QI") //QuimeraI
				{
					quimeraI = System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="QD") //QuimeraD
				{
					quimeraD = System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="C1") //Cascada1
				{
					cascadas1 = System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="C2") //Cascada2
				{
					cascadas2 = System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="C3") //Cascada3
				{
					cascadas3 = System.Convert.ToInt32(opciones[1]);
				}
				else if(opciones[0]=="C4") //Cascada4
				{
					cascadas4 = System.Convert.ToInt32(opciones[1]);
				}
			}
			// The chosen event depends on hard mode, region, the option flags, whether this circo
			// is missing from the triumph list, rsc minus dificultad (rsc 0 and dificultad 2 pass
			// -2), and whether fewer than 4 units are counted as sacados.
			Evento.AsignaEvento(datosJugador.GetComponent<Datos>().hardMode, datosJugador.GetComponent<Datos>().region, asistencia!=0, quimeraI!=0||quimeraD!=0, cascadas1!=0||cascadas2!=0||cascadas3!=0||cascadas4!=0, 
			                    !datosJugador.GetComponent<Datos>().triunfos.Contains(circo), rsc-dificultad, sumaSacados < 4);
			
			
			// Exactly six leaders are read, one per faction index 0..5. A string with fewer than
			// six '|' parts throws IndexOutOfRangeException.
			lideresLocales = new ArrayList ();
			lideresGlobales = new ArrayList ();
			
			string[] parte = null;
			parte = datosJugador.GetComponent<Datos>().lideresLocales.Split('|');
			for(int i = 0; i < 6; i++)
			{
				Lider l = new Lider(i, parte[i]);
				lideresLocales.Add(l);
			}
			
			parte = null;
			parte = datosJugador.GetComponent<Datos>().lideresGlobales.Split('|');
			for(int i = 0; i < 6; i++)
			{
				Lider l = new Lider(i, parte[i]);
				lideresGlobales.Add(l);
			}
		}else
		{
			// Outside the campaign the event is blanked, so none of the named-event branches below
			// match. The leader lists are not built, which is why later leader lookups are guarded
			// by enCampana.
			Evento.nombre = string.Empty;
			Evento.descripcion=string.Empty;
		}
		
		// Hard mode 2 adds only 1, while other values add themselves; the result is clamped at 0.
		// Example: campaign categoria 1 gives 0, and then hard mode 2 gives 1. Outside the
		// campaign, hard mode 1 gives 3 + 1 = 4.
		if(datosJugador.GetComponent<Datos>().hardMode==2)
		{ //en ELITE se premia la rapidez pero solo cuando no hay eventos
			dificultad++;
		}else
		{ //sin eventos, cuanto mas alejado de eventos estará cada cochero segun la dificultad
			dificultad += datosJugador.GetComponent<Datos>().hardMode;
		}
		if(dificultad<0)
		{
			dificultad=0;
		}
		listaNaufragia = new ArrayList();
		niebla=null;
		if(Evento.nombre=="welcome newbie")
		{ //empiezas el ultimo
			// Slot 0 and slot EQUIPOS-1 are the two ends of the start order, per these comments.
			miJugador = 0;
		}else if(Evento.nombre == "new star in town")
		{ //empiezas el primero
			miJugador = EQUIPOS-1;
		}else if(Evento.nombre == "scorching sun")
		{
			GameObject.Find("Directional light").light.intensity = 0.6f;
		}else if(Evento.nombre == "dusk")
		{
			GameObject.Find("Directional light").light.intensity = 0.2f;
		}else if(Evento.nombre == "star on tour")
		{ //no empiezas en primer lugar 
			if(miJugador == EQUIPOS-1)
			{
				miJugador = EQUIPOS-2;
			}
		}else if(Evento.nombre == "uncleaned track")
		{ //un caballo en el primer puesto de salida
			// Runs before the roster loop, so it sees no Jugador objects yet.
			colocarCuadrigaUncleanedTrack();
		}else if(Evento.nombre == "heavy fog")
		{
			// A collider-less plane sized to the camera's maximum view at the screen's aspect
			// ratio is placed at height 7.9 as a weather overlay. The sand storm branch below
			// builds the same plane and differs only in material and name.
			niebla=GameObject.CreatePrimitive(PrimitiveType.Plane);
			Destroy(niebla.GetComponent<MeshCollider>());
			niebla.transform.localScale = new Vector3(camaraSizeMax*Screen.width/Screen.height,1,camaraSizeMax);
			niebla.transform.position = new Vector3(transform.position.x,7.9f,transform.position.x);
			niebla.transform.eulerAngles = new Vector3(0,180,0);
			niebla.renderer.material = nieblaDensa;
			niebla.name = "heavyFog";
		}else if(Evento.nombre == "sand storm")
		{
			niebla=GameObject.CreatePrimitive(PrimitiveType.Plane);
			Destroy(niebla.GetComponent<MeshCollider>());
			niebla.transform.localScale = new Vector3(camaraSizeMax*Screen.width/Screen.height,1,camaraSizeMax);
			niebla.transform.position = new Vector3(transform.position.x,7.9f,transform.position.x);
			niebla.transform.eulerAngles = new Vector3(0,180,0);
			niebla.renderer.material = tormentaArena;
			niebla.name = "sandStorm";
		}
		
		// Marks factions whose local leader is already placed. The player's faction is pre-marked
		// when the player owns that leader, so no AI rival can take it.
		bool[] liderDado = new bool[6];
		if(enCampana && ((Lider)lideresLocales[datosJugador.GetComponent<Datos>().faccion]).mio)
		{
			liderDado[datosJugador.GetComponent<Datos>().faccion] = true;
		}
		// Slots are visited from EQUIPOS-1 down on a U track; on an oval, j is mirrored so the
		// visit runs upward (EQUIPOS 8: 0,1,...,7). j is restored at the end of each pass so the
		// loop counter still works. The visit order matters because leaders are handed out to the
		// first AI of each faction reached and the random draws are consumed in sequence.
		for(int j = EQUIPOS-1; j >= 0; j--)
		{
			int i = j;
			if (OVALO){
				j = (EQUIPOS-1) - j; //En OVALOS, los jugadores desde el final
			}
				
			// Each of the six upgrade counters is kept at 2 or less by the checks below.
			int caballoDer=0;
			int caballoIzq=0;
			int aurigaIzq=0;
			int aurigaDer=0;
			int ruedaIzq=0;
			int ruedaDer=0;
			int cuadriga=0;
			
			if(miJugador!=j)
			{
				int diferenciaCaballos = dificultad;
				
				// An AI picks a faction at random, or the player's faction in "faction race". The
				// faction sets the chariot index and gives exactly three +1 base points in
				// faction-specific slots.
				int faccion = Random.Range(0,6);
				if(Evento.nombre == "faction race")
				{
					faccion = datosJugador.GetComponent<Datos>().faccion;
				}
				switch(faccion)
				{
					case 0: //Red 11
						cuadriga =0;
						aurigaIzq++;
						ruedaDer++;
						caballoDer++;
						break;
					case 1: //White 22
						cuadriga =1;
						caballoIzq++;
						aurigaIzq++;
						aurigaDer++;
						break;
					case 2: //Green 12
						cuadriga =2;
						caballoIzq++;
						ruedaDer++;
						caballoDer++;
						break;
					case 3: //Blue 21
						cuadriga =3;
						aurigaIzq++;
						ruedaIzq++;
						aurigaDer++;
						break;
					case 4: //Pink 21
						cuadriga =4;
						ruedaIzq++;
						caballoDer++;
						aurigaDer++;
						break;
					case 5: //Orange 12
						cuadriga =5;
						caballoIzq++;
						ruedaDer++;
						ruedaIzq++;
						break;
				}
				// Spends dificultad points at random. Each roll tries one slot and, if it is at 2,
				// the next slot in the ring caballoIzq → aurigaIzq → ruedaIzq → ruedaDer →
				// caballoDer → aurigaDer → caballoIzq. Example: Red starts with ruedaDer 1, so
				// roll 3 raises it to 2; a later roll 3 then raises caballoDer instead. A roll
				// that finds both slots full spends nothing.
				while (diferenciaCaballos > 0)
				{
					switch(Random.Range(0,6))
					{
						case 0:
							if(caballoIzq<2)
							{
								caballoIzq++;
								diferenciaCaballos--;
							}else
							if(aurigaIzq<2)
							{
								aurigaIzq++;
								diferenciaCaballos--;
							}
							break;
						case 1:
							if(aurigaIzq<2)
							{
								aurigaIzq++;
								diferenciaCaballos--;
							}else
							if(ruedaIzq<2)
							{
								ruedaIzq++;
								diferenciaCaballos--;
							}
							break;
						case 2:
							if(ruedaIzq<2)
							{
								ruedaIzq++;
								diferenciaCaballos--;
							}else
							if(ruedaDer<2)
							{
								ruedaDer++;
								diferenciaCaballos--;
							}
							break;
						case 3:
							if(ruedaDer<2)
							{
								ruedaDer++;
								diferenciaCaballos--;
							}else
							if(caballoDer<2)
							{
								caballoDer++;
								diferenciaCaballos--;
							}
							break;
						case 4:
							if(caballoDer<2)
							{
								caballoDer++;
								diferenciaCaballos--;
							}else
							if(aurigaDer<2)
							{
								aurigaDer++;
								diferenciaCaballos--;
							}
							break;
						case 5:
							if(aurigaDer<2)
							{
								aurigaDer++;
								diferenciaCaballos--;
							}else
							if(caballoIzq<2)
							{
								caballoIzq++;
								diferenciaCaballos--;
							}
							break;
					}
				}
				
				
				bool nuevoLider = false;
				// The default name is the generated one for this slot; the leader logic below may
				// replace it.
				string lider = (string)nombres[j];
				if(enCampana)
				{
					// Each circo pair favours one pair of stats, raising whichever is below 2, or
					// one at random when both are. When both are maxed and categoria is below 6,
					// one point goes to a random stat from the other four that still has room.
					if(circo == "APHRODISIAS" || circo == "ANTINOPOLIS")
					{
						if(caballoIzq<2 && aurigaIzq<2)
						{
							if(Random.Range(0,2)==0)
							{
								caballoIzq++;
							}else
							{
								aurigaIzq++;
							}
						}else if(caballoIzq<2)
						{
							caballoIzq++;
						}else if(aurigaIzq<2)
						{
							aurigaIzq++;
						}else if(datosJugador.GetComponent<Datos>().categoria <6)
						{ //en las más dificiles, mete un par de cosillas
							int añadir = 1;
							while(añadir>0 && (ruedaIzq<2 || ruedaDer<2 || caballoDer<2 || aurigaDer<2))
							{
								switch(Random.Range(0,4))
								{
									case 0:
										if(ruedaIzq<=1)
										{
											ruedaIzq++;
											añadir--;
										}
										break;
									case 1:
										if(ruedaDer<=1)
										{
											ruedaDer++;
											añadir--;
										}
										break;
									case 2:
										if(caballoDer<=1)
										{
											caballoDer++;
											añadir--;
										}
										break;
									case 3:
										if(aurigaDer<=1)
										{
											aurigaDer++;
											añadir--;
										}
										break;
								}
							}
						}
					}else if(circo == "TOLETUM" || circo == "CAMULODUNUM")
					{
						if(ruedaIzq<2 && ruedaDer<2)
						{
							if(Random.Range(0,2)==0)
							{
								ruedaIzq++;
							}else
							{
								ruedaDer++;
							}
						}else if(ruedaIzq<2)
						{
							ruedaIzq++;
						}else if(ruedaDer<2)
						{
							ruedaDer++;
						}else if(datosJugador.GetComponent<Datos>().categoria <6)
						{ //en las más dificiles, mete un par de cosillas
							int añadir = 1;
							while(añadir>0 && (caballoIzq<2 || aurigaIzq<2 || caballoDer<2 || aurigaDer<2))
							{
								switch(Random.Range(0,4))
								{
									case 0:
										if(caballoIzq<=1)
										{
											caballoIzq++;
											añadir--;
										}
										break;
									case 1:
										if(aurigaIzq<=1)
										{
											aurigaIzq++;
											añadir--;
										}
										break;
									case 2:
										if(caballoDer<=1)
										{
											caballoDer++;
											añadir--;
										}
										break;
									case 3:
										if(aurigaDer<=1)
										{
											aurigaDer++;
											añadir--;
										}
										break;
								}
							}
						}
					}else if(circo == "BOSTRA" || circo == "CORDUBA")
					{
						if(caballoDer<2 && aurigaDer<2)
						{
							if(Random.Range(0,2)==0)
							{
								caballoDer++;
							}else
							{
								aurigaDer++;
							}
						}else if(caballoDer<2)
						{
							caballoDer++;
						}else if(aurigaDer<2)
						{
							aurigaDer++;
						}else if(datosJugador.GetComponent<Datos>().categoria <6)
						{ //en las más dificiles, mete un par de cosillas
							int añadir = 1;
							while(añadir>0 && (caballoIzq<2 || aurigaIzq<2 || ruedaIzq<2 ||  ruedaDer<2))
							{
								switch(Random.Range(0,4))
								{
									case 0:
										if(caballoIzq<=1)
										{
											caballoIzq++;
											añadir--;
										}
										break;
									case 1:
										if(aurigaIzq<=1)
										{
											aurigaIzq++;
											añadir--;
										}
										break;
									case 2:
										if(ruedaIzq<=1)
										{
											ruedaIzq++;
											añadir--;
										}
										break;
									case 3:
										if(ruedaDer<=1)
										{
											ruedaDer++;
											añadir--;
										}
										break;
								}
							}
						}
					}
					
					// In "star on tour", the AI in the leading slot (the last index on a U track,
					// 0 on an oval), or its neighbour when the player holds that slot, becomes a
					// star. Its left horse and auriga are raised, and it gets a name from a region
					// drawn until it differs from the current one.
					if(Evento.nombre == "star on tour")
					{
						if(!OVALO && ( (j == EQUIPOS-1) || (miJugador == EQUIPOS-1 && j == EQUIPOS-2) ) ||
							OVALO && ( (j == 0) || (miJugador == 0 && j == 1) ))
						{
							if(caballoIzq<2)
							{
								caballoIzq++;
							}
							if(aurigaIzq<2)
							{
								aurigaIzq++;
							}
							string regionNueva = datosJugador.GetComponent<Datos>().region;
							while(regionNueva == datosJugador.GetComponent<Datos>().region)
							{
								switch(Random.Range(0,7))
								{
									case 0: regionNueva = "Italia"; break;
									case 1: regionNueva = "Hispania"; break;
									case 2: regionNueva = "Galia"; break;
									case 3: regionNueva = "Macedonia"; break;
									case 4: regionNueva = "Syria"; break;
									case 5: regionNueva = "Aegyptus"; break;
									case 6: regionNueva = "Africa"; break;
								}
							}
							ArrayList nuevoNombre = new ArrayList();
							Nombres.AsignaNombres(regionNueva, 1, datosJugador.GetComponent<Datos>().nombresVigentes, ref nuevoNombre);
							string nacionalidad = Lider.dimeNacionalidad(regionNueva);
							// Triumphs use the highest count among teams plus 5, floored at
							// categoria·4. If the global leader's count + 1 is below that, the
							// value is drawn from [count+1, tMax); otherwise it is count plus
							// 1..4. Example: leader 10, tMax 20 gives 11..19, and leader 25 gives
							// 26..29.
							int tMax = Lider.dimeMaxTriunfos(datosJugador.GetComponent<Datos>().equipos)+5;
							int minimo = datosJugador.GetComponent<Datos>().categoria*4;
							if(tMax < minimo)
							{
								tMax = minimo;
							}
							int triunfos = ((Lider)lideresGlobales[faccion]).triunfos +Random.Range(1,5);
							if(((Lider)lideresGlobales[faccion]).triunfos+1 < tMax)
							{
								triunfos = Random.Range(((Lider)lideresGlobales[faccion]).triunfos+1, tMax);
							}
							Lider l = new Lider(faccion, (string)nuevoNombre[0], nacionalidad, triunfos);
							// Appending the name to nombresVigentes records it alongside the names
							// already in use.
							datosJugador.GetComponent<Datos>().nombresVigentes += (string)nuevoNombre[0];
							l.e = caballoIzq;
							l.c = aurigaIzq;
							// Replaces this faction's local leader before the check below, so the
							// star's own left stats become the leader's e and c.
							lideresLocales[faccion] = l;
							nuevoLider = true;
						}
					}
					
					// The first AI of each faction reached gets the faction's local leader, unless
					// the player owns it or its A value is nonzero. The AI takes the leader's
					// name, and its left horse and auriga become the leader's e and c.
					if(!liderDado[faccion])
					{
						
						liderDado[faccion] = true;
						if(!((Lider)lideresLocales[faccion]).mio)
						{
							Lider l = (Lider)lideresLocales[faccion];
							if(l.A == 0)
							{
								lider = l.nombre;
								nuevoLider = true;
								if(l.e+l.c == caballoIzq+aurigaIzq)
								{
									caballoIzq = l.e;
									aurigaIzq = l.c;
								}else if(l.e+l.c < caballoIzq+aurigaIzq)
								{
									int añadir = caballoIzq+aurigaIzq-l.e-l.c;
									while(añadir > 0 && (l.c<2 || l.e<2))
									{
										switch(Random.Range(0,2))
										{
											case 0:
												if(l.e<=1)
												{
													l.e++;
													añadir--;
												}
												break;
											case 1:
												if(l.c<=1)
												{
													l.c++;
													añadir--;
												}
												break;
										}
									}
									caballoIzq = l.e;
									aurigaIzq = l.c;
								}else
								{
									// If the leader has more left points, the excess is taken from
									// wheels and right-side stats first. Example: leader 2 + 2
									// against 1 + 1 removes two random points from ruedaIzq,
									// ruedaDer, caballoDer and aurigaDer, then sets the left stats
									// to 2 and 2.
									int quitar = l.e+l.c-caballoIzq-aurigaIzq;
									while(quitar > 0 && (ruedaIzq>0 || ruedaDer>0 || caballoDer>0 || aurigaDer>0))
									{
										switch(Random.Range(0,4))
										{
											case 0:
												if(ruedaIzq>0)
												{
													ruedaIzq--;
													quitar--;
												}
												break;
											case 1:
												if(ruedaDer>0)
												{
													ruedaDer--;
													quitar--;
												}
												break;
											case 2:
												if(caballoDer>0)
												{
													caballoDer--;
													quitar--;
												}
												break;
											case 3:
												if(aurigaDer>0)
												{
													aurigaDer--;
													quitar--;
												}
												break;
										}
									}
									caballoIzq = l.e;
									aurigaIzq = l.c;
								}
							}
						}
					}
				}
				// Upgrade order in the call: left horse, left auriga, left wheel, right wheel,
				// right horse, right auriga. The AI gets no team string.
				jugadores[j] = new Jugador(j, lider, cuadriga, caballoIzq, aurigaIzq, ruedaIzq, ruedaDer, caballoDer, aurigaDer, nuevoLider, false, string.Empty);
			}else
			{
				// The human slot uses the player's faction, no upgrades and this race's team
				// string.
				cuadriga = datosJugador.GetComponent<Datos>().faccion;
				if(enCampana)
				{
					// In the campaign the name is empty. The leader flag is true only when the
					// player owns the local leader and the team string contains "NO:" followed by
					// that leader's name.
					jugadores[j] = new Jugador(j, string.Empty, cuadriga, 0, 0, 0, 0, 0, 0,
				         ((Lider)lideresLocales[datosJugador.GetComponent<Datos>().faccion]).mio && equipos[enCarrera].Contains("NO:"+((Lider)lideresLocales[datosJugador.GetComponent<Datos>().faccion]).nombre),
					                           true, equipos[enCarrera]);
				}else
				{
					jugadores[j] = new Jugador(j, (string)nombres[j], cuadriga, 0, 0, 0, 0, 0, 0, false, true, equipos[enCarrera]);
				}
			}
			// Order indicators start empty for every slot.
			showOrdenes[j] = null;
			
			if (OVALO){
				j = i;
			}
		}
		Jugador propio = jugadores[miJugador];
		// Pre-race damage events hit the player's own chariot with event code 11. The bool from
		// each quitaVida call picks a death string or a damage string, for example
		// "muerteCuadriga@1" for wheel 1, built as string + char + int.
		if(Evento.nombre == "damaged chariot")
		{
			int rueda = Random.Range(0,2);
			if(propio.quitaVidaRueda(rueda, 1, false))
			{
				propio.addEvento(11,"muerteCuadriga" + '@' + rueda );
			}else
			{
				propio.addEvento(11,"dañoruedasuelo" + '@' + rueda );
			}
		}else if(Evento.nombre == "assaulted auriga")
		{
			if(propio.quitaVidaAuriga(1))
			{
				propio.addEvento(11,"muerteAuriga" + '@' + 0 );
			}else
			{
				// String plus ints concatenates the digits directly, giving "dañoauriga10" with no
				// '@'.
				propio.addEvento(11,"dañoauriga" + 1 + 0 );
			}
		}else if(Evento.nombre == "wounded horse")
		{
			int caballo = Random.Range(0,4);
			if(propio.quitaVidaCaballo(caballo, 1))
			{
				propio.addEvento(11,"muerteCaballo" + '@' + caballo );
			}else
			{
				propio.addEvento(11,"dañofustigar" + '@' + caballo );
			}
		}else if(Evento.nombre == "chariot crash" || Evento.nombre == "horse fight" || Evento.nombre == "auriga brawl")
		{
			// Picks two adjacent opponents: the next two slots when the player is in the lower
			// half, otherwise the two before. Example: EQUIPOS 8 and miJugador 2 gives 3 and 4,
			// while miJugador 6 gives 4 and 5. On an oval with extra aurigas and the player in the
			// second group, the half is judged within that group: CARRILES 8 and miJugador 13
			// gives 13-8 = 5, which is not below 4, so 11 and 12.
			int compInferior=0;
			int compSuperior=0;
			if(datosJugador.GetComponent<Datos>().aurigasExtras && OVALO && miJugador>=CARRILES)
			{ //jugador que empieza segundo
				if(miJugador-CARRILES < CARRILES/2)
				{
					compInferior = miJugador+1;
					compSuperior = miJugador+2;
				}else
				{
					compInferior = miJugador-2;
					compSuperior = miJugador-1;
				}
			}else
			if(miJugador<EQUIPOS/2)
			{ //por pista
				compInferior = miJugador+1;
				compSuperior = miJugador+2;
			}else
			{
				compInferior = miJugador-2;
				compSuperior = miJugador-1;
			}
			// The lower rival is hit on side 1 with code 12 and the upper rival on side 0 with
			// code 32, in every one of the three brawl events.
			if(Evento.nombre == "chariot crash")
			{
				if(jugadores[compInferior].quitaVidaRueda(1, 1, false))
				{
					jugadores[compInferior].addEvento(12,"muerteCuadriga" + '@' + 1);
				}else
				{
					jugadores[compInferior].addEvento(12,"dañoruedasuelo" + '@' + 1);
				}
				if(jugadores[compSuperior].quitaVidaRueda(0, 1, false))
				{
					jugadores[compSuperior].addEvento(32,"muerteCuadriga" + '@' + 0);
				}else
				{
					jugadores[compSuperior].addEvento(32,"dañoruedasuelo" + '@' + 0);
				}
			}else if(Evento.nombre == "horse fight")
			{
				if(jugadores[compInferior].quitaVidaCaballo(1, 1))
				{
					jugadores[compInferior].addEvento(12,"muerteCaballo" + '@' + 1);
				}else
				{
					jugadores[compInferior].addEvento(12,"dañofustigar" + '@' + 1);
				}
				if(jugadores[compSuperior].quitaVidaCaballo(0, 1))
				{
					jugadores[compSuperior].addEvento(32,"muerteCaballo" + '@' + 0);
				}else
				{
					jugadores[compSuperior].addEvento(32,"dañofustigar" + '@' + 0);
				}
			}else if(Evento.nombre == "auriga brawl")
			{
				if(jugadores[compInferior].quitaVidaAuriga(1))
				{
					jugadores[compInferior].addEvento(12,"muerteAuriga" + '@' + 1);
				}else
				{
					jugadores[compInferior].addEvento(12,"dañoauriga" + 1 + 1);
				}
				if(jugadores[compSuperior].quitaVidaAuriga(1))
				{
					jugadores[compSuperior].addEvento(32,"muerteAuriga" + '@' + 0);
				}else
				{
					jugadores[compSuperior].addEvento(32,"dañoauriga" + 1 + 0);
				}
			}
		}

		// The camera starts zoomed to 1.3× its minimum size and centred on the player, with the
		// two curtains 64.5 units above and below the player's z at x -200.
		camera.orthographicSize = camaraSizeMin*1.3f;
		transform.position = new Vector3(propio.dameX(), transform.position.y, propio.dameZ());
		dandoOrdenes = true;
		cortinillaAbajo = GameObject.Find("CortinillaAbajo");
		cortinillaArriba = GameObject.Find("CortinillaArriba");
		cortinillaAbajo.transform.position = new Vector3(-200, 8, transform.position.z-64.5f);
		cortinillaArriba.transform.position = new Vector3(-200, 8, transform.position.z+64.5f);
		
		// Cleared at race start.
		letrasFin = null;
		
		// Every object tagged "Carpa" takes the colour of a randomly chosen team's auriga.
		GameObject[] postes = GameObject.FindGameObjectsWithTag("Carpa");
		foreach(GameObject poste in postes)
		{
			poste.renderer.material.color = jugadores[Random.Range(0,EQUIPOS)].aurigaColor.renderer.material.color;
		}
		
		estandartesA = new ArrayList();
		estandartesB = new ArrayList();
		bool found = true;
		GameObject estA;GameObject estB;
		// Shifts banners 8 units inward at CIRCUSMAXIMUS.
		float corrector = 0;
		if(circo=="CIRCUSMAXIMUS")
		{
			corrector = 8;
		}
		// Banners EstandarteA0/B0 upward are processed until the first missing A (at most 16), and
		// the B of each index is assumed to exist whenever its A does. A banner below EQUIPOS
		// takes team i's colour and moves by LONGITUD-170: with LONGITUD 200, A moves -30 and B
		// +30. The surplus banners are destroyed.
		for(short i = 0; i < 16 && found; i++)
		{
			estA = GameObject.Find("EstandarteA"+i);
			estB = GameObject.Find("EstandarteB"+i);
			if(estA!=null)
			{
				if(i<EQUIPOS){
					estA.renderer.material.color = jugadores[i].aurigaColor.renderer.material.color;
					estB.renderer.material.color = jugadores[i].aurigaColor.renderer.material.color;
					estandartesA.Add(estA);
					estandartesB.Add(estB);
					estA.transform.position = new Vector3(estA.transform.position.x-(LONGITUD-170)+corrector, estA.transform.position.y, estA.transform.position.z);//ajustarlo a largo de pista
					estB.transform.position = new Vector3(estB.transform.position.x+(LONGITUD-170)-corrector, estB.transform.position.y, estB.transform.position.z);//ajustarlo a largo de pista
				}else
				{
					Destroy(estA);
					Destroy(estB);
				}
			}else
				found = false;
		}
		
		
		finish = GameObject.Find("Finish");
		
		// Roll 0 keeps the clip already on the AudioSource; 1 and 2 swap in the alternative
		// ambients.
		int ambiente = Random.Range(0,3);
		if(ambiente == 1)
		{
			audio.clip = AmbienteB;
		}else if(ambiente == 2)
		{
			audio.clip = AmbienteC;
		}
		audio.Play();
		
		soundAct = datosJugador.GetComponent<Datos>().sonidoActivado;
		// AudioListener.volume is global, so turning sound off mutes the whole scene.
		if(!soundAct)
		{
			AudioListener.volume = 0f;
		}
		
		// In countdown mode a 2×2 texture is filled with colorDinamicoActual; Apply uploads the
		// pixel changes to the GPU.
		if(!STATICTURN)
		{
			barraDinamica = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			for(int i = 0; i < 2; i++)
			{
				for(int j= 0; j < 2; j++)
				{
					barraDinamica.SetPixel(i,j, colorDinamicoActual);
				}
			}
			barraDinamica.Apply();
		}		
		
		if(enCampana)
		{
			// Counts triumphs at this circo, stopping at 5, and cuts penalizacionTriunfos by 0.1
			// per triumph; 3 triumphs subtract 0.3.
			int veces = 0;
			string[] circos = null;
			string todosCircos = datosJugador.GetComponent<Datos>().triunfos;
			char[] separador = {'|'};
			circos = todosCircos.Split(separador);
			for(int i = 0; veces<5 &&  i < circos.Length; i++)
			{
				if(circos[i] == datosJugador.GetComponent<Datos>().circo)
				{
					veces++;
				}
			}
			if(veces>5)
			{
				veces = 5;
			}
			penalizacionTriunfos -= veces*0.1f;
			
			// The betting cap is prize[1] · EQUIPOS · circo factor · categoria ·
			// penalizacionTriunfos, truncated to int. The factor is 1.2, 1.3, 1.5 or 1. The third
			// branch reads Ciudad.circo rather than the local `circo`. Example: prize 100, 8
			// teams, factor 1, categoria 3 and penalty 0.7 give 1680.
			if(circo == "TRIMONTIUM" || circo == "ANTIOCH")
			{ //menosCasinos
				apuestaMaxima = (int)((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*EQUIPOS*1.2f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
			}else
			if(circo == "SANTONUM" || circo == "EMERITAAUGUSTA")
			{
				apuestaMaxima = (int)((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*EQUIPOS*1.3f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
			}else
			if(Ciudad.circo=="UTICA" || Ciudad.circo=="BOVILLAE")
			{ //estos dos más casinos
				apuestaMaxima = (int)((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*EQUIPOS*1.5f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
			}else
			{
				apuestaMaxima = (int)((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*EQUIPOS*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
			}
			// The cap never exceeds the player's sesterces.
			if(apuestaMaxima > datosJugador.GetComponent<Datos>().sestercios)
			{
				apuestaMaxima = datosJugador.GetComponent<Datos>().sestercios;
			}
			
			int[] prestigios = new int[7]{datosJugador.GetComponent<Datos>().prestigioHispania,
										  datosJugador.GetComponent<Datos>().prestigioGalia,
										  datosJugador.GetComponent<Datos>().prestigioItalia,
										  datosJugador.GetComponent<Datos>().prestigioMacedonia,
										  datosJugador.GetComponent<Datos>().prestigioSyria,
										  datosJugador.GetComponent<Datos>().prestigioAegyptus,
										  datosJugador.GetComponent<Datos>().prestigioAfrica
											};
			// Keeps the four highest prestiges in max > mid > tercero > minMax by shifting lower
			// entries down on each strict insert; values equal to a kept one are not inserted.
			// Example: [50,10,40,30,20,0,5] ends with 50, 40, 30 and 20.
			int max = 0;
			int mid = 0;
			int tercero = 0;
			int minMax = 0;
			for(int i = 0; i < 7; i++)
			{
				if(prestigios[i] > minMax)
				{
					if(prestigios[i] > tercero)
					{
						if(prestigios[i] > mid)
						{
							if(prestigios[i] > max)
							{
								minMax = tercero;
								tercero = mid;
								mid = max;
								max = prestigios[i];
							}else
							{
								minMax = tercero;
								tercero = mid;
								mid = prestigios[i];
							}
						}else
						{
							minMax = tercero;
							tercero = prestigios[i];
						}
					}else
					{
						minMax = prestigios[i];
					}
				}
			}
			// Each value is divided by 3 before summing, with integer truncation: 16+13+10+6 = 45
			// for the example above.
			int escuderia = (max/3+mid/3+tercero/3+minMax/3); //ip
			int regionPrestigio = 0;
			if(datosJugador.GetComponent<Datos>().region == "Hispania")
			{
				regionPrestigio = datosJugador.GetComponent<Datos>().prestigioHispania;
			}else
			if(datosJugador.GetComponent<Datos>().region == "Galia")
			{
				regionPrestigio = datosJugador.GetComponent<Datos>().prestigioGalia;
			}else
			if(datosJugador.GetComponent<Datos>().region == "Italia")
			{
				regionPrestigio = datosJugador.GetComponent<Datos>().prestigioItalia;
			}else
			if(datosJugador.GetComponent<Datos>().region == "Macedonia")
			{
				regionPrestigio = datosJugador.GetComponent<Datos>().prestigioMacedonia;
			}else
			if(datosJugador.GetComponent<Datos>().region == "Syria")
			{
				regionPrestigio = datosJugador.GetComponent<Datos>().prestigioSyria;
			}else
			if(datosJugador.GetComponent<Datos>().region == "Aegyptus")
			{
				regionPrestigio = datosJugador.GetComponent<Datos>().prestigioAegyptus;
			}else
			if(datosJugador.GetComponent<Datos>().region == "Africa")
			{
				regionPrestigio = datosJugador.GetComponent<Datos>().prestigioAfrica;
			}
			// The total is the top-four score plus the prestige of the current region; a region
			// outside the seven named adds 0.
			regionPrestigio = escuderia+regionPrestigio;
			// reduccion starts at 1 - total/160000, is floored at 0 and mapped to (r+1)/2, so it
			// lies in [0.5, 1]. dif is 0.833, 0.667 and 0.5 for hard mode 0, 1 and 2.
			float reduccion = 1f-(regionPrestigio/160000f);
			if(reduccion<0f)
			{
				reduccion=0f;
			}
			reduccion = (reduccion+1)/2;
			float dif = 1f-(datosJugador.GetComponent<Datos>().hardMode+1f)/3f;
			dif = (dif+1)/2;
			// Example: 8 teams, total 80000 gives reduccion 0.75, and hard mode 0 gives dif 0.833;
			// 7 · 0.75 · 0.833 ≈ 4.375, which rounds up to 5. The result is never below 1.
			odds = (int)Mathf.Ceil((EQUIPOS-1) * reduccion * dif);
			if(odds<1)
				odds=1;
		}
		
		// A new empty ranking list for this race.
		ranking = new ArrayList();
	}
}

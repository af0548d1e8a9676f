/*
 * Sets up the city screen of a chariot-racing game when the scene starts. It copies prefabs set on
 * this component into static fields of Equipo, then reads the player's state from the Datos
 * component on the persistent DatosJugador object and lays out plaques and bars to fit the screen
 * width. It then restores or randomly generates up to three aurigas for this circus and spawns
 * specialty icons for them. After that it rebuilds the local and global leader tables and the
 * player's teams, colours the interface by faction, ranks prestige and builds a padded scrolling
 * message. Several steps write back into Datos: names in use, leaders, an emptied ciudadActual and
 * default statistics.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class Ciudad : MonoBehaviour {

	/// <summary>
	/// Start does all of its setup in one order-dependent pass. Layout values such as posX and
	/// espacioX come before anything placed with them. datosJugador is found before any Datos read.
	/// The candidate stats are settled before their icons are spawned and before ponGraficosCompra
	/// runs.
	/// </summary>
	void Start () {
		PulsableCiudad.reset();
		sestercios=0;
		curacionesPorRealizar=0;
		campanaIron=false;
		categoria=0;
		circo=string.Empty;
		// Candidate one starts with every stat at 0, so it shows icons only if a restore or the
		// generation below raises a stat.
		e=0; c=0; colorPelo=0; nombre=string.Empty; m=0; r=0; f=0; g=0;
		// Candidates two and three start at -1, which the name assignment further down reads as
		// absent (e2>-1, e3>-1); a stat of -1 or 0 spawns no icon.
		e2=-1; c2=-1; colorPelo2=0; nombre2=string.Empty; m2=-1; r2=-1; f2=-1; g2=-1;
		e3=-1; c3=-1; colorPelo3=0; nombre3=string.Empty; m3=-1; r3=-1; f3=-1; g3=-1;
		// 120*width/height is the visible width in world units, so posX sits 50 units right of the
		// left screen edge; at 1920x1080 the width is 213.33 and posX = -106.67+50 = -56.67.
		posX = -((120.0f*Screen.width)/Screen.height)/2.0f + 50.0f;  //-67,34... (-120,0 para ipad en horizontal)
		posXcontratos = posX;
		// tamanoX keeps the whole visible width in world units (213.33 at 1920x1080) and is used
		// later to turn world widths into pixel widths.
		tamanoX = 120 * Screen.width / (float)Screen.height;
		
		//carga prefabs del equipo
		Equipo.cuadrigaLigera1 = cuadrigaLigera1;
		// Equipo receives its models through static fields. These copies from this component's
		// inspector fields happen before any Equipo is constructed further down in Start.
		Equipo.cuadrigaMedia1 = cuadrigaMedia1;
		Equipo.cuadrigaPesada1 = cuadrigaPesada1;
		Equipo.cuadrigaLigera2 = cuadrigaLigera2;
		Equipo.cuadrigaMedia2 = cuadrigaMedia2;
		Equipo.cuadrigaPesada2 = cuadrigaPesada2;
		Equipo.cuadrigaLigera3 = cuadrigaLigera3;
		Equipo.cuadrigaMedia3 = cuadrigaMedia3;
		Equipo.cuadrigaPesada3 = cuadrigaPesada3;
		Equipo.caballoNegro = caballoNegro;
		Equipo.caballoBlanco = caballoBlanco;
		Equipo.caballoRojo = caballoRojo;
		Equipo.caballoCrema = caballoCrema;
		Equipo.caballoMarron = caballoMarron;
		Equipo.caballoNaranja = caballoNaranja;
		Equipo.caballoOscuro = caballoOscuro;
		Equipo.caballoChampan = caballoChampan;
		Equipo.caballoGris = caballoGris;
		Equipo.aurigaDefecto = aurigaDefecto;
		Equipo.aurigaColores = aurigaColores;
		Equipo.aurigaCabezasBase = aurigaCabezasBase;
		Equipo.aurigaCabezasBaseCalva = aurigaCabezasBaseCalva;
		Equipo.aurigaCabezasBaseMarron = aurigaCabezasBaseMarron;
		Equipo.aurigaCabezasBaseRubia = aurigaCabezasBaseRubia;
		Equipo.aurigaCabezasAcero = aurigaCabezasAcero;
		Equipo.aurigaCabezasDorada = aurigaCabezasDorada;
		Equipo.aurigaCabezasCresta = aurigaCabezasCresta;
		Equipo.aurigaCabezasCinta = aurigaCabezasCinta;
		
		//carga prefabs para comprar equipos e indicadores caballos y acero
		Equipo.cambiar = cambiar;
		// Purchase and indicator prefabs follow the same route into Equipo, each stored beside its
		// Trans counterpart where one exists.
		Equipo.vender = vender;
		Equipo.curar = curar;
		Equipo.curarTrans = curarTrans;
		Equipo.reparar = reparar;
		Equipo.repararTrans = repararTrans;
		Equipo.recuperar = recuperar;
		Equipo.recuperarTrans = recuperarTrans;
		Equipo.completar = completar;
		Equipo.completarTrans = completarTrans;
		Equipo.cambiarDestino = cambiarDestino;
		
		//carga prefabs de las especialidades de los aurigas
		Equipo.estrella = estrella;
		// The six specialty prefabs also stay in this component's own fields, which the
		// Instantiate calls below use directly.
		Equipo.corazon = corazon;
		Equipo.rayo = rayo;
		Equipo.martillo = martillo;
		Equipo.flecha = flecha;
		Equipo.gota = gota;

     	// GameObject.Find looks up active objects by exact name and returns null when none match,
     	// so these names must match the scene.
     	cortinillaAbajo=GameObject.Find("CortinillaAbajo");
     	cortinillaArriba=GameObject.Find("CortinillaArriba");

		// Every later read of player state goes through the Datos component of this object; if the
		// object is not found, the first GetComponent call throws NullReferenceException.
		datosJugador = GameObject.Find("DatosJugador");
     	// Marking the object to survive scene loads means the writes into Datos made below are
     	// still there for the next scene.
     	DontDestroyOnLoad(datosJugador);
     	nombreEquipo=datosJugador.GetComponent<Datos>().nombreEquipo;
     	circo=datosJugador.GetComponent<Datos>().circo;
     	region=datosJugador.GetComponent<Datos>().region;
     	// teams starts as the lane count. With extra aurigas, an oval doubles it and other tracks
     	// add half, rounded down by integer division: 5 lanes give 10 on an oval and 5+2=7
     	// otherwise.
     	teams=datosJugador.GetComponent<Datos>().carriles;
     	if (datosJugador.GetComponent<Datos>().aurigasExtras){
     		if(datosJugador.GetComponent<Datos>().ovalo)
     			teams*=2;
     		else
     			teams+=teams/2;
     	}
     	sestercios=datosJugador.GetComponent<Datos>().sestercios;
     	campanaIron=datosJugador.GetComponent<Datos>().campanaIron;
     	categoria=datosJugador.GetComponent<Datos>().categoria;
     	faccion=datosJugador.GetComponent<Datos>().faccion;
     	tieneMedico=datosJugador.GetComponent<Datos>().tieneMedico;
     	tieneArtesano=datosJugador.GetComponent<Datos>().tieneArtesano;
     	tieneVeterinario=datosJugador.GetComponent<Datos>().tieneVeterinario;
     	
     	string[] triunfosResult;
     	// triunfos holds one '|'-separated circus name per victory; empty pieces from a leading,
     	// trailing or doubled separator are skipped below.
     	string triunfoS=datosJugador.GetComponent<Datos>().triunfos;
     	char[] separador = {'|'};
     	triunfosResult=triunfoS.Split(separador);
    	ArrayList circos=new ArrayList();
    	ArrayList numeros=new ArrayList();
     	// Builds two parallel lists in first-seen order: circos holds each distinct name and
     	// numeros holds its count, boxed as int, at the same index. Example:
     	// "ROMENERO|UTICA|ROMENERO|" with circo ROMENERO gives circos [ROMENERO, UTICA] and
     	// numeros [2, 1], and adds 2 to numTriunfos.
     	for (int i=0;i<triunfosResult.Length;i++){
     		if (triunfosResult[i]!=string.Empty){
	     		// Only victories at the current circus count toward numTriunfos and so toward the
	     		// penalty below.
	     		if (triunfosResult[i]==circo) numTriunfos++;
	     		// IndexOf returns -1 for a name not yet seen; a known name has its count unboxed,
	     		// incremented and boxed again in place.
	     		int indice=circos.IndexOf(triunfosResult[i]);
	     		if (indice==-1){
	     			circos.Add(triunfosResult[i]);
	     			numeros.Add(1);
	     		} else numeros[indice]=((int) numeros[indice])+1;
     		}
     	}
     	// Capping at five bounds the penalty, so penalizacionTriunfos runs from 1.0 with no wins
     	// down to 0.5; three wins give 1.0-0.3 = 0.7.
     	if (numTriunfos>5) numTriunfos=5;
     	penalizacionTriunfos=1.0f-((float) numTriunfos)*0.1f;
     	// The list is walked backwards, so the circus first seen last is listed first. The first
     	// entry gets no leading space and every later one gets a space before its name.
     	if (circos.Count>0){
     		for(int i=circos.Count-1;i>=0;i--){
     			string circoEscr=string.Empty;
     			// Joined names of multi-word circuses become display names; any other name is
     			// shown exactly as stored.
     			if ((string) circos[i]=="LEPTISMAGNA") circoEscr="LEPTIS MAGNA";
     			else if ((string) circos[i]=="CAESAREACOASTAL") circoEscr="CAESAREA COASTAL";
     			else if ((string) circos[i]=="CAESAREAINLAND") circoEscr="CAESAREA INLAND";
     			else if ((string) circos[i]=="CLAUDIACAESAREA") circoEscr="CLAUDIA CAESAREA";
     			else if ((string) circos[i]=="EMERITAAUGUSTA") circoEscr="EMERITA AUGUSTA";
     			else if ((string) circos[i]=="ROMEMAXENTIUS") circoEscr="CIRCUS OF MAXENTIUS ";
     			else if ((string) circos[i]=="ROMENERO") circoEscr="CIRCUS OF NERO";
     			else if ((string) circos[i]=="CIRCUSMAXIMUS") circoEscr="CIRCUS MAXIMUS";
     			else circoEscr=(string) circos[i];
     			// Trace for circos [ROMENERO, UTICA] and numeros [2, 1]: i=1 gives "UTICA I", then
     			// i=0 appends " CIRCUS OF NERO II", producing "UTICA I CIRCUS OF NERO II".
     			if (i==circos.Count-1) listaTriunfos=listaTriunfos+circoEscr+" ";
     			else listaTriunfos=listaTriunfos+" "+circoEscr+" ";
     			// Counts 1 to 20 become Roman numerals; any other count, including anything above
     			// 20, shows "+XX".
     			switch ((int) numeros[i]){
     				case 1:
     					listaTriunfos+="I";
     					break;
     					case 2:
     					listaTriunfos+="II";
     					break;
     					case 3:
     					listaTriunfos+="III";
     					break;
     					case 4:
     					listaTriunfos+="IV";
     					break;
     					case 5:
     					listaTriunfos+="V";
     					break;
     					case 6:
     					listaTriunfos+="VI";
     					break;
     					case 7:
     					listaTriunfos+="VII";
     					break;
     					case 8:
     					listaTriunfos+="VIII";
     					break;
     					case 9:
     					listaTriunfos+="IX";
     					break;
     					case 10:
     					listaTriunfos+="X";
     					break;
     					case 11:
     					listaTriunfos+="XI";
     					break;
     					case 12:
     					listaTriunfos+="XII";
     					break;
     					case 13:
     					listaTriunfos+="XIII";
     					break;
     					case 14:
     					listaTriunfos+="XIV";
     					break;
     					case 15:
     					listaTriunfos+="XV";
     					break;
     					case 16:
     					listaTriunfos+="XVI";
     					break;
     					case 17:
     					listaTriunfos+="XVII";
     					break;
     					case 18:
     					listaTriunfos+="XVIII";
     					break;
     					case 19:
     					listaTriunfos+="XIX";
     					break;
     					case 20:
     					listaTriunfos+="XX";
     					break;
     					default:
     					listaTriunfos+="+XX";
     					break;
     			}
     		}
     	}
     	// estadisticas holds six '|'-separated integers copied in order into arrayEstadisticas.
     	// Fewer than six pieces throw IndexOutOfRangeException, and a non-numeric piece makes
     	// Convert.ToInt32 throw FormatException.
     	string estadisticasS=datosJugador.GetComponent<Datos>().estadisticas;
     	// An empty string is replaced in Datos by six zeros, and arrayEstadisticas keeps whatever
     	// values it already held.
     	if (estadisticasS!=string.Empty){
     		string[] estadisticasResult;
     		estadisticasResult=estadisticasS.Split(separador);
     		for (int i=0;i<6;i++)
     			arrayEstadisticas[i]=System.Convert.ToInt32(estadisticasResult[i]);
     	} else
     		datosJugador.GetComponent<Datos>().estadisticas="0|0|0|0|0|0";
     	
     	
		// espacioX first takes the visible width minus 60 to size and place RayaCiudad. It is then
		// divided by 6 to become the column unit for plaques and icons; at 1920x1080 it goes from
		// 153.33 to 25.56.
		espacioX=120.0f*Screen.width/Screen.height-60.0f;
		GameObject raya=GameObject.Find("RayaCiudad");
		// The stripe's x scale grows with screen width, 153.33/10+1 = 16.33 at 1920x1080, while y
		// and z keep their scene values.
		raya.transform.localScale=new Vector3(espacioX/10.0f+1.0f,raya.transform.localScale.y,raya.transform.localScale.z);
		raya.transform.position=new Vector3(espacioX/24.0f-5.0f+20.0f+45.0f+espacioX/2.0f-120.0f*Screen.width/Screen.height/2.0f,raya.transform.position.y,raya.transform.position.z);
		espacioX/=6.0f;
		
		// The three plaques sit at posX+10 plus 1, 9 and 17 quarters of espacioX, so each is two
		// espacioX units from the next. At 1920x1080 that gives x = -40.28, 10.83 and 61.94.
		GameObject placaAuriga=GameObject.Find("PlacaAuriga");
		placaAuriga.transform.position=new Vector3(posX+10+espacioX/4,placaAuriga.transform.position.y,placaAuriga.transform.position.z);
		GameObject placaCuadriga=GameObject.Find("PlacaCuadriga");
		placaCuadriga.transform.position=new Vector3(posX+10+9*espacioX/4,placaCuadriga.transform.position.y,placaCuadriga.transform.position.z);
		GameObject placaCaballos=GameObject.Find("PlacaCaballos");
		placaCaballos.transform.position=new Vector3(posX+10+17*espacioX/4,placaCaballos.transform.position.y,placaCaballos.transform.position.z);
		
		
		// Each bar and each city bar takes the x of its plaque, so the columns line up; y and z
		// keep their scene values.
		GameObject barraAuriga=GameObject.Find("BarraAuriga");
		barraAuriga.transform.position=new Vector3(placaAuriga.transform.position.x,barraAuriga.transform.position.y,barraAuriga.transform.position.z);
		GameObject barraCuadriga=GameObject.Find("BarraCuadriga");
		barraCuadriga.transform.position=new Vector3(placaCuadriga.transform.position.x,barraCuadriga.transform.position.y,barraCuadriga.transform.position.z);
		GameObject barraCaballos=GameObject.Find("BarraCaballos");
		barraCaballos.transform.position=new Vector3(placaCaballos.transform.position.x,barraCaballos.transform.position.y,barraCaballos.transform.position.z);
		GameObject barraAurigaCiudad=GameObject.Find("BarraAurigaCiudad");
		barraAurigaCiudad.transform.position=new Vector3(placaAuriga.transform.position.x,barraAurigaCiudad.transform.position.y,barraAurigaCiudad.transform.position.z);
		GameObject barraCuadrigaCiudad=GameObject.Find("BarraCuadrigaCiudad");
		barraCuadrigaCiudad.transform.position=new Vector3(placaCuadriga.transform.position.x,barraCuadrigaCiudad.transform.position.y,barraCuadrigaCiudad.transform.position.z);
		GameObject barraCaballosCiudad=GameObject.Find("BarraCaballosCiudad");
		barraCaballosCiudad.transform.position=new Vector3(placaCaballos.transform.position.x,barraCaballosCiudad.transform.position.y,barraCaballosCiudad.transform.position.z);
		
		// Converts a bar's world x, shifted left 4 units, into a screen pixel column, with
		// 60*width/height as the world half-width. At 1920x1080 the auriga bar at -40.28 maps to
		// 960 + (-44.28)*960/106.67 ≈ 561.5; Screen.width/2 is integer division.
		posXforum=Screen.width/2+(barraAuriga.transform.position.x-4.0f)*(Screen.width/2)/((60.0f*Screen.width)/Screen.height);
		posXworkshop=Screen.width/2+(barraCuadriga.transform.position.x-4.0f)*(Screen.width/2)/((60.0f*Screen.width)/Screen.height);
		posXmarket=Screen.width/2+(barraCaballos.transform.position.x-4.0f)*(Screen.width/2)/((60.0f*Screen.width)/Screen.height);
		
		// The pixel width allowed for a name is (4*espacioX-10)/(3*tamanoX) of the screen width,
		// truncated to int; at 1920x1080 (102.22-10)/640 ≈ 0.144 gives 276 pixels.
		pixelsAnchuraMaximaNombre=(int) (Screen.width*((4.0f*espacioX-10.0f)/(3.0f*tamanoX)));
		
		placaMedico=GameObject.Find("PlacaMedico");
		placaArtesano=GameObject.Find("PlacaArtesano");
		placaVeterinario=GameObject.Find("PlacaVeterinario");
		
		string[] ciudadResult=null;
		// ciudadActual is read once and then emptied in Datos, so saved candidates can be restored
		// at most once.
		if (datosJugador.GetComponent<Datos>().ciudadActual!=string.Empty){
			string ciudadS=datosJugador.GetComponent<Datos>().ciudadActual;
     		ciudadResult=ciudadS.Split(separador);
     		datosJugador.GetComponent<Datos>().ciudadActual="";
		}
     	// A restore happens only when the saved string names the current circus; otherwise fresh
     	// candidates are generated. Field 0 is the circus, followed by eight fields per candidate
     	// in the order e, c, colorPelo, nombre, m, r, f, g: 25 pieces in all, and fewer throw
     	// IndexOutOfRangeException.
     	if (ciudadResult!=null && ciudadResult[0]==circo) {
     		e=System.Convert.ToInt32(ciudadResult[1]);
			c=System.Convert.ToInt32(ciudadResult[2]);
			colorPelo=System.Convert.ToInt32(ciudadResult[3]);
			nombre=ciudadResult[4];
			m=System.Convert.ToInt32(ciudadResult[5]);
			r=System.Convert.ToInt32(ciudadResult[6]);
			f=System.Convert.ToInt32(ciudadResult[7]);
			g=System.Convert.ToInt32(ciudadResult[8]);
			e2=System.Convert.ToInt32(ciudadResult[9]);
			c2=System.Convert.ToInt32(ciudadResult[10]);
			colorPelo2=System.Convert.ToInt32(ciudadResult[11]);
			nombre2=ciudadResult[12];
			m2=System.Convert.ToInt32(ciudadResult[13]);
			r2=System.Convert.ToInt32(ciudadResult[14]);
			f2=System.Convert.ToInt32(ciudadResult[15]);
			g2=System.Convert.ToInt32(ciudadResult[16]);
			e3=System.Convert.ToInt32(ciudadResult[17]);
			c3=System.Convert.ToInt32(ciudadResult[18]);
			colorPelo3=System.Convert.ToInt32(ciudadResult[19]);
			nombre3=ciudadResult[20];
			m3=System.Convert.ToInt32(ciudadResult[21]);
			r3=System.Convert.ToInt32(ciudadResult[22]);
			f3=System.Convert.ToInt32(ciudadResult[23]);
			g3=System.Convert.ToInt32(ciudadResult[24]);
		} else {
			// Generation starts from the faction: each faction from 0 to 5 sets a different three
			// of the six stats to 1, and any other faccion value leaves all six at 0.
			switch (faccion){
				case 0:
				c++;
				r++;
				f++;
				break;
				case 1:
				e++;
				c++;
				g++;
				break;
				case 2:
				e++;
				r++;
				f++;
				break;
				case 3:
				c++;
				m++;
				g++;
				break;
				case 4:
				m++;
				f++;
				g++;
				break;
				case 5:
				e++;
				m++;
				r++;
				break;
			}
			int puntosExtra=0;
			// Categories 2 to 6 grant categoria-1 extra points; category 1 and any other value
			// grant none.
			switch (categoria){
				case 6:
				puntosExtra=5;
				break;
				case 5:
				puntosExtra=4;
				break;
				case 4:
				puntosExtra=3;
				break;
				case 3:
				puntosExtra=2;
				break;
				case 2:
				puntosExtra=1;
				break;
				case 1:
				puntosExtra=0;
				break;
			}
			// Each stat has its own flag. Until repe passes 40, a stat may take only one extra
			// point, which spreads the points across stats; after that only the cap of 2 applies.
			int repe=0;
			bool e1=false;
			bool c1=false;
			bool m1=false;
			bool r1=false;
			bool f1=false;
			bool g1=false;
			// Each pass draws a stat at random and adds a point when that stat is allowed one;
			// repe counts every draw, refused ones included. At most three base and five extra
			// points go into six stats capped at 2, so room always remains and the loop ends.
			// Category 4, for example, hands out three points.
			while (puntosExtra>0){
				switch (UnityEngine.Random.Range(0,6)){
					case 0:
					if (e<2 && (repe>40 || !e1)){
						e++;
						puntosExtra--;
						e1=true;
					}
					break;
					case 1:
					if (c<2 && (repe>40 || !c1)){
						c++;
						puntosExtra--;
						c1=true;
					}
					break;
					case 2:
					if (m<2 && (repe>40 || !m1)){
						m++;
						puntosExtra--;
						m1=true;
					}
					break;
					case 3:
					if (r<2 && (repe>40 || !r1)){
						r++;
						puntosExtra--;
						r1=true;
					}
					break;
					case 4:
					if (f<2  && (repe>40 || !f1)){
						f++;
						puntosExtra--;
						f1=true;
					}
					break;
					case 5:
					if (g<2  && (repe>40 || !g1)){
						g++;
						puntosExtra--;
						g1=true;
					}
					break;
				}
				repe++;
			}
			
			//algunos circos tienen caracter
			if (circo=="APHRODISIAS" || circo=="ANTINOPOLIS"){
				if (e<2 && c<2){
					if (UnityEngine.Random.Range(0,2)==0) e++;
					else c++;
				} else if (e<2) e++;
				else if (c<2) c++;
				puntosExtra=1;
				// The loop runs until one point is removed or all four other stats are 0; a draw
				// that hits a zero stat is simply drawn again.
				while (puntosExtra>0 && (m>0 || r>0 || f>0 || g>0)){
					switch(UnityEngine.Random.Range(0,4)){
						case 0:
						if (m>0) {
							m--;
							puntosExtra--;
						}
						break;
						case 1:
						if (r>0) {
							r--;
							puntosExtra--;
						}
						break;
						case 2:
						if (f>0) {
							f--;
							puntosExtra--;
						}
						break;
						case 3:
						if (g>0) {
							g--;
							puntosExtra--;
						}
						break;
					}
				}         
			} else if (circo=="TOLETUM" || circo=="CAMULODUNUM"){
				if (m<2 && r<2){
					if (UnityEngine.Random.Range(0,2)==0) m++;
					else r++;
				} else if (m<2) m++;
				else if (r<2) r++;
				puntosExtra=1;
				while (puntosExtra>0 && (e>0 || c>0 || f>0 || g>0)){
					switch(UnityEngine.Random.Range(0,4)){
						case 0:
						if (e>0) {
							e--;
							puntosExtra--;
						}
						break;
						case 1:
						if (c>0) {
							c--;
							puntosExtra--;
						}
						break;
						case 2:
						if (f>0) {
							f--;
							puntosExtra--;
						}
						break;
						case 3:
						if (g>0) {
							g--;
							puntosExtra--;
						}
						break;
					}
				}         
			} else if (circo=="BOSTRA" || circo=="CORDUBA"){
				if (f<2 && g<2){
					if (UnityEngine.Random.Range(0,2)==0) f++;
					else g++;
				} else if (f<2) f++;
				else if (g<2) g++;
				puntosExtra=1;
				while (puntosExtra>0 && (e>0 || c>0 || m>0 || r>0)){
					switch(UnityEngine.Random.Range(0,4)){
						case 0:
						if (e>0) {
							e--;
							puntosExtra--;
						}
						break;
						case 1:
						if (c>0) {
							c--;
							puntosExtra--;
						}
						break;
						case 2:
						if (m>0) {
							m--;
							puntosExtra--;
						}
						break;
						case 3:
						if (r>0) {
							r--;
							puntosExtra--;
						}
						break;
					}
				}
			}
			
			//muchos aurigas tienen mas de una especialidad
			switch (categoria){
				// Categories 3 to 6 copy all six stats into candidate two.
				case 3:
				case 4:
				case 5:
				case 6:
				e2=e;
				c2=c;
				m2=m;
				r2=r;
				f2=f;
				g2=g;
				if (UnityEngine.Random.Range(0,2)==0 && c>0) 
					c2=c-1;
				if (UnityEngine.Random.Range(0,2)==0 && e>0)
					e2=e-1;
				if (UnityEngine.Random.Range(0,2)==0 && r>0)
					r2=r-1;
				if (UnityEngine.Random.Range(0,2)==0 && m>0)
					m2=m-1;
				if (UnityEngine.Random.Range(0,2)==0 && g>0)
					g2=g-1;
				if (UnityEngine.Random.Range(0,2)==0 && f>0)
					f2=f-1;
				break;
				// Category 2 copies two of the three pairs (e/c, m/r, f/g) chosen at random, and
				// category 1 below copies a single pair; category 0 and any other value leave
				// candidate two absent.
				case 2:
				switch (UnityEngine.Random.Range(0,3)){
					case 0:
					e2=e;
					c2=c;
					m2=m;
					r2=r;
					if (UnityEngine.Random.Range(0,2)==0 && c>0) 
						c2=c-1;
					if (UnityEngine.Random.Range(0,2)==0 && e>0)
						e2=e-1;
					if (UnityEngine.Random.Range(0,2)==0 && r>0)
						r2=r-1;
					if (UnityEngine.Random.Range(0,2)==0 && m>0)
						m2=m-1;
					break;
					case 1:
					m2=m;
					r2=r;
					f2=f;
					g2=g;
					if (UnityEngine.Random.Range(0,2)==0 && r>0) r2=r-1;
					if (UnityEngine.Random.Range(0,2)==0 && m>0) m2=m-1;
					if (UnityEngine.Random.Range(0,2)==0 && g>0) g2=g-1;
					if (UnityEngine.Random.Range(0,2)==0 && f>0) f2=f-1;
					break;
					case 2:
					e2=e;
					c2=c;
					f2=f;
					g2=g;
					if (UnityEngine.Random.Range(0,2)==0 && c>0) c2=c-1;
					if (UnityEngine.Random.Range(0,2)==0 && e>0) e2=e-1;
					if (UnityEngine.Random.Range(0,2)==0 && g>0) g2=g-1;
					if (UnityEngine.Random.Range(0,2)==0 && f>0) f2=f-1;
					break;
				}
				break;
				case 1:
				switch (UnityEngine.Random.Range(0,3)){
					case 0:
					e2=e;
					c2=c;
					if (UnityEngine.Random.Range(0,2)==0 && c>0) c2=c-1;
					if (UnityEngine.Random.Range(0,2)==0 && e>0) e2=e-1;
					break;
					case 1:
					m2=m;
					r2=r;
					if (UnityEngine.Random.Range(0,2)==0 && r>0)r2=r-1;
					if (UnityEngine.Random.Range(0,2)==0 && m>0) m2=m-1;
					break;
					case 2:
					f2=f;
					g2=g;
					if (UnityEngine.Random.Range(0,2)==0 && g>0)g2=g-1;
					if (UnityEngine.Random.Range(0,2)==0 && f>0)f2=f-1;
					break;
				}
				break;
			}
			
			//muchos aurigas tienen mas de dos especialidades
			if (categoria>3){				
				switch (categoria){
				
					case 6:
					e3=e2;
					c3=c2;
					m3=m2;
					r3=r2;
					f3=f2;
					g3=g2;
					if (UnityEngine.Random.Range(0,2)==0 && c2>0)c3=c2-1;
					if (UnityEngine.Random.Range(0,2)==0 && e2>0)e3=e2-1;
					if (UnityEngine.Random.Range(0,2)==0 && r2>0)r3=r2-1;
					if (UnityEngine.Random.Range(0,2)==0 && m2>0) m3=m2-1;
					if (UnityEngine.Random.Range(0,2)==0 && g2>0)g3=g2-1;
					if (UnityEngine.Random.Range(0,2)==0 && f2>0) f3=f2-1;
					break;
					case 5:
					switch (UnityEngine.Random.Range(0,3)){
						case 0:
						e3=e2;
						c3=c2;
						m3=m2;
						r3=r2;
						if (UnityEngine.Random.Range(0,2)==0 && c2>0) c3=c2-1;
						if (UnityEngine.Random.Range(0,2)==0 && e2>0) e3=e2-1;
						if (UnityEngine.Random.Range(0,2)==0 && r2>0) r3=r2-1;
						if (UnityEngine.Random.Range(0,2)==0 && m2>0) m3=m2-1;
						break;
						case 1:
						m3=m2;
						r3=r2;
						f3=f2;
						g3=g2;
						if (UnityEngine.Random.Range(0,2)==0 && r2>0) r3=r2-1;
						if (UnityEngine.Random.Range(0,2)==0 && m2>0) m3=m2-1;
						if (UnityEngine.Random.Range(0,2)==0 && g2>0) g3=g2-1;
						if (UnityEngine.Random.Range(0,2)==0 && f2>0) f3=f2-1;
						break;
						case 2:
						e3=e2;
						c3=c2;
						f3=f2;
						g3=g2;
						if (UnityEngine.Random.Range(0,2)==0 && c2>0) c3=c2-1;
						if (UnityEngine.Random.Range(0,2)==0 && e2>0) e3=e2-1;
						if (UnityEngine.Random.Range(0,2)==0 && g2>0) g3=g2-1;
						if (UnityEngine.Random.Range(0,2)==0 && f2>0) f3=f2-1;
						break;
					}
					break;
					case 4:
					switch (UnityEngine.Random.Range(0,3)){
						case 0:
						e3=e2;
						c3=c2;
						if (UnityEngine.Random.Range(0,2)==0 && c2>0) c3=c2-1;
						if (UnityEngine.Random.Range(0,2)==0 && e2>0) e3=e2-1;
						break;
						case 1:
						m3=m2;
						r3=r2;
						if (UnityEngine.Random.Range(0,2)==0 && r2>0)r3=r2-1;
						if (UnityEngine.Random.Range(0,2)==0 && m2>0) m3=m2-1;
						break;
						case 2:
						f3=f2;
						g3=g2;
						if (UnityEngine.Random.Range(0,2)==0 && g2>0)g3=g2-1;
						if (UnityEngine.Random.Range(0,2)==0 && f2>0)f3=f2-1;
						break;
					}
					break;
				}
			}
			
			
			// Range with int arguments excludes its upper bound, so hair colours run from 0 to 3;
			// all three are drawn, even for absent candidates.
			colorPelo=UnityEngine.Random.Range(0,4);
			colorPelo2=UnityEngine.Random.Range(0,4);
			colorPelo3=UnityEngine.Random.Range(0,4);
			// vigentes is passed by ref to Nombres.AsignaNombres, which is asked for three names
			// for the region along with the current nombresVigentes string.
			ArrayList vigentes=new ArrayList();
			
			Nombres.AsignaNombres(region,3,datosJugador.GetComponent<Datos>().nombresVigentes,ref vigentes);
			// If no names come back, all three names keep the empty strings set at the top of
			// Start.
			if(vigentes==null||vigentes.Count==0)
			{
			}else
			{
			// The first name always goes to candidate one. Names two and three are read only when
			// e2 or e3 was set, and reading them expects the list to hold that many entries.
			nombre=(string)vigentes[0];
			if (e2>-1) nombre2=(string)vigentes[1];
			if (e3>-1) nombre3=(string)vigentes[2];
			}
		}
		// The Ini fields keep the stats as they stand after the restore or the generation, before
		// anything else changes them.
		eIni=e;cIni=c;mIni=m;rIni=r;fIni=f;gIni=g;
		
		GameObject prefab;

		// Icons go in three columns: e and c at espacioX/4, r and m at 9*espacioX/4, f and g at
		// 17*espacioX/4, each plus 7.5, with a second icon for a stat of 2 placed 5 units to the
		// right. By z, candidate one uses rows 37.5 and 32.5, two uses 27.5 and 22.5, and three
		// uses 17.5 and 12.5. Names carry 7, 8 or 9 for the candidate and a or b for the first or
		// second icon.
		if (e>0) {
			{
				prefab=(GameObject) Instantiate(estrella,new Vector3(posX+15.0f/2.0f+espacioX/4.0f,5.0f,37.5f),Quaternion.identity);
				// Each icon is turned 180 degrees about y after it is spawned, as all icons below
				// are.
				prefab.transform.Rotate(0.0f,-180.0f,0.0f);
				prefab.name="Estrella"+7+"a";
			}
			if (e>1) 
			{
				prefab=(GameObject) Instantiate(estrella,new Vector3(posX+15.0f/2.0f+espacioX/4.0f+5.0f,5.0f,37.5f),Quaternion.identity);
				prefab.transform.Rotate(0.0f,-180.0f,0.0f);
				prefab.name="Estrella"+7+"b";
			}
		}
		
		if (c>0) {
			prefab=(GameObject) Instantiate(corazon,new Vector3(posX+15.0f/2.0f+espacioX/4.0f,5.0f,32.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Corazon"+7+"a";
			if (c>1) {
				prefab=(GameObject) Instantiate(corazon,new Vector3(posX+15.0f/2.0f+espacioX/4.0f+5.0f,5.0f,32.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Corazon"+7+"b";
			}
		}
		
		if (r>0) {
			prefab=(GameObject) Instantiate(rayo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f,5.0f,37.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Rayo"+7+"a";
			if (r>1) {
				prefab=(GameObject) Instantiate(rayo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f+5.0f,5.0f,37.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Rayo"+7+"b";
			}
		}
		
		if (m>0) {
			prefab=(GameObject) Instantiate(martillo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f,5.0f,32.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Martillo"+7+"a";
			if (m>1) {
				prefab=(GameObject) Instantiate(martillo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f+5.0f,5.0f,32.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Martillo"+7+"b";
			}
		}
		
		if (f>0) {
			prefab=(GameObject) Instantiate(flecha,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f,5.0f,37.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Flecha"+7+"a";
			if (f>1) {
				prefab=(GameObject) Instantiate(flecha,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f+5.0f,5.0f,37.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Flecha"+7+"b";
			}
		}
		
		if (g>0) {
			prefab=(GameObject) Instantiate(gota,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f,5.0f,32.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Gota"+7+"a";
			if (g>1) {
				prefab=(GameObject) Instantiate(gota,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f+5.0f,5.0f,32.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Gota"+7+"b";
			}
		}
		
		// Candidate two's icons; its -1 values spawn nothing, since every check is for a value
		// above 0.
		if (e2>0) {
			prefab=(GameObject) Instantiate(estrella,new Vector3(posX+15.0f/2.0f+espacioX/4.0f,5.0f,27.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Estrella"+8+"a";
			if (e2>1) {
				prefab=(GameObject) Instantiate(estrella,new Vector3(posX+15.0f/2.0f+espacioX/4.0f+5.0f,5.0f,27.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Estrella"+8+"b";
			}
		}
		if (c2>0) {
			prefab=(GameObject) Instantiate(corazon,new Vector3(posX+15.0f/2.0f+espacioX/4.0f,5.0f,22.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Corazon"+8+"a";
			if (c2>1) {
				prefab=(GameObject) Instantiate(corazon,new Vector3(posX+15.0f/2.0f+espacioX/4.0f+5.0f,5.0f,22.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Corazon"+8+"b";
			}
		}
		if (r2>0) {
			prefab=(GameObject) Instantiate(rayo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f,5.0f,27.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Rayo"+8+"a";
			if (r2>1) {
				prefab=(GameObject) Instantiate(rayo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f+5.0f,5.0f,27.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Rayo"+8+"b";
			}
		}
		if (m2>0) {
			prefab=(GameObject) Instantiate(martillo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f,5.0f,22.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Martillo"+8+"a";
			if (m2>1) {
				prefab=(GameObject) Instantiate(martillo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f+5.0f,5.0f,22.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Martillo"+8+"b";
			}
		}
		if (f2>0) {
			prefab=(GameObject) Instantiate(flecha,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f,5.0f,27.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Flecha"+8+"a";
			if (f2>1) {
				prefab=(GameObject) Instantiate(flecha,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f+5.0f,5.0f,27.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Flecha"+8+"b";
			}
		}
		if (g2>0) {
			prefab=(GameObject) Instantiate(gota,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f,5.0f,22.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Gota"+8+"a";
			if (g2>1) {
				prefab=(GameObject) Instantiate(gota,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f+5.0f,5.0f,22.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Gota"+8+"b";
			}
		}
		
		// Candidate three's icons, on the two lowest rows.
		if (e3>0) {
			prefab=(GameObject) Instantiate(estrella,new Vector3(posX+15.0f/2.0f+espacioX/4.0f,5.0f,17.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Estrella"+9+"a";
			if (e3>1) {
				prefab=(GameObject) Instantiate(estrella,new Vector3(posX+15.0f/2.0f+espacioX/4.0f+5.0f,5.0f,17.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Estrella"+9+"b";
			}
		}
		if (c3>0) {
			prefab=(GameObject) Instantiate(corazon,new Vector3(posX+15.0f/2.0f+espacioX/4.0f,5.0f,12.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Corazon"+9+"a";
			if (c3>1) {
				prefab=(GameObject) Instantiate(corazon,new Vector3(posX+15.0f/2.0f+espacioX/4.0f+5.0f,5.0f,12.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Corazon"+9+"b";
			}
		}
		if (r3>0) {
			prefab=(GameObject) Instantiate(rayo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f,5.0f,17.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Rayo"+9+"a";
			if (r3>1) {
				prefab=(GameObject) Instantiate(rayo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f+5.0f,5.0f,17.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Rayo"+9+"b";
			}
		}
		if (m3>0) {
			prefab=(GameObject) Instantiate(martillo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f,5.0f,12.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Martillo"+9+"a";
			if (m3>1) {
				prefab=(GameObject) Instantiate(martillo,new Vector3(posX+15.0f/2.0f+9*espacioX/4.0f+5.0f,5.0f,12.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Martillo"+9+"b";
			}
		}
		if (f3>0) {
			prefab=(GameObject) Instantiate(flecha,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f,5.0f,17.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Flecha"+9+"a";
			if (f3>1) {
				prefab=(GameObject) Instantiate(flecha,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f+5.0f,5.0f,17.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Flecha"+9+"b";
			}
		}
		if (g3>0) {
			prefab=(GameObject) Instantiate(gota,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f,5.0f,12.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Gota"+9+"a";
			if (g3>1) {
				prefab=(GameObject) Instantiate(gota,new Vector3(posX+15.0f/2.0f+17*espacioX/4.0f+5.0f,5.0f,12.5f),Quaternion.identity);
			prefab.transform.Rotate(0.0f,-180.0f,0.0f);
			prefab.name="Gota"+9+"b";
			}
		}
		
		// Called only once the candidate stats and all their icons are in place; ponBotonesCompra
		// receives false.
		ponGraficosCompra();
		ponBotonesCompra(false);
		
		//carga líderes
		string liderMioNombre=string.Empty;
		
		// Both SortedLists are keyed by wins plus 0.1 times the slot index. Equal win counts
		// therefore still get distinct keys, since SortedList throws on a duplicate key, and ties
		// sort by slot: 3 wins in slots 1 and 4 become 3.1 and 3.4.
		lideresLocalesOrd=new SortedList();
		lideresGlobalesOrd=new SortedList();
		
     	// "|||||" is six empty slots. When both tables are in that state, six random leaders are
     	// created and saved as the local table, and the global table ends up as the same string.
     	if (datosJugador.GetComponent<Datos>().lideresGlobales=="|||||" && datosJugador.GetComponent<Datos>().lideresLocales=="|||||"){
     		ArrayList vigentesLideres=new ArrayList();
			// Six names are requested because the loop below indexes all six.
			Nombres.AsignaNombres(region,6,datosJugador.GetComponent<Datos>().nombresVigentes,ref vigentesLideres);
     		string nacLider=Lider.dimeNacionalidad(region);
     		datosJugador.GetComponent<Datos>().lideresLocales=string.Empty;
     		//lideres aleatorios en las 2 clasificaciones
     		for (int i=0;i<6;i++){
     			// With int arguments Range returns whole wins from 2 to 5, stored in a float so
     			// the index offset can be added after the Lider is built.
     			float numTriunf=UnityEngine.Random.Range(2,6);
     			Lider lider=new Lider(i,(string)vigentesLideres[i],nacLider,(int) numTriunf);
     			// Each leader name used here is appended to nombresVigentes in Datos.
     			datosJugador.GetComponent<Datos>().nombresVigentes+=(string)vigentesLideres[i];
     			numTriunf+=0.1f*i;
     			lideresLocalesOrd.Add(numTriunf,lider);
     			lideresGlobalesOrd.Add(numTriunf,lider);
     			// Entries are joined with '|' and no trailing separator, giving six pieces again;
     			// the global string is refreshed on every pass and ends equal to the local one.
     			if (i<5)
     				datosJugador.GetComponent<Datos>().lideresLocales=datosJugador.GetComponent<Datos>().lideresLocales+lider.enCadena()+"|";
     			else
     				datosJugador.GetComponent<Datos>().lideresLocales+=lider.enCadena();
     			datosJugador.GetComponent<Datos>().lideresGlobales=datosJugador.GetComponent<Datos>().lideresLocales;
     		}
     	} else {
     		//Lectura líderes locales
     		string[] lideresLocalesResult;
     		// Otherwise both tables are rebuilt from their saved strings of six '|' pieces each;
     		// fewer pieces throw IndexOutOfRangeException.
     		string lideresLocal=datosJugador.GetComponent<Datos>().lideresLocales;
     		lideresLocalesResult=lideresLocal.Split(separador);
     		for (int i=0;i<6;i++){
     			Lider lider= new Lider(i,lideresLocalesResult[i]);
     			// A local leader marked as the player's own has its name recorded, which later
     			// marks the matching team and halves gananciasPerdidas.
     			if (lider.mio) {
     				liderMioNombre=lider.nombre;
     				gananciasPerdidas/=2;
     			}
     			lideresLocalesOrd.Add(lider.triunfos+0.1f*i,lider);
     		}
			//Lectura líderes globales     		
     		string[] lideresGlobalesResult;
     		string lideresGlobal=datosJugador.GetComponent<Datos>().lideresGlobales;
     		lideresGlobalesResult=lideresGlobal.Split(separador);
     		// Global leaders only fill the sorted list; ownership is checked only for local
     		// leaders.
     		for (int i=0;i<6;i++){
     			Lider lider= new Lider(i,lideresGlobalesResult[i]);
     			lideresGlobalesOrd.Add(lider.triunfos+0.1f*i,lider);
     		}
     	}
     	//mensaje nuevo lider local
     	if (datosJugador.GetComponent<Datos>().liderLocalNuevo){
     		datosJugador.GetComponent<Datos>().liderLocalNuevo=false;
     		warnings="your auriga is the new local faction leader! travel and skip cost halved";
     	}
     	
     	
     	//carga equipos
     	string[] equiposResult=null;
     	// equipos holds four '|'-separated team slots, and an empty slot means no team there.
     	string equiposS=datosJugador.GetComponent<Datos>().equipos;
     	ArrayList vigentesAurigas=new ArrayList();
		// New auriga names are requested only when no slot contains "NO:" anywhere in the string.
		if (!equiposS.Contains("NO:")){
			Nombres.AsignaNombres(region,3,datosJugador.GetComponent<Datos>().nombresVigentes,ref vigentesAurigas);
		}
     	equiposResult=equiposS.Split(separador);
     	equipos=new Equipo[4];
     	// nombreAurigasInicial supplies a stored name per slot; an empty entry means the generated
     	// name is used instead.
     	string[] nombreAurigasInicial=datosJugador.GetComponent<Datos>().nombreAurigasInicial.Split(separador);
     	int indEquipo;
     	// indiceFantasma records the first empty slot, or stays -1 if every slot has a team.
     	int indiceFantasma=-1;
     	for (indEquipo=0;indEquipo<4;indEquipo++){
     		if (equiposResult[indEquipo]!=string.Empty){
     			// Slots 0 to 2 get a named auriga when generated names are available: the stored
     			// initial name if there is one, otherwise the generated name for that slot, which
     			// is then appended to nombresVigentes. Slot 3, and every slot when no names were
     			// generated, takes the other branch with empty name and region. Its last argument
     			// is true only when the slot contains "NO:" followed by the player's leader name.
     			if(indEquipo<3 && vigentesAurigas!=null && vigentesAurigas.Count!=0)
     			{
     			if (nombreAurigasInicial!=null && nombreAurigasInicial.Length!=0 && nombreAurigasInicial[indEquipo]!=string.Empty)
     				equipos[indEquipo]=new Equipo(faccion,equiposResult[indEquipo],indEquipo,nombreAurigasInicial[indEquipo],region,false);
     			else{
     				equipos[indEquipo]=new Equipo(faccion,equiposResult[indEquipo],indEquipo,(string)vigentesAurigas[indEquipo],region,false);
     				datosJugador.GetComponent<Datos>().nombresVigentes+=(string)vigentesAurigas[indEquipo];
     				}
				} else
					equipos[indEquipo]=new Equipo(faccion,equiposResult[indEquipo],indEquipo,string.Empty,string.Empty,(liderMioNombre!=string.Empty && equiposResult[indEquipo].Contains("NO:"+liderMioNombre)));
				numEquipos++;
				// Each upgraded team adds to warnings: the first one sets the message and any
				// later one appends a follow-up sentence.
				if (equipos[indEquipo].haUpgradeado){
					if (warnings==string.Empty) warnings="auriga has gained an upgrade in the last race!";
					else warnings+=". He also has gained an upgrade in the last race!";
				}
			} else if (indiceFantasma==-1) indiceFantasma=indEquipo;
     	}
     	// With fewer than four teams, the first empty slot gets a placeholder Equipo built from
     	// faction and index, and indFantasma records that slot; any other empty slot stays null.
     	if (numEquipos<4 && indiceFantasma!=-1){
     		equipos[indiceFantasma]=new Equipo(faccion,indiceFantasma);
     		indFantasma=indiceFantasma;
     	}	
     	
     	// The x of PlacaFaccion is 1200/height+15 minus the world half-width, about 1.11+15-106.67
     	// ≈ -90.56 at 1920x1080.
     	GameObject placaFaccion=GameObject.Find("PlacaFaccion");
     	placaFaccion.transform.position=new Vector3(1200.0f/Screen.height+15.0f-(120.0f*Screen.width)/Screen.height/2,placaFaccion.transform.position.y,placaFaccion.transform.position.z);
     	// Faction 0 pairs Transparent/Diffuse with its half-alpha white, and every other faction
     	// uses Mobile/Particles/Multiply; the same rule repeats for each faction-coloured object
     	// below.
     	if (faccion==0) placaFaccion.renderer.material=new Material(Shader.Find ("Transparent/Diffuse"));
     	else placaFaccion.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
    	// A 15x42 texture is filled with a single faction colour. Apply pushes the SetPixel
    	// changes to the texture, and this one texture is then shared by RayaFaccion, RayaLideres,
    	// RayaCabecera and the three column bars.
    	colorFaccion=new Texture2D(15,42,TextureFormat.ARGB32,false);
     	Color cFaccion=Color.black;
     	// The faction index picks both the stripe colour and the plaque texture; any other value
     	// leaves the colour black and the plaque texture unchanged.
     	switch (faccion){
     		case 0:
     		cFaccion=new Color(1.0f,1.0f,1.0f,0.5f);
     		placaFaccion.renderer.material.mainTexture=faccionAlbata;
     		break;
     		case 1:
     		cFaccion=new Color(238.0f/255.0f,0.0f,0.0f);
     		placaFaccion.renderer.material.mainTexture=faccionRussata;
     		break;
     		case 2:
     		cFaccion=new Color(31.0f/255.0f,94.0f/255.0f,1.0f);
     		placaFaccion.renderer.material.mainTexture=faccionVeneta;
     		break;
     		case 3:
     		cFaccion=new Color(1.0f/255.0f,217.0f/255.0f,1.0f/255.0f);
     		placaFaccion.renderer.material.mainTexture=faccionPraesina;
     		break;
     		case 4:
     		cFaccion=new Color(236.0f/255.0f,244.0f/255.0f,0.0f);
     		placaFaccion.renderer.material.mainTexture=faccionAurata;
     		break;
     		case 5:
     		cFaccion=new Color(239.0f/255.0f,3.0f/255.0f,204.0f/255.0f);
     		placaFaccion.renderer.material.mainTexture=faccionPurpura;
     		break;
     	}
     	for (int x=0;x<15;x++){
     		for (int z=0;z<42;z++)
     			colorFaccion.SetPixel(x,z,cFaccion);
     	}
     	colorFaccion.Apply();
     	rayaFaccion=GameObject.Find("RayaFaccion");
     	if (faccion==0) rayaFaccion.renderer.material=new Material(Shader.Find ("Transparent/Diffuse"));
     	else rayaFaccion.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	rayaFaccion.renderer.material.mainTexture=colorFaccion;
     	// RayaLideres gets the faction texture. On screens at least 1600 pixels tall its z moves
     	// to -32, from 1200 to 1599 pixels it moves to -33, and otherwise it keeps its scene z.
     	rayaLideres=GameObject.Find("RayaLideres");
     	if (faccion==0) rayaLideres.renderer.material=new Material(Shader.Find ("Transparent/Diffuse"));
     	else rayaLideres.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	rayaLideres.renderer.material.mainTexture=colorFaccion;
     	//Versiones HD
     	if (Screen.height>=1600)
     		rayaLideres.transform.position=new Vector3(rayaLideres.transform.position.x,rayaLideres.transform.position.y,-32);
		//iPhone GS3
     	else if (Screen.height>=1200)
     		rayaLideres.transform.position=new Vector3(rayaLideres.transform.position.x,rayaLideres.transform.position.y,-33);
     	
     	// RayaCabecera and the three column bars share the faction colour texture and shader rule.
     	GameObject rayaCabecera=GameObject.Find("RayaCabecera");
     	if (faccion==0) rayaCabecera.renderer.material=new Material(Shader.Find ("Transparent/Diffuse"));
     	else rayaCabecera.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	rayaCabecera.renderer.material.mainTexture=colorFaccion;
     	
     	if (faccion==0) barraAuriga.renderer.material=new Material(Shader.Find ("Transparent/Diffuse"));
     	else barraAuriga.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	barraAuriga.renderer.material.mainTexture=colorFaccion;
     	if (faccion==0) barraCuadriga.renderer.material=new Material(Shader.Find ("Transparent/Diffuse"));
     	else barraCuadriga.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	barraCuadriga.renderer.material.mainTexture=colorFaccion;
     	if (faccion==0) barraCaballos.renderer.material=new Material(Shader.Find ("Transparent/Diffuse"));
     	else barraCaballos.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	barraCaballos.renderer.material.mainTexture=colorFaccion;

     	//carga placas con rellenos de raya
     	Color cNeutral=new Color(0.7f,0.7f,0.7f);
     	// A neutral grey texture at 0.7 is used for RayaCiudad and the three city bars, always
     	// with the multiply shader whatever the faction.
     	Texture2D colorNeutral=new Texture2D(15,42,TextureFormat.ARGB32,false);
     	for (int x=0;x<15;x++){
     		for (int z=0;z<42;z++)
     			colorNeutral.SetPixel(x,z,cNeutral);
     	}
     	colorNeutral.Apply();

     	raya.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	raya.renderer.material.mainTexture=colorNeutral;
     	barraAurigaCiudad.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	barraAurigaCiudad.renderer.material.mainTexture=colorNeutral;
     	barraCuadrigaCiudad.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	barraCuadrigaCiudad.renderer.material.mainTexture=colorNeutral;
     	barraCaballosCiudad.renderer.material=new Material(Shader.Find ("Mobile/Particles/Multiply"));
     	barraCaballosCiudad.renderer.material.mainTexture=colorNeutral;
     	


		// Prestige of all seven regions, in a fixed order.
		int[] prestigios={datosJugador.GetComponent<Datos>().prestigioHispania,
				datosJugador.GetComponent<Datos>().prestigioGalia,datosJugador.GetComponent<Datos>().prestigioItalia,
				datosJugador.GetComponent<Datos>().prestigioMacedonia,datosJugador.GetComponent<Datos>().prestigioSyria,
				datosJugador.GetComponent<Datos>().prestigioAegyptus,datosJugador.GetComponent<Datos>().prestigioAfrica};
	   	//4 más canonicas
	   	int A=0; int B=0; int C=0; int D=0;
	   	// Keeps the four largest values in A≥B≥C≥D by shifting smaller ones down, like inserting
	   	// into a sorted list of four. A value not above the current D, including 0 and negatives,
	   	// is skipped.
	   	for (int i=0;i<7;i++){
	   		// Trace for [9000, 30000, 0, 12000, 6000, 0, 3000]: 9000 goes to A, then 30000 pushes
	   		// it to B. 12000 lands in B and pushes 9000 to C, 6000 becomes D, and 3000 is not
	   		// above D. The result is 30000, 12000, 9000, 6000.
	   		if (prestigios[i]>D){
	   			if (prestigios[i]>C){
	   				if (prestigios[i]>B){
	   					if (prestigios[i]>A) { D=C; C=B; B=A; A=prestigios[i];}
	   					else {D=C; C=B; B=prestigios[i];}
	   				} else {D=C; C= prestigios[i];}
	   			} else  D= prestigios[i];
	   		}
	   	}
	   	
	   	// Each term is divided by 3 with integer truncation before summing: the trace above gives
	   	// 10000+4000+3000+2000 = 19000, which is "recognised".
	   	int valorPrestigio=A/3+B/3+C/3+D/3;
     	// Tiers use strict less-than upper bounds, so exactly 5000 is "novice", and only 0 is
     	// "unknown".
     	if (valorPrestigio==0) prestigioGlobal="unknown";
     	else if (valorPrestigio<5000) prestigioGlobal="nameless";
     	else if (valorPrestigio<10000) prestigioGlobal="novice";
     	else if (valorPrestigio<20000) prestigioGlobal="recognised";
     	else if (valorPrestigio<30000) prestigioGlobal="popular";
     	else if (valorPrestigio<40000) prestigioGlobal="renowned";
     	else if (valorPrestigio<60000) prestigioGlobal="acclaimed";
     	else if (valorPrestigio<80000) prestigioGlobal="celebrated";
     	else if (valorPrestigio<100000) prestigioGlobal="heroic";
     	else if (valorPrestigio<130000) prestigioGlobal="legendary";
     	else if (valorPrestigio<160000) prestigioGlobal="mythical";
     	else prestigioGlobal="worshipped";
     	
     	numPrestigioLocal=0;
     	// Local prestige adds the current region's own prestige to the global figure; a region not
     	// listed adds nothing.
     	if (region=="Hispania") numPrestigioLocal=datosJugador.GetComponent<Datos>().prestigioHispania;
     	else if (region=="Galia") numPrestigioLocal=datosJugador.GetComponent<Datos>().prestigioGalia;
     	else if (region=="Italia") numPrestigioLocal=datosJugador.GetComponent<Datos>().prestigioItalia;
     	else if (region=="Macedonia") numPrestigioLocal=datosJugador.GetComponent<Datos>().prestigioMacedonia;
     	else if (region=="Syria") numPrestigioLocal=datosJugador.GetComponent<Datos>().prestigioSyria;
     	else if (region=="Aegyptus") numPrestigioLocal=datosJugador.GetComponent<Datos>().prestigioAegyptus;
     	else if (region=="Africa") numPrestigioLocal=datosJugador.GetComponent<Datos>().prestigioAfrica;
     	
     	// Example: a global figure of 19000 in Galia with 30000 Galia prestige gives 49000, which
     	// is "acclaimed" on the same tier scale.
     	numPrestigioLocal=valorPrestigio+numPrestigioLocal;
     	if (numPrestigioLocal==0) prestigioLocal="unknown";
     	else if (numPrestigioLocal<5000) prestigioLocal="nameless";
     	else if (numPrestigioLocal<10000) prestigioLocal="novice";
     	else if (numPrestigioLocal<20000) prestigioLocal="recognised";
     	else if (numPrestigioLocal<30000) prestigioLocal="popular";
     	else if (numPrestigioLocal<40000) prestigioLocal="renowned";
     	else if (numPrestigioLocal<60000) prestigioLocal="acclaimed";
     	else if (numPrestigioLocal<80000) prestigioLocal="celebrated";
     	else if (numPrestigioLocal<100000) prestigioLocal="heroic";
     	else if (numPrestigioLocal<130000) prestigioLocal="legendary";
     	else if (numPrestigioLocal<160000) prestigioLocal="mythical";
     	else prestigioLocal="worshipped";
     	
		// gananciasPerdidas is 100 per category, halved with integer division when the player owns
		// a local leader: category 3 gives 300, or 150.
		gananciasPerdidas=categoria*100;
		if (liderMioNombre!=string.Empty) gananciasPerdidas/=2;
     	
     	//warning cambio de circo y
     	if (valorPrestigio>130000 && circo!="CIRCUSMAXIMUS")
			warnings="The CIRCUS MAXIMUS awaits for your greatest glory";
     	else if (warnings==string.Empty) { //avisa de circos nuevos
			// Reached only when the Circus Maximus message did not apply and no warning is set
			// yet; that message, shown for global prestige above 130000 outside CIRCUSMAXIMUS,
			// replaces any earlier warning. Each region then takes the first tier that matches,
			// from the top down. A tier is passed over when the player already races at its
			// circus, but the travel tiers have no circus condition.
			if (region=="Aegyptus"){
     			// Example: at 90000 local prestige while racing at ALEXANDRIA, the first tier
     			// fails on the circus check and the travel message is shown.
     			if (numPrestigioLocal>80000 && circo!="ALEXANDRIA")
					warnings="you have got access to the hippodrome of ALEXANDRIA";
				else if (numPrestigioLocal>60000)
					warnings="you can travel to Africa and Syria";     	
				else if (numPrestigioLocal>40000 && circo!="LEPTISMAGNA")
					warnings="you have got access to the circus of LEPTIS MAGNA";
				else if (numPrestigioLocal>20000 && circo!="OXYRHYNCHUS")
					warnings="you have got access to the hippodrome of OXYRHYNCHUS";
				else if (numPrestigioLocal>5000 && circo!="GORTYN" && circo!="ANTINOPOLIS")
					warnings="you have got access to the circuses of GORTYN and ANTINOPOLIS";
			} else if (region=="Africa"){
				if (numPrestigioLocal>60000)
					warnings="you can travel to Hispania, Italia and Aegyptus";
				else if (numPrestigioLocal>40000 && circo!="CARTHAGO")
					warnings="you have got access to the circus of CARTHAGO";
				else if (numPrestigioLocal>20000 && circo!="THYSDRUS" && circo!="UTICA")
					warnings="you have got access to the circuses of THYSDRUS and UTICA";
				else if (numPrestigioLocal>5000 && circo!="SITIFIS" && circo!="CLAUDIACAESAREA")
					warnings="you have got access to the circuses of SITIFIS and CLAUDIA CAESAREA";
			} else if (region=="Galia"){
				if (numPrestigioLocal>60000)
					warnings="you can travel to Hispania and Italia";
				else if (numPrestigioLocal>40000 && circo!="TREVERORUM" && circo!="ARELATE")
					warnings="you have got access to the circuses of TREVERORUM and ARELATE";
				else if (numPrestigioLocal>20000 && circo!="LUGDUNUM")
					warnings="you have got access to the hippodrome of LUGDUNUM";
				else if (numPrestigioLocal>5000 && circo!="CAMULODUNUM" && circo!="VIENNA")
					warnings="you have got access to the circuses of CAMULODUNUM and VIENNA";
			} else if (region=="Hispania"){
				if (numPrestigioLocal>60000)
					warnings="you can travel to Galia and Africa";
				else if (numPrestigioLocal>40000 && circo!="EMERITAAUGUSTA" && circo!="TARRACO")
					warnings="you have got access to the circuses of EMERITA AUGUSTA and TARRACO";
				else if (numPrestigioLocal>20000 && circo!="CORDUBA")
					warnings="you have got access to the circus of CORDUBA";
				else if (numPrestigioLocal>5000 && circo!="SAGUNTUM" && circo!="TOLETUM")
					warnings="you have got access to the circuses of SAGUNTUM and TOLETUM";
			} else if (region=="Italia"){
				if (numPrestigioLocal>80000 && circo!="ROMEMAXENTIUS")
					warnings="you have got access to the roman circus of MAXENTIUS";
				else if (numPrestigioLocal>60000)
					warnings="you can travel to Galia, Macedonia and Africa";			
				else if (numPrestigioLocal>40000 && circo!="MEDIOLANUM" && circo!="ROMENERO")
					warnings="you have got access to the circus of MEDIOLANUM and the roman circus of NERO";
				else if (numPrestigioLocal>20000 && circo!="BOVILLAE")
					warnings="you have got access to the circus of BOVILLAE";
				else if (numPrestigioLocal>5000 && circo!="AQUILEIA")
					warnings="you have got access to the circus of AQUILEIA";
			} else if (region=="Macedonia"){
				if (numPrestigioLocal>130000 && circo!="CONSTANTINOPLE")
					warnings="you have proven to be worthy to race at CONSTANTINOPLE";
				else if (numPrestigioLocal>60000)
					warnings="you can travel to Italia and Syria";
				else if (numPrestigioLocal>40000 && circo!="THESSALONICA")
					warnings="you have got access to the hippodrome of THESSALONICA";
				else if (numPrestigioLocal>20000 && circo!="TRIMONTIUM")
					warnings="you have got access to the hippodrome of TRIMONTIUM";
				else if (numPrestigioLocal>5000 && circo!="APHRODISIAS" && circo!="CORINTH")
					warnings="you have got access to the hippodrome of APHRODISIAS and the circus of CORINTH";
			} else if (region=="Syria"){
				if (numPrestigioLocal>80000 && circo!="ANTIOCH")
					warnings="you have got access to the circus of ANTIOCH";
				else if (numPrestigioLocal>60000)
					warnings="you can travel to Macedonia and Aegyptus";
				else if (numPrestigioLocal>20000 && circo!="GERASA" && circo!="BOSTRA")
					warnings="you have got access to the circuses of GERASA and BOSTRA";
				else if (numPrestigioLocal>5000 && circo!="CAESAREACOASTAL" && circo!="TIRUS")
					warnings="you have got access to the circuses of CAESAREA COASTAL and TIRUS";
			}
     	}
     	
     	//City bonus
     	cityBonus="city bonus: ";
     	// The bonus text is chosen by region and circus; a circus not listed leaves only the "city
     	// bonus: " prefix.
     	if (region=="Aegyptus"){
     		if (circo=="ALEXANDRIA") cityBonus+="knowledge center. aurigas gain more experience";
			else if (circo=="ANTINOPOLIS") cityBonus+="athletic worship. aurigas have one extra upgrade";
			else if (circo=="OXYRHYNCHUS") cityBonus+="administrative capital. free travel to the city";
			else if (circo=="CYRENE") cityBonus+="herbalism. half price medical services";
			else if (circo=="LEPTISMAGNA") cityBonus+="trading post. half price traveling to another region";
			else if (circo=="GORTYN") cityBonus+="granary of rome. chariots are 25% cheaper";
		} else if (region=="Africa"){
			if (circo=="CARTHAGO") cityBonus+="populous. aurigas are 25% cheaper";
			else if (circo=="SITIFIS") cityBonus+="livestock. half price veterinarian services";
			else if (circo=="THYSDRUS") cityBonus+="trade center. half price traveling to and from the city";
			else if (circo=="THUGGA") cityBonus+="granary of rome. chariots are 25% cheaper";
			else if (circo=="UTICA") cityBonus+="wealthy families. winner earns 50% more";
			else if (circo=="CLAUDIACAESAREA") cityBonus+="trading post. half price traveling to another region";
		} else if (region=="Galia"){
			if (circo=="CAMULODUNUM") cityBonus+="iron forge. chariots have one extra upgrade";
			else if (circo=="TREVERORUM") cityBonus+="industry. half price craftsman services";
			else if (circo=="SANTONUM") cityBonus+="gold mining. podium rewards are 30% increased";
			else if (circo=="ARELATE") cityBonus+="populous. aurigas are 25% cheaper";
			else if (circo=="LUGDUNUM") cityBonus+="trade center. half price traveling to and from the city";
			else if (circo=="VIENNA") cityBonus+="main warehouses. all team purchases are slighly cheaper";
		} else if (region=="Hispania"){
			if (circo=="MIROBRIGA") cityBonus+="livestock. half price veterinarian services";
			else if (circo=="CORDUBA") cityBonus+="pure breeds. horses have one extra upgrade";
			else if (circo=="EMERITAAUGUSTA") cityBonus+="silver mining. podium rewards are 30% increased";
			else if (circo=="SAGUNTUM") cityBonus+="horse fair. horses are 25% cheaper";
			else if (circo=="TARRACO") cityBonus+="famous stables. spare horses are trained without penalization";
			else if (circo=="TOLETUM") cityBonus+="iron forge. chariots have one extra upgrade";
		} else if (region=="Italia"){
			if (circo=="MEDIOLANUM") cityBonus+="knowledge center. aurigas gain more experience";
			else if (circo=="SIENA") cityBonus+="livestock. half price veterinarian services";
			else if (circo=="AQUILEIA") cityBonus+="industry. half price craftsman services";
			else if (circo=="BOVILLAE") cityBonus+="wealthy families. winner earns 50% more";
			else if (circo=="ROMEMAXENTIUS") cityBonus+="rome. free travel between city circuses";
			else if (circo=="ROMENERO") cityBonus+="rome. free travel between city circuses";
			else if (circo=="CIRCUSMAXIMUS") cityBonus+="rome. free travel between city circuses";
		} else if (region=="Macedonia"){
			if (circo=="NICOPOLIS") cityBonus+="herbalism. half price medical services";
			else if (circo=="TRIMONTIUM") cityBonus+="luxury lifestyle. all earnings are 20% greater";
			else if (circo=="APHRODISIAS") cityBonus+="athletic worship. aurigas have one extra upgrade";
			else if (circo=="CONSTANTINOPLE") cityBonus+="prestige: fame gained from results is doubled";
			else if (circo=="CORINTH") cityBonus+="administrative capital. free travel to the city";
			else if (circo=="THESSALONICA") cityBonus+="famous stables. spare horses are trained without penalization";
		} else if (region=="Syria"){
			if (circo=="ANTIOCH") cityBonus+="luxury lifestyle. all earnings are 20% greater";
			else if (circo=="GERASA") cityBonus+="horse fair. horses are 25% cheaper";
			else if (circo=="BOSTRA") cityBonus+="pure breeds. horses have one extra upgrade";
			else if (circo=="CAESAREACOASTAL") cityBonus+="caesarea. free travel between city circuses";
			else if (circo=="CAESAREAINLAND") cityBonus+="caesarea. free travel between city circuses";
			else if (circo=="TIRUS") cityBonus+="main warehouses. all purchases are slighly cheaper";
		}
		
		//circo
     	suelo=GameObject.Find("Suelo");
     	// The floor material is picked from the circus name; a circus not listed keeps the
     	// material that Suelo has in the scene.
     	if (circo=="CIRCUSMAXIMUS" || circo=="CONSTANTINOPLE")
     		suelo.renderer.material=arena;
     	else if (circo=="ANTIOCH" || circo=="MEDIOLANUM" || circo=="TREVERORUM" || circo=="TRIMONTIUM")
     		suelo.renderer.material=arena2;
     	else if (circo=="TARRACO" || circo=="ROMENERO" || circo=="ALEXANDRIA" || circo=="LEPTISMAGNA")
     		suelo.renderer.material=arena3;
     	else if (circo=="ARELATE" || circo=="ROMEMAXENTIUS")
     		suelo.renderer.material=barroseco;
     	else if (circo=="ANTINOPOLIS" || circo=="CAESAREACOASTAL")
     		suelo.renderer.material=dunas;
     	else if (circo=="BOVILLAE" || circo=="CAMULODUNUM")
     		suelo.renderer.material=hierba;
     	else if (circo=="AQUILEIA")
     		suelo.renderer.material=hierba2;
     	else if (circo=="CAESAREAINLAND" || circo=="LUGDUNUM" || circo=="THUGGA")
     		suelo.renderer.material=pedregal;
     	else if (circo=="BOSTRA" || circo=="THYSDRUS")
     		suelo.renderer.material=pedregal2;
     	else if (circo=="GORTYN" || circo=="SAGUNTUM" || circo=="SITIFIS")
     		suelo.renderer.material=pedregal3;
     	else if (circo=="CORDUBA" || circo=="TOLETUM" || circo=="UTICA")
     		suelo.renderer.material=secarral;
     	else if (circo=="EMERITAAUGUSTA" || circo=="MIROBRIGA" || circo=="NICOPOLIS" || circo=="SIENA" || circo=="TIRUS")
     		suelo.renderer.material=secarral2;
     	else if (circo=="APHRODISIAS" || circo=="CARTHAGO" || circo=="CLAUDIACAESAREA")
     		suelo.renderer.material=tierra1;
     	else if (circo=="CORINTH" || circo=="GERASA" || circo=="OXYRHYNCHUS" || circo=="THESSALONICA")
     		suelo.renderer.material=tierra2;
     	else if (circo=="CYRENE")
     		suelo.renderer.material=tierra3;
     	else if (circo=="SANTONUM" ||  circo=="VIENNA")
     		suelo.renderer.material=verdin;
     		
     	//A si suena la música
     	soundAct=datosJugador.GetComponent<Datos>().sonidoActivado;
     	// With sound turned off in Datos, the AudioSource on this object is stopped.
     	if(!soundAct)
     	{audio.Stop();}
     	
     	//tamaño fijo para los mensajes
     	int tamCaja=(Screen.width-146)/16;
     	if (warnings!=string.Empty || listaTriunfos!=string.Empty || cityBonus!=string.Empty){
     		// Each message is followed by 2*tamCaja-(length%tamCaja) spaces, so it ends on a
     		// multiple of tamCaja with at least one full blank block after it. With tamCaja 110,
     		// an 85-character message gets 135 spaces, totalling 220.
     		if (warnings!=string.Empty) {
	     		scrollText+=warnings;
	     		// scrollTextLong is set here rather than added to, and from then on counts every
	     		// character appended after it.
	     		scrollTextLong=warnings.Length;
	     		for (int i=2*tamCaja-(warnings.Length%tamCaja),j=0;j<i;j++){
	     			scrollText+=" ";
	     			scrollTextLong++;
	     		}
     		}
     		if (listaTriunfos!=string.Empty){
     			scrollText+="Total Victories: ";
	     		scrollText+=listaTriunfos;
	     		// 17 is the length of "Total Victories: ", so the prefix counts toward both the
	     		// running length and the padding.
	     		scrollTextLong+=listaTriunfos.Length+17;
	     		for (int i=2*tamCaja-(listaTriunfos.Length+17)%tamCaja,j=0;j<i;j++){
	     			scrollText+=" ";
	     			scrollTextLong++;
	     		}
     		}
     		// The city bonus is padded the same way.
     		if (cityBonus!=string.Empty){
     			scrollText+=cityBonus;
	     		scrollTextLong+=cityBonus.Length;
	     		for (int i=2*tamCaja-(cityBonus.Length)%tamCaja,j=0;j<i;j++){
	     			scrollText+=" ";
	     			scrollTextLong++;
	     		}
     		}
     	}
     	
     	//Colores elementos Favoritos
     	Color colores=new Color(1.0f,1.0f,1.0f,0.5f);
     	// Six 10x10 single-colour textures are made in the faction colours, using the same values
     	// as the faction switch above, and kept in fields.
     	colorAlbata=new Texture2D(10,10,TextureFormat.ARGB32,false);
     	for (int x=0;x<10;x++)
     		for (int z=0;z<10;z++)
     			colorAlbata.SetPixel(x,z,colores);
     	colorAlbata.Apply();
     	colores=new Color(236.0f/255.0f,244.0f/255.0f,0.0f);
     	colorAurata=new Texture2D(10,10,TextureFormat.ARGB32,false);
     	for (int x=0;x<10;x++)
     		for (int z=0;z<10;z++)
     			colorAurata.SetPixel(x,z,colores);
     	colorAurata.Apply();
     	colores=new Color(1.0f/255.0f,217.0f/255.0f,1.0f/255.0f);
     	colorPraesina=new Texture2D(10,10,TextureFormat.ARGB32,false);
     	for (int x=0;x<10;x++)
     		for (int z=0;z<10;z++)
     			colorPraesina.SetPixel(x,z,colores);
     	colorPraesina.Apply();
     	colores=new Color(238.0f/255.0f,0.0f,0.0f);
     	colorRussata=new Texture2D(10,10,TextureFormat.ARGB32,false);
     	for (int x=0;x<10;x++)
     		for (int z=0;z<10;z++)
     			colorRussata.SetPixel(x,z,colores);
     	colorRussata.Apply();
     	colores=new Color(239.0f/255.0f,3.0f/255.0f,204.0f/255.0f);
     	colorPurpura=new Texture2D(10,10,TextureFormat.ARGB32,false);
     	for (int x=0;x<10;x++)
     		for (int z=0;z<10;z++)
     			colorPurpura.SetPixel(x,z,colores);
     	colorPurpura.Apply();
     	colores=new Color(31.0f/255.0f,94.0f/255.0f,1.0f);
     	colorVeneta=new Texture2D(10,10,TextureFormat.ARGB32,false);
     	for (int x=0;x<10;x++)
     		for (int z=0;z<10;z++)
     			colorVeneta.SetPixel(x,z,colores);
     	colorVeneta.Apply();
	} //fin start

}//fin clase

/*
 * Advances the race on each physics step in two independent parts. First, one curtain phase runs,
 * checked in the order reiniciarNivel, subirTelon, bajarTelon: the curtains close before a level
 * reload, open at race start, or close at race end. The step that completes the closing settles
 * wins, leader lists, money and the end text. Second, while dandoOrdenes is false, a turn runs.
 * For ten seconds after tiempoComienzo every team is moved, collided and checked for finish and
 * events step by step, counted by contaFixedUpdate; afterwards the next turn is prepared, the
 * local player's orders are set up and dandoOrdenes is raised.
 */
using UnityEngine;
using System.IO;
using System.Collections;

public partial class Juego : MonoBehaviour {
	
	// --------------------------------------------------------------------------------
	// FixedUpdate se usa para calcular la física del juego
	// --------------------------------------------------------------------------------
	void FixedUpdate () {
		
		// Se reinicia el nivel
		if (reiniciarNivel) {
			// Primero esconder el teloncillo
			if (cortinillaArriba.transform.position.z - cortinillaAbajo.transform.position.z <= 129.0f) {
				// In a campaign the player's Datos is saved before destroyRespawn and the reload
				// of nivel; outside a campaign the level reloads without saving.
				if (enCampana) {
					datosJugador.GetComponent<Datos>().salvar();
				}
				destruyeRespawn();
				Application.LoadLevel(nivel);
			}
			else {
				// Until the gap is 129 or less, each step moves the lower curtain up and the upper
				// one down by 0.8, shrinking the gap by 1.6. A gap of 200 takes 45 such steps (200
				// - 45 × 1.6 = 128), and the following step saves and reloads.
				cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x,cortinillaAbajo.transform.position.y,cortinillaAbajo.transform.position.z + 0.8f);
				cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaArriba.transform.position.y,cortinillaArriba.transform.position.z - 0.8f);
			}
		}
		// Telón abriéndose
		else if (subirTelon) {
			// The curtains do not move while mostrarEvento is set, so the opening is held for as
			// long as that flag stays on.
			if (!mostrarEvento) {
				// Izquierda del telón
				if (cortinillaAbajo.transform.position.z >= -APERTURACORTINILLAS) {
					// Derecha del telón
					if (cortinillaArriba.transform.position.z <= APERTURACORTINILLAS) {
						// When both curtains are inside the opening bounds and the upper one sits
						// more than 1 unit closer to the camera's z than the lower one, both are
						// re-centred on the camera at half their current gap. With camera z 0,
						// upper 10 and lower -14 the test gives 10 - 14 = -4, so they become 12
						// and -12. A lead on the lower side is left as it is.
						if (((cortinillaArriba.transform.position.z - transform.position.z) - (transform.position.z - cortinillaAbajo.transform.position.z)) < -1.0f) {
							float desplazamiento = (cortinillaArriba.transform.position.z - cortinillaAbajo.transform.position.z)/2.0f;
							cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, transform.position.z + desplazamiento);
							cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x, cortinillaAbajo.transform.position.y, transform.position.z - desplazamiento);
						}
					}
				}
				// The bounds are absolute world z values, plus and minus APERTURACORTINILLAS, not
				// offsets from the camera; each curtain moves 1.2 outward per step while still
				// inside its bound.
				if (cortinillaAbajo.transform.position.z >= -APERTURACORTINILLAS) {
					cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x,cortinillaAbajo.transform.position.y,cortinillaAbajo.transform.position.z-1.2f);
				}
				if (cortinillaArriba.transform.position.z <= APERTURACORTINILLAS) {
					cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaArriba.transform.position.y,cortinillaArriba.transform.position.z+1.2f);
				}
				else if (cortinillaAbajo.transform.position.z < -APERTURACORTINILLAS) {
					// Reached only once the upper curtain is past +APERTURACORTINILLAS and the
					// lower one past -APERTURACORTINILLAS. Clearing subirTelon ends the opening,
					// so the icon placement that follows happens a single time per opening.
					subirTelon = false;
					
					Jugador jugador = jugadores[miJugador];
					
					if (OVALO) {
						// On the oval track the icons are laid along +x from the chariot at y 8:
						// Acelerar at x + 14.9 and Fustigar 9.9 further, at x + 24.8. Under "angry
						// auriga" Acelerar is skipped, and since desplazamientoOrden is then not
						// advanced, Fustigar takes the first slot at x + 14.9.
						float desplazamientoOrden = 14.9f;
						if (Evento.nombre != "angry auriga") {
							ordenAcelerar.transform.position = new Vector3(jugador.dameX()+desplazamientoOrden,8.0f,jugador.dameZ());
							desplazamientoOrden += 9.9f;
						}
						if (Evento.nombre != "whips removed") {
							ordenFustigar.transform.position = new Vector3(jugador.dameX()+desplazamientoOrden,8.0f,jugador.dameZ());
						}
					}
					else {
						// Off the oval the start point is the chariot position at y 8.
						// desplazarPunto moves it 14.9 along by the player's own rule and returns
						// it through ref. The second icon is 9.9 further on, with the same skip
						// rules as the oval case.
						Vector3 posicionOrden = new Vector3(jugador.dameX(),8.0f,jugador.dameZ());
						jugador.desplazarPunto(14.9f,ref posicionOrden);
						if (Evento.nombre != "angry auriga") {
							ordenAcelerar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							// Pitch 90 lays the icon flat, and its yaw copies the yaw of the
							// aurigaColor object, reduced modulo 360.
							ordenAcelerar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
							jugador.desplazarPunto(9.9f,ref posicionOrden);
						}
						if (Evento.nombre != "whips removed") {
							ordenFustigar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							ordenFustigar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
						}
					}
				}
			}
		}
		// Telón cayendo
		else if (bajarTelon) {
			// While the end menu is up, the curtains are pinned 75 units either side of the
			// camera's z on every step, so they follow the camera while the end text scrolls.
			if (mostrarMenuFin) {
				cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x,cortinillaAbajo.transform.position.y,transform.position.z - 75.0f);
				cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaArriba.transform.position.y,transform.position.z + 75.0f);
			
				if (letrasFin != null) {
					// anchoCamara is half the visible width of the orthographic camera,
					// orthographicSize × width / height; for size 50 on a 1600 × 900 screen it is
					// about 88.9.
					float anchoCamara = camera.orthographicSize*Screen.width/Screen.height;
					// The text moves one unit right per step. Once it is more than 40 units past
					// the right edge, it jumps to 40 units past the left edge; with anchoCamara
					// 88.9 it runs from -128.9 to just over 128.9 and then wraps.
					if (desplReLetrasFin > (anchoCamara + 40.0f)) {
						desplReLetrasFin = -(40.0f + anchoCamara);
					}
					else {
						desplReLetrasFin++;
					}
					// The end text rides at y 0.1 on the camera's z, offset from the camera's x by
					// desplReLetrasFin.
					letrasFin.transform.position = new Vector3(transform.position.x+desplReLetrasFin,0.1f,transform.position.z);
				}
			}
			else if (!mostrarMenuFin) {
				// While the curtains are more than 150 apart they are re-centred on the camera and
				// each moved 0.8 toward it per step. They start at camera z plus or minus
				// (orthographicSize + 59), so with size 50 the gap is 218, and 43 steps pass
				// before it is 150 or less.
				if (cortinillaArriba.transform.position.z - cortinillaAbajo.transform.position.z > 150.0f) {
					float distanciaTelon = (cortinillaArriba.transform.position.z - cortinillaAbajo.transform.position.z)/2.0f;
					cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x,cortinillaAbajo.transform.position.y,transform.position.z - distanciaTelon + 0.8f);
					cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaArriba.transform.position.y,transform.position.z + distanciaTelon - 0.8f);
				}
				else if (!mostrarMenuFin) {
					// This branch runs once. It snaps the curtains to plus or minus 75 and sets
					// mostrarMenuFin, which sends every later step to the pinned-curtain branch,
					// so results, money and the end text are produced a single time per race end.
					cortinillaAbajo.transform.position = new Vector3(cortinillaAbajo.transform.position.x,cortinillaAbajo.transform.position.y,transform.position.z - 75.0f);
					cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaArriba.transform.position.y,transform.position.z + 75.0f);
					mostrarMenuFin = true;
					
					// Campaign bookkeeping credits the race win: to the local player when it
					// placed first, otherwise to a leader among the rivals when one is found.
					if (enCampana) {
						// Primer clasificado: añadir el circo a "current" y 1 triunfo
						if (jugadores[miJugador].posicionFinal == 1) {
							string lineaTrabajo = string.Empty;
							// The "current" file under persistentDataPath holds one
							// length-prefixed string read by BinaryReader. If it ends early the
							// exception is logged and lineaTrabajo stays empty; the reader is
							// closed in finally before the file is opened again for writing.
							BinaryReader readerCircos = new BinaryReader(File.Open(Application.persistentDataPath + "/current", FileMode.Open));
							try {
  								lineaTrabajo = readerCircos.ReadString();
							}
							catch (EndOfStreamException e) {
  								Debug.Log("Fichero current mal leido: "+ e.GetType().Name);
							}
							finally {
  								readerCircos.Close();
							}
							// The circus name is appended with a '|' separator only when Contains,
							// a substring test, does not find it. Starting from an empty string
							// the result begins with the separator: "" becomes "|A", then "|A|B".
							if (!lineaTrabajo.Contains(datosJugador.GetComponent<Datos>().circo)) {
								lineaTrabajo = lineaTrabajo + '|' + datosJugador.GetComponent<Datos>().circo;
								// FileMode.Create truncates the file, so the whole updated list is
								// written back as one string.
								using (FileStream writerCircos = new FileStream(Application.persistentDataPath + "/current", FileMode.Create))
								{
  								using (BinaryWriter writer = new BinaryWriter(writerCircos))
  								{
   									writer.Write(lineaTrabajo);
    								writer.Close();
    							}
    							}
							}
							// The win is counted on the local Jugador here and in the
							// Datos.triunfos list next.
							jugadores[miJugador].triunfos = jugadores[miJugador].triunfos + 1;
							// Datos.triunfos is a '|'-separated list of circuses won, with no
							// leading separator: empty becomes "A", then "A|B"; unlike the file
							// list, repeats are kept.
							if (datosJugador.GetComponent<Datos>().triunfos == string.Empty) {
								datosJugador.GetComponent<Datos>().triunfos = datosJugador.GetComponent<Datos>().circo;
							}
							else {
								datosJugador.GetComponent<Datos>().triunfos = datosJugador.GetComponent<Datos>().triunfos + '|' + datosJugador.GetComponent<Datos>().circo;
							}
							// If the local player is a leader, that leader's entry in
							// lideresLocales, indexed by faction, gains a win too.
							if (jugadores[miJugador].esLider) {
								((Lider) lideresLocales[jugadores[miJugador].faccion]).triunfos++;
							}
						}
						// No primer clasificado: determinar ganador y asignarlo a liderGanador
						else {
							// Fast path: the first rival with posicionFinal 1 ends the search; a
							// win is credited and liderGanador is set only if that rival is a
							// leader.
							bool encontrado = false;
							// Buscar primer clasificado entre los otros jugadores (caso veloz)
							for (int j = 0; j < EQUIPOS && !encontrado; j++) {
								if (j != miJugador) {
									if (jugadores[j].posicionFinal == 1) {
										encontrado = true;
										if (jugadores[j].esLider) {
											liderGanador = j;
											((Lider) lideresLocales[jugadores[j].faccion]).triunfos++;
										}
									}
								}
							}
							// Vía lenta (ver si el más adelantado es un lider)	
							if (!encontrado) {
								// Slow path when no rival placed first: the rival with the highest
								// sector wins, and ties go to the later index because of >=. A
								// rival counts only with a living driver and, up to sector 10, a
								// living chariot. liderGanador becomes that rival's index when it
								// is a leader and -1 otherwise, and a win is credited when it is
								// not -1.
								int sectorMaximo = -1;
								for (int j = 0; j < EQUIPOS; j++) {
									if ((j != miJugador) && (jugadores[j].sector >= sectorMaximo) && !jugadores[j].muertoAuriga && ((jugadores[j].sector > 10) || (!jugadores[j].muertoCuadriga))) {
										sectorMaximo = jugadores[j].sector;
										if (jugadores[j].esLider) {
											liderGanador = j;
										} else {
											liderGanador = -1;
										}
									}
								}
								if (liderGanador != -1) {
									((Lider) lideresLocales[jugadores[liderGanador].faccion]).triunfos++;
								}
							}
						}
					}
					
					// Preparar listas de líderes muertos o dañados
					if (enCampana) {
						// Fresh lists are built at each campaign race end. A leader lands in at
						// most one of them, and a dead driver takes priority over a damaged one.
						lideresMuertos = new ArrayList();
						lideresDanados = new ArrayList();
						for (int i = 0; i < EQUIPOS; i++) {
							if (jugadores[i].esLider) {
								Lider liderLocal;
								if (jugadores[i].muertoAuriga) {
									liderLocal = (Lider) lideresLocales[jugadores[i].faccion];
									// The entry is the name, the win count with V in parentheses,
									// then the faction; a leader with 3 wins in faction 2 gives
									// "Name (3V)2".
									lideresMuertos.Add(liderLocal.nombre + " (" + liderLocal.triunfos + "V)" + jugadores[i].faccion);
								}
								else if ((jugadores[i].vidaAuriga - jugadores[i].vidaAurigaActual) > 0) {
									liderLocal = (Lider) lideresLocales[jugadores[i].faccion];
									lideresDanados.Add(liderLocal.nombre + " (" + liderLocal.triunfos + "V)" + jugadores[i].faccion);
								}
							}
						}
					}
				
					// The end text is spawned 40 units beyond the left edge of the view, at the
					// camera's z and y 1.1, so the scrolling starts it off screen.
					float anchoCamara = camera.orthographicSize*Screen.width/Screen.height;
					// The prefab is chosen by outcome in priority order: dead driver, then crash
					// (estado -1) or escaped driver, then finishing position. Only the
					// finishing-position branch changes money.
					if (jugadores[miJugador].muertoAuriga) {
						letrasFin = (GameObject) Instantiate (finDie, new Vector3(transform.position.x - (40.0f + anchoCamara), 1.1f, transform.position.z), Quaternion.identity);
					}
					else if (jugadores[miJugador].estado == -1 || jugadores[miJugador].escapadoAuriga) {
						letrasFin = (GameObject) Instantiate (finCrash, new Vector3(transform.position.x - (40.0f + anchoCamara), 1.1f, transform.position.z), Quaternion.identity);
					}
					else {
						string circoActual = datosJugador.GetComponent<Datos>().circo;
						
						// Places 1 to 3 get their own text and premios index 0 to 2; any other
						// value uses finFin and index 3.
						switch(jugadores[miJugador].posicionFinal) {
							case 1: 
								letrasFin = (GameObject) Instantiate (finFirst, new Vector3(transform.position.x - (40.0f + anchoCamara), 1.1f, transform.position.z), Quaternion.identity);
								
								// Se calcula la ganancia si se está en campaña
								if (enCampana) {
									// Winnings are prize × EQUIPOS × circus factor × categoria ×
									// penalizacionTriunfos, truncated to int, taken from the Iron
									// table when campanaIron is set. A prize of 100 with 4 teams,
									// factor 1.2, categoria 2 and penalty 1 gives 100 × 4 × 1.2 ×
									// 2 × 1 = 960.
									if (circoActual == "TRIMONTIUM" || circoActual == "ANTIOCH") {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*EQUIPOS*1.2f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else if (circoActual == "SANTONUM" || circoActual == "EMERITAAUGUSTA") {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*EQUIPOS*1.3f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else if (Ciudad.circo == "UTICA" || Ciudad.circo == "BOVILLAE") {
										// The 1.5 factor, which exists for first place only, is
										// picked by the static Ciudad.circo rather than by
										// circoActual from Datos.
										ganancias = (int) ((campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*EQUIPOS*1.5f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*EQUIPOS*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
								}
								break;
							case 2: 
								letrasFin = (GameObject) Instantiate (finSecond, new Vector3(transform.position.x - (40.0f + anchoCamara), 1.1f, transform.position.z), Quaternion.identity);
								
								// Se calcula la ganancia si se está en campaña
								if (enCampana) {
									// Second place has the 1.2 and 1.3 factors but no 1.5 factor.
									if (circoActual == "TRIMONTIUM" || circoActual == "ANTIOCH") {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*EQUIPOS*1.2f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else if (circoActual == "SANTONUM" || circoActual == "EMERITAAUGUSTA") {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*EQUIPOS*1.3f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*EQUIPOS*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
								}
								break;
							case 3: 
								letrasFin = (GameObject) Instantiate (finThird, new Vector3(transform.position.x - (40.0f + anchoCamara), 1.1f, transform.position.z), Quaternion.identity);
								
								// Se calcula la ganancia si se está en campaña
								if (enCampana) {
									if (circoActual == "TRIMONTIUM" || circoActual == "ANTIOCH") {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[2] : Costes.premios[2])*EQUIPOS*1.2f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else if (circoActual == "SANTONUM" || circoActual == "EMERITAAUGUSTA") {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[2] : Costes.premios[2])*EQUIPOS*1.3f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[2] : Costes.premios[2])*EQUIPOS*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
								}
								break;
							default:
								// For fourth place and any other value only the 1.2 factor can
								// apply.
								letrasFin = (GameObject) Instantiate (finFin, new Vector3(transform.position.x - (40.0f + anchoCamara), 1.1f, transform.position.z), Quaternion.identity);
								
								// Se calcula la ganancia si se está en campaña
								if (enCampana) {
									if (circoActual == "TRIMONTIUM" || circoActual == "ANTIOCH") {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[3] : Costes.premios[3])*EQUIPOS*1.2f*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
									else {
										ganancias = (int) ((campanaIron ? Costes.premiosIron[3] : Costes.premios[3])*EQUIPOS*datosJugador.GetComponent<Datos>().categoria*penalizacionTriunfos);
									}
								}
								break;
						}
						
						// Bonus/maluses de eventos
						if (Evento.nombre == "corrupted praetors") {
							// Event modifiers use integer arithmetic on the computed winnings. 960
							// becomes 640 under "corrupted praetors", 1200 under "harvest race"
							// and 1280 under "rome victorious race", while "family sponsorship"
							// adds 1000 per categoria level. At most one of them applies.
							ganancias = 2*ganancias/3;
						}
						else if (Evento.nombre == "harvest race") {
							ganancias = ganancias + ganancias/4;
						}
						else if (Evento.nombre == "rome victorious race") {
							ganancias = ganancias + ganancias/3;
						}
						else if (Evento.nombre == "family sponsorship") {
							ganancias = ganancias + 1000*datosJugador.GetComponent<Datos>().categoria;
						}
						
						// Se actualizan los sestercios con la ganancia y la apuesta
						if (jugadores[miJugador].posicionFinal == 1) {
							// The winner gets the winnings plus the bet returned with its odds,
							// apuesta × (odds + 1): a bet of 100 at odds 3 adds 400. Any other
							// place adds winnings minus the bet, and the balance is clamped at 0.
							datosJugador.GetComponent<Datos>().sestercios += ganancias + apuesta*(odds+1);
						}
						else {
							datosJugador.GetComponent<Datos>().sestercios += ganancias - apuesta;
							if (datosJugador.GetComponent<Datos>().sestercios < 0) {
								datosJugador.GetComponent<Datos>().sestercios = 0;
							}
						}
					}
					// If an end text was spawned, the scene audio stops and the text is turned to
					// 180 degrees of yaw and renamed, keeping its other angles.
					if (letrasFin != null) {
						audio.Stop();
						letrasFin.transform.eulerAngles = new Vector3(letrasFin.transform.eulerAngles.x, 180.0f, letrasFin.transform.eulerAngles.z);
						letrasFin.name = "letrasFin";
					}
				}
			}
		}
		
		// The turn block runs only while dandoOrdenes is false; each branch of the post-ten-second
		// phase sets it, which skips this block on later steps.
		if (!dandoOrdenes) {
			Jugador jugador = jugadores[miJugador];
			// Seconds since tiempoComienzo split the turn: under 10 the race moves step by step,
			// and from 10 on the next turn is prepared.
			tiempoTranscurrido = Time.time - tiempoComienzo;
			// FASE V2: ORDENES INSTANTANEAS
			if (tiempoTranscurrido < 10) {
				// Mostrando ordenes
				if (tiempoTranscurrido <= 3 && showOrdenesActivo) {
					// During the first 3 seconds, each team's over-head order icon in showOrdenes
					// follows its driver's head at y 7. Icons of dead drivers are destroyed and
					// their slots cleared.
					for (int i = 0; i < EQUIPOS; i++) {
						if (showOrdenes[i] != null) {
							// Destruyendo las ordenes de los jugadores muertos
							if (jugadores[i].muertoAuriga) {
								Destroy(showOrdenes[i]);
								showOrdenes[i] = null;
							}
							else {
								showOrdenes[i].transform.position = new Vector3(jugadores[i].aurigaCabeza.transform.position.x,7.0f,jugadores[i].aurigaCabeza.transform.position.z);
								// Icons named "giro" always get the head's yaw plus 180, and
								// "poison" gets it too while the head's z is 0 or more. Any other
								// icon takes the head's yaw.
								if (showOrdenes[i].name != "giro" && (showOrdenes[i].name != "poison" || jugadores[i].aurigaCabeza.transform.position.z < 0.0f)) {
									showOrdenes[i].transform.eulerAngles = new Vector3(90.0f,jugadores[i].aurigaCabeza.transform.eulerAngles.y,0.0f);
								}
								else {
									showOrdenes[i].transform.eulerAngles = new Vector3(90.0f,180.0f+jugadores[i].aurigaCabeza.transform.eulerAngles.y,0.0f);
								}
							}
						}
					}
				}
				// Finalizando showOrdenes
				else if (showOrdenesActivo) {
					// After 3 seconds this runs once: it clears showOrdenesActivo and destroys the
					// icons still present.
					showOrdenesActivo = false;
					
					for (int i = 0; i < EQUIPOS; i++) {
						if (!jugadores[i].muertoAuriga && showOrdenes[i] != null) {
							Destroy(showOrdenes[i]);
							showOrdenes[i] = null;
						}
					}
				}
				else if (!STATICTURN) {
					// Cálculo del color dinámico
					if (contaFixedUpdate%88 == 0) {
						// In the dynamic mode (STATICTURN false) the danger colour of the chosen
						// order is recomputed every 88 steps, at steps 0, 88, 176 and so on.
						colorDinamicoActual = jugador.calculaColorPeligrosidadDinamica(jugador.ordenDinamicaElegida);
						// barraDinamica is filled over its 2 × 2 pixel block, and Apply uploads
						// the change.
						for (int x = 0; x < 2; x++) {
							for (int y = 0; y < 2; y++) {
								barraDinamica.SetPixel(x,y,colorDinamicoActual);
							}
						}
						barraDinamica.Apply();
						
						// Llamada directa a cada orden para evitar un switch repleto de returns
						if (jugador.ordenDinamicaElegida == "OrdenAcelerar") {
							// Only the icon whose name matches ordenDinamicaElegida as an exact
							// string takes the new colour; an unmatched name colours nothing.
							ordenAcelerar.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenChocarI") {
							ordenChocarI.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenChocarD") {
							ordenChocarD.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenControlar") {
							ordenControlar.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenDerecha1") {
							ordenDerecha1.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenDerecha2") {
							ordenDerecha2.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenDerecha3") {
							ordenDerecha3.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenFrenar") {
							ordenFrenar.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenFustigar") {
							ordenFustigar.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenIzquierda1") {
							ordenIzquierda1.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenIzquierda2") {
							ordenIzquierda2.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenIzquierda3") {
							ordenIzquierda3.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenLacerarI") {
							ordenLacerarI.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenLacerarD") {
							ordenLacerarD.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenVigilar") {
							ordenVigilar.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenEscapar") {
							ordenEscapar.renderer.material.color = colorDinamicoActual;
						}
						else if (jugador.ordenDinamicaElegida == "OrdenAguantar") {
							ordenAguantar.renderer.material.color = colorDinamicoActual;
						}
					}
					// Visible icons are laid in three columns starting 14.9 ahead of the chariot:
					// a centre column here, and left and right columns from preparaPuntoLateral at
					// 9.9 to each side. Each shown icon advances its column's point by 9.9, so
					// unavailable icons leave no gaps.
					Vector3 posicionOrden = new Vector3(jugador.dameX(),8.0f,jugador.dameZ());
					jugador.desplazarPunto(14.9f,ref posicionOrden);
					// Icons are laid out only while the driver can act; a team that is about to be
					// stunned, dead or finished goes to the hiding branch instead.
					if (!jugador.futuroAtontado && !jugador.muertoAuriga && !jugador.muertoCuadriga && !jugador.finalizado) {
						Vector3 posicionOrdenIzquierda = preparaPuntoLateral(posicionOrden,true,9.9f);
						Vector3 posicionOrdenDerecha = preparaPuntoLateral(posicionOrden,false,9.9f);
					
						// Controlar is offered outside the start, or in the start only under
						// "whips removed" once top speed is reached.
						if (!jugador.enSalida || (jugador.enSalida && Evento.nombre == "whips removed" && jugador.velocidadActual >= jugador.velocidadMaxima)) {
							ordenControlar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							ordenControlar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenControlar.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref posicionOrden);
						}
						if (!jugador.enSalida) {
							ordenVigilar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							ordenVigilar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenVigilar.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref posicionOrden);
						}
						// Parches anti-inicio parado inicial
						if (jugador.velocidadActual > 5.0f) {
							// Frenar appears only above speed 5. At or below it the icon is
							// parked, and if it was the chosen order the default order is
							// restored.
							ordenFrenar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							if (jugador.enSalida && jugador.dameX() < -LONGITUD-5) {
								ordenFrenar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
							}
							else {
								ordenFrenar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenFrenar.transform.position),0.0f);
							}
							jugador.desplazarPunto(9.9f,ref posicionOrden);
						}
						else if (ordenFrenar.transform.position.y > -1.0f) {
							// A y of -1 is the parked position for icons. Testing y > -1 first
							// means the parking and the default-order reset happen once, not on
							// every step.
							ordenFrenar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							if (jugador.ordenDinamicaElegida == "OrdenFrenar") {
								ponOrdenDinamicaPorDefecto();
							}
						}
						// Acelerar appears below top speed; under "angry auriga" it appears only
						// when the player has no whip or cannot use it.
						if ((jugador.velocidadActual < jugador.velocidadMaxima) && ((Evento.nombre != "angry auriga") || ((Evento.nombre == "angry auriga") && (!jugador.tieneLatigo || !jugador.puedeFustigar)))) {
							ordenAcelerar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							// In the start area, more than 5 units before -LONGITUD, the icon
							// copies the driver's yaw; elsewhere calculaAngulo sets it from the
							// icon's position.
							if (jugador.enSalida && jugador.dameX() < -LONGITUD-5) {
								ordenAcelerar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
							}
							else {
								ordenAcelerar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenAcelerar.transform.position),0.0f);
							}
							jugador.desplazarPunto(9.9f,ref posicionOrden);
						}
						else if (ordenAcelerar.transform.position.y > -1.0f) {
							ordenAcelerar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							if (jugador.ordenDinamicaElegida == "OrdenAcelerar")	{
								ponOrdenDinamicaPorDefecto();
							}
						}
						// Fustigar needs a whip that can be used and no "whips removed" event.
						if (jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed") {
							ordenFustigar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							if (jugador.enSalida && jugador.dameX() < -LONGITUD-5) {
								ordenFustigar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
							}
							else {
								ordenFustigar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenFustigar.transform.position),0.0f);
							}
							jugador.desplazarPunto(9.9f,ref posicionOrden);
						}
						else if (ordenFustigar.transform.position.y > -1.0f) {
							ordenFustigar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							if (jugador.ordenDinamicaElegida == "OrdenFustigar")	{
								ponOrdenDinamicaPorDefecto();
							}
						}
						// Ordenes hacia la izquierda
						if (!jugador.enSalida && jugador.radioCarril > 20.0f) {
							// Left lane changes need room in radioCarril: more than 20 for one
							// step, 30 for two and 40 for three. Two and three steps are also
							// blocked by "cut reins".
							ordenIzquierda1.transform.position = new Vector3(posicionOrdenIzquierda.x,posicionOrdenIzquierda.y,posicionOrdenIzquierda.z);
							ordenIzquierda1.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenIzquierda1.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref posicionOrdenIzquierda);
							if (jugador.radioCarril > 30.0f && Evento.nombre != "cut reins") {
								ordenIzquierda2.transform.position = new Vector3(posicionOrdenIzquierda.x,posicionOrdenIzquierda.y,posicionOrdenIzquierda.z);
								ordenIzquierda2.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenIzquierda2.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref posicionOrdenIzquierda);
								if (jugador.radioCarril > 40.0f) {
									ordenIzquierda3.transform.position = new Vector3(posicionOrdenIzquierda.x,posicionOrdenIzquierda.y,posicionOrdenIzquierda.z);
									ordenIzquierda3.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenIzquierda3.transform.position),0.0f);
									jugador.desplazarPunto(9.9f,ref posicionOrdenIzquierda);
								}
								else if (ordenIzquierda3.transform.position.y > -1.0f) {
									ordenIzquierda3.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
									if (jugador.ordenDinamicaElegida == "OrdenIzquierda3") {
										ponOrdenDinamicaPorDefecto();
									}
								}
							}
							else if (ordenIzquierda2.transform.position.y > -1.0f) {
								// When the two-step move is unavailable the three-step icon is
								// parked as well, because it is only offered inside the two-step
								// branch.
								ordenIzquierda2.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
								if (jugador.ordenDinamicaElegida == "OrdenIzquierda2") {
									ponOrdenDinamicaPorDefecto();
								}
								if (ordenIzquierda3.transform.position.y > -1.0f) {
									ordenIzquierda3.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
									if (jugador.ordenDinamicaElegida == "OrdenIzquierda3") {
										ponOrdenDinamicaPorDefecto();
									}
								}
							}
							// Lacerar needs a whip and is blocked by "whips removed" and "fair
							// play"; Chocar is blocked by "fair play". Both follow the lane icons
							// in the left column.
							if (jugador.tieneLatigo && Evento.nombre != "whips removed" && Evento.nombre != "fair play") {
								ordenLacerarI.transform.position = new Vector3(posicionOrdenIzquierda.x,posicionOrdenIzquierda.y,posicionOrdenIzquierda.z);
								ordenLacerarI.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenLacerarI.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref posicionOrdenIzquierda);
							}
							else if (ordenLacerarI.transform.position.y > -1.0f) {
								ordenLacerarI.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
								if (jugador.ordenDinamicaElegida == "OrdenLacerarI") {
									ponOrdenDinamicaPorDefecto();
								}
							}
							if (Evento.nombre != "fair play") {
								ordenChocarI.transform.position = new Vector3(posicionOrdenIzquierda.x,posicionOrdenIzquierda.y,posicionOrdenIzquierda.z);
								ordenChocarI.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenChocarI.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref posicionOrdenIzquierda);
							}
							else if (ordenChocarI.transform.position.y > -1.0f) {
								ordenChocarI.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
								if (jugador.ordenDinamicaElegida == "OrdenChocarI") {
									ponOrdenDinamicaPorDefecto();
								}
							}
						}
						else if (ordenIzquierda1.transform.position.y > -1.0f) {
							// With no left column at all (in the start, or radioCarril 20 or less)
							// the first lane icon, Chocar and Lacerar are parked together, and the
							// default order returns if any of them was chosen. Only
							// ordenIzquierda1's height gates this.
							ordenIzquierda1.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenChocarI.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenLacerarI.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							if (jugador.ordenDinamicaElegida == "OrdenIzquierda1" || jugador.ordenDinamicaElegida == "OrdenChocarI" || jugador.ordenDinamicaElegida == "OrdenLacerarI") {
								ponOrdenDinamicaPorDefecto();
							}
						}
						// Ordenes hacia la derecha
						if (!jugador.enSalida && jugador.radioCarril < CARRILES*10) {
							// Right moves are limited by the outer lanes: radioCarril below
							// CARRILES × 10 for one step, one lane less for two, two lanes less
							// for three. With CARRILES 6 these limits are 60, 50 and 40.
							ordenDerecha1.transform.position = new Vector3(posicionOrdenDerecha.x,posicionOrdenDerecha.y,posicionOrdenDerecha.z);
							ordenDerecha1.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenDerecha1.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref posicionOrdenDerecha);
							if (jugador.radioCarril < (CARRILES-1)*10 && Evento.nombre != "cut reins") {
								ordenDerecha2.transform.position = new Vector3(posicionOrdenDerecha.x,posicionOrdenDerecha.y,posicionOrdenDerecha.z);
								ordenDerecha2.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenDerecha2.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref posicionOrdenDerecha);
								if (jugador.radioCarril < (CARRILES-2)*10) {
									ordenDerecha3.transform.position = new Vector3(posicionOrdenDerecha.x,posicionOrdenDerecha.y,posicionOrdenDerecha.z);
									ordenDerecha3.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenDerecha3.transform.position),0.0f);
									jugador.desplazarPunto(9.9f,ref posicionOrdenDerecha);
								}
								else if (ordenDerecha3.transform.position.y > -1.0f) {
									ordenDerecha3.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
									if (jugador.ordenDinamicaElegida == "OrdenDerecha3") {
										ponOrdenDinamicaPorDefecto();
									}
								}
							}
							else if (ordenDerecha2.transform.position.y > -1.0f) {
								ordenDerecha2.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
								if (jugador.ordenDinamicaElegida == "OrdenDerecha2") {
									ponOrdenDinamicaPorDefecto();
								}
								if (ordenDerecha3.transform.position.y > -1.0f) {
									ordenDerecha3.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
									if (jugador.ordenDinamicaElegida == "OrdenDerecha3") {
										ponOrdenDinamicaPorDefecto();
									}
								}
							}
							if (jugador.tieneLatigo && Evento.nombre != "whips removed" && Evento.nombre != "fair play") {
								ordenLacerarD.transform.position = new Vector3(posicionOrdenDerecha.x,posicionOrdenDerecha.y,posicionOrdenDerecha.z);
								ordenLacerarD.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenLacerarD.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref posicionOrdenDerecha);
							}
							else if (ordenLacerarD.transform.position.y > -1.0f) {
								ordenLacerarD.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
								if (jugador.ordenDinamicaElegida == "OrdenLacerarD") {
									ponOrdenDinamicaPorDefecto();
								}
							}
							if (Evento.nombre != "fair play") {
								ordenChocarD.transform.position = new Vector3(posicionOrdenDerecha.x,posicionOrdenDerecha.y,posicionOrdenDerecha.z);
								ordenChocarD.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenChocarD.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref posicionOrdenDerecha);
							}
							else if (ordenChocarD.transform.position.y > -1.0f) {
								ordenChocarD.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
								if (jugador.ordenDinamicaElegida == "OrdenChocarD") {
									ponOrdenDinamicaPorDefecto();
								}
							}
						}
						else if (ordenDerecha1.transform.position.y > -1.0f) {
							// As on the left, ordenDerecha1's height alone decides whether the
							// right column, with its Chocar and Lacerar icons, is parked.
							ordenDerecha1.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenChocarD.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenLacerarD.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							if (jugador.ordenDinamicaElegida == "OrdenDerecha1" || jugador.ordenDinamicaElegida == "OrdenChocarD" || jugador.ordenDinamicaElegida == "OrdenLacerarD") {
								ponOrdenDinamicaPorDefecto();
							}
						}
					}
					// Caso especial atontado/muerto/finalizado: se esconden las ordenes
					else {
						// posicionado records whether the mass parking already reset the dynamic
						// order, so the first drag step does not reset it a second time.
						bool posicionado = false;
						// Se esconden las ordenes si estan visibles
						if (ordenControlar.transform.position.y > -1.0f) {
							// Controlar's height stands in for the whole set: if it is up, all
							// fifteen regular icons are parked and the default order is set.
							ordenAcelerar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenChocarI.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenChocarD.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenControlar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenDerecha1.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenDerecha2.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenDerecha3.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenFrenar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenFustigar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenIzquierda1.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenIzquierda2.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenIzquierda3.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenLacerarI.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenLacerarD.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenVigilar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							posicionado = true;
							ponOrdenDinamicaPorDefecto();
						}
						// Se posiciona la orden de aguanta y escapar si es el caso
						// Arrastre jugador
						if (jugador.estado == 0 && jugador.muertoCuadriga && !jugador.futuroAtontado && !jugador.muertoAuriga && !jugador.finalizado) {
							// Cambio el color (solo la primera vez)
							if (primeraVezOrdenesArrastre) {
								// On the first drag step the default order is set unless the
								// parking already did it; primeraVezOrdenesArrastre is then
								// cleared so this happens once.
								if (!posicionado) {
									ponOrdenDinamicaPorDefecto();
								}
								primeraVezOrdenesArrastre = false;
							}
							// While the team is dragged with a dead chariot (estado 0), only
							// Aguantar and Escapar are shown, in the centre column.
							ordenAguantar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							ordenAguantar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenAguantar.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref posicionOrden);
							ordenEscapar.transform.position = new Vector3(posicionOrden.x,posicionOrden.y,posicionOrden.z);
							ordenEscapar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenEscapar.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref posicionOrden);
						}
						else if (ordenAguantar.transform.position.y > -1.0f) {
							// Once dragging ends, both drag icons are parked together.
							ordenAguantar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
							ordenEscapar.transform.position = new Vector3(jugador.dameX(),-1.0f,jugador.dameZ());
						}
					}
				}
				// Desplazamientos
				for (int i = 0; i < EQUIPOS; i++) {
					// A team leaves the start once its x reaches -LONGITUD, and its sector counter
					// is bumped at that moment.
					if (jugadores[i].enSalida && jugadores[i].dameX() >= -LONGITUD) {
						jugadores[i].enSalida = false;
						jugadores[i].sector++;
					}
				}
				// Segmento actual (cada 200 pasos)
				int seccionSegmento = contaFixedUpdate/200;
				// Paso dentro del segmento: en 0 se resuelven choques laterales y en 100 los frontales
				int seccionFija = contaFixedUpdate%200;
				// Each turn is split into 200-step segments: at contaFixedUpdate 450 the segment
				// is 2 and the step within it is 50. Step 0 of a segment resolves curves and side
				// contacts, and step 100 resolves head-on rams.
				if (seccionFija == 0) {
					// Inicializar desplazamiento
					for (int i = 0; i < EQUIPOS; i++) {
						// Teams that are about to be stunned or have finished get no lateral shift
						// in this segment.
						if ((jugadores[i].futuroAtontado || jugadores[i].finalizado) && jugadores[i].desplazamientoSegmento[seccionSegmento] != 0) {
							jugadores[i].desplazamientoSegmento[seccionSegmento] = 0;
						}
					}
					// Curvas apuradas
					for (int i = 0; i < EQUIPOS; i++) {
						if (!jugadores[i].finalizado) {
							// resuelveCurvaApurada runs for every team still racing, before any
							// collision work of the segment.
							jugadores[i].resuelveCurvaApurada(seccionSegmento);
						}
					}
					// Calcular colorPeligrosidad (parametro de salida 2, que es el enCurva) para reutilizar en interfaz
					if (!campanaIron) {
						// cMio and enCurvaMio, filled through ref, are computed for the local
						// player for reuse by the interface; Iron campaigns skip this.
						cMio = jugadores[miJugador].calculaColorPeligrosidadActual(ref enCurvaMio);
					}
					
					// Choques laterales
					eliminaColisionesLaterales(seccionSegmento);
					// Side contacts are cleared first, then each team's two collision phases are
					// reset to 0 before the new ones are resolved.
					for (int i = 0; i < EQUIPOS; i++) {
						jugadores[i].estadoChoquePri = 0;
						jugadores[i].estadoChoqueSec = 0;
						// State 2 with no planned shift in this segment resolves a side ram, and
						// state 8 a laceration. A team about to be stunned or finished gets the
						// animation with false instead of a resolution. State 4, and state 7 for
						// active teams, get their lateral animation for the segment.
						if (jugadores[i].estado == 2 && jugadores[i].desplazamientoSegmento[seccionSegmento] == 0) {
							if (jugadores[i].futuroAtontado || jugadores[i].finalizado) {
								jugadores[i].colocaAnimacionesEmbestir(false);
							}
							else {
								jugadores[i].colocaAnimacionesEmbestir(resuelveChoques(i,seccionSegmento,true));
							}
						}
						else if (jugadores[i].estado == 8 && jugadores[i].desplazamientoSegmento[seccionSegmento] == 0) {
							if (jugadores[i].futuroAtontado || jugadores[i].finalizado) {
								jugadores[i].colocaAnimacionesLacerar(false);
							}
							else {
								jugadores[i].colocaAnimacionesLacerar(resuelveLaceraciones(i,seccionSegmento));
							}
						}
						else if (jugadores[i].estado == 4 || (jugadores[i].estado == 7 && !jugadores[i].futuroAtontado && !jugadores[i].finalizado)) {
							jugadores[i].colocaAnimacionesLaterales(seccionSegmento);
						}
					}
				} 
				else if (seccionFija == 100) {
					// Choques frontales
					for (int i = 0; i < EQUIPOS; i++) {
						// At step 100 the same state-2 teams without a lateral shift resolve the
						// frontal part of the ram.
						if (jugadores[i].estado == 2 && jugadores[i].desplazamientoSegmento[seccionSegmento] == 0 && !jugadores[i].futuroAtontado && !jugadores[i].finalizado) {
							jugadores[i].colocaAnimacionesEmbestir(resuelveChoques(i,seccionSegmento,false));
						}
					}
				}
				// Between resolution steps, a team whose first collision phase (steps 1 to 99) or
				// second one (steps 101 to 199) is active is put back at its pre-collision
				// position before moving. The offset is reapplied after desplazar.
				for (int i = 0; i < EQUIPOS; i++) {
					// Se resetea la posicion desplazamientoSegmento de la mitad del choque a su origen
					if ((seccionFija > 0 && seccionFija < 100 && jugadores[i].estadoChoquePri != 0) || (seccionFija > 100 && jugadores[i].estadoChoqueSec != 0)) {
						jugadores[i].restauraPosOriginalChoque();
					}
				}
				// Head-on, wreck and escape collisions are solved on every step, each given the
				// step counter.
				solucionaColisionesFrontales(contaFixedUpdate);
				// Solucionar las naufragias
				solucionaColisionesNaufragia(contaFixedUpdate);
				// Solucionar huidas de sabotajes
				solucionaColisionesHuida(contaFixedUpdate);
				
				// Eventos de un solo uso: una vez usados se limpian
				if ((Evento.nombre == "sabotaged gate" && seccionSegmento > 0) || (Evento.nombre == "aid at carceres" && seccionSegmento > 0) || (Evento.nombre == "lucky turn" && jugador.sector > 2)) {
					// One-shot events are dropped: "sabotaged gate" and "aid at carceres" after
					// the first segment (from step 200), and "lucky turn" once the local player is
					// past sector 2.
					Evento.nombre = string.Empty;
				}
				
				for (int i = 0; i < EQUIPOS; i ++) {
					// While active, "sabotaged gate" freezes the local player and "aid at
					// carceres" freezes every other team. A frozen team also skips finish checks,
					// banners and collision offsets for that step.
					if (	(Evento.nombre == "sabotaged gate" && miJugador == i) ||
							(Evento.nombre == "aid at carceres" && miJugador != i)) {
						continue;
					}						
					// avance, returned by desplazar, gates the off-oval finish test and every
					// banner update.
					bool avance = jugadores[i].desplazar(seccionSegmento);
					
					// Detección de línea de meta
					if (!jugadores[i].muertoAuriga && jugadores[i].estado != -1 && !jugadores[i].finalizado) {
						// Finish needs sector 12 off the oval, 8 under "short race" and 16 under
						// "extra lap", together with a true avance. On the oval it needs one
						// sector more (13, 9 or 17) and x of 0 or more. Dead drivers, crashed
						// teams (estado -1) and finished teams are not checked.
						if ((!OVALO && avance && ((jugadores[i].sector >= 12 && Evento.nombre != "extra lap" && Evento.nombre != "short race") || (jugadores[i].sector >= 8 && Evento.nombre == "short race") || (jugadores[i].sector >= 16 && Evento.nombre == "extra lap")))
						 || (OVALO && jugadores[i].dameX() >= 0.0f && ((jugadores[i].sector >= 13 && Evento.nombre != "extra lap" && Evento.nombre != "short race") || (jugadores[i].sector >= 9 && Evento.nombre == "short race") || (jugadores[i].sector >= 17 && Evento.nombre == "extra lap")))) {
							jugadores[i].finalizado = true;
							// Finishing lifts a zero driver life to 1 and, while the chariot
							// lives, raises each zero wheel life to 1.
							if (jugadores[i].vidaAurigaActual == 0) {
								jugadores[i].vidaAurigaActual = 1;
							}
							if (!jugadores[i].muertoCuadriga) {
								if (jugadores[i].vidaRuedaActual[0] == 0 || jugadores[i].vidaRuedaActual[1] == 0) {
									if (jugadores[i].vidaRuedaActual[0] == 0) {
										jugadores[i].vidaRuedaActual[0] = 1;
									}
									if (jugadores[i].vidaRuedaActual[1] == 0) {
										jugadores[i].vidaRuedaActual[1] = 1;
									}
								}
  							}
							// ordenLlegada counts arrivals, so the nth team to finish gets
							// posicionFinal n.
							ordenLlegada++;
							jugadores[i].posicionFinal = ordenLlegada;
							// The ranking line holds the faction number for leaders, the Roman
							// numeral of the place, the name, the win count with V for leaders,
							// and INJURED when driver life is below maximum. A first-placed leader
							// shows one extra win, because the win itself is credited only when
							// the end menu is built; a leader with 4 wins finishing first shows
							// 5V.
							ranking.Add((jugadores[i].esLider ? jugadores[i].faccion + string.Empty : string.Empty) + dameNumRomano(ordenLlegada) + " " + jugadores[i].nombre + " " + (jugadores[i].esLider ? (ordenLlegada == 1 ? (((Lider) lideresLocales[jugadores[i].faccion]).triunfos + 1) + "V " : ((Lider) lideresLocales[jugadores[i].faccion]).triunfos + "V ") : string.Empty) + ((jugadores[i].vidaAuriga - jugadores[i].vidaAurigaActual) > 0 ? "INJURED" : string.Empty));
							
							// When the local player finishes, the closing curtain starts. The
							// curtains are set orthographicSize + 59 either side of the camera for
							// bajarTelon to close, the lower one taking the upper one's x, and the
							// third-curve dolphin lock is released.
							if (miJugador == i && !bajarTelon) {
								bajarTelon = true;
								if (delfinCurva3 != null && delfinCurva3.GetComponent<AnimacionDelfin>().bloqueo) {
									delfinCurva3.GetComponent<AnimacionDelfin>().bloqueo = false;
								}
								cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaArriba.transform.position.y,transform.position.z+camera.orthographicSize+59.0f);
								cortinillaAbajo.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaAbajo.transform.position.y,transform.position.z-(camera.orthographicSize+59.0f));
							}
						}
					}
					// Se determina que ha terminado la primera vuelta
					if ((miJugador == i) && !primeraVueltaCompletada && !jugadores[i].muertoAuriga && (jugadores[i].estado != -1) && !bajarTelon && !jugadores[i].finalizado) {
						// For the local player, primeraVueltaCompletada is set at sector 4 with
						// avance off the oval, or at sector 5 with x of 0 or more on the oval;
						// this method only sets it.
						if (!OVALO && avance && (jugadores[i].sector >= 4)) {
							primeraVueltaCompletada = true;
						}
						else if (OVALO && (jugadores[i].sector >= 5) && (jugadores[i].dameX() >= 0.0f)) {
							primeraVueltaCompletada = true;
						}
					}
						
					// Cálculo del color dinámico para sistema de prediccion y distancia 
					// de peligrosidad
					if (!campanaIron) {
						cMio = jugadores[miJugador].calculaColorPeligrosidadActual(ref enCurvaMio);
					}
					
					// Desplazamiento de choque/restauracion de su posición	
					if ((seccionFija < 100 && jugadores[i].estadoChoquePri != 0) || (seccionFija >= 100 && jugadores[i].estadoChoqueSec != 0)) {
						// In an active collision phase (the first below step 100, the second from
						// step 100 on), the post-move position is saved in posOriginal, this
						// step's collision offset is applied and components are fitted with false;
						// otherwise with true. At step 100 itself the second phase is applied with
						// no prior restore, since the restore skips steps 0 and 100.
						jugadores[i].posOriginal = new Vector3(jugadores[i].dameX(),1.0f,jugadores[i].dameZ());
						jugadores[i].desplazamientoChoque(seccionFija);
						jugadores[i].ajustaComponentes(false); 
					}
					else {
						jugadores[i].ajustaComponentes(true);	
					}
					
					// Cambio del otro estandarte
					if (!jugadores[i].muertoAuriga && (jugadores[i].estado != -1) && !bajarTelon && avance) {
						// Banners change only for a living, uncrashed team on a step with avance,
						// and not after the closing curtain has started. circuito maps sectors to
						// lap counters: 2 to 5 give 1, 6 to 9 give 2, anything else gives 3, and
						// under "extra lap" sectors above 13 give 4.
						int circuito = 0;
						switch(jugadores[i].sector) {
							case 2:
							case 3:
							case 4:
							case 5:
								circuito = 1;
								break;	
							case 6:
							case 7:
							case 8:
							case 9:
								circuito = 2;
								break;	
							case 10:
							case 11:
							case 12:
							case 13:
							default:
								circuito = 3;
								break;
						}
						// Vuelta extra
						if (Evento.nombre == "extra lap" && jugadores[i].sector > 13) {
							circuito = 4;
						}
						
						// sectorLider keeps the highest sector any team has reached; it is also
						// passed to the event checks.
						if (jugadores[i].sector > sectorLider) {
							sectorLider = jugadores[i].sector;
						}
						
						// Teams four or more sectors behind the leader change no banners.
						if (jugadores[i].sector+4 > sectorLider) {
							// Sectors with remainder 0 or 1 modulo 4 use the dolphin set
							// (estandartesA), and remainder 2 or 3 the ball set (estandartesB).
							if (jugadores[i].sector%4 == 0 || jugadores[i].sector%4 == 1) {
								// For lap counter 4 the first curve's dolphin is kept, but the
								// flag vueltaExtraBloqueoDelfin replaces its bloqueo as the lock.
								GameObject delfinCurva = delfinCurva1;
								if (circuito == 2) {
									delfinCurva = delfinCurva2;
								}
								else if (circuito == 3) {
									delfinCurva = delfinCurva3;
								}
								if (delfinCurva != null) {
									// If the lock is still set, this team is the first of the lap
									// here: the lock is cleared, the first banner takes the team's
									// colour and all other banners are lowered to y -1.
									if (delfinCurva.GetComponent<AnimacionDelfin>().bloqueo || (circuito == 4 && vueltaExtraBloqueoDelfin)) {
										if (circuito != 4) {
											delfinCurva.GetComponent<AnimacionDelfin>().bloqueo = false;
										}
										else {
											vueltaExtraBloqueoDelfin = false;
										}
																
										GameObject estandarte = (GameObject) estandartesA[0];
										estandarte.renderer.material.color = jugadores[i].aurigaColor.renderer.material.color;
										
										// For the local player the newly coloured banner becomes
										// the blinking one, and the previous blinking banner is
										// reset to scale (1, 1, 0.3).
										if (miJugador == i) {
											if (estandarteParpadeante != null) {
												estandarteParpadeante.transform.localScale = new Vector3(1,1,0.3f);
											}									
											estandarteParpadeante = estandarte;
											estandarteParpadeanteUp = true;
										}
										
										for (short j = 1; j < estandartesA.Count; j++) {
											estandarte = (GameObject) estandartesA[j];
											estandarte.transform.position = new Vector3(estandarte.transform.position.x,-1.0f,estandarte.transform.position.z);
										}
									}
									else {
										// A later team raises the first lowered banner (y below
										// 0), searching from index 1, to y 3 in its colour; when
										// every banner is already raised, nothing changes.
										bool encontrado = false;
										for (short j = 1; j < estandartesA.Count && !encontrado; j++) {
											GameObject estandarte = (GameObject) estandartesA[j];
											if (estandarte.transform.position.y < 0.0f) {
												encontrado = true;
												estandarte.renderer.material.color = jugadores[i].aurigaColor.renderer.material.color;
												estandarte.transform.position = new Vector3(estandarte.transform.position.x,3.0f,estandarte.transform.position.z);
												if (miJugador == i) {
													if (estandarteParpadeante != null) {
														estandarteParpadeante.transform.localScale = new Vector3(1,1,0.3f);
													}												
													estandarteParpadeante = estandarte;
													estandarteParpadeanteUp = true;
												}
											}
										}
									}
								}
							}
							else {
								// The ball set mirrors the dolphin set, with
								// vueltaExtraBloqueoBola as the extra-lap lock.
								GameObject bolaCurva = bolaCurva1;
								if (circuito == 2) {
									bolaCurva = bolaCurva2;
								}
								else if (circuito == 3) {
									bolaCurva = bolaCurva3;
								}
								if (bolaCurva != null) {
									if (bolaCurva.GetComponent<AnimacionBola>().bloqueo || (circuito == 4 && vueltaExtraBloqueoBola)) {
										if (circuito != 4) {
											bolaCurva.GetComponent<AnimacionBola>().bloqueo = false;
										}
										else {
											vueltaExtraBloqueoBola = false;
										}
										GameObject estandarte = (GameObject) estandartesB[0];
										estandarte.renderer.material.color = jugadores[i].aurigaColor.renderer.material.color;
										if (miJugador == i) {
											if (estandarteParpadeante != null) {
												estandarteParpadeante.transform.localScale = new Vector3(1,1,0.3f);
											}												
											estandarteParpadeante = estandarte;
											estandarteParpadeanteUp = true;
										}
										for (short j = 1; j < estandartesB.Count; j++) {
											estandarte = (GameObject) estandartesB[j];
											estandarte.transform.position = new Vector3(estandarte.transform.position.x,-1.0f,estandarte.transform.position.z);
										}
										// The finish sound plays when the lap leader resets the
										// ball banners on the race's last lap counter: 3 normally,
										// 2 under "short race", 4 under "extra lap".
										if ((Evento.nombre != "short race" && Evento.nombre != "extra lap" && circuito == 3) || 
											(Evento.nombre == "short race" && circuito == 2) || 
											(Evento.nombre == "extra lap" && circuito == 4)) {
											finish.GetComponent<AudioSource>().Play();
										}
									}
									else {
										bool encontrado = false;
										for (short j = 1; j < estandartesB.Count && !encontrado; j++) {
											GameObject estandarte = (GameObject) estandartesB[j];
											if (estandarte.transform.position.y < 0.0f) {
												encontrado = true;
												estandarte.renderer.material.color = jugadores[i].aurigaColor.renderer.material.color;
												estandarte.transform.position = new Vector3(estandarte.transform.position.x,3.0f,estandarte.transform.position.z);
												if (miJugador == i) {
													if (estandarteParpadeante != null) {
														estandarteParpadeante.transform.localScale = new Vector3(1,1,0.3f);
													}												
													estandarteParpadeante = estandarte;
													estandarteParpadeanteUp = true;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				
				// Resolver eventos muerte, naufragia y caida
				for (int i = 0; i < EQUIPOS; i++) {
					// ejecutaEventos returns 1, 2 or 3 for a driver, chariot or horse death
					// scream, played at 0.8 volume; other values play nothing.
					switch (jugadores[i].ejecutaEventos(contaFixedUpdate,sectorLider,ref listaNaufragia)) {
						case 1:
							audio.PlayOneShot(gritosMuerteAuriga, 0.8f);
							break;
						case 2:
							audio.PlayOneShot(gritosMuerteCuadriga, 0.8f);
							break;
						case 3:
							audio.PlayOneShot(gritosMuerteCaballo, 0.8f);
							break;
					}
				}
				// Actualizar los eventos de cada jugador
				for (int i = 0; i < EQUIPOS; i++) {
					// Per-team event updates run after all event executions of the step.
					jugadores[i].actualizaEventos();
				}
				// Cierre turno por muerte de auriga
				if (jugador.muertoAuriga || jugador.escapadoAuriga) {
					// If the local driver dies or escapes, the turn is closed like a finish: the
					// team is marked finalizado and the closing curtain starts, unless it already
					// has.
					if (!bajarTelon) {
						jugador.finalizado = true;
						bajarTelon = true;
						cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaArriba.transform.position.y,transform.position.z+camera.orthographicSize+59.0f);
						cortinillaAbajo.transform.position = new Vector3(cortinillaArriba.transform.position.x,cortinillaAbajo.transform.position.y,transform.position.z-(camera.orthographicSize+59.0f));
					}
				}
				// Siguiente frame
				contaFixedUpdate++;
			}
			// FASE V3: FIN FASE ORDENES
			else {
				// After ten seconds the counter restarts, so the next turn begins at segment 0,
				// step 0, and each team's per-segment shifts are cleared.
				contaFixedUpdate = 0; 	// Inicializar para el primer oneShot de actualizaVelocidad y animaciones
				for (int i = 0; i < EQUIPOS; i++) {
					for (int j = 0; j < 4; j++) {
						jugadores[i].desplazamientoSegmento[j] = 0;
					}
					// For each team the turn events are checked, the speed updated and the
					// trajectory computed, in that order.
					jugadores[i].comprobarEventosTurno(sectorLider,ref listaNaufragia);
					jugadores[i].actualizaVelocidad(true);
					// calculaTrayectoria gets true only for the local player in static mode while
					// that player can still take orders: living driver, chariot alive or dragged
					// with estado 0, not about to be stunned and not finished.
					if (STATICTURN && (i == miJugador) && !jugadores[miJugador].muertoAuriga && ((!jugadores[miJugador].muertoCuadriga) || ((jugadores[miJugador].estado == 0) && jugadores[miJugador].muertoCuadriga)) && !jugadores[miJugador].futuroAtontado && !jugadores[miJugador].finalizado) {
						jugadores[i].calculaTrayectoria(true);
					}
					else {
						jugadores[i].calculaTrayectoria(false);
					}
					// Stun lasts one turn. futuroAtontado becomes atontado at this boundary for a
					// living driver, and an atontado team is freed at the next boundary, with its
					// estrellas object destroyed.
					if (jugadores[i].futuroAtontado && !jugadores[i].muertoAuriga) {
						jugadores[i].futuroAtontado = false;
						jugadores[i].atontado = true;
					}
					else if (jugadores[i].atontado) {
						jugadores[i].atontado = false;
						if (jugadores[i].estrellas != null) {
							Destroy(jugadores[i].estrellas);
							jugadores[i].estrellas = null;
						}
					}
				}
				// Expired wrecks are removed after every team has been updated for the new turn.
				eliminaNaufragiaCaducos();
				// Caso general jugador en NO giro de curva/atontado
				if (!jugador.atontado && !jugador.muertoAuriga && !jugador.muertoCuadriga && !jugador.finalizado) { 
					if (STATICTURN) {
						// Static mode lays out the full icon set at once for the player to choose
						// from, with the same columns, spacing and availability rules as the
						// dynamic layout. Here Vigilar is also blocked by "fair play", and
						// unavailable icons are not parked.
						Vector3 ordenFija = new Vector3(jugador.dameX(),8.0f,jugador.dameZ());
						jugador.desplazarPunto(14.9f,ref ordenFija);
						Vector3 ordenFijaIzquierda = preparaPuntoLateral(ordenFija,true,9.9f);
						Vector3 ordenFijaDerecha = preparaPuntoLateral(ordenFija,false,9.9f);
					
						// Colocar todas, en cada sitio que le corresponda
						if (!jugador.enSalida || (jugador.enSalida && Evento.nombre == "whips removed" && jugador.velocidadActual >= jugador.velocidadMaxima)) {
							ordenControlar.transform.position = new Vector3(ordenFija.x,ordenFija.y,ordenFija.z);
							ordenControlar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenControlar.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref ordenFija);
						}
						// EXCEPCION CARRERA LIMPIA
						if (!jugador.enSalida && Evento.nombre != "fair play") {
							ordenVigilar.transform.position = new Vector3(ordenFija.x,ordenFija.y,ordenFija.z);
							ordenVigilar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenVigilar.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref ordenFija);
						}
						// Parche anti-parado inicial
						if (jugador.velocidadActual > 5.0f) {
							ordenFrenar.transform.position = new Vector3(ordenFija.x,ordenFija.y,ordenFija.z);
							if (jugador.enSalida && jugador.dameX() < -LONGITUD-5) {
								ordenFrenar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
							}
							else {
								ordenFrenar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenFrenar.transform.position),0.0f);
							}
							jugador.desplazarPunto(9.9f,ref ordenFija);
						}
						if ((jugador.velocidadActual < jugador.velocidadMaxima) && ((Evento.nombre != "angry auriga") || ((Evento.nombre == "angry auriga") && (!jugador.tieneLatigo || !jugador.puedeFustigar)))) {
							ordenAcelerar.transform.position = new Vector3(ordenFija.x,ordenFija.y,ordenFija.z);
							if (jugador.enSalida && jugador.dameX() < -LONGITUD-5) {
								ordenAcelerar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
							}
							else {
								ordenAcelerar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenAcelerar.transform.position),0.0f);
							}
							jugador.desplazarPunto(9.9f,ref ordenFija);
						}
						if (jugador.tieneLatigo && jugador.puedeFustigar && Evento.nombre != "whips removed") {
							ordenFustigar.transform.position = new Vector3(ordenFija.x,ordenFija.y,ordenFija.z);
							if (jugador.enSalida && jugador.dameX() < -LONGITUD-5) {
								ordenFustigar.transform.eulerAngles = new Vector3(90.0f,jugador.aurigaColor.transform.eulerAngles.y%360.0f,0.0f);
							}
							else {
								ordenFustigar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenFustigar.transform.position),0.0f);
							}
							jugador.desplazarPunto(9.9f,ref ordenFija);
						}
						// Ordenes hacia la izquierda
						if (!jugador.enSalida && jugador.radioCarril > 20.0f) {
							ordenIzquierda1.transform.position = new Vector3(ordenFijaIzquierda.x,ordenFijaIzquierda.y,ordenFijaIzquierda.z);
							ordenIzquierda1.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenIzquierda1.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref ordenFijaIzquierda);
							if (jugador.radioCarril > 30.0f && Evento.nombre != "cut reins") {
								ordenIzquierda2.transform.position = new Vector3(ordenFijaIzquierda.x,ordenFijaIzquierda.y,ordenFijaIzquierda.z);
								ordenIzquierda2.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenIzquierda2.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref ordenFijaIzquierda);
								if (jugador.radioCarril > 40.0f) {
									ordenIzquierda3.transform.position = new Vector3(ordenFijaIzquierda.x,ordenFijaIzquierda.y,ordenFijaIzquierda.z);
									ordenIzquierda3.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenIzquierda3.transform.position),0.0f);
									jugador.desplazarPunto(9.9f,ref ordenFijaIzquierda);
								}
							}
							if (jugador.tieneLatigo && Evento.nombre != "whips removed" && Evento.nombre != "fair play") {
								ordenLacerarI.transform.position = new Vector3(ordenFijaIzquierda.x,ordenFijaIzquierda.y,ordenFijaIzquierda.z);
								ordenLacerarI.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenLacerarI.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref ordenFijaIzquierda);
							}
							if (Evento.nombre != "fair play") {
								ordenChocarI.transform.position = new Vector3(ordenFijaIzquierda.x,ordenFijaIzquierda.y,ordenFijaIzquierda.z);
								ordenChocarI.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenChocarI.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref ordenFijaIzquierda);
							}
						}
						// Ordenes hacia la derecha
						if (!jugador.enSalida && jugador.radioCarril < CARRILES*10) {
							ordenDerecha1.transform.position = new Vector3(ordenFijaDerecha.x,ordenFijaDerecha.y,ordenFijaDerecha.z);
							ordenDerecha1.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenDerecha1.transform.position),0.0f);
							jugador.desplazarPunto(9.9f,ref ordenFijaDerecha);
							if (jugador.radioCarril < (CARRILES-1)*10 && Evento.nombre != "cut reins") {
								ordenDerecha2.transform.position = new Vector3(ordenFijaDerecha.x,ordenFijaDerecha.y,ordenFijaDerecha.z);
								ordenDerecha2.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenDerecha2.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref ordenFijaDerecha);
								if (jugador.radioCarril < (CARRILES-2)*10) {
									ordenDerecha3.transform.position = new Vector3(ordenFijaDerecha.x,ordenFijaDerecha.y,ordenFijaDerecha.z);
									ordenDerecha3.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenDerecha3.transform.position),0.0f);
									jugador.desplazarPunto(9.9f,ref ordenFijaDerecha);
								}
							}
							if (jugador.tieneLatigo && Evento.nombre != "whips removed" && Evento.nombre != "fair play") {
								ordenLacerarD.transform.position = new Vector3(ordenFijaDerecha.x,ordenFijaDerecha.y,ordenFijaDerecha.z);
								ordenLacerarD.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenLacerarD.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref ordenFijaDerecha);
							}
							if (Evento.nombre != "fair play") {
								ordenChocarD.transform.position = new Vector3(ordenFijaDerecha.x,ordenFijaDerecha.y,ordenFijaDerecha.z);
								ordenChocarD.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenChocarD.transform.position),0.0f);
								jugador.desplazarPunto(9.9f,ref ordenFijaDerecha);
							}
						}
						// Raising dandoOrdenes skips the turn block on later steps until it is
						// cleared again.
						dandoOrdenes = true;
					}
					// Caso de generacion de ordenes reales (STATIC/DYNAMIC)
					else {
						dandoOrdenes = true;
						// Dynamic mode runs the order already chosen at once, through
						// ejecutaOrdenJugador with true.
						ejecutaOrdenJugador(jugador.ordenDinamicaElegida,true);
					}
				}
				// Arrastre auriga muerta
				else if (jugador.estado == 0 && jugador.muertoCuadriga && !jugador.atontado && !jugador.muertoAuriga && !jugador.finalizado) {
					// When dragged with a dead chariot, static mode shows only Aguantar and
					// Escapar, and dynamic mode runs the chosen order.
					if (STATICTURN) {
						// ORDENES AGUANTAR Y ESCAPAR
						Vector3 ordenFija = new Vector3(jugador.dameX(),8.0f,jugador.dameZ());
						jugador.desplazarPunto(14.9f,ref ordenFija);
						ordenAguantar.transform.position = new Vector3(ordenFija.x,ordenFija.y,ordenFija.z);
						ordenAguantar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenAguantar.transform.position),0.0f);
						jugador.desplazarPunto(9.9f,ref ordenFija);
						ordenEscapar.transform.position = new Vector3(ordenFija.x,ordenFija.y,ordenFija.z);
						ordenEscapar.transform.eulerAngles = new Vector3(90.0f,calculaAngulo(jugador.enSalida,ordenEscapar.transform.position),0.0f);
						jugador.desplazarPunto(9.9f,ref ordenFija);
						dandoOrdenes = true;
					}
					// Caso de generacion de ordenes reales (STATIC/DYNAMIC)
					else {
						dandoOrdenes = true;
						ejecutaOrdenJugador(jugador.ordenDinamicaElegida,true);
					}
				}
				// Final de vuelta de un jugador sin intención de huir (igual a frenar, incluyendo caso auriga muerto)
				else if (jugador.finalizado && jugador.estado != -1 && jugador.velocidadActual > 14.0f) {
					// A finished team above speed 14 is braked with estado 5 by its acceleration
					// plus up to a quarter more at random, floored at 5. At speed 20 with
					// acceleration 4 it drops to between 15 and 16.
					jugador.estado = 5;
					jugador.velocidadActual = jugador.velocidadActual - (jugador.aceleracionCuadriga + (jugador.aceleracionCuadriga/4.0f)*UnityEngine.Random.value);
					if (jugador.velocidadActual < 5.0f) {
						jugador.velocidadActual = 5.0f;
					}
					jugador.framesCaballos();
					dandoOrdenes = true;
					finalizaFaseOrdenes();
				}
				// Fin de todos los jugadores (frenados) o auriga muerta o jugador atontado o finalizado: se indica que se ha terminado con las ordenes
				// Se permite estudiar ordenes correctas, pero no ejecutar, de forma que se indica que se está dando ordenes 
				// y el updateVelocidad, animaciones y trayectorias son las de OrdenFrenar
				else {
					// In any other case (stunned, dead driver, finished and slow, or crashed) the
					// orders are closed without input. estado becomes 0 unless it is -1, so
					// crashed teams stay marked.
					if (jugador.estado != -1) {
						jugador.estado = 0;
					}
					dandoOrdenes = true;
					finalizaFaseOrdenes();
				}
			}
		}
	}
}

/*
 * Resolves the end of the order phase each turn. For every team it settles the order: AI teams
 * that can act choose one, incapacitated ones hold or flee. It then rolls driver and wheel damage
 * and crowd throws, queuing the results with addEvento. On the turn the first team crosses
 * lineaAjusteSalidaPorMasJugadoresQueCarriles, it pairs teams into shared start lanes. Unless the
 * curtain is still down, it spawns an order animation above each active driver, refreshes horse
 * animations and restarts the turn timer. dandoOrdenes is cleared on both paths.
 */
using System.Collections;
using UnityEngine;

public partial class Juego : MonoBehaviour {

	private void finalizaFaseOrdenes() {
		// Each team's order is settled before its own damage rolls, so this turn's estado is
		// already set when its wheel threshold is chosen; the human player's estado is only read
		// here, never assigned.
		for (int i=0; i<EQUIPOS; i++) {
			//estado 0 (aguantar), y ademas pondremos que se caigan
			if (i != miJugador) {
				// Only AI teams whose driver is not stunned and whose driver and chariot are both
				// alive get a real order; the rest fall to the hold-or-flee branch.
				if (!jugadores[i].atontado && !jugadores[i].muertoAuriga && !jugadores[i].muertoCuadriga) {
					// Emptying Evento.nombre makes the bribe hit only the first eligible opponent
					// in index order (sector above 2). Later teams, and every later check of the
					// event name in this call, see an empty name.
					if (Evento.nombre == "bribed opponent" && jugadores[i].sector > 2) {
						Evento.nombre = string.Empty;
						jugadores[i].soborno = true;
						ejecutaOrdenIA(i, "Frenar");
					}
					else {
						ejecutaOrdenIA(i, decideOrdenIA(i));
					}
				}
				else {
					//despiste por lanzamiento para el resto de jugadores
					if (jugadores[i].estado != -1 && !jugadores[i].finalizado && jugadores[i].muertoCuadriga && !jugadores[i].atontado && !jugadores[i].muertoAuriga) {
						// Teams still in the opening sectors (below 11, or below 12 on the oval)
						// are never sent fleeing.
						if ((!OVALO && jugadores[i].sector < 11) || (OVALO && jugadores[i].sector < 12)) {	//no aplica un despiste en la primera vuelta
							// The integer Random.Range excludes its maximum, so this rolls 1 to 7.
							// A driver with 3 life flees on 4 to 7 (4 chances in 7); one with 7 or
							// more never flees.
							if (Random.Range(1, 8) > jugadores[i].vidaAurigaActual) {
								jugadores[i].estado = -1;
							}
						}
					}
					// Any incapacitated team that did not just turn to fleeing is forced to hold
					// (0), overwriting whatever order it had.
					if (jugadores[i].estado != -1) {
						jugadores[i].estado = 0;
					}
				}
			}

			// A value left at 0 means that wheel is not rolled this turn.
			int cuantoFallo = 0;
			int cuantoFallo2 = 0;
			//estado -1 (escapar)
			if (jugadores[i].muertoCuadriga && jugadores[i].estado != -1 && !jugadores[i].escapadoAuriga && !jugadores[i].finalizado) {
				//dispara a aurga con cierta probabilidad
				int disparoA = Random.Range(1, 6); //1 a 5
				// Rolls 1 to 5, and a 5 always hits, so even a healthy driver is hit 1 time in 5.
				// With 2 life left, the driver is hit on 3, 4 or 5.
				if (disparoA == 5 || disparoA > jugadores[i].vidaAurigaActual) {
					// The side (0 or 1) is appended to the event name, and valAzarA (0 to 699) is
					// passed as addEvento's first argument.
					int ladoA = Random.Range(0, 2);
					int valAzarA = Random.Range(0, 700);
					if (jugadores[i].quitaVidaAuriga(1)) { //funcion que devuelve true si llega a 0 puntos de vida (muerto el conductor)
						jugadores[i].addEvento(valAzarA, "muerteAuriga" + '@' + ladoA);
					}
					else {
						// Concatenation gives "dañoauriga", then 1, then the side digit, with no
						// '@' between them, for example "dañoauriga10" for side 0.
						jugadores[i].addEvento(valAzarA, "dañoauriga" + 1 + ladoA);
					}
				}
			}
			else if (jugadores[i].estado != -1 && !jugadores[i].finalizado) { //si no se esta escapando
				// The wheel threshold is 6, lowered to 4 for a team on order 3, which the
				// animation switch below shows as the control order.
				int nuevaUmbralVolcar = 6;
				if (jugadores[i].estado == 3) {
					nuevaUmbralVolcar = 4;
				}

				//Compruebo si estan muertas
				if (jugadores[i].vidaRuedaActual[0] != jugadores[i].vidaRueda) {
					// Only a damaged wheel is rolled. With threshold 6, wheel life 3 and speed 18:
					// 6 - 3 + (18 - 14) / 2 = 5. Integer division truncates toward zero, so speed
					// 11 adds -1 and speed 13 adds 0.
					cuantoFallo = nuevaUmbralVolcar - jugadores[i].vidaRuedaActual[0] + (((int)jugadores[i].velocidadActual - 14) / 2);
					if (Evento.nombre == "bumpy arena") {
						cuantoFallo++;
					}
				}

				if (jugadores[i].vidaRuedaActual[1] != jugadores[i].vidaRueda) {
					cuantoFallo2 = nuevaUmbralVolcar - jugadores[i].vidaRuedaActual[1] + (((int)jugadores[i].velocidadActual - 14) / 2);
					if (Evento.nombre == "bumpy arena") {
						cuantoFallo2++;
					}
				}

				//Ahora mira si se han caido las dos
				if (cuantoFallo > 0 && Random.Range(1, 7) <= cuantoFallo) {
					//la rueda izquierda (la 0) se cae
					if (jugadores[i].quitaVidaRueda(0, 1, false)) {
						// The check above passes when a roll of 1 to 6 is at most cuantoFallo, so
						// a value of 6 or more always costs a wheel point. Losing the last point
						// queues the chariot's death; otherwise a wheel-damage event is queued for
						// side 0.
						jugadores[i].addEvento(Random.Range(0, 700), "muerteCuadriga" + '@' + 0);
					}
					else {
						jugadores[i].addEvento(Random.Range(0, 700), "dañoruedasuelo" + '@' + 0);
					}

				}
				// The right wheel is rolled independently, so both wheels can lose a point in the
				// same turn.
				if (cuantoFallo2 > 0 && Random.Range(1, 7) <= cuantoFallo2) {
					//la rueda derecha (la 1) se cae
					if (jugadores[i].quitaVidaRueda(1, 1, false)) {
						jugadores[i].addEvento(Random.Range(0, 700), "muerteCuadriga" + '@' + 1);
					}
					else {
						jugadores[i].addEvento(Random.Range(0, 700), "dañoruedasuelo" + '@' + 1);
					}
				}
			}

			//evento de borrachos traca barriguera para el jugador
			if (Evento.nombre == "drunk public" || (i == miJugador && Evento.nombre == "we are tired of you")) {
				// Lane radii are 15 + 10 × lane index (see the parity step near the end). With 4
				// lanes the bound is 40, so only radius 45, the last lane, qualifies; in general
				// only the highest lane index reaches CARRILES × 10. "drunk public" applies to
				// every team, "we are tired of you" only to the human player.
				if (jugadores[i].radioCarril >= CARRILES * 10 && !jugadores[i].enSalida && jugadores[i].estado != -1 && !jugadores[i].finalizado && !jugadores[i].muertoAuriga) {
					// 50% chance; the event is queued with a fixed first argument of 25 and side
					// 1.
					if (Random.Range(0, 2) == 0) {
						//si ademas le disparar mediante numero generador le aplica dano
						if (jugadores[i].quitaVidaAuriga(1)) { //funcion que devuelve true si llega a 0 puntos de vida (muerto el conductor)
							jugadores[i].addEvento(25, "muerteAuriga" + '@' + 1);
						}
						else {
							jugadores[i].addEvento(25, "danoLanzamiento" + '@' + 1);
						}
					}
				}
			}
		}

		// CARRILES: Va desde 4 a 8
		// EQUIPOS: Va desde 4 a 12
		if (ajustarSalidaPorMasJugadoresQueCarriles) {
			// Trajectories are recomputed first because finalSegmento[3].x, the projected end of
			// each team's move, drives every decision below.
			for (int i=0; i<EQUIPOS; i++) {
				jugadores[i].calculaTrayectoria(false);
			}
			//comprobar si se le ha pasado el 0 (linea salida al primero que llegue)
			for (int k=0; k<EQUIPOS && ajustarSalidaPorMasJugadoresQueCarriles; k++) {
				// The first team whose projected end passes the line triggers the pairing.
				// Clearing the flag ends this loop and makes the pairing run only once.
				if (jugadores[k].finalSegmento[3].x > lineaAjusteSalidaPorMasJugadoresQueCarriles) {
					//hemos encontrado el jugador que sobrepasa la meta
					ajustarSalidaPorMasJugadoresQueCarriles = false;
					//metemos los primeros segun el numero de carriles
					int numeroDeJugadoresFija = 0;
					// The number of teams to pair is CARRILES / 2. Any other lane count leaves it
					// at 0, so nobody is paired and every team gets its own lane below.
					switch (CARRILES) {
					case 4 :
						numeroDeJugadoresFija = 2;
						break;
					case 6 :
						numeroDeJugadoresFija = 3;
						break;
					case 8 :
						numeroDeJugadoresFija = 4;
						break;
					default : break;
					}
					// Teams moved to jugadoresFijados will later share a neighbour's lane.
					// jugadoresSinFijar keeps one lane each. jugadoresQuePuedenSerFijados holds
					// the candidates not yet tried.
					ArrayList jugadoresFijados = new ArrayList();
					ArrayList jugadoresSinFijar = new ArrayList();
					ArrayList jugadoresQuePuedenSerFijados = new ArrayList();
					for (int j=0; j<EQUIPOS; j++) {
						jugadoresQuePuedenSerFijados.Add(j);
						jugadoresSinFijar.Add(j);
					}
					// seguro caps the selection at 99999 passes.
					int seguro = 0;
					while (jugadoresFijados.Count<numeroDeJugadoresFija && seguro<99999) {
						seguro++;
						int elJugadorMasBajo = -1;
						// Starting menorPosX at 0 with a strict less-than means only candidates
						// whose end x is negative can be chosen. If none are, the pass picks -1,
						// changes nothing and repeats until the cap.
						float menorPosX = 0;
						for (int j=0; j<jugadoresQuePuedenSerFijados.Count; j++) {
							if (jugadores[(int)jugadoresQuePuedenSerFijados[j]].finalSegmento[3].x < menorPosX) {
								elJugadorMasBajo = (int)jugadoresQuePuedenSerFijados[j];
								menorPosX = jugadores[elJugadorMasBajo].finalSegmento[3].x;
							}
						}
						if (elJugadorMasBajo != -1) {
							//comprobamos que no pase que tengamos por ejemplo al 11 y los 2 ultimos fijados sean 0 y 5 (no puede ser empatado)
							bool vale = true;
							// With 12 teams, the fourth paired team is rejected if all four would
							// fall in the same half of the indices (0–5 or 6–11).
							if (EQUIPOS == 12 && jugadoresFijados.Count == 3) {
								if ((elJugadorMasBajo < 6 && (int)jugadoresFijados[0] < 6 && (int)jugadoresFijados[1] < 6 && (int)jugadoresFijados[2] < 6) || (elJugadorMasBajo > 5 && (int)jugadoresFijados[0] > 5 && (int)jugadoresFijados[1] > 5 && (int)jugadoresFijados[2] > 5)) {
									vale = false;
								}
							}

							if (vale) {
								// Indices outside 0..EQUIPOS-1 are never in the list. So team 0
								// and the last team always fail this both-neighbours test and go
								// to the stricter rules below.
								if (jugadoresSinFijar.Contains(elJugadorMasBajo - 1) && jugadoresSinFijar.Contains(elJugadorMasBajo + 1)) {
									jugadoresFijados.Add(elJugadorMasBajo);
									jugadoresSinFijar.Remove(elJugadorMasBajo);
								}
								else {
									// With only one free neighbour, the team is paired on that
									// side only if enough free teams remain beyond it on both
									// sides (or it sits at the end of the row). This keeps the
									// remaining teams available to fill lanes.
									bool fijadoPorDetras = false;
									if (jugadoresSinFijar.Contains(elJugadorMasBajo - 1)) {
										if (jugadoresSinFijar.Contains(elJugadorMasBajo - 2) || jugadoresSinFijar.Contains(elJugadorMasBajo - 3)) {
											if (elJugadorMasBajo == (EQUIPOS - 1) || (jugadoresSinFijar.Contains(elJugadorMasBajo + 2) && (jugadoresSinFijar.Contains(elJugadorMasBajo + 3) || jugadoresSinFijar.Contains(elJugadorMasBajo + 4)))) {
												//las demás opciones no es posible fijarlo
												jugadoresFijados.Add(elJugadorMasBajo);
												jugadoresSinFijar.Remove(elJugadorMasBajo);
												fijadoPorDetras = true;
											}
										}
									}
									if (!fijadoPorDetras && jugadoresSinFijar.Contains(elJugadorMasBajo + 1)) {
										if (jugadoresSinFijar.Contains(elJugadorMasBajo + 2) || jugadoresSinFijar.Contains(elJugadorMasBajo + 3)) {
											if (elJugadorMasBajo == 0 || (jugadoresSinFijar.Contains(elJugadorMasBajo - 2) && (jugadoresSinFijar.Contains(elJugadorMasBajo - 3) || jugadoresSinFijar.Contains(elJugadorMasBajo - 4)))) {
												//las demás opciones no es posible fijarlo
												jugadoresFijados.Add(elJugadorMasBajo);
												jugadoresSinFijar.Remove(elJugadorMasBajo);
											}
										}
									}
								}
							}
						}
						// A candidate is removed whether or not it was paired, so each team is
						// tried once. Removing -1 after an empty pass does nothing.
						jugadoresQuePuedenSerFijados.Remove(elJugadorMasBajo);
					}
					//fijamos a los que no han llegado con esos criterios, en secuencia aunque primero fuera el 0, después el 3 y luego el 1
					float posXBase = -15f; //inicio poscarceles
					float radioCarril = 15f;//prox radio carril
					for (int i=0; i<EQUIPOS; i++) {
						if (jugadoresSinFijar.Contains(i)) {
							//empezamos a fijar por en medio
							jugadores[i].destinoCarceres = new Vector3(-LONGITUD-5, 1, posXBase);
							jugadores[i].orientarACarceres(true);
							jugadores[i].radioCarril = radioCarril;
							radioCarril += 10;
							posXBase -= 10;
						}
					}
					//buscamos los de fuera mirando los circundantes para ponerle su carril
					int indiceAtras = -1;
					// distanciaSobrante is reset to 20 for each team. A team deferred below keeps
					// 20 and so skips the speed cap.
					float distanciaSobrante = 20f;
					ArrayList jugadoresAdelantados = new ArrayList();
					for (int j=0; j<jugadoresFijados.Count; j++) {
						indiceAtras = (int)jugadoresFijados[j];
						distanciaSobrante = 20f;
						// A paired team copies its partner's target, lane radius and orientation.
						// It records the partner in perdedorIndiceGanador and the x gap to it,
						// then removes the partner from jugadoresSinFijar so no other team can
						// claim it. Team 0 can only pair with 1, and the last team with the one
						// before it.
						if (indiceAtras == 0) {
							jugadores[0].destinoCarceres = jugadores[1].destinoCarceres;
							jugadores[0].orientarACarceres(true);
							jugadores[0].perdedorIndiceGanador = 1;
							jugadores[0].radioCarril = jugadores[1].radioCarril;
							distanciaSobrante = jugadores[1].finalSegmento[3].x - jugadores[0].finalSegmento[3].x;
							jugadoresSinFijar.Remove(1);
						}
						else if (indiceAtras == EQUIPOS - 1) {
							jugadores[EQUIPOS - 1].destinoCarceres = jugadores[EQUIPOS - 2].destinoCarceres;
							jugadores[EQUIPOS - 1].orientarACarceres(true);
							jugadores[EQUIPOS - 1].perdedorIndiceGanador = EQUIPOS - 2;
							jugadores[EQUIPOS - 1].radioCarril = jugadores[EQUIPOS - 2].radioCarril;
							distanciaSobrante = jugadores[EQUIPOS - 2].finalSegmento[3].x - jugadores[EQUIPOS - 1].finalSegmento[3].x;
							jugadoresSinFijar.Remove(EQUIPOS - 2);
						}
						else if (jugadoresFijados.Contains(indiceAtras - 1)) {
							jugadores[indiceAtras].destinoCarceres = jugadores[indiceAtras + 1].destinoCarceres;
							jugadores[indiceAtras].orientarACarceres(true);
							jugadores[indiceAtras].perdedorIndiceGanador = indiceAtras + 1;
							jugadores[indiceAtras].radioCarril = jugadores[indiceAtras + 1].radioCarril;
							distanciaSobrante = jugadores[indiceAtras + 1].finalSegmento[3].x - jugadores[indiceAtras].finalSegmento[3].x;
							jugadoresSinFijar.Remove(indiceAtras + 1);
						}
						else if (jugadoresFijados.Contains(indiceAtras + 1)) {
							jugadores[indiceAtras].destinoCarceres = jugadores[indiceAtras - 1].destinoCarceres;
							jugadores[indiceAtras].orientarACarceres(true);
							jugadores[indiceAtras].perdedorIndiceGanador = indiceAtras - 1;
							jugadores[indiceAtras].radioCarril = jugadores[indiceAtras - 1].radioCarril;
							distanciaSobrante = jugadores[indiceAtras - 1].finalSegmento[3].x - jugadores[indiceAtras].finalSegmento[3].x;
							jugadoresSinFijar.Remove(indiceAtras - 1);
						}
						//ninguno de los dos esta fijado
						else if (!jugadoresFijados.Contains(indiceAtras - 2) && !jugadoresFijados.Contains(indiceAtras + 2)) {
							// When neither neighbour is paired and neither team two places away
							// is, the team joins the neighbour with the larger end x. Ties go to
							// the lower index.
							if (jugadores[indiceAtras - 1].finalSegmento[3].x >= jugadores[indiceAtras + 1].finalSegmento[3].x) {
								//se pone el de atras
								jugadores[indiceAtras].destinoCarceres = jugadores[indiceAtras - 1].destinoCarceres;
								jugadores[indiceAtras].orientarACarceres(true);
								jugadores[indiceAtras].perdedorIndiceGanador = indiceAtras - 1;
								jugadores[indiceAtras].radioCarril = jugadores[indiceAtras - 1].radioCarril;
								distanciaSobrante = jugadores[indiceAtras - 1].finalSegmento[3].x - jugadores[indiceAtras].finalSegmento[3].x;
								jugadoresSinFijar.Remove(indiceAtras - 1);
							}
							else {
								//se pone de adelante
								jugadores[indiceAtras].destinoCarceres = jugadores[indiceAtras + 1].destinoCarceres;
								jugadores[indiceAtras].orientarACarceres(true);
								jugadores[indiceAtras].perdedorIndiceGanador = indiceAtras + 1;
								jugadores[indiceAtras].radioCarril = jugadores[indiceAtras + 1].radioCarril;
								distanciaSobrante = jugadores[indiceAtras + 1].finalSegmento[3].x - jugadores[indiceAtras].finalSegmento[3].x;
								jugadoresSinFijar.Remove(indiceAtras + 1);
							}
						}
						else {
							//no se le puede asignar de momento
							jugadoresAdelantados.Add(indiceAtras);
						}

						// Gaps under 16 count as a tie in the shared lane. The trailing team's
						// speed is cut to its partner's, and framesCaballos is called to update
						// its horse frames.
						if (distanciaSobrante < 16 && jugadores[indiceAtras].velocidadActual > jugadores[jugadores[indiceAtras].perdedorIndiceGanador].velocidadActual) {
							//se decelera su velocidad a la del que va delante, porque esta encajado con un empate
							jugadores[indiceAtras].velocidadActual = jugadores[jugadores[indiceAtras].perdedorIndiceGanador].velocidadActual;
							jugadores[indiceAtras].framesCaballos();
						}
					}
					//hay que asignarle carril a los que no se pudieron por estar JSF por delante
					while (jugadoresAdelantados.Count > 0) {
						bool salir = false;
						distanciaSobrante = 20f;
						// The scan stops at the first team it assigns, so removing that team from
						// jugadoresAdelantados while iterating cannot skip an entry.
						for (int j=0; j<jugadoresAdelantados.Count && !salir; j++) {
							indiceAtras = (int)jugadoresAdelantados[j];

							//comprobamos que algun jsf lo puede coger
							if (!jugadoresSinFijar.Contains(indiceAtras + 1)) {
								jugadores[indiceAtras].destinoCarceres = jugadores[indiceAtras - 1].destinoCarceres;
								jugadores[indiceAtras].orientarACarceres(true);
								jugadores[indiceAtras].perdedorIndiceGanador = indiceAtras - 1;
								jugadores[indiceAtras].radioCarril = jugadores[indiceAtras - 1].radioCarril;
								distanciaSobrante = jugadores[indiceAtras - 1].finalSegmento[3].x - jugadores[indiceAtras].finalSegmento[3].x;
								jugadoresSinFijar.Remove(indiceAtras - 1);
								jugadoresAdelantados.Remove(indiceAtras);
								salir = true;
							}
							else if (!jugadoresSinFijar.Contains(indiceAtras - 1)) {
								jugadores[indiceAtras].destinoCarceres = jugadores[indiceAtras + 1].destinoCarceres;
								jugadores[indiceAtras].orientarACarceres(true);
								jugadores[indiceAtras].perdedorIndiceGanador = indiceAtras + 1;
								jugadores[indiceAtras].radioCarril = jugadores[indiceAtras + 1].radioCarril;
								distanciaSobrante = jugadores[indiceAtras + 1].finalSegmento[3].x - jugadores[indiceAtras].finalSegmento[3].x;
								jugadoresSinFijar.Remove(indiceAtras + 1);
								jugadoresAdelantados.Remove(indiceAtras);
								salir = true;
							}
							if (salir && distanciaSobrante < 16 && jugadores[indiceAtras].velocidadActual > jugadores[jugadores[indiceAtras].perdedorIndiceGanador].velocidadActual) {
								//se decelera su velocidad a la del que va delante, porque esta encajado con un empate
								jugadores[indiceAtras].velocidadActual = jugadores[jugadores[indiceAtras].perdedorIndiceGanador].velocidadActual;
								jugadores[indiceAtras].framesCaballos();
							}
						}
						// If no deferred team could be placed in a full scan, the one with the
						// largest end x is forced in using the larger-x-neighbour rule. Each pass
						// through the while loop thus removes at least one entry.
						if (!salir) {
							//en este caso lo volvemos a meter. el de mas adelantado mira hacia dentro obligatoriamente. este caso no exite
							int maxJug = -1;
							distanciaSobrante = 20;
							float xPos = -9999;
							for (int j=0; j<jugadoresAdelantados.Count; j++) {
								if (jugadores[(int)jugadoresAdelantados[j]].finalSegmento[3].x > xPos) {
									maxJug = (int)jugadoresAdelantados[j];
									xPos = jugadores[maxJug].finalSegmento[3].x;
								}
							}
							if (maxJug != -1) {
								if (jugadores[maxJug - 1].finalSegmento[3].x >= jugadores[maxJug + 1].finalSegmento[3].x) {
									//se pone el de atras
									jugadores[maxJug].destinoCarceres = jugadores[maxJug - 1].destinoCarceres;
									jugadores[maxJug].orientarACarceres(true);
									jugadores[maxJug].perdedorIndiceGanador = maxJug - 1;
									jugadores[maxJug].radioCarril = jugadores[maxJug - 1].radioCarril;
									distanciaSobrante = jugadores[maxJug - 1].finalSegmento[3].x - jugadores[maxJug].finalSegmento[3].x;
									jugadoresSinFijar.Remove(maxJug - 1);
								}
								else {
									//se pone de adelante
									jugadores[maxJug].destinoCarceres = jugadores[maxJug + 1].destinoCarceres;
									jugadores[maxJug].orientarACarceres(true);
									jugadores[maxJug].perdedorIndiceGanador = maxJug + 1;
									jugadores[maxJug].radioCarril = jugadores[maxJug + 1].radioCarril;
									distanciaSobrante = jugadores[maxJug + 1].finalSegmento[3].x - jugadores[maxJug].finalSegmento[3].x;
									jugadoresSinFijar.Remove(maxJug + 1);
								}
								jugadoresAdelantados.Remove(maxJug);
								if (distanciaSobrante < 16 && jugadores[maxJug].velocidadActual > jugadores[jugadores[maxJug].perdedorIndiceGanador].velocidadActual) {
									//se decelera su velocidad a la del que va delante, porque esta encajado con un empate
									jugadores[maxJug].velocidadActual = jugadores[jugadores[maxJug].perdedorIndiceGanador].velocidadActual;
									jugadores[maxJug].framesCaballos();
								}
							}
						}
					}
				}
			}
		}

		// On the first turn, with the curtain coming down, only the timer is reset; no animations
		// are spawned.
		if (bajarTelon) {//es el primer turno. se baja el telon
			tiempoComienzo = Time.time;
		}
		else {
			//animacion de ordenes
			if (!jugadores[miJugador].atontado && !jugadores[miJugador].muertoAuriga) {
				for (int i=0; i<EQUIPOS; i++) {
					if (!jugadores[i].atontado && !jugadores[i].muertoAuriga) {
						Vector3 posicionAnimacion = new Vector3(jugadores[i].aurigaCabeza.transform.position.x, 7, jugadores[i].aurigaCabeza.transform.position.z);
						switch (jugadores[i].estado) {
						case -1 :
							// The hold and flee markers (-1 and 0) are shown only when the human
							// player's own chariot is destroyed.
							if (jugadores[miJugador].muertoCuadriga) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenEscapar, posicionAnimacion, Quaternion.identity);
							}
							break;
						case 0 :
							if (jugadores[miJugador].muertoCuadriga) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenAguantar, posicionAnimacion, Quaternion.identity);
							}
							break;
						case 1 :
							// fallaAcelere swaps in the poison animation and is cleared, so it
							// shows for just one turn.
							if (!jugadores[i].fallaAcelere) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenAcelerar, posicionAnimacion, Quaternion.identity);
							}
							else {
								jugadores[i].fallaAcelere = false;
								showOrdenes[i] = (GameObject)Instantiate(animOrdenPoison, posicionAnimacion, Quaternion.identity);
							}
							break;
						case 2 :
							if (jugadores[i].haciaIzquierda) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenChocarI, posicionAnimacion, Quaternion.identity);
							}
							else {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenChocarD, posicionAnimacion, Quaternion.identity);
							}
							break;
						case 3 :
							showOrdenes[i] = (GameObject)Instantiate(animOrdenControlar, posicionAnimacion, Quaternion.identity);
							break;
						case 4 :
							// The highest segment index holding 1 picks the right-turn prefab,
							// checking [2] first. With no step and no "stubborn horses" event,
							// nothing is spawned. Turn prefabs are named "giro".
							if (jugadores[i].desplazamientoSegmento[2] == 1) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenDerecha3, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							else if (jugadores[i].desplazamientoSegmento[1] == 1) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenDerecha2, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							else if (jugadores[i].desplazamientoSegmento[0] == 1) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenDerecha1, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							else if (Evento.nombre == "stubborn horses") {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenStubborn, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							break;
						case 5 :
							// soborno, set when the bribe event is applied to an AI team, swaps in
							// the bribed animation and is cleared after one use.
							if (jugadores[i].soborno) {
								jugadores[i].soborno = false;
								showOrdenes[i] = (GameObject)Instantiate(animOrdenBribed, posicionAnimacion, Quaternion.identity);
							}
							else {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenFrenar, posicionAnimacion, Quaternion.identity);
							}
							break;
						case 6 :
							if (!jugadores[i].fallaAcelere) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenFustigar, posicionAnimacion, Quaternion.identity);
							}
							else {
								jugadores[i].fallaAcelere = false;
								showOrdenes[i] = (GameObject)Instantiate(animOrdenPoison, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "poison";
							}
							break;
						case 7 :
							// This mirrors the right turn, matching -1 steps against the left-turn
							// prefabs.
							if (jugadores[i].desplazamientoSegmento[2] == -1) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenIzquierda3, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							else if (jugadores[i].desplazamientoSegmento[1] == -1) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenIzquierda2, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							else if (jugadores[i].desplazamientoSegmento[0] == -1) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenIzquierda1, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							else if (Evento.nombre == "stubborn horses") {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenStubborn, posicionAnimacion, Quaternion.identity);
								showOrdenes[i].name = "giro";
							}
							break;
						case 8 :
							if (jugadores[i].haciaIzquierda) {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenLacerarI, posicionAnimacion, Quaternion.identity);
							}
							else {
								showOrdenes[i] = (GameObject)Instantiate(animOrdenLacerarD, posicionAnimacion, Quaternion.identity);
							}
							break;
						case 9 :
							showOrdenes[i] = (GameObject)Instantiate(animOrdenVigilar, posicionAnimacion, Quaternion.identity);
							break;
						default : break;
						}
					}
				}
				//eliminar las animaciones de rayas en tutorial (por si has pasado directamente)
				if (STATICTURN) {
					// GameObject.Find returns null when no object has that name, so each of the
					// three marks is destroyed only if present.
					GameObject raya;
					raya = GameObject.Find("raya1");
					if (raya != null) {
						Destroy(raya);
					}
					raya = GameObject.Find("raya2");
					if (raya != null) {
						Destroy(raya);
					}
					raya = GameObject.Find("raya3");
					if (raya != null) {
						Destroy(raya);
					}
				}
			}
			//caballos con los frames correspondientes
			for (int i=0; i<EQUIPOS; i++) {
				// Teams whose driver is dead get no horse animation update.
				if (!jugadores[i].muertoAuriga) { //si no es auriga muerto
					jugadores[i].colocaAnimaciones();
				}
			}

			// This inverts radius = 15 + 10 × lane. For example, radius 35 gives (35 - 15) / 10 =
			// 2, an even lane, so miJugadorEstaPar is true.
			int numeroCarril = (int)Mathf.Round((jugadores[miJugador].radioCarril - 15) / 10);
			miJugadorEstaPar = numeroCarril % 2 == 0;

			// The directional light's audio plays only once, on the first turn after the curtain.
			if (primerTurno) {
				GameObject.Find("Directional light").audio.Play();
				primerTurno = false;
			}
			// ponOrdenDinamicaPorDefecto is skipped when STATICTURN is set.
			if (!STATICTURN) {
				ponOrdenDinamicaPorDefecto();
			}
			showOrdenesActivo = true;
			tiempoComienzo = Time.time;
		} //primer turno o no

		// Both branches reach this point, so the order phase always ends here.
		dandoOrdenes = false;
	}
}

/*
 * Resolves contact between racing teams during a segment: one routine handles a team swerving into
 * the neighbouring lane and ramming whoever is there, the other handles a whip strike at a team in
 * the neighbouring lane. Both scan the shared jugadores array for the first eligible team near a
 * point beside the acting team. They then roll three six-sided dice with driver modifiers and turn
 * the result into damage calls on the team objects, plus timed events queued with addEvento. The
 * global Evento.nombre can switch off contact between teams of the same faccion, or let the local
 * team ignore one contact, in which case the name is cleared when used. The ram routine also
 * records collision state on both teams, for a primary or a secondary pass.
 */
using UnityEngine;

public partial class Juego : MonoBehaviour {

	/// <summary>
	/// Returns true when the acting team hits another team on this pass. Each team is handled only
	/// on the pass whose pri value matches its parity, so both pri values are needed for every team
	/// to be checked.
	/// </summary>
	private bool resuelveChoques(int jugador, int segm, bool pri) {
		bool resultado = false;
		// Lane index from the lane radius, rounded to the nearest lane: a radius of 35 gives (35 -
		// 15) / 10 = 2, and a radius of 25 gives 1.
		int carril = (int) Mathf.Round((jugadores [jugador].radioCarril - 15) / 10);
		bool jugadorEsPari = true;
		// The local team always counts as primary parity. Any other team does when its lane parity
		// matches the local team's, as held in miJugadorEstaPar: with the local team on an even
		// lane, a team on lane 2 is primary and one on lane 3 is secondary.
		if (jugador != miJugador) {
			jugadorEsPari = (carril % 2 == 0 && miJugadorEstaPar)
				|| (carril % 2 != 0 && !miJugadorEstaPar);
		}
		// Only teams whose parity matches this pass go on; the rest return false without touching
		// any state.
		if ((pri && jugadorEsPari) || (!pri && !jugadorEsPari)) {
			bool haciaCaballos = true;
			int carrilChoque = carril;
			Vector3 posChoque = new Vector3 (jugadores [jugador].dameX (), 0f, jugadores [jugador].dameZ ());
			// haciaIzquierda picks the neighbouring lane (one lower when true, one higher
			// otherwise) and the side passed to preparaVector, so the contact point sits on the
			// side the team moves toward. The vector built just above is overwritten in both
			// branches.
			if (jugadores [jugador].haciaIzquierda) {
				carrilChoque--;
				posChoque = jugadores [jugador].preparaVector (-2.2f, -1);
			} else {
				carrilChoque++;
				posChoque = jugadores [jugador].preparaVector (-2.2f, 1);
			}
			bool hayChoque = true;
			// hayChoque ends the scan after the first team that is rammed, so at most one opponent
			// is affected per call.
			for (int i = 0; i < Juego.EQUIPOS && hayChoque; i++) {
				// Teams with estado 9 are never targets, and during the brotherhood event teams of
				// the same faccion cannot hit each other.
				if (i != jugador && jugadores [i].estado != 9) {
					if (Evento.nombre != "brotherhood" || (Evento.nombre == "brotherhood" && jugadores [i].faccion != jugadores [jugador].faccion)) {
						// A target can only be hit if its desplazamientoSegmento entry for this
						// segment is zero, and it must sit exactly in the lane being entered.
						if (jugadores [i].desplazamientoSegmento [segm] == 0) {
							int carrilJug2 = (int) Mathf.Round((jugadores [i].radioCarril - 15) / 10);
							if (carrilJug2 == carrilChoque) {
								// Horizontal distance from the contact point, ignoring height; a
								// target 7 or more units away is out of reach.
								if (Mathf.Sqrt (Mathf.Pow (jugadores [i].dameX () - posChoque.x, 2) + Mathf.Pow (jugadores [i].dameZ () - posChoque.z, 2)) < 7) {
									// vaAlante splits the outcomes: when true the target is struck
									// side to side at wheel or driver, and when false the swerve
									// lands on the target's horses.
									bool vaAlante = vaAdelante (new Vector3 (jugadores [i].dameX (), 0f, jugadores [i].dameZ ()), posChoque);
									// Event time offset inside the segment: the primary pass uses
									// 50 and the secondary 150, so for segment 3 the events land
									// at 650 or 750.
									int fraction = 50;
									if (!pri) {
										fraction = 150;
									}
									// Each side's driver modifier drops by 2 if that team is
									// stunned, about to be stunned, or has lost its driver or
									// chariot.
									int modificador1 = jugadores [jugador].modificadorAurigaActual;
									if (jugadores [jugador].futuroAtontado || jugadores [jugador].atontado || jugadores [jugador].muertoAuriga || jugadores [jugador].muertoCuadriga) {
										modificador1 -= 2;
									}
									int modificador2 = jugadores [i].modificadorAurigaActual;
									if (jugadores [i].futuroAtontado || jugadores [i].atontado || jugadores [i].muertoAuriga || jugadores [i].muertoCuadriga) {
										modificador2 -= 2;
									}
									// A side hit needs the tighter range below 6. A target ahead
									// at a distance between 6 and 7 causes nothing, and the scan
									// moves on.
									if (vaAlante && (Mathf.Sqrt (Mathf.Pow (jugadores [i].dameX () - posChoque.x, 2) + Mathf.Pow (jugadores [i].dameZ () - posChoque.z, 2)) < 6)) {
										// The target must still have a driver or a chariot, and an
										// estado other than -1; otherwise nothing is resolved and
										// the scan continues.
										if (!jugadores [i].muertoCuadriga || !jugadores [i].muertoAuriga) {
											if (jugadores [i].estado != -1) {
												resultado = true;
												haciaCaballos = false;
												hayChoque = false;
												// Three dice of 1 to 6 (Random.Range excludes its
												// upper int bound), plus the driver difference, plus
												// three per point of tamano difference. Example:
												// dice 4, 3 and 5, modificador1 1, modificador2 0,
												// and tamano 1 against 0 give 12 + 1 + 3 = 16, the
												// top band.
												int tirada = UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + modificador1 - modificador2 + (jugadores [jugador].tamano * 3) - (jugadores [i].tamano * 3);
												// under control protects the local team once. When
												// it is the target, the roll is discarded and the
												// event name cleared, but the collision still counts
												// and state is still recorded below.
												if (Evento.nombre == "under control" && i == miJugador) {
													Evento.nombre = string.Empty;
												} else {
													// A roll of 6 or less hurts only the rammer: one
													// point on the wheel on the side it swerved to (0
													// left, 1 right), or on its driver if the chariot is
													// already gone. A true return from the damage call
													// queues the death event instead of the damage
													// event.
													if (tirada <= 6) {
														if (jugadores [jugador].haciaIzquierda) {
															if (!jugadores [jugador].muertoCuadriga) {
																if (jugadores [jugador].quitaVidaRueda (0, 1, true)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteCuadriga@0");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoruedachoque01");
																}
															} else {
																if (jugadores [jugador].quitaVidaAuriga (1)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteAuriga@0");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoauriga10");
																}
															}
														} else {
															if (!jugadores [jugador].muertoCuadriga) {
																if (jugadores [jugador].quitaVidaRueda (1, 1, true)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteCuadriga@1");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoruedachoque11");
																}
															} else {
																if (jugadores [jugador].quitaVidaAuriga (1)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteAuriga@1");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoauriga11");
																}
															}
														}
													} else if (tirada <= 9) {
														// A roll of 7 to 9 costs both teams one point. The
														// rammer loses on its swerving side and the target
														// on the opposite wheel, since those sides face each
														// other.
														if (jugadores [jugador].haciaIzquierda) {
															if (!jugadores [jugador].muertoCuadriga) {
																if (jugadores [jugador].quitaVidaRueda (0, 1, true)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteCuadriga@0");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoruedachoque01");
																}
															} else {
																if (jugadores [jugador].quitaVidaAuriga (1)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteAuriga@0");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoauriga10");
																}
															}
															// Target side of the mutual damage; unlike the
															// rammer's calls, the third argument to
															// quitaVidaRueda is false here.
															if (!jugadores [i].muertoCuadriga) {
																if (jugadores [i].quitaVidaRueda (1, 1, false)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteCuadriga@1");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoruedachoque11");
																}
															} else {
																if (jugadores [i].quitaVidaAuriga (1)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@1");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga11");
																}
															}
														} else {
															if (!jugadores [jugador].muertoCuadriga) {
																if (jugadores [jugador].quitaVidaRueda (1, 1, true)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteCuadriga@1");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoruedachoque11");
																}
															} else {
																if (jugadores [jugador].quitaVidaAuriga (1)) {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "muerteAuriga@1");
																} else {
																	jugadores [jugador].addEvento (segm * 200 + fraction, "dañoauriga11");
																}
															}
															if (!jugadores [i].muertoCuadriga) {
																if (jugadores [i].quitaVidaRueda (0, 1, false)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteCuadriga@0");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoruedachoque01");
																}
															} else {
																if (jugadores [i].quitaVidaAuriga (1)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@0");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga10");
																}
															}
														}
													} else if (tirada <= 12) {
														// A roll of 10 to 12 costs only the target one
														// point, on the wheel facing the rammer (wheel 1
														// when the rammer moves left, 0 when it moves
														// right), or on its driver once the chariot is lost.
														if (jugadores [jugador].haciaIzquierda) {
															if (!jugadores [i].muertoCuadriga) {
																if (jugadores [i].quitaVidaRueda (1, 1, true)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteCuadriga@1");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoruedachoque11");
																}
															} else {
																if (jugadores [i].quitaVidaAuriga (1)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@1");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga11");
																}
															}
														} else {
															if (!jugadores [i].muertoCuadriga) {
																if (jugadores [i].quitaVidaRueda (0, 1, true)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteCuadriga@0");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoruedachoque01");
																}
															} else {
																if (jugadores [i].quitaVidaAuriga (1)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@0");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga10");
																}
															}
														}
													} else {
														// Above 12 the target takes two points. A chariot
														// death here is queued at contaFixedUpdate + 40
														// rather than at the segment offset.
														if (jugadores [jugador].haciaIzquierda) {
															if (!jugadores [i].muertoCuadriga) {
																if (jugadores [i].quitaVidaRueda (1, 2, true)) {
																	jugadores [i].addEvento (contaFixedUpdate + 40, "muerteCuadriga@1");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoruedachoque12");
																}
															} else {
																if (jugadores [i].quitaVidaAuriga (2)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@1");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga21");
																}
															}
														} else {
															if (!jugadores [i].muertoCuadriga) {
																if (jugadores [i].quitaVidaRueda (0, 2, true)) {
																	jugadores [i].addEvento (contaFixedUpdate + 40, "muerteCuadriga@0");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoruedachoque02");
																}
															} else {
																if (jugadores [i].quitaVidaAuriga (2)) {
																	jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@0");
																} else {
																	jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga20");
																}
															}
														}
													}
												}
											}
										}
									}
									// Horse hit: the rammer lands on the target's horses. This
									// block makes no check on the target's driver, chariot or
									// estado.
									if (!vaAlante) {
										resultado = true;
										haciaCaballos = true;
										hayChoque = false;
										int tirada = UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + modificador1 - modificador2 + (jugadores [jugador].tamano * 3) - (jugadores [i].tamano * 3);
										if (Evento.nombre == "under control" && i == miJugador) {
											Evento.nombre = string.Empty;
										} else {
											// A roll of 6 or less leaves the horses unharmed,
											// though the collision is still recorded below.
											if (tirada <= 6) {
											} else if (tirada <= 9) {
												// A roll of 7 to 9 removes one point from a horse on
												// the side facing the rammer. When the rammer moves
												// left this is horse 1, or horse 3 if horse 1 is at
												// zero; when it moves right it is horse 0, or else
												// horse 2. If both are at zero, no horse is hurt.
												if (jugadores [jugador].haciaIzquierda) {
													if (jugadores [i].vidaCaballosActual [1] > 0) {
														if (jugadores [i].quitaVidaCaballo (1, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@1");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque11");
														}
													} else if (jugadores [i].vidaCaballosActual [3] > 0) {
														if (jugadores [i].quitaVidaCaballo (3, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@3");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque31");
														}
													}
												} else {
													if (jugadores [i].vidaCaballosActual [0] > 0) {
														if (jugadores [i].quitaVidaCaballo (0, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@0");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque01");
														}
													} else if (jugadores [i].vidaCaballosActual [2] > 0) {
														if (jugadores [i].quitaVidaCaballo (2, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@2");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque21");
														}
													}
												}
												// Speed and horse frames are refreshed after every
												// horse damage roll, even when no horse on that side
												// was left to hurt.
												jugadores [i].actualizaVelocidad (true);
												jugadores [i].framesCaballos ();
											} else if (tirada <= 12) {
												// A roll of 10 to 12 uses the same horse choice and
												// removes two points.
												if (jugadores [jugador].haciaIzquierda) {
													if (jugadores [i].vidaCaballosActual [1] > 0) {
														if (jugadores [i].quitaVidaCaballo (1, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@1");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque12");
														}
													} else if (jugadores [i].vidaCaballosActual [3] > 0) {
														if (jugadores [i].quitaVidaCaballo (3, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@3");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque32");
														}
													}
												} else {
													if (jugadores [i].vidaCaballosActual [0] > 0) {
														if (jugadores [i].quitaVidaCaballo (0, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@0");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque02");
														}
													} else if (jugadores [i].vidaCaballosActual [2] > 0) {
														if (jugadores [i].quitaVidaCaballo (2, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@2");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque22");
														}
													}
												}
												jugadores [i].actualizaVelocidad (true);
												jugadores [i].framesCaballos ();
											} else {
												// Above 12, the same horse choice loses three
												// points.
												if (jugadores [jugador].haciaIzquierda) {
													if (jugadores [i].vidaCaballosActual [1] > 0) {
														if (jugadores [i].quitaVidaCaballo (1, 3)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@1");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque13");
														}
													} else if (jugadores [i].vidaCaballosActual [3] > 0) {
														if (jugadores [i].quitaVidaCaballo (3, 3)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@3");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque33");
														}
													}
												} else {
													if (jugadores [i].vidaCaballosActual [0] > 0) {
														if (jugadores [i].quitaVidaCaballo (0, 3)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@0");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque03");
														}
													} else if (jugadores [i].vidaCaballosActual [2] > 0) {
														if (jugadores [i].quitaVidaCaballo (2, 3)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@2");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballochoque23");
														}
													}
												}
												jugadores [i].actualizaVelocidad (true);
												jugadores [i].framesCaballos ();
											}
										}
									}
								}
								// Collision state for both teams: the rammer gets 1 (moved left)
								// or 2 (moved right) and the target 3 or 4, with haciaCaballos
								// telling whether it was a horse hit. By the entry check
								// jugadorEsPari equals pri here, so the primary fields are written
								// on the pri pass and the secondary fields otherwise.
								if (resultado) {
									if (jugadorEsPari) {
										if (jugadores [jugador].haciaIzquierda) {
											jugadores [jugador].estadoChoquePri = 1;
											jugadores [i].estadoChoquePri = 3;
											jugadores [jugador].haciaCaballosPri = haciaCaballos;
											jugadores [i].haciaCaballosPri = haciaCaballos;
										} else {
											jugadores [jugador].estadoChoquePri = 2;
											jugadores [i].estadoChoquePri = 4;
											jugadores [jugador].haciaCaballosPri = haciaCaballos;
											jugadores [i].haciaCaballosPri = haciaCaballos;
										}
									} else {
										if (jugadores [jugador].haciaIzquierda) {
											jugadores [jugador].estadoChoqueSec = 1;
											jugadores [i].estadoChoqueSec = 3;
											jugadores [jugador].haciaCaballosSec = haciaCaballos;
											jugadores [i].haciaCaballosSec = haciaCaballos;
										} else {
											jugadores [jugador].estadoChoqueSec = 2;
											jugadores [i].estadoChoqueSec = 4;
											jugadores [jugador].haciaCaballosSec = haciaCaballos;
											jugadores [i].haciaCaballosSec = haciaCaballos;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// False when no team was in reach, including when the whole pass was skipped for parity.
		return resultado;
	}

	/// <summary>
	/// Resolves a whip strike from the acting team at the first reachable team in the neighbouring
	/// lane, and returns true when one is found. Unlike ramming, it has no parity pass and no
	/// tamano term, and it records no collision state.
	/// </summary>
	private bool resuelveLaceraciones(int jugador, int segm) {
		bool resultado = false;
		// A team without its whip does nothing. Losing the whip below sets this flag false, so
		// later calls skip the team.
		if (jugadores [jugador].tieneLatigo) {
			int carril = (int) Mathf.Round ((jugadores [jugador].radioCarril - 15f) / 10f);
			Vector3 posLace = new Vector3 (jugadores [jugador].dameX (), 0f, jugadores [jugador].dameZ ());
			// Same lane choice as ramming, but the strike point is built with 3f instead of -2.2f
			// in preparaVector.
			if (jugadores [jugador].haciaIzquierda) {
				carril--;
				posLace = jugadores [jugador].preparaVector (3f, -1);
			} else {
				carril++;
				posLace = jugadores [jugador].preparaVector (3f, 1);
			}
			// Stops after the first struck team; the target filters below match the ram scan.
			bool hayLaceracion = true;
			for (int i = 0; i < Juego.EQUIPOS && hayLaceracion; i++) {
				if (i != jugador && jugadores [i].estado != 9) {
					if (Evento.nombre != "brotherhood" || (Evento.nombre == "brotherhood" && jugadores [i].faccion != jugadores [jugador].faccion)) {
						if (jugadores [i].desplazamientoSegmento [segm] == 0) {
							int carrilJug2 = (int) Mathf.Round((jugadores [i].radioCarril - 15) / 10);
							if (carrilJug2 == carril) {
								if (Mathf.Sqrt (Mathf.Pow (jugadores [i].dameX () - posLace.x, 2) + Mathf.Pow (jugadores [i].dameZ () - posLace.z, 2)) < 7) {
									bool vaAlante = vaAdelante (new Vector3 (jugadores [i].dameX (), 0f, jugadores [i].dameZ ()), posLace);
									// Event offset is 80 or 170. A target whose estado is 2 gets
									// 170 only on an even lane (lane 4 gives 170, lane 3 gives
									// 80); any other target gets either value at random, with
									// equal odds.
									int fraction = 80;
									if (jugadores [i].estado == 2) {
										if ((int) Mathf.Round ((jugadores [i].radioCarril - 15f) / 10f) % 2 == 0) {
											fraction = 170;
										}
									} else {
										if (UnityEngine.Random.Range (0, 2) == 0) {
											fraction = 170;
										}
									}
									// Driver modifiers use the same minus-2 penalty as ramming.
									int modificador1 = jugadores [jugador].modificadorAurigaActual;
									if (jugadores [jugador].futuroAtontado || jugadores [jugador].atontado || jugadores [jugador].muertoAuriga || jugadores [jugador].muertoCuadriga) {
										modificador1 -= 2;
									}
									int modificador2 = jugadores [i].modificadorAurigaActual;
									if (jugadores [i].futuroAtontado || jugadores [i].atontado || jugadores [i].muertoAuriga || jugadores [i].muertoCuadriga) {
										modificador2 -= 2;
									}
									// Strike at the driver: needs the target's driver alive and an
									// estado other than -1; otherwise nothing happens here and the
									// scan continues.
									if (vaAlante && !jugadores [i].muertoAuriga && jugadores [i].estado != -1) {
										resultado = true;
										hayLaceracion = false;
										// Three dice plus the driver difference only. Example:
										// dice 2, 2 and 3 with modificador1 0 and modificador2 1
										// give 6, the lowest band.
										int tirada = UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + modificador1 - modificador2;
										// quick reflexes lets the local team ignore one strike and
										// clears the event name; the strike still makes the method
										// return true.
										if (Evento.nombre == "quick reflexes" && i == miJugador) {
											Evento.nombre = string.Empty;
										} else {
											// On 7 or less the attacker drops its whip at once,
											// and the event is queued on the attacker itself.
											if (tirada <= 7) {
												jugadores [jugador].tieneLatigo = false;
												jugadores [jugador].addEvento (segm * 200 + fraction, "lacerarPierdeLatigo@0");
											} else if (tirada <= 9) {
												// On 8 or 9 the target gets a braking event and no
												// damage.
												jugadores [i].addEvento (segm * 200 + fraction, "lacerarFrenada@0");
											} else if (tirada <= 12) {
												// A roll of 10 to 12 costs the driver one point and
												// above 12 costs two. The event tag is 0 when the
												// attacker moves left and 1 when it moves right.
												if (jugadores [i].quitaVidaAuriga (1)) {
													if (jugadores [jugador].haciaIzquierda) {
														jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@0");
													} else {
														jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@1");
													}
												} else {
													if (jugadores [jugador].haciaIzquierda) {
														jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga10");
													} else {
														jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga11");
													}
												}
											} else {
												if (jugadores [i].quitaVidaAuriga (2)) {
													if (jugadores [jugador].haciaIzquierda) {
														jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@0");
													} else {
														jugadores [i].addEvento (segm * 200 + fraction, "muerteAuriga@1");
													}
												} else {
													if (jugadores [jugador].haciaIzquierda) {
														jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga20");
													} else {
														jugadores [i].addEvento (segm * 200 + fraction, "dañoauriga21");
													}
												}
											}
										}
									}
									// Strike at the horses: this block makes no check on the
									// target's driver or estado.
									if (!vaAlante) {
										resultado = true;
										hayLaceracion = false;
										int tirada = UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + UnityEngine.Random.Range (1, 7) + modificador1 - modificador2;
										if (Evento.nombre == "quick reflexes" && i == miJugador) {
											Evento.nombre = string.Empty;
										} else {
											// Low rolls only queue a speed event on the target:
											// acceleration on 7 or less, braking on 8 or 9.
											if (tirada <= 7) {
												jugadores [i].addEvento (segm * 200 + fraction, "lacerarAcelere@0");
											} else if (tirada <= 9) {
												jugadores [i].addEvento (segm * 200 + fraction, "lacerarFrenada@0");
											} else if (tirada <= 12) {
												// A roll of 10 to 12 costs one point to the horse
												// facing the attacker, chosen as in ramming (1 then
												// 3 when moving left, 0 then 2 when moving right);
												// above 12 costs two.
												if (jugadores [jugador].haciaIzquierda) {
													if (jugadores [i].vidaCaballosActual [1] > 0) {
														if (jugadores [i].quitaVidaCaballo (1, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@1");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo11");
														}
													} else if (jugadores [i].vidaCaballosActual [3] > 0) {
														if (jugadores [i].quitaVidaCaballo (3, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@3");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo31");
														}
													}
												} else {
													if (jugadores [i].vidaCaballosActual [0] > 0) {
														if (jugadores [i].quitaVidaCaballo (0, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@0");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo01");
														}
													} else if (jugadores [i].vidaCaballosActual [2] > 0) {
														if (jugadores [i].quitaVidaCaballo (2, 1)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@2");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo21");
														}
													}
												}
												// Refresh the target's speed and horse frames after
												// the damage attempt, whether or not a horse was
												// hurt.
												jugadores [i].actualizaVelocidad (true);
												jugadores [i].framesCaballos ();
											} else {
												if (jugadores [jugador].haciaIzquierda) {
													if (jugadores [i].vidaCaballosActual [1] > 0) {
														if (jugadores [i].quitaVidaCaballo (1, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@1");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo12");
														}
													} else if (jugadores [i].vidaCaballosActual [3] > 0) {
														if (jugadores [i].quitaVidaCaballo (3, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@3");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo32");
														}
													}
												} else {
													if (jugadores [i].vidaCaballosActual [0] > 0) {
														if (jugadores [i].quitaVidaCaballo (0, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@0");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo02");
														}
													} else if (jugadores [i].vidaCaballosActual [2] > 0) {
														if (jugadores [i].quitaVidaCaballo (2, 2)) {
															jugadores [i].addEvento (segm * 200 + fraction, "muerteCaballo@2");
														} else {
															jugadores [i].addEvento (segm * 200 + fraction, "dañocaballolatigo22");
														}
													}
												}
												jugadores [i].actualizaVelocidad (true);
												jugadores [i].framesCaballos ();
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// True once a target in reach was found, whether or not the roll had any effect.
		return resultado;
	}
}

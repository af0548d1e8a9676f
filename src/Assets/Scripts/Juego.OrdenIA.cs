/*
 * Decides and carries out the computer-controlled orders for each chariot during a race.
 * estaCercaParaHacerPupita scores the nearest rival in a neighbouring lane and picks an attack, a
 * whip or a watch order through the ref decision string. ejecutaOrdenIA turns an order name into a
 * state code, speed changes, horse damage or a planned lane shift in desplazamientoSegmento.
 * eliminaColisionesLaterales then cancels planned shifts for one segment that would make chariots
 * collide sideways. Both of those rely on the geometric helpers hayColisionLateral and vaAdelante,
 * and all of them read and write the shared jugadores array.
 */
using UnityEngine;
using System;

public partial class Juego : MonoBehaviour {

	//Funciones IA:
	private int estaCercaParaHacerPupita(int jugador, int carril, int desplazamientoLateral, ref String decision) {
		// The return value starts at -2, so any rival that passes every filter wins, even with a
		// time of 0. If no rival is found, -2 is returned and decision is left unchanged.
		// Otherwise the highest truncated contact time seen so far, from 0 to 10, decides which
		// rival is kept in cercano.
		int valuacion = -2;
		int valuacionTemp;
		int cercano = -1;
		for (int i = 0; i < EQUIPOS; i++) {
			// Only living rivals are considered: the driver and the chariot must both be alive,
			// and the player never counts itself. Under the "brotherhood" event, rivals from the
			// same faction are skipped as well.
			if (!jugadores[i].muertoAuriga && !jugadores[i].muertoCuadriga && i != jugador) {
				//Evaluar si el evento no va en contra de este jugador en particular ...
				if (Evento.nombre != "brotherhood" || (Evento.nombre == "brotherhood" && jugadores[i].faccion != jugadores[jugador].faccion)) {
					// A rival's lane index is round((radioCarril - 15) / 10), so a radioCarril of
					// 45 gives lane 3. The rival must sit exactly in the lane the player would
					// move into.
					if ((carril + desplazamientoLateral) == ((int) Mathf.Round((jugadores[i].radioCarril - 15.0f) / 10.0f))) {
						bool vaDelante = vaAdelante(new Vector3(jugadores[jugador].dameX(), 0, jugadores[jugador].dameZ()), new Vector3(jugadores[i].dameX(), 0, jugadores[i].dameZ()));
						// A rival is considered if the two are already within side-collision
						// range. It is also considered if vaAdelante is true and the rival is
						// faster, or vaAdelante is false and the rival is slower.
						if (hayColisionLateral(jugadores[i].preparaVector(1.5f, 0), jugadores[jugador].preparaVector(4.5f, desplazamientoLateral)) || (vaDelante && jugadores[i].velocidadActual > jugadores[jugador].velocidadActual) || (!vaDelante && jugadores[i].velocidadActual < jugadores[jugador].velocidadActual)) {
							Vector3 posEnemigo = jugadores[i].preparaVector(1.5f, 0);
							Vector3 posMia = jugadores[jugador].preparaVector(4.5f, desplazamientoLateral);
							// Twelve units are taken off the planar distance, so a negative value
							// means the two are already overlapping.
							float distancia = Mathf.Sqrt(Mathf.Pow(posMia.x - posEnemigo.x, 2.0f) + Mathf.Pow(posMia.z - posEnemigo.z, 2.0f)) - 12.0f;
							float tiempo = 0;
							// When already overlapping, the time is 10 at equal speeds; otherwise
							// it is 32 divided by the speed gap, capped at 10. For speeds 8 and 4
							// that gives 32 / 4 = 8.
							if (distancia < 0) {
								tiempo = 10;
								if (jugadores[i].velocidadActual != jugadores[jugador].velocidadActual) {
									if (jugadores[i].velocidadActual > jugadores[jugador].velocidadActual) {
										tiempo = 32.0f / (jugadores[i].velocidadActual - jugadores[jugador].velocidadActual);
									} else if (jugadores[jugador].velocidadActual > jugadores[i].velocidadActual) {
										tiempo = 32.0f / (jugadores[jugador].velocidadActual - jugadores[i].velocidadActual);
									}
									if (tiempo > 10) {
										tiempo = 10;
									}
								}
							} else if (vaDelante && distancia < ((jugadores[i].velocidadActual - jugadores[jugador].velocidadActual) * 10.0f)) {
								if (jugadores[i].velocidadActual != jugadores[jugador].velocidadActual) {
									tiempo = 32.0f / (jugadores[i].velocidadActual - jugadores[jugador].velocidadActual);
									if (tiempo > 10) {
										tiempo = 10;
									}
									// The capped contact time is reduced by how long closing the
									// gap takes. With a speed gap of 4 and a distance of 20, this
									// gives 8 - 20 / 4 = 3, floored at 0. If the distance is not
									// under ten times the gap, the time stays 0.
									tiempo -= distancia / (jugadores[i].velocidadActual - jugadores[jugador].velocidadActual);
									if (tiempo < 0) {
										tiempo = 0;
									}
								}
							} else if (!vaDelante && distancia < ((jugadores[jugador].velocidadActual - jugadores[i].velocidadActual) * 10.0f) && jugadores[jugador].velocidadActual != jugadores[i].velocidadActual) {
								// This mirrors the branch above with the speeds swapped, for the
								// case where vaAdelante returned false.
								tiempo = 32.0f / (jugadores[jugador].velocidadActual - jugadores[i].velocidadActual);
								if (tiempo > 10) {
									tiempo = 10;
								}
								tiempo -= distancia / (jugadores[jugador].velocidadActual - jugadores[i].velocidadActual);
								if (tiempo < 0) {
									tiempo = 0;
								}
							}
							// The cast truncates toward zero, so 7.9 counts as 7. A strict
							// greater-than keeps the first rival found when two rivals tie.
							valuacionTemp = (int) tiempo;
							if (valuacionTemp > valuacion) {
								valuacion = valuacionTemp;
								cercano = i;
							}
						}
					}
				}
			}
		}
		if (cercano != -1) {
			int diferenciaTamano = jugadores[jugador].tamano - jugadores[cercano].tamano;
			if (diferenciaTamano > 2) {
				diferenciaTamano = 2;
			} else if (diferenciaTamano < -2) {
				diferenciaTamano = -2;
			}
			int diferenciaModificador = jugadores[jugador].modificadorAurigaActual - jugadores[cercano].modificadorAurigaActual;
			if (diferenciaModificador > 2) {
				diferenciaModificador = 2;
			} else if (diferenciaModificador < -2) {
				diferenciaModificador = -2;
			}

			switch (diferenciaTamano) {
				case 2:
					switch (diferenciaModificador) {
						case 2:
							// Range(0, 2) returns 0 or 1, so a ram happens half the time, or
							// always when no whip can be used.
							if (UnityEngine.Random.Range(0, 2) == 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							break;
						case 1:
							// Range(0, 10) == 0 is a 1-in-10 chance of whipping; otherwise the
							// order is a ram.
							if (UnityEngine.Random.Range(0, 10) == 0 && jugadores[jugador].tieneLatigo && Evento.nombre != "whips removed") {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							} else {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							}
							break;
						case 0:
							if (desplazamientoLateral == -1) {
								decision = "ChocarI";
							} else {
								decision = "ChocarD";
							}
							break;
						case -1:
							if (UnityEngine.Random.Range(0, 10) == 0) {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							}
							break;
						case -2:
							if (UnityEngine.Random.Range(0, 4) == 0) {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							}
							break;
					}
					break;
				case 1:
					switch (diferenciaModificador) {
						case 2:
							if (UnityEngine.Random.Range(0, 10) == 0 && jugadores[jugador].tieneLatigo && Evento.nombre != "whips removed") {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							} else {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							}
							break;
						case 1:
							if (UnityEngine.Random.Range(0, 2) == 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							// The score is halved here while the chosen order is kept, which
							// lowers this option's weight against a score of 9 with no halving in
							// the strongest case.
							valuacion /= 2;
							break;
						case 0:
							if (desplazamientoLateral == -1) {
								decision = "ChocarI";
							} else {
								decision = "ChocarD";
							}
							valuacion /= 2;
							break;
						case -1:
							if (UnityEngine.Random.Range(0, 4) == 0) {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							}
							valuacion /= 2;
							break;
						case -2:
							if (UnityEngine.Random.Range(0, 2) != 0) {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							}
							valuacion /= 2;
							break;
					}
					break;
				case 0:
					switch (diferenciaModificador) {
						case 2:
							if (!jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							break;
						case 1:
							if (!jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							valuacion /= 2;
							break;
						case 0:
							// The roll runs from 0 to 4. A 0 means Vigilar (20%), 1 or 2 means
							// Lacerar (40%), and 3 or 4 means a ram (40%). Without a usable whip
							// the result is always Vigilar.
							int tirada = UnityEngine.Random.Range(0, 5);
							if (tirada == 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else if (tirada == 1 || tirada == 2) {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							} else {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							}
							valuacion /= 3;
							break;
						case -1:
							if (UnityEngine.Random.Range(0, 2) == 0) {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							} else {
								decision = "Vigilar";
							}
							valuacion /= 3;
							break;
						case -2:
							if (UnityEngine.Random.Range(0, 4) == 0) {
								if (desplazamientoLateral == -1) {
									decision = "ChocarI";
								} else {
									decision = "ChocarD";
								}
							} else {
								decision = "Vigilar";
							}
							valuacion /= 2;
							break;
					}
					break;
				case -1:
					switch (diferenciaModificador) {
						case 2:
							if (UnityEngine.Random.Range(0, 10) == 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							break;
						case 1:
							if (UnityEngine.Random.Range(0, 4) == 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							valuacion /= 2;
							break;
						case 0:
							if (UnityEngine.Random.Range(0, 2) == 0 && jugadores[jugador].tieneLatigo && Evento.nombre != "whips removed") {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							} else {
								decision = "Vigilar";
							}
							valuacion /= 3;
							break;
						case -1:
							// When the player is smaller and has a weaker modifier, it only
							// watches.
							decision = "Vigilar";
							valuacion /= 3;
							break;
						case -2:
							decision = "Vigilar";
							valuacion /= 2;
							break;
					}
					break;
				case -2:
					switch (diferenciaModificador) {
						case 2:
							if (UnityEngine.Random.Range(0, 4) == 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							break;
						case 1:
							if (UnityEngine.Random.Range(0, 2) != 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							valuacion /= 2;
							break;
						case 0:
							if (UnityEngine.Random.Range(0, 4) != 0 || !jugadores[jugador].tieneLatigo || Evento.nombre == "whips removed") {
								decision = "Vigilar";
							} else {
								if (desplazamientoLateral == -1) {
									decision = "LacerarI";
								} else {
									decision = "LacerarD";
								}
							}
							valuacion /= 2;
							break;
						case -1:
							decision = "Vigilar";
							valuacion /= 2;
							break;
						case -2:
							decision = "Vigilar";
							valuacion /= 2;
							break;
					}
					break;
			}
		}
		// Under the "most hated rival" event, the score is forced to 9 when the chosen rival is
		// miJugador, which overrides any halving above.
		if (cercano == miJugador && Evento.nombre == "most hated rival") {
			valuacion = 9;
		}
		return valuacion;
	}
	/// <summary>
	/// Maps an order name to a state code in yo.estado: 1 Acelerar, 2 Chocar, 3 Controlar, 4
	/// Derecha, 5 Frenar, 6 Fustigar, 7 Izquierda, 8 Lacerar, 9 Vigilar. An unknown name leaves the
	/// state at 0.
	/// </summary>
	private void ejecutaOrdenIA(int id, String nombre) {
		Jugador yo = jugadores[id];
		yo.estado = 0;
		if (nombre == "Acelerar") {
			yo.estado = 1;
			// Under "poisoned water", once sector is above 2, acceleration fails half the time and
			// fallaAcelere is set instead.
			if (Evento.nombre != "poisoned water" || yo.sector <= 2 || UnityEngine.Random.Range(0, 2) == 0) {
				// The gain is the acceleration plus up to a quarter more. With aceleracionCuadriga
				// = 2, speed rises by between 2 and 2.5 before it is clamped to velocidadMaxima.
				yo.velocidadActual += yo.aceleracionCuadriga + (yo.aceleracionCuadriga / 4.0f) * UnityEngine.Random.value;
				if (yo.velocidadActual > yo.velocidadMaxima) {
					yo.velocidadActual = yo.velocidadMaxima;				
				}
				yo.framesCaballos();
			} else {
				yo.fallaAcelere = true;
			}
		} else if (nombre == "ChocarI") {
			yo.estado = 2;
			yo.haciaIzquierda = true;
		} else if (nombre == "ChocarD") {
			yo.estado = 2;
			yo.haciaIzquierda = false;
		} else if (nombre == "Controlar") {
			yo.estado = 3;
		} else if (nombre == "Frenar") {
			yo.estado = 5;
			yo.velocidadActual -= yo.aceleracionCuadriga + (yo.aceleracionCuadriga / 4.0f) * UnityEngine.Random.value;
			// Braking takes off the same random amount as accelerating, but speed never drops
			// below 5.
			if (yo.velocidadActual < 5) {
				yo.velocidadActual = 5;
			}
			yo.framesCaballos();
		} else if (nombre == "Fustigar") {
			yo.estado = 6;
			// Only a roll of 0 (1 in 4) hurts a horse. A roll of 1 only sets the veer direction to
			// left, and 2 or 3 set it to right.
			int latigazo = UnityEngine.Random.Range(0, 4);
			if (latigazo == 0) {
				int vivos = 0;
				int hibernando = 0;
				int impactoLatigazo;
				// The roll maps to 80, 280, 480 or 680 for 0-3, and to 170, 370, 570 or 770 for
				// 4-7. The result is passed as the first argument of addEvento.
				impactoLatigazo = UnityEngine.Random.Range(0, 8);
				if (impactoLatigazo < 4) {
					impactoLatigazo = impactoLatigazo*200+80;
				} else {
					impactoLatigazo = (impactoLatigazo-4)*200+170;
				}
				// The four horses are sorted into those with more than 1 life (vivos) and those
				// with life above 0 but not above 1 (hibernando). Dead horses are in neither
				// group.
				for (int i = 0; i < 4; i++) {
					if (yo.vidaCaballosActual[i] > 1) {
						vivos++;
					} else if (yo.vidaCaballosActual[i] > 0) {
						hibernando++;
					}
				}
				if (vivos > 0) {
					// The elegido-th eligible horse in index order is picked. With lives [3, 0, 2,
					// 5] and elegido 1, horse 0 is skipped by the counter, horse 1 is not
					// eligible, and horse 2 is hit.
					int elegido = UnityEngine.Random.Range(0, vivos);
					int contVivos = 0;
					for (int i = 0; i < 4; i++) {
						if (yo.vidaCaballosActual[i] > 1 && contVivos == elegido) {
							yo.quitaVidaCaballo(i, 1);
							yo.addEvento(impactoLatigazo, "dañofustigar@"+i);
							// Even horse indices make the chariot veer left and odd ones make it
							// veer right.
							if (i % 2 == 0) {
								yo.haciaIzquierda = true;
							} else {
								yo.haciaIzquierda = false;
							}
							break;
						} else if (yo.vidaCaballosActual[i] > 1) {
							contVivos++;
						}
					}
				} else if (hibernando > 0) {
					// Weakened horses are lashed only when no healthy horse is left. A true result
					// from quitaVidaCaballo is logged as a horse death instead of damage.
					int elegido = UnityEngine.Random.Range(0, hibernando);
					int contHibernando = 0;
					for (int i = 0; i < 4; i++) {
						if (yo.vidaCaballosActual[i] > 0 && contHibernando == elegido) {
							if (yo.quitaVidaCaballo(i, 1)) {
								yo.addEvento(impactoLatigazo, "muerteCaballo@"+i);
							} else {
								yo.addEvento(impactoLatigazo, "dañofustigar@"+i);
							}
							if (i % 2 == 0) {
								yo.haciaIzquierda = true;
							} else {
								yo.haciaIzquierda = false;
							}
							break;
						} else if (yo.vidaCaballosActual[i] > 0) {
							contHibernando++;
						}
					}
				}
			} else if (latigazo == 1) {
				yo.haciaIzquierda = true;
			} else {
				yo.haciaIzquierda = false;
			}
			// The speed is recalculated with the horse changes first, then the whip boost is
			// added.
			yo.actualizaVelocidad(true);
			if (Evento.nombre != "poisoned water" || yo.sector <= 2 || UnityEngine.Random.Range(0, 2) == 0) {
				// The whip boost adds up to half the acceleration again, compared with a quarter
				// for Acelerar. It is subject to the same "poisoned water" failure check.
				yo.velocidadActual += yo.aceleracionCuadriga + (yo.aceleracionCuadriga / 2.0f) * UnityEngine.Random.value;
				yo.framesCaballos();
			} else {
				yo.fallaAcelere = true;
			}
		} else if (nombre == "LacerarI") {
			yo.estado = 8;
			yo.haciaIzquierda = true;
		} else if (nombre == "LacerarD") {
			yo.estado = 8;
			yo.haciaIzquierda = false;
		} else if (nombre == "Vigilar") {
			yo.estado = 9;
		} else if (String.Compare(nombre, 0, "Derecha", 0, 7) == 0) {
			// The character right after the prefix is read as a single digit step count, so
			// "Derecha3" asks for 3 one-lane steps.
			int pasos = nombre[7]-'0';
			float radio = yo.radioCarril;
			// The steps stop once the projected radius reaches CARRILES * 10. Any later entries of
			// desplazamientoSegmento are left as they were.
			for (int i = 0; i < pasos && radio < (CARRILES*10); i++) {
				yo.desplazamientoSegmento[i] = 1;
				radio += 10;
			}
			yo.estado = 4;
		} else if (String.Compare(nombre, 0, "Izquierda", 0, 9) == 0) {
			int pasos = nombre[9]-'0';
			float radio = yo.radioCarril;
			// With radioCarril = 35 and "Izquierda3", steps are set at radii 35 and 25, and the
			// loop stops at 15. Only 2 segments get -1.
			for (int i = 0; i < pasos && radio > 20; i++) {
				yo.desplazamientoSegmento[i] = -1;
				radio -= 10;
			}
			yo.estado = 7;
		}
	}
	/// <summary>
	/// This works on one segment index in three passes. Pass one handles pairs moving toward each
	/// other into the same lane. Pass two handles left moves, and pass three handles right moves
	/// into lanes that are occupied. A losing move is handed to reintentaDesplazamiento and then
	/// cleared to 0.
	/// </summary>
	private void eliminaColisionesLaterales(int segm) {
		int[] carrilJugador = new int[EQUIPOS];
		int carrilTemp = 0;
		int desplazamientoTemp;
		for (int i = 0; i < EQUIPOS; i++) {
			carrilJugador[i] = 0;
		}
		for (int i = 0; i < EQUIPOS; i++) {
			desplazamientoTemp = jugadores[i].desplazamientoSegmento[segm];
			// A move value of 2 counts as a one-lane right move for working out the lane. The raw
			// value still wins ties further down.
			if (desplazamientoTemp == 2) {
				desplazamientoTemp = 1;
			}
			if (desplazamientoTemp != 0 && !jugadores[i].enSalida) {
				carrilTemp = (int) Mathf.Round((jugadores[i].radioCarril-15.0f)/10.0f)+desplazamientoTemp;
				// A target equal to CARRILES - 1 leaves the entry at 0, so it takes part in no
				// pair check.
				if (carrilTemp == CARRILES-1) {
					carrilTemp = 0;
				} else {
					// The target lane is signed by direction. A right move into lane 3 stores 3, a
					// left move into lane 3 stores -3, and a target of lane 0 stores 0 and is
					// ignored.
					carrilJugador[i] = carrilTemp*desplazamientoTemp;
				}
			}
		}
		for (int i = 0; i < EQUIPOS-1; i++) {
			if (carrilJugador[i] != 0) {
				for (int j = i+1; j < EQUIPOS; j++) {
					// Equal and opposite values mean one chariot moves right and the other moves
					// left into the same lane.
					if (carrilJugador[i] == -carrilJugador[j]) {
						if (hayColisionLateral(jugadores[i].preparaVector(1.5f, carrilJugador[i]), jugadores[j].preparaVector(1.5f, carrilJugador[j]))) {
							if (carrilJugador[i] > 0) {
								// The right-moving chariot keeps its move if its raw value is 2 or
								// its modificadorAurigaActual is at least the other's. A tie goes
								// to it.
								if (jugadores[i].desplazamientoSegmento[segm] == 2 || jugadores[i].modificadorAurigaActual >= jugadores[j].modificadorAurigaActual) {
									jugadores[j].reintentaDesplazamiento(segm, jugadores[j].desplazamientoSegmento[segm]);
									jugadores[j].desplazamientoSegmento[segm] = 0;
								} else {
									jugadores[i].reintentaDesplazamiento(segm, jugadores[i].desplazamientoSegmento[segm]);
									jugadores[i].desplazamientoSegmento[segm] = 0;
								}
							} else {
								if (jugadores[j].desplazamientoSegmento[segm] == 2 || jugadores[j].modificadorAurigaActual >= jugadores[i].modificadorAurigaActual) {
									jugadores[i].reintentaDesplazamiento(segm, jugadores[i].desplazamientoSegmento[segm]);
									jugadores[i].desplazamientoSegmento[segm] = 0;
								} else {
									jugadores[j].reintentaDesplazamiento(segm, jugadores[j].desplazamientoSegmento[segm]);
									jugadores[j].desplazamientoSegmento[segm] = 0;
								}
							}
						}
					}
				}
			}
		}
		for (int i = 0; i < EQUIPOS; i++) {
			carrilJugador[i] = 0;
		}
		for (int i = 0; i < EQUIPOS; i++) {
			carrilTemp = (int) Mathf.Round((jugadores[i].radioCarril-15.0f)/10.0f);
			if (jugadores[i].desplazamientoSegmento[segm] < 0) {
				// Left movers get 9 added, so a move from lane 1 becomes 10. Non-movers keep their
				// plain lane number. A left mover from lane 0 becomes 9 and falls below the >= 10
				// threshold.
				carrilTemp += 9;
			}
			carrilJugador[i] = carrilTemp;
		}
		// Left movers are processed from the lowest lane upward. Subtracting 10 turns the stored
		// value into the target lane.
		int carrilMasIzquierdo = -1;
		carrilTemp = 20;
		for (int i = 0; i < EQUIPOS; i++) {
			if (carrilJugador[i] >= 10 && carrilJugador[i] < carrilTemp) {
				carrilMasIzquierdo = i;
				carrilTemp = carrilJugador[i];
			}
		}
		int cuentaPasos = 0;
		// The counter caps the loop at 99999 rounds. Each round either sends the mover back to its
		// own lane or removes it with -1.
		while (carrilMasIzquierdo != -1 && cuentaPasos < 99999) {
			cuentaPasos++;
			carrilTemp -= 10;
			bool hayColision = false;
			for (int i = 0; i < EQUIPOS && !hayColision; i++) {
				if (i != carrilMasIzquierdo && carrilJugador[i] == carrilTemp && hayColisionLateral(jugadores[i].preparaVector(1.5f, 0), jugadores[carrilMasIzquierdo].preparaVector(1.5f, -1))) {
					jugadores[carrilMasIzquierdo].reintentaDesplazamiento(segm, jugadores[carrilMasIzquierdo].desplazamientoSegmento[segm]);
					jugadores[carrilMasIzquierdo].desplazamientoSegmento[segm] = 0;
					hayColision = true;
				}
			}
			if (hayColision) {
				// A blocked mover goes back to its own lane number, so it now blocks the next
				// mover. For example, if A moves from lane 1 to 0 and is blocked, then B moving
				// from lane 2 to 1 is checked against A. A successful mover is set to -1 and
				// blocks no one.
				carrilJugador[carrilMasIzquierdo] -= 9;
			} else {
				carrilJugador[carrilMasIzquierdo] = -1;
			}
			carrilMasIzquierdo = -1;
			carrilTemp = 20;
			for (int i = 0; i < EQUIPOS; i++) {
				if (carrilJugador[i] >= 10 && carrilJugador[i] < carrilTemp) {
					carrilMasIzquierdo = i;
					carrilTemp = carrilJugador[i];
				}
			}
		}
		for (int i = 0; i < EQUIPOS; i++) {
			carrilJugador[i] = 0;
		}
		for (int i = 0; i < EQUIPOS; i++) {
			carrilTemp = (int) Mathf.Round((jugadores[i].radioCarril-15.0f)/10.0f);
			if (jugadores[i].desplazamientoSegmento[segm] > 0) {
				// Right movers get 11 added, so even lane 0 becomes 11 and passes the > 10 check.
				// They are processed from the highest lane downward.
				carrilTemp += 11;
			}
			carrilJugador[i] = carrilTemp;
		}
		carrilMasIzquierdo = -1;
		carrilTemp = -1;
		for (int i = 0; i < EQUIPOS; i++) {
			if (carrilJugador[i] > 10 && carrilJugador[i] > carrilTemp) {
				carrilMasIzquierdo = i;
				carrilTemp = carrilJugador[i];
			}
		}
		cuentaPasos = 0;
		while (carrilMasIzquierdo != -1 && cuentaPasos < 99999) {
			cuentaPasos++;
			carrilTemp -= 10;
			bool hayColision = false;
			for (int i = 0; i < EQUIPOS && !hayColision; i++) {
				if (i != carrilMasIzquierdo && carrilJugador[i] == carrilTemp && hayColisionLateral(jugadores[i].preparaVector(1.5f, 0), jugadores[carrilMasIzquierdo].preparaVector(1.5f, 1))) {
					jugadores[carrilMasIzquierdo].reintentaDesplazamiento(segm, jugadores[carrilMasIzquierdo].desplazamientoSegmento[segm]);
					jugadores[carrilMasIzquierdo].desplazamientoSegmento[segm] = 0;
					hayColision = true;
				}
			}
			if (hayColision) {
				// Subtracting 11 puts a blocked right mover back in its own lane, where it blocks
				// the movers that follow, in the same way as the left pass.
				carrilJugador[carrilMasIzquierdo] -= 11;
			} else {
				carrilJugador[carrilMasIzquierdo] = -1;
			}
			carrilMasIzquierdo = -1;
			carrilTemp = -1;
			for (int i = 0; i < EQUIPOS; i++) {
				if (carrilJugador[i] > 10 && carrilJugador[i] > carrilTemp) {
					carrilMasIzquierdo = i;
					carrilTemp = carrilJugador[i];
				}
			}
		}
	}
	/// <summary>
	/// Two points are treated as colliding when their distance on the X-Z plane is under 16. For
	/// example, gaps of 10 and 12 give about 15.6, which counts as a collision.
	/// </summary>
	private bool hayColisionLateral(Vector3 u, Vector3 v) {
		float distancia = Mathf.Sqrt(Mathf.Pow(u.x - v.x, 2.0f)+Mathf.Pow(u.z - v.z, 2.0f));	
		if (distancia < 16.0f) {
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Returns whether u is ahead of v on a track made of two straights along z = 0 joined by
	/// semicircles centred at x = ±LONGITUD. The comparisons imply travel toward +x where z &lt; 0
	/// and toward -x where z &gt; 0. The result defaults to true, including when either point is
	/// exactly at a curve centre.
	/// </summary>
	private bool vaAdelante(Vector3 u, Vector3 v) {
		bool adelante = true;
		float radio;
		// On the left curve the angle is measured from +z with acos, from 0 to π. A larger angle
		// means further along, so u is behind when v's angle is larger.
		if (u.x < -LONGITUD && v.x < -LONGITUD) {
			radio = Mathf.Sqrt(Mathf.Pow(u.x + LONGITUD, 2.0f)+Mathf.Pow(u.z, 2.0f));
			if (radio == 0) {
				return true;
			}
			float ang1 = Mathf.Acos(u.z/radio);
			radio = Mathf.Sqrt(Mathf.Pow(v.x + LONGITUD, 2.0f)+Mathf.Pow(v.z, 2.0f));
			if (radio == 0) {
				return true;
			}
			float ang2 = Mathf.Acos(v.z/radio);
			if (ang2 > ang1) {
				adelante = false;
			}
		} else if (u.x > LONGITUD && v.x > LONGITUD) {
			radio = Mathf.Sqrt(Mathf.Pow(u.x - LONGITUD, 2.0f)+Mathf.Pow(u.z, 2.0f));
			if (radio == 0) {
				return true;
			}
			float ang1 = Mathf.Acos(u.z/radio);
			radio = Mathf.Sqrt(Mathf.Pow(v.x - LONGITUD, 2.0f)+Mathf.Pow(v.z, 2.0f));
			if (radio == 0) {
				return true;
			}
			float ang2 = Mathf.Acos(v.z/radio);
			if (ang2 < ang1) {
				adelante = false;
			}
		} else if (u.z < 0) {
			// On the same straight, a smaller x (when z < 0) or a larger x (when z > 0) means
			// behind. If the two are on opposite sides, only the sign of u.x decides.
			if (v.z < 0) {
				if (u.x < v.x) {
					adelante = false;
				}
			} else if (u.x > 0) {
				adelante = false;
			}
		} else {
			if (v.z > 0) {
				if (u.x > v.x) {
					adelante = false;
				}
			} else if (u.x < 0) {
				adelante = false;
			}
		}
		return adelante;
	}
}

using UnityEngine;

public partial class Jugador : MonoBehaviour {

	/// <summary>
	/// Returns true only when this call brings the horse to 0 life. Once the race is finalizado, or
	/// the horse is already at 0, it changes nothing and returns false.
	/// </summary>
	public bool quitaVidaCaballo(int caballo, int puntos){
		bool muere = false;
		
		if (!finalizado && vidaCaballosActual[caballo] > 0){
			bool evitarExcesoSufrimiento = false; //evitar que demasiado daño mate a todos los caballos 1 a 1
			// A lethal hit on the only horse still alive is capped, so that horse keeps 1 life.
			// The loop stops at the first other horse found alive.
			if (vidaCaballosActual[caballo] - puntos <= 0){
				evitarExcesoSufrimiento = true;
				for (int i=0; i<4 && evitarExcesoSufrimiento; i++){
					if (i != caballo){
						if (vidaCaballosActual[i] > 0){
							evitarExcesoSufrimiento = false;
						}
					}
				}
			}				
			vidaCaballosActual[caballo] -= puntos;
			if (evitarExcesoSufrimiento && vidaCaballosActual[caballo] <= 0){
				vidaCaballosActual[caballo] = 1;
			}
			// Negative life is clamped to 0 before the speed below is rescaled in proportion to
			// remaining life. For example, initial speed 3 with 4 of 6 life gives 2, and 0 life
			// gives speed 0.
			if (vidaCaballosActual[caballo] < 0){
				vidaCaballosActual[caballo] = 0;
			}
			
			//actualizo su avelocidad al ser debil
			velocidadCaballosActual[caballo] = (velocidadCaballosInicial[caballo] * vidaCaballosActual[caballo]) / vidaCaballosInicial[caballo];
								
			if (vidaCaballosActual[caballo] == 0){
				muere = true;
			}
			// Whipping is lost once this horse is at 1 or less and no other horse has more than 1.
			// This method only ever clears puedeFustigar and never sets it back from false.
			if (puedeFustigar && vidaCaballosActual[caballo] <= 1){
				puedeFustigar = false;
				for (int i=0; i<4 && !puedeFustigar; i++){
					if (i != caballo){
						if (vidaCaballosActual[i] > 1){
							puedeFustigar = true;
						}
					}
				}
			}
		}
		return muere;
	}
	/// <summary>
	/// Returns true when this wheel reaches 0. Once either wheel is at 0 or the chariot is dead,
	/// further calls change nothing and return false.
	/// </summary>
	public bool quitaVidaRueda(int rueda, int puntos, bool choque = false){
		bool muere = false;
		if (!finalizado && vidaRuedaActual[0] > 0 && vidaRuedaActual[1] > 0 && !muertoCuadriga){
			vidaRuedaActual[rueda] = vidaRuedaActual[rueda]-puntos;
			if (vidaRuedaActual[rueda] < 0){
				vidaRuedaActual[rueda] = 0;
			}
			if (vidaRuedaActual[rueda] == 0){
				muere = true;
			}
			
			//atonta al auriga si el golpe fue por un choque
			if (choque && !futuroAtontado && !finalizado && !muertoAuriga){
				// Random.Range with ints excludes the maximum, so the roll is 0 to 7. An auriga
				// with life 5 is stunned on 6 or 7 (2 in 8), and with life 7 or more only by the
				// two events.
				if ((Random.Range(0,8)) > vidaAurigaActual || Evento.nombre == "scorching sun" || (Evento.nombre == "drugged auriga" && esMiJugador)){
					futuroAtontado = true;
					// The stars object is created once and reused while it exists.
					if (estrellas == null){
						estrellas = (GameObject) Instantiate(atontamiento, new Vector3(aurigaCabeza.transform.position.x, 2.9f, aurigaCabeza.transform.position.z), Quaternion.identity);
					}
				}
				//sino no atonta
			}
		}
		return muere;
	}
	/// <summary>
	/// Maximum speed is the sum of the four horse speeds, so every loss of horse life lowers it.
	/// The race minimum of 5 is applied after the cap, so it wins when the maximum drops below 5.
	/// </summary>
	public void actualizaVelocidad(bool noBajarMin = true){
		velocidadMaxima = 0;
		for (int i=0; i<4; i++){
			velocidadMaxima += velocidadCaballosActual[i];
		}
		if (Evento.nombre == "muddy terrain" || Evento.nombre == "soft terrain"){
			velocidadMaxima = velocidadMaxima - 1;
		}
		if (velocidadActual > velocidadMaxima){
			velocidadActual = velocidadMaxima;
		}
		if (noBajarMin && !enSalida){
			if (velocidadActual < 5){
				velocidadActual = 5; //velocidad minima en carrera
			}
		}
	}
	
	//signo de desplazamiento: si es 0, se queda igual en la misma linea
	//vector 0 indica que no se puede calcular el desplazamiento en la curva
	public Vector3 preparaVector(float desplazamientoPunto, int desplazamientoLateral=0){
		// Only the sign of desplazamientoLateral matters: negative moves one lane (10 units)
		// inward, positive one lane outward.
		Vector3 hasta = new Vector3(dameX(), 0, dameZ());
		if (desplazamientoLateral != 0){
			if (hasta.x >= -Juego.LONGITUD && hasta.x <= Juego.LONGITUD){ //si esta en la linea recta
				if (hasta.z > 0){ //linea recta de arriba
					if (desplazamientoLateral < 0){ //una linea hacia dentro
						hasta = new Vector3(hasta.x, 0, hasta.z-10);
					} else { //una linea hacia afuera
						hasta = new Vector3(hasta.x, 0, hasta.z+10);
					}
				} else { //linea recta de abajo
					if (desplazamientoLateral < 0){ //una linea hacia dentro
						hasta = new Vector3(hasta.x, 0, hasta.z+10);
					} else {//una linea hacia afuera
						hasta = new Vector3(hasta.x, 0, hasta.z-10);
					}
				}
			} else { //si esta en la curva
				if (hasta.x < -Juego.LONGITUD){ //curva de la izquierda
					if (desplazamientoLateral < 0){ //y miro hacia dentro
						// Dividing by a tenth of the distance to the curve centre (±LONGITUD, 0)
						// turns the radial offset into a 10-unit step; distance 35 gives a divisor
						// of 3.5. A car exactly on the centre gets the zero vector, which callers
						// must read as no result.
						float longitudVectorInicial = Mathf.Sqrt(Mathf.Pow(-(Juego.LONGITUD)-hasta.x ,2)+Mathf.Pow(hasta.z,2))/10;
						if (longitudVectorInicial == 0){     // Evaluo el denominador
							return new Vector3(0,0,0);       // Antes de hacer la División
						} else {
							hasta = new Vector3(hasta.x+((-(Juego.LONGITUD)-hasta.x)/longitudVectorInicial), 0, hasta.z+(-hasta.z/longitudVectorInicial));
						}
					} else { //miro hacia afuera
						float longitudVectorInicial = Mathf.Sqrt(Mathf.Pow((Juego.LONGITUD)+hasta.x ,2)+Mathf.Pow(hasta.z,2))/10;
						if (longitudVectorInicial == 0){     // Evaluo el denominador
							return new Vector3(0,0,0);       // Antes de hacer la División
						} else {
							hasta = new Vector3(hasta.x+(((Juego.LONGITUD)+hasta.x)/longitudVectorInicial), 0, hasta.z+(hasta.z/longitudVectorInicial));
						}
					}
				}
				else if (hasta.x > Juego.LONGITUD){ //la de la derecha
					if (desplazamientoLateral < 0){ //y miro hacia dentro
						float longitudVectorInicial = Mathf.Sqrt(Mathf.Pow((Juego.LONGITUD)-hasta.x ,2)+Mathf.Pow(hasta.z,2))/10;
						if (longitudVectorInicial == 0){     // Evaluo el denominador
							return new Vector3(0,0,0);       // Antes de hacer la División
						} else {
							hasta = new Vector3(hasta.x+(((Juego.LONGITUD)-hasta.x)/longitudVectorInicial), 0, hasta.z+(-hasta.z/longitudVectorInicial));
						}
					} else { //miro hacia afuera
						float longitudVectorInicial = Mathf.Sqrt(Mathf.Pow(hasta.x-(Juego.LONGITUD) ,2)+Mathf.Pow(hasta.z,2))/10;
						if (longitudVectorInicial == 0){     // Evaluo el denominador
							return new Vector3(0,0,0);       // Antes de hacer la División
						} else {
							hasta = new Vector3(hasta.x+((hasta.x-(Juego.LONGITUD))/longitudVectorInicial), 0, hasta.z+(hasta.z/longitudVectorInicial));
						}
					}
				}
			}
		}
		if (desplazamientoPunto != 0){
			desplazarPunto(desplazamientoPunto, ref hasta);
		}

		return(hasta);
	}

	//pasa el desplazamiento al siguiente segmento libre
	public void reintentaDesplazamiento(int segm, int valor){
		// A value of 2 is never carried forward. Any other value goes to the first later segment,
		// up to index 3, that is still 0, and is dropped if none is free.
		if (valor != 2){
			bool iter = true;
			for (int i=segm+1;i<=3 && iter;i++){ //va iterando por el resto de segmentos hasta encontrar uno en el que tenga 0, y poner ahi el valor
				if (desplazamientoSegmento[i] == 0){
					desplazamientoSegmento[i] = valor;
					iter = false;
				}
			}
		}
	}

	/// <summary>
	/// Decides whether the curve is taken in a hurry and, if so, rolls for mishaps, recording each
	/// outcome as an event at time segm*200.
	/// </summary>
	public void resuelveCurvaApurada(int segm){
		bool apurada = true;

		if (enSalida || estado == -1){
			apurada = false;
		} else if (dameX() >= -Juego.LONGITUD && dameX() <= Juego.LONGITUD){ //estoy en una recta, puedo cambiar de carril tranquilamente
			float distHasta = 0;
			// Distance left to the end of this straight: the top one is run toward -LONGITUD, the
			// bottom one toward +LONGITUD.
			if (dameZ() > 0){ //recta de arriba
				distHasta = Juego.LONGITUD+dameX();
			} else { //recta de abajo
				distHasta = Juego.LONGITUD-dameX();
			}
			// Compares 2.5 times the speed with that distance plus half the lane circle,
			// radioCarril * π.
			if ((velocidadActual*2.5f)<distHasta+(radioCarril * Mathf.PI)){ //tienen tiempo de cambiar de carril
				apurada = false;
			}
		}
		
		if (apurada){
			// Lanes sit at radii 15, 25, 35 and so on, so radius 35 gives lane 2. A pending shift
			// of 2 counts as one lane outward; other shifts add their signed value.
			int numCarril = (int)Mathf.Round((radioCarril - 15) / 10);
			if (desplazamientoSegmento[segm] == 2){
				numCarril = numCarril + 1;
			} else {
				numCarril = numCarril + desplazamientoSegmento[segm]; //desplazamiento relativo a mi linea
			}

			int peligro = 0;
			// State 3 uses the next lane's danger value; the guard keeps that index at 7 or less.
			if (estado == 3 && numCarril < 7){
				peligro = Tablas.peligroCurvas[numCarril + 1];
			} else {
				peligro = Tablas.peligroCurvas[numCarril];
			}
			
			if (Evento.nombre == "dusk"){
				peligro = peligro - 1;
			}

			int modificador = modificadorAurigaActual;
			if (futuroAtontado || atontado || muertoAuriga || muertoCuadriga){
				modificador = modificador - 2;
			}

			// Danger becomes the speed in excess of table value plus modifier. Speed 12, table 8
			// and modifier 1 give 3; at or below the sum nothing is rolled.
			if (velocidadActual > (peligro + modificador)){
				peligro = (int)velocidadActual - (peligro + modificador);
			} else {
				peligro = 0;
			}

			if (peligro > 0){

				int tirada = Random.Range(1,7) + Random.Range(1,7) + Random.Range(1,7); //3d6 devuelve un rango de [3,18]
				// With danger 3 the result spans -7 to 8; values of 7 and above fall to the
				// default case.
				tirada = tirada - 13 + peligro;

				// For the local player this event rerolls any result above 6 into 1 to 6, so the
				// default accident cannot happen.
				if (esMiJugador && Evento.nombre == "lucky turn" && tirada > 6){
					tirada = Random.Range(1,7);
				}

				if (tirada > 0){ //si fuera <=0 todos los peligros son asumibles y puedes pasar a toda velocidad la curva

					switch (tirada){
						case 1:
						case 2: //error tonto
							if (numCarril < Juego.CARRILES - 1){ //aun tienes margen hacia fuera donde tirarte
								if (desplazamientoSegmento[segm] == -1){ //pasa a la posicion neutra despues de haberse desplazado hacia dentro
									desplazamientoSegmento[segm] = 0;
								} else {
									desplazamientoSegmento[segm] = 2;
								}
								addEvento(segm*200, "flip"+'@'+0);
							} else { //ya no puedes tirarte fuera, asi que te acabas dañando la rueda
								if (!muertoCuadriga){
									if (quitaVidaRueda(1, 1)){ //la rueda derecha se rompe
										addEvento(segm*200, "muerteCuadriga"+'@'+1);
									} else {
										addEvento(segm*200, "dañoruedasuelo"+'@'+1); //accion de dañar la rueda derecha de forma dramatica
									}
								} else if(!muertoAuriga) { // y si no tienes ruedas se daña el auriga
									if (quitaVidaAuriga(1)){
										addEvento(segm*200, "muerteAuriga"+'@'+1);
									} else {
										// Auriga damage events append the amount and then the side
										// digit with no separator, unlike the name@index form used
										// for deaths.
										addEvento(segm*200, "dañoauriga"+"1"+"1");
									}
								}
							}
							break;
						case 3://error grave
							if (!muertoCuadriga){
								if (quitaVidaRueda(1, 1)){ //la rueda derecha se rompe
									addEvento(segm*200, "muerteCuadriga"+'@'+1);
								} else {
									addEvento(segm*200, "dañoruedasuelo"+'@'+1); //accion de dañar la rueda derecha de forma dramatica
								}
							} else if(!muertoAuriga) { // y si no tienes ruedas se daña el auriga
								if (quitaVidaAuriga(1)){
									addEvento(segm*200, "muerteAuriga"+'@'+1);
								} else {
									addEvento(segm*200, "dañoauriga"+"1"+"1");
								}
							}
							break;
						case 4: //deslizado de caballos
							if (quitaVidaCaballo(1, 1)){
								addEvento(segm*200, "muerteCaballo"+'@'+1);
							} else {
								addEvento(segm*200, "dañocaballocurva"+'@'+1);
							}
							break;
						case 5://error grave
							if (!muertoCuadriga){
								if (quitaVidaRueda(0, 1)){ //la rueda izquierda se rompe
									addEvento(segm*200, "muerteCuadriga"+'@'+0);
								} else {
									addEvento(segm*200, "dañoruedasuelo"+'@'+0); //accion de dañar la rueda izquierda de forma dramatica
								}
							} else if(!muertoAuriga) { // y si no tienes ruedas se daña el auriga
								if (quitaVidaAuriga(1)){
									addEvento(segm*200, "muerteAuriga"+'@'+0);
								} else {
									addEvento(segm*200, "dañoauriga"+"1"+"0");
								}
							}
							break;
						case 6: //deslizado de caballos
							if (quitaVidaCaballo(0, 1)){
								addEvento(segm*200, "muerteCaballo"+'@'+0);
							} else {
								addEvento(segm*200, "dañocaballocurva"+'@'+0);
							}
							break;
						default:
							if (!muertoCuadriga){ //accidente grave
								// 20 points break the wheel from any life up to 20; an event is
								// added only if it breaks.
								if (quitaVidaRueda(0, 20)){ //la rueda izquierda se rompe
									addEvento(segm*200, "muerteCuadriga"+'@'+2);
								}
							} else if(!muertoAuriga) {
								if (quitaVidaAuriga(1)){
									addEvento(segm*200, "muerteAuriga"+'@'+1);
								} else {
									addEvento(segm*200, "dañoauriga"+"1"+"1");
								}
							}
							break;
						}
				}
			}
		}
	}

	/// <summary>
	/// Rolls the outcome of a crash and spreads any hits over horses and wheels, adding an event at
	/// momentoActual for each.
	/// </summary>
	public void resuelveColisionNaufragia(int momentoActual){
		int modificador = modificadorAurigaActual;
		if (futuroAtontado || atontado || muertoAuriga || muertoCuadriga){
			modificador = modificador - 2;
		}

		int golpes = -1;

		int tirada = Random.Range(1,7) + Random.Range(1,7); //2d6 devuelve un rango de [2,12]
		tirada = tirada - modificador;

		// 2d6 minus the modifier: 3 to 5 stun, 6 to 11 give 1 to 3 hits, and 12 to 14 break the
		// left wheel or give 4 hits if the chariot is already dead. Any other value has no effect.
		switch (tirada){
			case 3:
			case 4:
			case 5:
				if (!muertoAuriga){
					futuroAtontado = true;
					if (estrellas == null){
						estrellas = (GameObject) Instantiate(atontamiento, new Vector3(aurigaCabeza.transform.position.x, 2.9f, aurigaCabeza.transform.position.z), Quaternion.identity);
					}
				}
				break;
			case 6:
			case 7:
				golpes = 1;
				break;
			case 8:
			case 9:
				golpes = 2;
				break;
			case 10:
			case 11:
				golpes = 3;
				break;
			case 12:
			case 13:
			case 14:
				if (!muertoCuadriga){
					if (quitaVidaRueda(0, 20)){ //la rueda izquierda se rompe
						addEvento(momentoActual, "muerteCuadriga"+'@'+0);
					}
				} else {
					golpes = 4;
				}
				break;
			default:
				break;
		}

		if (golpes != -1){
			int golpesCaballo0 = 0;
			int golpesCaballo1 = 0;
			int golpesCaballo2 = 0;
			int golpesCaballo3 = 0;
			int golpesRuedaIzquierda = 0;
			int golpesRuedaDerecha = 0;
			//reparte los golpes al azar entre caballos y ruedas
			//que no puede pasar de este limite [0,2]
			int salvaguarda = 0;
			// Each of the six targets takes at most 2 hits, 12 in all, so with at most 4 hits the
			// loop always ends; salvaguarda only caps the number of draws.
			while (golpes > 0 && salvaguarda < 99999){
				salvaguarda++;
				switch (Random.Range(0,6)){
					case 0:
						if (golpesCaballo0 < 2){
							golpesCaballo0++;
							golpes--;
						}
						break;
					case 1:
						if (golpesCaballo1 < 2){
							golpesCaballo1++;
							golpes--;
						}
						break;
					case 2:
						if (golpesCaballo2 < 2){
							golpesCaballo2++;
							golpes--;
						}
						break;
					case 3:
						if (golpesCaballo3 < 2){
							golpesCaballo3++;
							golpes--;
						}
						break;
					case 4:
						if (golpesRuedaIzquierda < 2){
							golpesRuedaIzquierda++;
							golpes--;
						}
						break;
					case 5:
						if (golpesRuedaDerecha < 2){
							golpesRuedaDerecha++;
							golpes--;
						}
						break;
				}
			}
			// Horses are hit in index order, so which horse quitaVidaCaballo holds at 1 life, when
			// several would die, depends on this order.
			if (golpesCaballo0 > 0){
				if (quitaVidaCaballo(0, golpesCaballo0)){
					addEvento(momentoActual, "muerteCaballo"+'@'+0);
				} else {
					addEvento(momentoActual, "dañocaballochoque"+"0"+golpesCaballo0);
				}
			}
			if (golpesCaballo1 > 0){
				if (quitaVidaCaballo(1, golpesCaballo1)){
					addEvento(momentoActual, "muerteCaballo"+'@'+1);
				} else {
					addEvento(momentoActual, "dañocaballochoque"+"1"+golpesCaballo1);
				}
			}
			if (golpesCaballo2 > 0){
				if (quitaVidaCaballo(2, golpesCaballo2)){
					addEvento(momentoActual, "muerteCaballo"+'@'+2);
				} else {
					addEvento(momentoActual, "dañocaballochoque"+"2"+golpesCaballo2);
				}
			}
			if (golpesCaballo3 > 0){
				if (quitaVidaCaballo(3, golpesCaballo3)){
					addEvento(momentoActual, "muerteCaballo"+'@'+3);
				} else {
					addEvento(momentoActual, "dañocaballochoque"+"3"+golpesCaballo3);
				}
			}
			if (golpesRuedaIzquierda > 0){
				if (!muertoCuadriga){
					// Wheel hits pass choque = true, so they can also stun the auriga.
					if (quitaVidaRueda(0, golpesRuedaIzquierda, true)){ //la rueda izquierda se rompe
						addEvento(momentoActual, "muerteCuadriga"+'@'+0);
					} else {
						addEvento(momentoActual, "dañoruedachoque"+"0"+golpesRuedaIzquierda);
					}
				} else { // y si no tienes ruedas se daña el auriga
					if (quitaVidaAuriga(golpesRuedaIzquierda)){
						addEvento(momentoActual, "muerteAuriga"+'@'+0);
					} else {
						addEvento(momentoActual, "dañoauriga"+golpesRuedaIzquierda+"0");
					}
				}
			}
			if (golpesRuedaDerecha > 0){
				if (!muertoCuadriga){
					if (quitaVidaRueda(1, golpesRuedaDerecha, true)){ //la rueda derecha se rompe
						addEvento(momentoActual, "muerteCuadriga"+'@'+1);
					} else {
						addEvento(momentoActual, "dañoruedachoque"+"1"+golpesRuedaDerecha);
					}
				} else { // y si no tienes ruedas se daña el auriga
					if (quitaVidaAuriga(golpesRuedaDerecha)){
						addEvento(momentoActual, "muerteAuriga"+'@'+1);
					} else {
						addEvento(momentoActual, "dañoauriga"+golpesRuedaDerecha+"1");
					}
				}
			}
		}
	}
}

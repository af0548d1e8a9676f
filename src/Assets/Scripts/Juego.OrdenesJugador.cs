/*
 * Applies the local player's orders, keeps the order buttons and tooltips in step, and does
 * geometry on a track whose straight runs from x=-LONGITUD to x=LONGITUD with curved ends measured
 * from the points (-LONGITUD,0) and (LONGITUD,0). ejecutaOrdenJugador works in one of two modes.
 * In the dynamic turn it only highlights the chosen button and paints the danger colour. Otherwise
 * it writes the order into the Jugador (estado, speed, lane shifts, whip damage) and then calls
 * finalizaFaseOrdenes. ponOrdenDinamicaPorDefecto picks a fallback order and passes it through
 * that same method. muestraInfo and borraInfo share indiceAurigaTooltip (-1 means no tooltip) and
 * bloqueaRetornoScroll.
 */
using UnityEngine;

public partial class Juego : MonoBehaviour {
	
	// MÉTODO QUE BORRA LOS NAUFRAGIA CUYOS AURIGAS YA HAN SUPERADO ÉSTA POSICIÓN
	private void eliminaNaufragiaCaducos() {
		GameObject hijoNaufragio;
		// Walks listaNaufragia by index because entries are removed during the loop; the i-- after
		// RemoveAt keeps the element that slides into slot i from being skipped.
		for (int i = 0; i < listaNaufragia.Count; i++) {
			hijoNaufragio = (GameObject) listaNaufragia[i];
			bool naufragioMuere = true;
			// Objects whose name starts with 'c' must carry their sector as an integer after the
			// first '-'. They stay while that sector is greater than sectorLider - 4. For example,
			// with sectorLider 10, sector 7 stays and sector 6 becomes eligible for removal.
			if (hijoNaufragio.name[0] == 'c') { // es una calavera
				int sectorNaufragio = System.Convert.ToInt32(hijoNaufragio.name.Substring(hijoNaufragio.name.IndexOf('-')+1));
				if (sectorNaufragio > (sectorLider - 4)) { // sólo la evito si es MUY antigua, es decir, si ya han recorrido 4 sectores sobre ella
					naufragioMuere = false;
				}
			}
			
			if (naufragioMuere) {
				bool jugadorSuperado = true;
				
				// Stops at the first living charioteer whose x lies strictly within 196 units of
				// the wreck on either side. The two branches together cover xWreck-196 < x <
				// xWreck+196. Dead charioteers never hold a wreck in place.
				for (int j = 0; j < Juego.EQUIPOS && jugadorSuperado; j++) {
					if (!jugadores[j].muertoAuriga) {
						
						if (jugadores[j].dameX() <= hijoNaufragio.transform.position.x &&
						    jugadores[j].dameX() + 196f > hijoNaufragio.transform.position.x) {
							
							jugadorSuperado = false;
						} else if (jugadores[j].dameX() > hijoNaufragio.transform.position.x &&
					          	   jugadores[j].dameX() - 196f < hijoNaufragio.transform.position.x) {
							
							jugadorSuperado = false;
						}
					}
				}
				
				// Removes the wreck only when no living charioteer is near. If every charioteer is
				// dead, each wreck that passed the sector check is removed.
				if (jugadorSuperado) {
					// ES CANDIDATO A MORIR O A RECICLAR
					listaNaufragia.RemoveAt(i);
					i--;
					// The object is taken out of the list before it is destroyed, so later scans
					// of listaNaufragia never reach a destroyed object.
					Destroy(hijoNaufragio);
				}
			}
		}
	}
	
	// MÉTODO QUE CALCULA LA DESVIACIÓN NECESARIA PARA CALCULAR LOS PUNTOS LATERALES
	private Vector3 preparaPuntoLateral(Vector3 p, bool haciaIzquierda = false, float desplazamiento = 9.9f) {
		// Works on a copy of p. Every moved result has y forced to 8.
		Vector3 posLateral = new Vector3(p.x, p.y, p.z);
		// On the straight, left moves toward the centre line z=0 and right moves away from it, on
		// both sides. For example, z=25 with the default 9.9 gives 15.1 for left and 34.9 for
		// right. z=0 takes the negative-side branch.
		if (posLateral.x >= -LONGITUD && posLateral.x <= LONGITUD) {
			if (posLateral.z > 0) {
				if (haciaIzquierda) {
					posLateral = new Vector3(posLateral.x, 8, posLateral.z-desplazamiento); 
				} else {
					posLateral = new Vector3(posLateral.x, 8, posLateral.z+desplazamiento);
				}
			} else {
				if (haciaIzquierda) {
					posLateral = new Vector3(posLateral.x, 8, posLateral.z+desplazamiento);
				} else {
					posLateral = new Vector3(posLateral.x, 8, posLateral.z-desplazamiento);
				}
			}
		} else {
			if (posLateral.x < -LONGITUD) {
				if (haciaIzquierda) {
					// distInterior is the radius from the curve centre divided by desplazamiento,
					// so adding the radius vector divided by distInterior moves the point exactly
					// desplazamiento units along that radius. Left moves toward the centre. For
					// example, with LONGITUD 100, the point (-130,40) has radius 50 and k≈5.05, so
					// it moves to about (-124.06, 32.08), which is 9.9 units inward.
					float distInterior = Mathf.Sqrt(Mathf.Pow((-LONGITUD-posLateral.x),2) + Mathf.Pow(posLateral.z,2)) / desplazamiento;
					// A point sitting exactly on the curve centre returns the origin instead of
					// dividing by zero.
					if (distInterior == 0) return new Vector3(0,0,0);
					posLateral = new Vector3(posLateral.x + (-LONGITUD-posLateral.x) / distInterior,
					                       	   8, posLateral.z + (-posLateral.z) / distInterior);
				} else {
					// Right on the left-hand curve adds (x+LONGITUD, z)/k, which pushes the point
					// outward along the radius by desplazamiento.
					float distInterior = Mathf.Sqrt(Mathf.Pow((LONGITUD+posLateral.x),2) + Mathf.Pow(posLateral.z,2)) / desplazamiento;
					if (distInterior == 0) return new Vector3(0,0,0);
					posLateral = new Vector3(posLateral.x + (LONGITUD+posLateral.x) / distInterior,
					                       	   8, posLateral.z + (posLateral.z) / distInterior);
				}
			} else if (posLateral.x > LONGITUD) {
				if (haciaIzquierda) {
					// Same construction for the right-hand curve centred at (LONGITUD,0): left
					// pulls the point toward that centre, and right at the next branch pushes it
					// away.
					float distInterior = Mathf.Sqrt(Mathf.Pow((LONGITUD-posLateral.x),2) + Mathf.Pow(posLateral.z,2)) / desplazamiento;
					if (distInterior == 0) return new Vector3(0,0,0);
					posLateral = new Vector3(posLateral.x + (LONGITUD-posLateral.x) / distInterior,
					                       	   8, posLateral.z + (-posLateral.z) / distInterior);
				} else {
					float distInterior = Mathf.Sqrt(Mathf.Pow((posLateral.x-LONGITUD),2) + Mathf.Pow(posLateral.z,2)) / desplazamiento;
					if (distInterior == 0) return new Vector3(0,0,0);
					posLateral = new Vector3(posLateral.x + (posLateral.x-LONGITUD) / distInterior,
					                       	   8, posLateral.z + (posLateral.z) / distInterior);
				}
			}
		}
		
		return posLateral;
	}
	
	/*
	 * EL MÉTODO ES CALLED POR UN HIJO CUANDO SE PASAN CON EL RATÓN
	 * bloquea el scroll de la barra inferior de órdenes y muestra la info del auriga,
	 * borrando antes la del auriga que la mostraba
	 */
	public void muestraInfo(int jugador) {
		// Scrolling stays locked for as long as any hover call keeps arriving; only borraInfo
		// releases it.
		bloqueaRetornoScroll = true;
		
		// Switching to a different charioteer first clears the previous tooltip with
		// borraInfo(true), then shows the new one with true. Hovering the same one again calls
		// muestraInfo(false) instead.
		if (indiceAurigaTooltip != jugador) {
			if (indiceAurigaTooltip != -1) {
				jugadores[indiceAurigaTooltip].borraInfo(true);
			}
		
			indiceAurigaTooltip = jugador;
			
			// indiceAurigaTooltip is updated before this range check, so an out-of-range index is
			// recorded but nothing is shown.
			if (jugador >= 0 && jugador < Juego.EQUIPOS) {
				jugadores[jugador].muestraInfo(true);
			}
		} else {
			jugadores[jugador].muestraInfo(false);
		}
	}
	
	/*
	* EL MÉTODO ES CALLED POR UN HIJO CUANDO SE SALEN CON EL RATÓN
	* desbloquea el scroll de la barra inferior de órdenes y borra la info del auriga
	*/
	public void borraInfo(int jugador) {
		// The scroll lock is released on every call, but the tooltip index resets only for a valid
		// charioteer index.
		bloqueaRetornoScroll  = false;
		
		if (jugador >= 0 && jugador < Juego.EQUIPOS) {
			jugadores[jugador].borraInfo(true);
			indiceAurigaTooltip = -1;
		}
	}
	
	/// <summary>
	/// Calls ejecutaOrdenJugador with finalizaTurnoDinamico false. In a dynamic turn after the
	/// first, this only highlights the fallback button; otherwise the order is applied.
	/// </summary>
	private void ponOrdenDinamicaPorDefecto() {
		Jugador jugador = jugadores[miJugador];
		// At the start, the player accelerates until reaching velocidadMaxima. Under the "angry
		// auriga" event, or once at top speed, the fallback is whipping.
		if (jugador.enSalida) {
			if (jugador.velocidadActual < jugador.velocidadMaxima && Evento.nombre != "angry auriga") {
				ejecutaOrdenJugador("OrdenAcelerar");
			} else {
				ejecutaOrdenJugador("OrdenFustigar");
			}
		} else {
			if (jugador.estado == 0 && jugador.muertoCuadriga) {
				ejecutaOrdenJugador("OrdenAguantar");
			} else {
				// Watching is chosen only when the current danger colour equals (0, 0.75, 0); any
				// other colour falls back to Controlar.
				if (colorDinamicoActual == new Color(0, 0.75f, 0)) {
					ejecutaOrdenJugador("OrdenVigilar");
				} else {
					ejecutaOrdenJugador("OrdenControlar");
				}
			}
		}
	}
	
	/// <summary>
	/// nombre must match one of the "Orden..." names below; an unknown name highlights nothing, and
	/// in the apply branch it leaves estado at 0.
	/// </summary>
	public void ejecutaOrdenJugador(string nombre, bool finalizaTurnoDinamico = false) {
		Jugador jugador = jugadores[miJugador];
		
		// This branch only previews the choice. The order reaches Jugador only when the turn is
		// static, when finalizaTurnoDinamico is true, or on the first turn.
		if (STATICTURN == false && !finalizaTurnoDinamico && !primerTurno) {
			// resetea los colores de los botones a su valor original
			if (jugador.ordenDinamicaElegida == "OrdenAcelerar") {
				// Restores the button chosen earlier to the Multiply shader, so that at most one
				// button shows the highlight shader after each call.
				ordenAcelerar.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenChocarI") {
				ordenChocarI.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenChocarD") {
				ordenChocarD.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenControlar") {
				ordenControlar.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenDerecha1") {
				ordenDerecha1.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenDerecha2") {
				ordenDerecha2.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenDerecha3") {
				ordenDerecha3.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenFrenar") {
				ordenFrenar.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenFustigar") {
				ordenFustigar.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenIzquierda1") {
				ordenIzquierda1.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenIzquierda2") {
				ordenIzquierda2.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenIzquierda3") {
				ordenIzquierda3.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenLacerarI") {
				ordenLacerarI.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenLacerarD") {
				ordenLacerarD.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenVigilar") {
				ordenVigilar.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenEscapar") {
				ordenEscapar.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} else if (jugador.ordenDinamicaElegida == "OrdenAguantar") {
				ordenAguantar.renderer.material.shader = Shader.Find("Mobile/Particles/Multiply");
			} 
			
			
			// Jugador rates the named order. That colour fills the 2x2 barraDinamica texture, and
			// Apply pushes the pixel changes to the GPU.
			colorDinamicoActual = jugador.calculaColorPeligrosidadDinamica(nombre);
			
			for (int i = 0; i < 2; i++) {
				for (int j = 0; j < 2; j++) {
					barraDinamica.SetPixel(i, j, colorDinamicoActual);
				}
			}
			barraDinamica.Apply();
			
			// resalta el botón de la orden elegida con el color de su peligrosidad
			if (nombre == "OrdenAcelerar") {
				ordenAcelerar.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenAcelerar.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenChocarI") {
				ordenChocarI.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenChocarI.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenChocarD") {
				ordenChocarD.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenChocarD.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenControlar") {
				ordenControlar.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenControlar.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenDerecha1") {
				ordenDerecha1.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenDerecha1.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenDerecha2") {
				ordenDerecha2.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenDerecha2.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenDerecha3") {
				ordenDerecha3.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenDerecha3.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenFrenar") {
				ordenFrenar.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenFrenar.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenFustigar") {
				ordenFustigar.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenFustigar.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenIzquierda1") {
				ordenIzquierda1.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenIzquierda1.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenIzquierda2") {
				ordenIzquierda2.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenIzquierda2.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenIzquierda3") {
				ordenIzquierda3.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenIzquierda3.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenLacerarI") {
				ordenLacerarI.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenLacerarI.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenLacerarD") {
				ordenLacerarD.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenLacerarD.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenVigilar") {
				ordenVigilar.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenVigilar.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenEscapar") {
				ordenEscapar.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenEscapar.renderer.material.color = colorDinamicoActual;
			} else if (nombre == "OrdenAguantar") {
				ordenAguantar.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				ordenAguantar.renderer.material.color = colorDinamicoActual;
			}
			// Remembered so that the next preview call can restore this button.
			jugador.ordenDinamicaElegida = nombre;
		} else {
			// coloca las órdenes sobre la posición del jugador
			jugador.estado = 0;
			// All buttons are parked at the player's x/z with y -1. A living chariot gets fifteen
			// buttons, and a dead chariot gets only Escapar and Aguantar.
			if (!jugador.muertoCuadriga) {
				ordenAcelerar.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenChocarI.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenChocarD.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenControlar.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenDerecha1.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenDerecha2.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenDerecha3.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenFrenar.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenFustigar.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenIzquierda1.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenIzquierda2.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenIzquierda3.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenLacerarI.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenLacerarD.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenVigilar.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
			} else {
				ordenEscapar.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
				ordenAguantar.transform.position = new Vector3(jugador.dameX(), -1, jugador.dameZ());
			}
			
			// After sector 2, the "blackmailed auriga" event replaces whatever order was chosen
			// with a brake. It then clears the event and sets soborno.
			if (Evento.nombre == "blackmailed auriga" && jugador.sector > 2) {
				jugador.estado = 5; // frenar
				// Speed falls by aceleracionCuadriga plus up to a quarter more, with a floor of 5.
				// For example, acceleration 4 and a random value of 0.5 take 4.5 off, so a speed
				// of 8 drops to 3.5 and is then raised to 5.
				jugador.velocidadActual -= jugador.aceleracionCuadriga + (jugador.aceleracionCuadriga/4 * Random.value);
				if (jugador.velocidadActual < 5f) jugador.velocidadActual = 5f;
				jugador.framesCaballos();
				Evento.nombre = "";
				jugador.soborno = true;
			} else if (nombre == "OrdenAcelerar") {
				jugador.estado = 1; // acelerar
				// The extra gain scales with a random value from 0 to 1. "perfect start" forces
				// the full 1.25x gain and "terrible start" forces 1.0x; both events are consumed
				// here.
				float pivoteAcelerar = Random.value;
				if (Evento.nombre == "perfect start") {
					pivoteAcelerar = 1f;
					Evento.nombre = "";
				} else if (Evento.nombre == "terrible start") {
					pivoteAcelerar = 0f;
					Evento.nombre = "";
				}
				// Under "poisoned water" or "drugged horses" after sector 2, Random.Range(0,2)
				// returns 0 or 1, so half the time the gain is lost and fallaAcelere is set. These
				// events are not cleared.
				if ((Evento.nombre != "poisoned water" && Evento.nombre != "drugged horses") || jugador.sector <= 2 || Random.Range(0, 2) == 0) {
					jugador.velocidadActual += jugador.aceleracionCuadriga + (jugador.aceleracionCuadriga/4 * pivoteAcelerar);
					if (jugador.velocidadActual > jugador.velocidadMaxima) jugador.velocidadActual = jugador.velocidadMaxima;
					jugador.framesCaballos();
				} else {
					jugador.fallaAcelere = true;
				}
			} else if (nombre == "OrdenChocarI") {
				jugador.estado = 2; // se da codazos...
				jugador.haciaIzquierda = true;
			} else if (nombre == "OrdenChocarD") {
				jugador.estado = 2; // se da codazos...
				jugador.haciaIzquierda = false;
			} else if (nombre == "OrdenControlar") {
				jugador.estado = 3;
			} else if (nombre == "OrdenDerecha1") {
				// Under "stubborn horses" the lane change is dropped half the time, but estado is
				// still set, so the Jugador acts in the turning state without moving lanes.
				if (Evento.nombre != "stubborn horses" || (Evento.nombre == "stubborn horses" && Random.Range(0, 2) == 0)) {
					// Derecha n marks the first n entries of desplazamientoSegmento with +1; the
					// Izquierda orders use -1 the same way.
					jugador.desplazamientoSegmento[0] = 1;
				}
				jugador.estado = 4;
			} else if (nombre == "OrdenDerecha2") {
				if (Evento.nombre != "stubborn horses" || (Evento.nombre == "stubborn horses" && Random.Range(0, 2) == 0)) {
					jugador.desplazamientoSegmento[0] = 1;
					jugador.desplazamientoSegmento[1] = 1;
				}
				jugador.estado = 4;
			} else if (nombre == "OrdenDerecha3") {
				if (Evento.nombre != "stubborn horses" || (Evento.nombre == "stubborn horses" && Random.Range(0, 2) == 0)) {
					jugador.desplazamientoSegmento[0] = 1;
					jugador.desplazamientoSegmento[1] = 1;
					jugador.desplazamientoSegmento[2] = 1;
				}
				jugador.estado = 4;
			} else if (nombre == "OrdenFrenar") {
				jugador.estado = 5; // frenar
				jugador.velocidadActual -= jugador.aceleracionCuadriga + (jugador.aceleracionCuadriga/4 * Random.value);
				if (jugador.velocidadActual < 5f) jugador.velocidadActual = 5f;
				jugador.framesCaballos();
			} else if (nombre == "OrdenFustigar") {
				jugador.estado = 6;
				// Random.Range(0,4) gives 0 to 3. A 0 whips a horse and faces the charioteer
				// toward it, a 1 faces left, and a 2 or 3 faces right.
				int latigazo = Random.Range(0, 4);
				if (latigazo == 0) {
					int numeroCaballosVivos = 0;
					int numeroCaballosUnaVida = 0;
					// Maps 0–3 to 80, 280, 480, 680 and 4–7 to 170, 370, 570, 770. For example, 5
					// becomes (1*200)+170=370, which is the first value passed to addEvento.
					int impactoLatigazo = Random.Range(0, 8);
					if (impactoLatigazo < 4) {
						impactoLatigazo = (impactoLatigazo * 200) + 80;
					} else {
						impactoLatigazo = ((impactoLatigazo - 4) * 200) + 170;
					}
					// Sorts the four horses into those with more than one life and those with some
					// life but not more than one.
					for (int i = 0; i < 4; i++) {
						if (jugador.vidaCaballosActual[i] > 1) {
							numeroCaballosVivos++;
						} else if (jugador.vidaCaballosActual[i] > 0) {
							numeroCaballosUnaVida++;
						}
					}
					// Horses with more than one life are always preferred. If no horse has any
					// life, no damage is done and the facing is left unchanged.
					if (numeroCaballosVivos > 0) {
						int elegido = Random.Range(0, numeroCaballosVivos);
						int contador = 0;
						// escogemos el caballo en cuestión
						for (int i = 0; i < 4; i++) {
							// Picks the elegido-th qualifying horse in index order. For example,
							// with lives {3,0,2,1}, two horses qualify; elegido 1 skips index 0
							// (contador becomes 1) and hits index 2.
							if (jugador.vidaCaballosActual[i] > 1 && contador == elegido) {
								jugador.quitaVidaCaballo(i, 1);
								jugador.addEvento(impactoLatigazo, "dañofustigar" + "@" + i);
								// giramos el auriga hacia el caballo fustigado
								if (i % 2 == 0) {
									// es izquierda, 0 y 2
									jugador.haciaIzquierda = true;
								} else {
									jugador.haciaIzquierda = false;
								}
								break;
							} else if (jugador.vidaCaballosActual[i] > 1) {
								contador++;
							}
						}
					} else if (numeroCaballosUnaVida > 0) {
						// sólo quedan caballos con una vida
						int elegido = Random.Range(0, numeroCaballosUnaVida);
						int contador = 0;
						// escogemos el caballo en cuestión
						for (int i = 0; i < 4; i++) {
							if (jugador.vidaCaballosActual[i] > 0 && contador == elegido) {
								// A true return from quitaVidaCaballo is recorded as the horse's
								// death, otherwise as whip damage. In the branch above, the return
								// value is ignored.
								if (jugador.quitaVidaCaballo(i, 1)) {
									jugador.addEvento(impactoLatigazo, "muerteCaballo" + "@" + i); // el evento es la muerte del caballo
								} else {
									jugador.addEvento(impactoLatigazo, "dañofustigar" + "@" + i);
								}
								// giramos el auriga hacia el caballo fustigado
								if (i % 2 == 0) {
									// es izquierda
									jugador.haciaIzquierda = true;
								} else {
									jugador.haciaIzquierda = false;
								}
								break;
							} else if (jugador.vidaCaballosActual[i] > 0) {
								contador++;
							}
						}
					}
				} else if (latigazo == 1) {
					jugador.haciaIzquierda = true;
				} else {
					jugador.haciaIzquierda = false;
				}
				// actualizaVelocidad(true) runs before the speed gain below. The gain here adds up
				// to half of aceleracionCuadriga extra, and this method does not cap it at
				// velocidadMaxima.
				jugador.actualizaVelocidad(true);
				float pivoteFustigar = Random.value;
				if (Evento.nombre == "perfect start") {
					pivoteFustigar = 1f;
					Evento.nombre = "";
				} else if (Evento.nombre == "terrible start") {
					pivoteFustigar = 0f;
					Evento.nombre = "";
				}
				if ((Evento.nombre != "poisoned water" && Evento.nombre != "drugged horses") || jugador.sector <= 2 || Random.Range(0, 2) == 0) {
					jugador.velocidadActual += jugador.aceleracionCuadriga + (jugador.aceleracionCuadriga/2 * pivoteFustigar);
					jugador.framesCaballos();
				} else {
					jugador.fallaAcelere = true;
				}
					
			} else if (nombre == "OrdenIzquierda1") {
				if (Evento.nombre != "stubborn horses" || (Evento.nombre == "stubborn horses" && Random.Range(0, 2) == 0)) {
					jugador.desplazamientoSegmento[0] = -1;
				}
				jugador.estado = 7;
			} else if (nombre == "OrdenIzquierda2") {
				if (Evento.nombre != "stubborn horses" || (Evento.nombre == "stubborn horses" && Random.Range(0, 2) == 0)) {
					jugador.desplazamientoSegmento[0] = -1;
					jugador.desplazamientoSegmento[1] = -1;
				}
				jugador.estado = 7;
			} else if (nombre == "OrdenIzquierda3") {
				if (Evento.nombre != "stubborn horses" || (Evento.nombre == "stubborn horses" && Random.Range(0, 2) == 0)) {
					jugador.desplazamientoSegmento[0] = -1;
					jugador.desplazamientoSegmento[1] = -1;
					jugador.desplazamientoSegmento[2] = -1;
				}
				jugador.estado = 7;
			} else if (nombre == "OrdenLacerarI") {
				jugador.estado = 8;
				jugador.haciaIzquierda = true;
			} else if (nombre == "OrdenLacerarD") {
				jugador.estado = 8;
				jugador.haciaIzquierda = false;
			} else if (nombre == "OrdenVigilar") {
				jugador.estado = 9;
			} else if (nombre == "OrdenEscapar") {
				// estado -1 is used for fleeing, and Aguantar keeps estado 0.
				jugador.estado = -1; // escapa
			} else if (nombre == "OrdenAguantar") {
				jugador.estado = 0; // aguanta
			}
			// Reached after every apply branch, including the blackmail override, so the order
			// phase always closes once an order is applied.
			finalizaFaseOrdenes();
		}
	}
	
	/// <summary>
	/// Returns a heading in degrees for the given point: 0 or 180 on the straights, and a
	/// continuous value around each curve.
	/// </summary>
	private float calculaAngulo(bool enSalida, Vector3 v) {
		
		// During the start, anything past x = -LONGITUD-5 counts as straight and faces 0.
		if (enSalida) {
			if (v.x > -LONGITUD - 5) {
				return 0;
			}
		}
		
		// The straight with z>0 faces 180; the other straight, including z=0, faces 0.
		if (v.x >= -LONGITUD && v.x <= LONGITUD) {
			if (v.z > 0) {
				return 180;
			}
			return 0;
		} else {
			float angulo;
			if (v.x > LONGITUD) {
				// Right curve: acos(z/r) lies in [0,π], then it is shifted by 180 degrees modulo
				// 360. For example, the point (LONGITUD+10, 0) gives π/2, which is 90°, and
				// returns 270.
				float modulo = Mathf.Sqrt(Mathf.Pow(v.x - LONGITUD, 2) + Mathf.Pow(v.z, 2));
				if (modulo == 0) return 0;
				angulo = Mathf.Acos(v.z / modulo);
			} else {
				float modulo = Mathf.Sqrt(Mathf.Pow(v.x + LONGITUD, 2) + Mathf.Pow(v.z, 2));
				if (modulo == 0) return 0;
				// Left curve: π+acos(-z/r) lies in [π,2π]. For example, the point (-LONGITUD-10,
				// 0) gives 270°, then 450 % 360 = 90.
				angulo = Mathf.PI + Mathf.Acos((-v.z) / modulo);
			}
			
			angulo = angulo * 180 / Mathf.PI;
			angulo = angulo + 180;
			return angulo % 360;
		}
	}
}

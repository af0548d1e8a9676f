/*
 * Runs the game screen's camera and a few UI states every frame. A finished on-screen keyboard
 * entry becomes the bet, Escape quits (saving first in campaign mode), and touch input becomes a
 * drag offset, a pinch-zoom amount or a tap on a "Pulsable" object. While orders are being given
 * and no curtain is moving, the drag is clamped to the LONGIZQCAMARA, LONGDERCAMARA and
 * ANCHURACAMARA bounds, or the camera eases back toward the local player. Otherwise the camera
 * snaps to the player. The zoom step then scales orthographicSize and pushes the view back inside
 * the bounds, and the frame ends with volume sync and a pulsing banner.
 */
using UnityEngine;
using System;


public partial class Juego : MonoBehaviour {
	
	void Update () {
		if (mostrarEvento && apostando) {
			if (keyboard != null && keyboard.done) {
				try {
					// Text that is not a number, or does not fit in an int, gives a bet of 0; any
					// parsed value is then capped at apuestaMaxima.
					apuesta = Convert.ToInt32 (keyboard.text);	
				}	catch (System.FormatException exc) {
					apuesta = 0;
				} catch (System.OverflowException exc) {
					apuesta = 0;
				}
					
				if (apuesta > apuestaMaxima) {
					apuesta = apuestaMaxima;
				}
				
				// Clearing apostando stops the finished keyboard from being read again on later
				// frames.
				apostando = false;
			}
		}
		
		// Volver de vista de escenario tras scroll
		if (tiempoVidaScroll > 0) {
			tiempoVidaScroll -= Time.deltaTime;
			if (tiempoVidaScroll < 0) {
				bloqueaRetornoScroll = false;
			}
		}
		
		// Utilidades al pulsar la tecla ESC
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (enCampana) {
				datosJugador.GetComponent<Datos>().salvar();
			}
			Application.Quit();
		}
		
		// Posiciona la niebla
		if (niebla != null) {
			// The fog follows the camera on x and z but stays at a fixed height of 7.9.
			niebla.transform.position = new Vector3 (transform.position.x, 7.9f, transform.position.z);
		}
		
		Vector3 incremento = new Vector3(0f,0f,0f);
		bool haCambiado = false;
		float desplX = 0;
		float desplZ = 0;
		float zoomLevel = 0;

		// Control táctil solo para teléfonos
		if (Input.touchCount != 0) {
			// A pinch counts only with exactly two touches that both moved this frame; any other
			// touch count falls to the single-touch branch, which uses only the first touch.
			if ((Input.touchCount == 2) && (Input.GetTouch(0).phase == TouchPhase.Moved) && (Input.GetTouch(1).phase == TouchPhase.Moved)) {
				Touch touchZero = Input.GetTouch(0);
				Touch touchOne = Input.GetTouch(1);

				Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
				Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
				
				float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
				float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
				
				zoomLevel = (prevTouchDeltaMag - touchDeltaMag) / 2;
			} else {
				Touch touch = Input.touches[0];
				
				// solo al levantar el dedo
				if (touch.phase == TouchPhase.Ended) {
				    Ray ray = Camera.main.ScreenPointToRay(touch.position);
				    RaycastHit hit;
				    // Taps count only when the finger lifts and the ray hits within 100 units.
				    // Names containing "Orden" go to ejecutaOrdenJugador; chariot names go to
				    // RatonInfo.Pulsado.
				    if (Physics.Raycast(ray, out hit, 100)) {
						if (hit.transform.gameObject.tag == "Pulsable") {
							if(hit.transform.gameObject.name.Contains("Orden")) {
								ejecutaOrdenJugador(hit.transform.gameObject.name, false);
							} else if (hit.transform.gameObject.name.Contains("uadriga") || hit.transform.gameObject.name.Contains("AurigaColoresArrastre")) {
								hit.transform.gameObject.GetComponent<RatonInfo>().Pulsado(true);
							}
						}
					
				    }
				} else if (touch.phase == TouchPhase.Moved) {
					bloqueaRetornoScroll = true;
					tiempoVidaScroll = 3;
					incremento = new Vector3(touch.deltaPosition.x, touch.deltaPosition.y, 0f);
				}
			}
		}
		
		if (dandoOrdenes && !subirTelon && !bajarTelon) {
			float velocidadEscala = (velocidadScroll * Screen.width / Screen.height);
			bool hayZoomTactil = false;
			// con el botón pulsado o en móviles
			if (incremento.x > 0) {
				// orthographicSize is half the view height, so this is half the visible width;
				// size 10 at 1920x1080 gives about 17.78.
				float variacion = camera.orthographicSize * Screen.width / Screen.height;
				if (transform.position.x - variacion > -LONGIZQCAMARA) {
					// The camera moves against the finger, scaled by variacion/camaraSizeMax so
					// panning is slower when zoomed in. An overshoot is trimmed so the view's edge
					// lands exactly on the bound.
					desplX = -incremento.x * velocidadEscala * variacion / camaraSizeMax;
					if (transform.position.x - variacion + desplX < -LONGIZQCAMARA) {
						desplX = -LONGIZQCAMARA + variacion - transform.position.x;
					}
					haCambiado = true;
				}
				// This is set even when the camera is already at an edge, so dragging against a
				// bound does not trigger the automatic return.
				hayZoomTactil = true;
			} else if (incremento.x < 0) {
				float variacion = camera.orthographicSize * Screen.width / Screen.height;
				if (transform.position.x + variacion < LONGDERCAMARA) {
					desplX = -incremento.x * velocidadEscala * variacion / camaraSizeMax;
					if (transform.position.x + variacion + desplX > LONGDERCAMARA) {
						desplX = LONGDERCAMARA - transform.position.x - variacion;
					}
					haCambiado = true;
				}
				hayZoomTactil = true;
			}
			if (incremento.y > 0) {
				if (transform.position.z - camera.orthographicSize > -ANCHURACAMARA) {
					// Vertical panning uses velocidadScroll without the aspect factor. The second
					// Translate component is treated as world z throughout.
					desplZ = -incremento.y * velocidadScroll * camera.orthographicSize / camaraSizeMax;
					if (transform.position.z - camera.orthographicSize + desplZ < -ANCHURACAMARA) {
						desplZ = -ANCHURACAMARA + camera.orthographicSize - transform.position.z;
					}
					haCambiado = true;
				}
				hayZoomTactil = true;
			} else if (incremento.y < 0) {
				if (transform.position.z + camera.orthographicSize < ANCHURACAMARA) {
					desplZ = -incremento.y * velocidadScroll * camera.orthographicSize / camaraSizeMax;
					if (transform.position.z + camera.orthographicSize + desplZ > ANCHURACAMARA) {
						desplZ = ANCHURACAMARA - camera.orthographicSize - transform.position.z;
					}
					haCambiado = true;
				}
				hayZoomTactil = true;
			}
			// A drag that moved the camera is applied directly. Otherwise the camera eases back
			// only with no mouse button held, no scroll lock and no drag input this frame.
			if (haCambiado) {
				// movimiento tactil
				transform.Translate(desplX, desplZ,0);
			} else if ((!Input.GetMouseButton(0)) && !bloqueaRetornoScroll && !hayZoomTactil) {
				// vuelta automática a la batalla
				if ((jugadores[miJugador].dameX() != transform.position.x) || (jugadores[miJugador].dameZ() != transform.position.z)) {
					float variacion = camera.orthographicSize * Screen.width / Screen.height;
					// vuelta en x
					if (jugadores[miJugador].dameX() > transform.position.x) {
						desplX = Time.deltaTime * 1000 * velocidadEscala * variacion / camaraSizeMax;
						// Each step is capped at the remaining distance so the camera stops on the
						// player instead of overshooting; 2 units left with a 5-unit step moves 2.
						if (desplX > (jugadores[miJugador].dameX() - transform.position.x)) {
							desplX = jugadores[miJugador].dameX() - transform.position.x;
						}
					} else {
						desplX = -Time.deltaTime * 1000 * velocidadEscala * variacion / camaraSizeMax;
						if (desplX < (jugadores[miJugador].dameX() - transform.position.x)) {
							desplX = jugadores[miJugador].dameX() - transform.position.x;	
						}
					}
					// vuelta en z
					if (jugadores[miJugador].dameZ() > transform.position.z) {
						desplZ = Time.deltaTime * 1000 * velocidadScroll * camera.orthographicSize / camaraSizeMax;
						if (desplZ > (jugadores[miJugador].dameZ() - transform.position.z)) {
							desplZ = jugadores[miJugador].dameZ() - transform.position.z;
						}	
					} else {	
						desplZ = -Time.deltaTime * 1000 * velocidadScroll * camera.orthographicSize / camaraSizeMax;
						if (desplZ < (jugadores[miJugador].dameZ() - transform.position.z)) {
							desplZ = jugadores[miJugador].dameZ() - transform.position.z;
						}
					}
					transform.Translate(desplX,desplZ,0);
					// reposicionar makes the zoom step below recheck the bounds after this move.
					reposicionar = true;
				}
			}
		} else {
			// Outside order mode, or while a curtain moves, the camera jumps straight to the
			// player's x and z and keeps its height.
			if (jugadores[miJugador] != null) {
				if ((transform.position.x != jugadores[miJugador].dameX()) || (transform.position.z != jugadores[miJugador].dameZ())) {
					transform.position = new Vector3(jugadores[miJugador].dameX(), transform.position.y ,jugadores[miJugador].dameZ());
				}
			}
			reposicionar = true;
		}
		
		// ZOOM
		haCambiado = false;
		desplX = 0;
		desplZ = 0;
		
		// A lowering curtain subtracts 0.01 each frame, zooming in until camaraSizeMin. Any other
		// curtain movement cancels the pinch zoom.
		if (bajarTelon && (camera.orthographicSize > camaraSizeMin)) {
			zoomLevel -= 0.01f;
		} else if (bajarTelon || subirTelon) {
			zoomLevel = 0;
		}
		
		if ((zoomLevel != 0) || reposicionar) {
			if (reposicionar) {
				reposicionar = false;
			}
			if (zoomLevel != 0) {
				// The size changes in proportion to the current size, so zoom speed feels the same
				// at every level; the result is then clamped to the min/max range.
				camera.orthographicSize = camera.orthographicSize * (1 + zoomLevel * Time.deltaTime * velocidadZoom);
				
				if (camera.orthographicSize > camaraSizeMax) {
					camera.orthographicSize = camaraSizeMax;
				} else if (camera.orthographicSize < camaraSizeMin) {
					camera.orthographicSize = camaraSizeMin;
				}
			}
			
			float horizontal = camera.orthographicSize * Screen.width / Screen.height;
			if ((transform.position.x - horizontal) < -LONGIZQCAMARA) {
				desplX = -LONGIZQCAMARA + horizontal - transform.position.x;
				haCambiado = true;
			}
			// If the view is wider than the whole range, both checks fire and this right-edge
			// value wins.
			if ((transform.position.x + horizontal) > LONGDERCAMARA) {
				desplX = LONGDERCAMARA - horizontal - transform.position.x;
				haCambiado = true;
			}
			// Esto se hace porque se mueve poco en vertical y queda fatal
			if (((transform.position.z - camera.orthographicSize) < -ANCHURACAMARA) && !mostrarMenuFin && !bajarTelon) {
				desplZ = -ANCHURACAMARA + camera.orthographicSize - transform.position.z;
				haCambiado = true;
			}
			if (((transform.position.z + camera.orthographicSize) > ANCHURACAMARA) && !mostrarMenuFin && !bajarTelon) {
				desplZ = ANCHURACAMARA - camera.orthographicSize - transform.position.z;
				haCambiado = true;
			}
			if (haCambiado) {
				transform.Translate(desplX, desplZ,0);
			}
		}
		
		// Gestión del sonido
		if ((AudioListener.volume == 0) && soundAct) {
			// The global listener volume is written only when it disagrees with soundAct.
			AudioListener.volume = 1;
		} else if (!soundAct && (AudioListener.volume != 0)) {
			AudioListener.volume = 0;
		}
		
		if (estandarteParpadeante != null) {
			if (estandarteParpadeanteUp) {
				// The banner grows by 0.01 on x and 0.004 on z each frame up to 1.25, then shrinks
				// back to 1.0. This is about 25 frames each way, so the pulse speed depends on the
				// frame rate.
				estandarteParpadeante.transform.localScale = new Vector3(estandarteParpadeante.transform.localScale.x + 0.01f, 1.0f, estandarteParpadeante.transform.localScale.z + 0.004f);
				if (estandarteParpadeante.transform.localScale.x >= 1.25f) {
					estandarteParpadeanteUp = false;
				}
			} else {
				estandarteParpadeante.transform.localScale = new Vector3(estandarteParpadeante.transform.localScale.x - 0.01f, 1.0f, estandarteParpadeante.transform.localScale.z - 0.004f);
				if (estandarteParpadeante.transform.localScale.x <= 1.0f) {
					estandarteParpadeanteUp = true;
				}
			}
		}
	}
}

using UnityEngine;
using System;

public partial class Jugador {
	public float dameX() {
		return cuadriga.transform.position.x;
	}
	
	public float dameZ() {
		return cuadriga.transform.position.z;
	}
	
	/// <summary>
	/// LookAt aims local +Z at destinoCarceres, and the -90 turn about Y points local +X there
	/// instead, the axis desplazarCarceres moves along.
	/// </summary>
	public void orientarACarceres(bool orientarTodo = true) {
		cuadriga.transform.LookAt(destinoCarceres);
		cuadriga.transform.Rotate(0, -90, 0);
		if (orientarTodo) {
			auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;				
			aurigaColor.transform.eulerAngles = cuadriga.transform.eulerAngles;
			aurigaCabeza.transform.eulerAngles = cuadriga.transform.eulerAngles;				
			
			if (esLider) {
				aurigaLider.transform.eulerAngles = cuadriga.transform.eulerAngles;
			}
			caballos[0].transform.eulerAngles = cuadriga.transform.eulerAngles;
			caballos[1].transform.eulerAngles = cuadriga.transform.eulerAngles;
			caballos[2].transform.eulerAngles = cuadriga.transform.eulerAngles;
			caballos[3].transform.eulerAngles = cuadriga.transform.eulerAngles;
		}
	}
	
	/// <summary>
	/// Restores x and z only; the current height is kept.
	/// </summary>
	public void restauraPosOriginalChoque() {
		cuadriga.transform.position = new Vector3(posOriginal.x, cuadriga.transform.position.y, posOriginal.z);
	}
	
	/// <summary>
	/// A pasoSegmento below 100 uses the primary crash state, and 100 or above the secondary one;
	/// only the value modulo 100 drives the sway.
	/// </summary>
	public void desplazamientoChoque(int pasoSegmento) {
		float incrementoLateralEsc = 0; //avance lateral de la pista en pasos pequeños
		float[] incrementoLateralCaballos = new float[4]; //avance lateral de los caballos en pasos pequeños
		bool haciaCaballos = true; //true: el choque se desplaza hacia los caballos, false: hacia fuera
		int estadoChoque = 0; //0: ninguno, 1: choque por delante, 2: choque por detras, 3: bandazo hacia fuera, 4: bandazo hacia dentro
		
		//obtenemos los valores locales de estado del choque
		if (pasoSegmento < 100) {
			haciaCaballos = haciaCaballosPri;
			estadoChoque = estadoChoquePri;
		} else {
			haciaCaballos = haciaCaballosSec;
			estadoChoque = estadoChoqueSec;
		}
		
		//calculamos el incremento lateral del bandazo a partir del paso del segmento
		float pasoEnOcho = (pasoSegmento % 100) / 50f;
		// pasoEnOcho rises from 0 to 1 and back over 100 steps: step 25 gives 0.5, step 50 gives
		// 1, step 75 gives 0.5.
		if (pasoEnOcho > 1) {
			pasoEnOcho = 2 - pasoEnOcho;
		}
		
		//se usa un if múltiple para ahorrarnos operaciones de coma flotante
		if (estadoChoque == 1) { //choque por delante
			if (haciaCaballos) {
				incrementoLateralEsc = 2.5f*pasoEnOcho;
				incrementoLateralCaballos[2] = -0.4f*pasoEnOcho; incrementoLateralCaballos[0] = -0.8f*pasoEnOcho;
			} else {
				incrementoLateralEsc = 4.5f*pasoEnOcho;
				incrementoLateralCaballos[2] = -0.4f*pasoEnOcho; incrementoLateralCaballos[0] = -0.9f*pasoEnOcho;
			}
		}
		
		else if (estadoChoque == 2) { //choque por detras
			if (haciaCaballos) {
				incrementoLateralEsc = -2.5f*pasoEnOcho;
				incrementoLateralCaballos[3] = 0.4f*pasoEnOcho; incrementoLateralCaballos[1] = 0.8f*pasoEnOcho;
			} else {
				incrementoLateralEsc = -4.5f*pasoEnOcho;
				incrementoLateralCaballos[3] = 0.4f*pasoEnOcho; incrementoLateralCaballos[1] = 0.9f*pasoEnOcho; 
			}
		}
		
		else if (estadoChoque == 3 && !haciaCaballos) { //bandazo hacia fuera
			incrementoLateralCaballos[3] = 0.4f*pasoEnOcho; incrementoLateralCaballos[1] = 0.8f*pasoEnOcho;
		}	
		
		else if (estadoChoque == 4 && !haciaCaballos) { //bandazo hacia dentro
			incrementoLateralCaballos[2] = -0.4f*pasoEnOcho; incrementoLateralCaballos[0] = -0.8f*pasoEnOcho;
		}
		
		//caramba, como estamos orientados hacia la izquierda o a la derecha, hay que tener en cuenta 
		//la inclinacion de los angulos de nuestras ruedas, calculando tambien el seno
		float co = Mathf.Cos(cuadriga.transform.eulerAngles.y * Mathf.PI / 180); 
		float se = Mathf.Sin(cuadriga.transform.eulerAngles.y * Mathf.PI / 180);
		
		//el movimiento hacia los caballos, al estar dentro del segmento, es lateral hacia la izquierda o hacia la derecha, segun el angulo
		if (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD) {
			//restauramos la posición original por culpa de un posible bandazo anterior
			if (dameZ() < 0) {
				// On straights a positive incrementoLateralEsc moves the chariot toward z = 0 on
				// either side. The offset is added to the current position, so repeated calls
				// accumulate unless the position is restored first.
				cuadriga.transform.position = new Vector3(dameX(), cuadriga.transform.position.y, dameZ() + incrementoLateralEsc);			
			} else {
				cuadriga.transform.position = new Vector3(dameX(), cuadriga.transform.position.y, dameZ() - incrementoLateralEsc);
			}
		} else {
			//se pueden hacer bandazos en los giros
			cuadriga.transform.position = new Vector3(dameX() + incrementoLateralEsc*se, cuadriga.transform.position.y, dameZ() + incrementoLateralEsc*co);
		}
		
		//los caballos se mueven lateralmente
		if (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD) {
			//de nuevo, restauramos la posición original por culpa de un posible bandazo anterior... esta vez de los caballos
			if (dameZ() < 0) {
				// Horse positions are set from the chariot each call, not added. Each horse is 4
				// units ahead in the travel direction: +x on the bottom straight, -x on the top
				// one. The outer pair 0 and 1 sit at ±3.7 across, the inner pair 2 and 3 at ±1.3.
				caballos[0].transform.position = new Vector3(dameX() + 4, caballos[0].transform.position.y, dameZ() + 3.7f + incrementoLateralCaballos[0]);
				caballos[1].transform.position = new Vector3(dameX() + 4, caballos[1].transform.position.y, dameZ() - 3.7f + incrementoLateralCaballos[1]);
				caballos[2].transform.position = new Vector3(dameX() + 4, caballos[2].transform.position.y, dameZ() + 1.3f + incrementoLateralCaballos[2]);
				caballos[3].transform.position = new Vector3(dameX() + 4, caballos[3].transform.position.y, dameZ() - 1.3f + incrementoLateralCaballos[3]);
			} else {
				caballos[0].transform.position = new Vector3(dameX() - 4, caballos[0].transform.position.y, dameZ() - 3.7f - incrementoLateralCaballos[0]);
				caballos[1].transform.position = new Vector3(dameX() - 4, caballos[1].transform.position.y, dameZ() + 3.7f - incrementoLateralCaballos[1]);
				caballos[2].transform.position = new Vector3(dameX() - 4, caballos[2].transform.position.y, dameZ() - 1.3f - incrementoLateralCaballos[2]);
				caballos[3].transform.position = new Vector3(dameX() - 4, caballos[3].transform.position.y, dameZ() + 1.3f - incrementoLateralCaballos[3]);
			}
		} else { //aplicamos tambien la inclinacion del angulo en que estemos
			// In curves the same ahead and across offsets are rotated by the chariot's heading
			// using co and se.
			caballos[0].transform.position = new Vector3(dameX() + 4*co + (incrementoLateralCaballos[0]+3.7f)*se, 
				caballos[0].transform.position.y, 
				dameZ() - 4*se + (incrementoLateralCaballos[0]+3.7f)*co);
			caballos[1].transform.position = new Vector3(dameX() + 4*co + (incrementoLateralCaballos[1]-3.7f)*se, 
				caballos[1].transform.position.y, 
				dameZ() - 4*se + (incrementoLateralCaballos[1]-3.7f)*co);
			caballos[2].transform.position = new Vector3(dameX() + 4*co + (incrementoLateralCaballos[2]+1.3f)*se, 
				caballos[2].transform.position.y, 
				dameZ() - 4*se + (incrementoLateralCaballos[2]+1.3f)*co);
			caballos[3].transform.position = new Vector3(dameX() + 4*co + (incrementoLateralCaballos[3]-1.3f)*se, 
				caballos[3].transform.position.y, 
				dameZ() - 4*se + (incrementoLateralCaballos[3]-1.3f)*co);
		}
		
		//hace falta ponerlos en su rotacion respecto a la cuadriga, pues cuando se devuelve la cuadriga puede estar a otra rotacion
		caballos[0].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
		caballos[1].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
		caballos[2].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
		caballos[3].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
	}

	/// <summary>
	/// With creaInfo true this builds one bar per horse, one for the auriga and one per wheel; with
	/// false it only repositions the existing bars, found by name.
	/// </summary>
	public void muestraInfo(bool creaInfo = true) {
		if (creaInfo) { //creamos la info de vida por primera vez por primera
			//primero calculamos donde hay que colocar los objetos informativos, si estamos en un giro o atras hay que calcular el angulo
			float se = 0; //inclinacion del angulo en el eje vertical
			float co = 0; //inclinacion del angulo en el eje horizontal
			
			Color color;
			Texture2D textura;
			GameObject objInfo;
			Vector3 posicion;
			
			float incrementoLateral;
			
			//OBJETOS DE VIDAS DE LOS CABALLOS
			for (int i=0; i<4; i++) {
				float vidaActual = vidaCaballosActual[i];
				float vidaMaxima = vidaCaballosInicial[i];
				
				// Colour runs from green through yellow to red: above half life the red part
				// grows, at or below half the green part shrinks. With maximum 10, life 8 gives
				// (0.4, 1, 0) and life 3 gives (1, 0.6, 0).
				if (vidaActual > vidaMaxima/2) {
					color = new Color((vidaMaxima-vidaActual)*2/vidaMaxima, 1, 0);
				} else {
					color = new Color(1, vidaActual*2/vidaMaxima, 0);
				}
				
				//creamos una nueva textura de 2x2, de 4 pixels que constituiran la barra
				textura = new Texture2D(2, 2, TextureFormat.ARGB32, false); //sin mipmaps
				for (int x = 0; x < 2; x++) {
					for (int y = 0; y < 2; y++) {
						textura.SetPixel(x, y, color);
					}
				}
				textura.Apply();
				
				objInfo = GameObject.CreatePrimitive(PrimitiveType.Plane);
				// Bar length is proportional to current life, 0.16 of scale per point.
				objInfo.transform.localScale = new Vector3(vidaCaballosActual[i]*0.16f, 1, 0.22f);
				
				//calculamos el incremento lateral a partir del tamaño que tendra la barra
				incrementoLateral = 10*objInfo.transform.localScale.x/2 - 4.5f;
				// A Unity plane is 10 units wide, so 10*scale/2 is half the bar. Subtracting 4.5
				// keeps its near end 4.5 units from the horse whatever the length; life 5 gives
				// width 8 and an offset of -0.5.
				posicion = new Vector3(caballos[i].transform.position.x, 3, caballos[i].transform.position.z);
				desplazarPunto(incrementoLateral, ref posicion);
				
				objInfo.transform.position = posicion;
				objInfo.transform.eulerAngles = cuadriga.transform.eulerAngles;
				//creamos un material para poner la textura encima del plano
				objInfo.renderer.material = new Material(Shader.Find("Mobile/Particles/Multiply"));
				objInfo.renderer.material.mainTexture = textura;
				
				//le quitamos el collisioner para que no colisione
				UnityEngine.Object.Destroy(objInfo.GetComponent<MeshCollider>());
				//le ponemos nombre al objeto, para poder distinguirlo
				objInfo.name = "C"+i;
				//añadimos el objeto a la lista
				objetosInfo.Add(objInfo);
			}
			
			//OBJETO DE LA VIDA DEL AURIGA
			if (vidaAurigaActual > vidaAuriga/2) {
				color = new Color((vidaAuriga-vidaAurigaActual)*2f/vidaAuriga, 1, 0);
			} else {
				color = new Color(1, vidaAurigaActual*2f/vidaAuriga, 0);
			}
			
			//creamos una nueva textura de 2x2, de 4 pixels que constituiran la barra
			textura = new Texture2D(2, 2, TextureFormat.ARGB32, false); //sin mipmaps
			for (int x = 0; x < 2; x++) {
				for (int y = 0; y < 2; y++) {
					textura.SetPixel(x, y, color);
				}
			}
			textura.Apply();
			
			objInfo = GameObject.CreatePrimitive(PrimitiveType.Plane);
						
			// Cars still in the start zone count as being on a straight once past -LONGITUD.
			if ((enSalida && dameX() >= -Juego.LONGITUD) || (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD)) {
				if (dameZ() < 0) {
					objInfo.transform.position = new Vector3(dameX() - 4.4f, 2.8f, dameZ());
				} else {
					objInfo.transform.position = new Vector3(dameX() + 4.4f, 2.8f, dameZ());
				}
			} else {
				// co and se stay 0 unless this curve branch runs; the wheel bars below use them
				// only under the same curve condition.
				co = Mathf.Cos(cuadriga.transform.eulerAngles.y * Mathf.PI / 180); //coseno
				se = Mathf.Sin(cuadriga.transform.eulerAngles.y * Mathf.PI / 180); //seno
				objInfo.transform.position = new Vector3(dameX() - 4.4f*co, 2.8f, dameZ() + 4.4f*se);
			}
			objInfo.transform.localScale = new Vector3(vidaAurigaActual*0.08f, 1, 0.36f);
			objInfo.transform.eulerAngles = cuadriga.transform.eulerAngles;
			//creamos un material para poner la textura encima del plano
			objInfo.renderer.material = new Material(Shader.Find("Mobile/Particles/Multiply"));
			objInfo.renderer.material.mainTexture = textura;
			
			//le quitamos el collisioner para que no colisione
			UnityEngine.Object.Destroy(objInfo.GetComponent<MeshCollider>());
			//le ponemos nombre al objeto, para poder distinguirlo
			objInfo.name = "A";
			//añadimos el objeto a la lista
			objetosInfo.Add(objInfo);
			
			//OBJETOS DE LAS VIDAS DE LAS RUEDAS
			if (!muertoCuadriga) {
				// No wheel bars are created once the chariot is dead, so the update pass finds
				// none to move.
				for (int i=0; i<2; i++) {
					if (vidaRuedaActual[i] > vidaRueda/2) {
						color = new Color((vidaRueda-vidaRuedaActual[i])*2f/vidaRueda, 1, 0);
					} else {
						color = new Color(1, vidaRuedaActual[i]*2f/vidaRueda, 0);
					}
					
					//creamos una nueva textura de 2x2, de 4 pixels que constituiran la barra
					textura = new Texture2D(2, 2, TextureFormat.ARGB32, false); //sin mipmaps
					for (int x = 0; x < 2; x++) {
						for (int y = 0; y < 2; y++) {
							textura.SetPixel(x, y, color);
						}
					}
					textura.Apply();
					
					objInfo = GameObject.CreatePrimitive(PrimitiveType.Plane);
					objInfo.transform.localScale = new Vector3(vidaRuedaActual[i]*0.05f, 1, 0.1f);
					//creamos un material para poner la textura encima del plano
					objInfo.renderer.material = new Material(Shader.Find("Mobile/Particles/Multiply"));
					objInfo.renderer.material.mainTexture = textura;
					
					if ((enSalida && dameX() >= -Juego.LONGITUD) || (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD)) {
						if (i==0) {
							if (dameZ() < 0) {
								objInfo.transform.position = new Vector3(dameX() - 4.4f, 1.5f, dameZ()+2.5f);
							} else {
								objInfo.transform.position = new Vector3(dameX() + 4.4f, 1.5f, dameZ()-2.5f);
							}
						} else {
							if (dameZ() < 0) {
								objInfo.transform.position = new Vector3(dameX() - 4.4f, 1.5f, dameZ()-2.5f);
							} else {
								objInfo.transform.position = new Vector3(dameX() + 4.4f, 1.5f, dameZ()+2.5f);
							}
						}
					}
					else {
						if (i==0) {
							objInfo.transform.position = new Vector3(dameX() - 4.4f*co + 2.5f*se, 0.5f, dameZ() + 4.4f*se + 2.5f*co);
						} else {
							objInfo.transform.position = new Vector3(dameX() - 4.4f*co - 2.5f*se, 0.5f, dameZ() + 4.4f*se - 2.5f*co);
						}
						objInfo.transform.eulerAngles = cuadriga.transform.eulerAngles;
					}
					
					//le quitamos el collisioner para que no colisione
					UnityEngine.Object.Destroy(objInfo.GetComponent<MeshCollider>());
					//le ponemos nombre al objeto, para poder distinguirlo
					objInfo.name = "R"+i;
					//añadimos el objeto a la lista
					objetosInfo.Add(objInfo);
				}
			}
		} else { //modificamos en lugar de crear los objetos, más eficiente en términos de CPU
			//primero calculamos donde hay que colocar los objetos informativos, si estamos en un giro o atras hay que calcular el angulo
			float co = Mathf.Cos(cuadriga.transform.eulerAngles.y * Mathf.PI / 180); //coseno
			float se = Mathf.Sin(cuadriga.transform.eulerAngles.y * Mathf.PI / 180);
			
			Vector3 posicion;
			
			foreach(GameObject objInfo in objetosInfo) {
				// The first character (C, A or R) picks the kind of bar. The second is a
				// single-digit horse or wheel index, so the names set at creation must keep this
				// form.
				switch (objInfo.name[0]) {
					case 'C':
						//calculamos el incremento lateral a partir del tamaño que tendra la barra
						float incrementoLateral = 10*objInfo.transform.localScale.x/2 - 4.5f;
						int numCaballo = int.Parse(objInfo.name[1].ToString());
						posicion = new Vector3(caballos[numCaballo].transform.position.x, 3, caballos[numCaballo].transform.position.z);
						desplazarPunto(incrementoLateral, ref posicion);
						
						objInfo.transform.position = posicion;
						objInfo.transform.eulerAngles = cuadriga.transform.eulerAngles;
						break;
					case 'A':
						if ((enSalida && dameX() >= -Juego.LONGITUD) || (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD)) {
							if (dameZ() < 0) {
								objInfo.transform.position = new Vector3(dameX() - 4.4f, 2.8f, dameZ());
							} else {
								objInfo.transform.position = new Vector3(dameX() + 4.4f, 2.8f, dameZ());
							}
						} else {
							objInfo.transform.position = new Vector3(dameX() - 4.4f*co, 2.8f, dameZ() + 4.4f*se);
						}
						objInfo.transform.eulerAngles = cuadriga.transform.eulerAngles;
						break;
					case 'R':
						if ((enSalida && dameX() >= -Juego.LONGITUD) || (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD)) {
							int numRueda = int.Parse(objInfo.name[1].ToString());
							if (numRueda == 0) {
								if (dameZ() < 0) {
									objInfo.transform.position = new Vector3(dameX() - 4.4f, 1.5f, dameZ()+2.5f);
								} else {
									objInfo.transform.position = new Vector3(dameX() + 4.4f, 1.5f, dameZ()-2.5f);
								}
							} else {
								if (dameZ() < 0) {
									objInfo.transform.position = new Vector3(dameX() - 4.4f, 1.5f, dameZ()-2.5f);
								} else {
									objInfo.transform.position = new Vector3(dameX() + 4.4f, 1.5f, dameZ()+2.5f);
								}
							}
						}
						else {
							int numRueda = int.Parse(objInfo.name[1].ToString());
							if (numRueda == 0) {
								objInfo.transform.position = new Vector3(dameX() - 4.4f*co + 2.5f*se, 0.5f, dameZ() + 4.4f*se + 2.5f*co);
							} else {
								objInfo.transform.position = new Vector3(dameX() - 4.4f*co - 2.5f*se, 0.5f, dameZ() + 4.4f*se - 2.5f*co);
							}
							objInfo.transform.eulerAngles = cuadriga.transform.eulerAngles;
						}
						break;
					default:
						break;
				}
			}
		}
	}
	
	public void borraInfo(bool finalizaInfo = false) {
		foreach(GameObject objInfo in objetosInfo) {
			// Texture and material were created per bar at runtime and are destroyed explicitly,
			// since destroying the object alone does not release them.
			UnityEngine.Object.Destroy(objInfo.renderer.material.mainTexture);
			UnityEngine.Object.Destroy(objInfo.renderer.material);
			UnityEngine.Object.Destroy(objInfo);
		}
		//vaciamos la lista
		objetosInfo.Clear();

		if (finalizaInfo) {
			if (muertoCuadriga && estado != -1 && !escapadoAuriga && aurigaColor.GetComponent<RatonInfo>() != null) {
				aurigaColor.GetComponent<RatonInfo>().tiempoVida = 0;
			} else {
				if (cuadriga.GetComponent<RatonInfo>() != null) {
					cuadriga.GetComponent<RatonInfo>().tiempoVida = 0;
				}
			}
		}
	}
	
	public void framesCaballos() {
		for (int i=0; i<4; i++) {
			// Speed 10 gives 20 animation frames per second and an audio pitch of 0.6.
			caballos[i].GetComponent<Animacion>().framesPerSecond = 10 + (int)velocidadActual;
		}
		cuadriga.GetComponent<AudioSource>().pitch = 0.05f*velocidadActual + 0.1f;
	}
	
	public bool desplazar(int segmento = 0) {
		// Speed 16 gives a step of 0.2 units per call.
		float incremento = velocidadActual / 80.0f;
		float incrementoLateral = 0;
		
		//los coches externos dan pasos más grandes para poder recorrer más espacio en el mismo tiempo
		if (desplazamientoSegmento[segmento] != 0) {
			incrementoLateral = 0.05f;
		}
		
		//llamada desde el control pad, esto congela los vehículos durante un periodo de tiempo
		if (congelarVelocidad != 0) {
			// The freeze factor applies to this step only and is then reset.
			incremento *= congelarVelocidad;
			congelarVelocidad = 0;
		}
		
		bool giroE = false;
		
		//multiplicamos por un factor menor a 1, en las zonas de los segmentos donde el carril se desplaza,
		//pues estos vehículos tienen una componente lateral, a mayor componente lateral menor avance paralelo a la pista
		if (desplazamientoSegmento[segmento] != 0 && incremento > incrementoLateral) {
			// Only the forward part of the step is kept: 0.2 with a lateral part of 0.05 gives
			// about 0.194. Steps no larger than the lateral part are left as they are.
			incremento = Mathf.Sqrt(Mathf.Pow(incremento, 2) - Mathf.Pow(incrementoLateral, 2));
		}
		
		//si el incremento es cero, no nos desplazamos
		if (incremento <= 0) {
			return false;
		}

		// Each mover returns the distance it could not use, which passes to the next section with
		// the lateral part scaled by the same share. sector counts each straight or curve boundary
		// crossed.
		if (enSalida && dameX() < (-Juego.LONGITUD-5)) {
			float residuo = desplazarCarceres(incremento);
			if (residuo != 0) {
				desplazarRecto(residuo, segmento);
			}
		} else if (enSalida || (dameX() >= -Juego.LONGITUD && dameX() <= Juego.LONGITUD)) {
			float residuo = desplazarRecto(incremento, segmento, incrementoLateral);
			if (residuo != 0) {
				desplazarGiro(residuo, segmento, incrementoLateral * residuo/incremento);
				giroE = true;
				sector = sector + 1;
			}
		} else {
			float residuo = desplazarGiro(incremento, segmento, incrementoLateral);
			if (residuo != 0) {
				desplazarRecto(residuo, segmento, incrementoLateral * residuo/incremento);
				sector = sector + 1;
			} else if (dameX() >= -Juego.LONGITUD && dameX() <= Juego.LONGITUD) {
				sector = sector + 1;
			}
		}
		
		// True only when this step ran from a straight into a curve.
		return giroE;
	}
	
	//retorna el incremento residual obtenido de comprobar si se ha pasado de la posición
	//del comienzo de carreras
	private float desplazarCarceres(float incremento) {
		float incrementoResidual = 0;
		float distanciaAlFinal = Vector3.Distance(cuadriga.transform.position, destinoCarceres);
		
		// Never moves past destinoCarceres: with 0.05 left and a step of 0.2 it moves 0.05 and
		// returns 0.15.
		if (distanciaAlFinal > incremento) {
			cuadriga.transform.Translate(Vector3.right * incremento, Space.Self);
		} else {
			cuadriga.transform.Translate(Vector3.right * distanciaAlFinal, Space.Self);
			incrementoResidual = incremento - distanciaAlFinal;
		}
		
		return incrementoResidual;
	}
	
	//retorna el incremento residual obtenido de comprobar si se ha pasado del tramo recto
	private float desplazarRecto(float incremento, int segmento = 0, float incrementoLateral = 0) {
		// The bottom straight (z < 0) is run toward +x and the top one toward -x. A step stays on
		// the straight unless it would pass that end, and while enSalida it always stays.
		float residuo = 0;
		
		//comprobamos incremento de pasada del recto al giro
		//usamos una expresion compacta algo logica aunque un poco retorcida
		if (enSalida || ((dameZ() < 0 || dameX()-incremento > -Juego.LONGITUD) 
			&& (dameZ() > 0 || dameX()+incremento < Juego.LONGITUD))) {
			if (dameZ() > 0) {
				if (desplazamientoSegmento[segmento] != 0) {
					//hay desplazamiento lateral de la curva, hace falta trasladar el vector en vez de rotar
					if (desplazamientoSegmento[segmento] > 0) {
						cuadriga.transform.position = new Vector3(cuadriga.transform.position.x - incremento, cuadriga.transform.position.y, cuadriga.transform.position.z + incrementoLateral);
					} else {
						cuadriga.transform.position = new Vector3(cuadriga.transform.position.x - incremento, cuadriga.transform.position.y, cuadriga.transform.position.z - incrementoLateral);
					}
					// During a lane shift radioCarril follows |z| directly.
					radioCarril = cuadriga.transform.position.z;
				} else {
					//hay que restaurar los valores de radioCarril si han cambiado
					if (radioCarril - (int)radioCarril != 0 || (int)radioCarril%5 != 0) {
						// Otherwise radioCarril is snapped to a value ending in 5: 23.4 becomes
						// 25, 27 becomes 25, and 29.6 rounds to 30 and becomes 35.
						radioCarril = Mathf.Round(radioCarril);
						if ((int)radioCarril%5 !=0 || ((int)radioCarril%5 == 0 && (int)radioCarril%10 == 0)) {
							radioCarril = (int)(radioCarril/10)*10 + 5;
						}
					}
					cuadriga.transform.position = new Vector3(cuadriga.transform.position.x - incremento, cuadriga.transform.position.y, radioCarril);
				}
				// The top straight is always run at heading 180.
				cuadriga.transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, 180, cuadriga.transform.eulerAngles.z);
			} else {
				if (desplazamientoSegmento[segmento] != 0) {
					//hay desplazamiento lateral de la curva, hace falta trasladar el vector en vez de rotar
					if (desplazamientoSegmento[segmento] > 0) {
						cuadriga.transform.position = new Vector3(cuadriga.transform.position.x + incremento, cuadriga.transform.position.y, cuadriga.transform.position.z - incrementoLateral);
					} else {
						cuadriga.transform.position = new Vector3(cuadriga.transform.position.x + incremento, cuadriga.transform.position.y, cuadriga.transform.position.z + incrementoLateral);
					}
					radioCarril = -cuadriga.transform.position.z;
				} else {
					//hay que restaurar los valores de radioCarril si han cambiado
					if (radioCarril - (int)radioCarril != 0 || (int)radioCarril%5 != 0) {
						radioCarril = Mathf.Round(radioCarril);
						if ((int)radioCarril%5 !=0 || ((int)radioCarril%5 == 0 && (int)radioCarril%10 == 0)) {
							radioCarril = (int)(radioCarril/10)*10 + 5;
						}
					}
					cuadriga.transform.position = new Vector3(cuadriga.transform.position.x + incremento, cuadriga.transform.position.y, -radioCarril);
				}
				//la última curva no tiene porqué estar rotada respecto al eje y (o al menos si el circuito no es un ovalo)
				//forzamos después de la primera vuelta para que estén alineadas las curvas con el eje x
				if (cuadriga.transform.eulerAngles.y > 0) {
					// eulerAngles.y lies in [0, 360), so a heading just below 0 reads near 360,
					// fails this check and is snapped to 0.
					if (cuadriga.transform.eulerAngles.y < 45 && !Juego.OVALO && sector < 2) {
						float angulo = cuadriga.transform.eulerAngles.y;
						// The easing step in degrees per call depends on id: id 0 gives 1, id 6
						// gives 0.5.
						float correccion = (12-id)/12.0f;
						if (angulo > correccion) {
							angulo -= correccion;
						} else angulo = 0;
						cuadriga.transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, angulo, cuadriga.transform.eulerAngles.z);
					} else cuadriga.transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, 0, cuadriga.transform.eulerAngles.z);
				} else cuadriga.transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, 0, cuadriga.transform.eulerAngles.z);
			}
		} 
		//nos hemos pasado del recto
		else if (dameX() > 0) {
			// On overshoot the chariot is placed at the end and the rest is returned; 0.05 short
			// of LONGITUD with a step of 0.2 returns 0.15. The lateral move is scaled to the share
			// used here.
			residuo = incremento - (Juego.LONGITUD-cuadriga.transform.position.x);
			if (desplazamientoSegmento[segmento] != 0) {
				if (incremento == 0) {
					return 0;
				}
				incrementoLateral = incrementoLateral * (incremento - residuo) / incremento;
				if (Single.IsNaN(incrementoLateral)) { //no quiero incrementos en NaN
					incrementoLateral = 0;
				}
				if (desplazamientoSegmento[segmento] > 0) {
					cuadriga.transform.position = new Vector3(Juego.LONGITUD, cuadriga.transform.position.y, cuadriga.transform.position.z - incrementoLateral);
				} else {
					cuadriga.transform.position = new Vector3(Juego.LONGITUD, cuadriga.transform.position.y, cuadriga.transform.position.z + incrementoLateral);
				}
			} else {
				cuadriga.transform.position = new Vector3(Juego.LONGITUD, cuadriga.transform.position.y, -radioCarril);
			}
		} 
		//nos hemos pasado del recto opuesto
		else {
			residuo = incremento - (Juego.LONGITUD+cuadriga.transform.position.x);
			if (desplazamientoSegmento[segmento] != 0) {
				if (incremento == 0) {
					return 0;
				}
				incrementoLateral = incrementoLateral * (incremento - residuo) / incremento;
				if (Single.IsNaN(incrementoLateral)) { //no quiero incrementos en NaN
					incrementoLateral = 0;
				}
				if (desplazamientoSegmento[segmento] > 0) {
					cuadriga.transform.position = new Vector3(-Juego.LONGITUD, cuadriga.transform.position.y, cuadriga.transform.position.z + incrementoLateral);
				} else {
					cuadriga.transform.position = new Vector3(-Juego.LONGITUD, cuadriga.transform.position.y, cuadriga.transform.position.z - incrementoLateral);
				}
			} else {
				cuadriga.transform.position = new Vector3(-Juego.LONGITUD, cuadriga.transform.position.y, radioCarril);
			}
		}
		
		return residuo;
	}
	
	//retorna el incremento residual obtenido de comprobar si se ha pasado del giro
	private float desplazarGiro(float incremento, int segmento = 0, float incrementoLateral = 0) {
		// A zero radius would divide by zero below, so no movement is made.
		if (radioCarril == 0) {
			return 0;
		}
	
		//calculamos a partir del incremento una rotación en grados del vehículo
		float incrementoAngular = 180 * incremento / (Mathf.PI * radioCarril);
		// incrementoAngular converts arc length to degrees: a step of 0.2 on radius 25 turns about
		// 0.46.
		Vector3 cambioDireccion = new Vector3(Juego.LONGITUD, 0, 0);
		
		if (dameX() > 0) {
			if (dameZ() > 0) {
				// Leaving the right curve: the heading would pass below 180, so the chariot is put
				// at the start of the top straight and the unused arc is returned. Heading 180.2
				// with a 0.46 turn overshoots 0.26 degrees, about 0.11 units at radius 25.
				if (cuadriga.transform.eulerAngles.y-incrementoAngular < 180) {
					//comprobamos si hay desplazamiento
					if (desplazamientoSegmento[segmento] != 0) {
						//en lugar de recalcular todo con arctang etc., es mas conveniente llevar un par de registros
						//los movimientos laterales de los coches no los vamos a dirigir a gusto del jugador, pasan lo que pasan
						if (desplazamientoSegmento[segmento] > 0) {
							radioCarril = radioCarril + incrementoLateral;
						} else {
							radioCarril = radioCarril - incrementoLateral;
						}
					}
					cuadriga.transform.position = new Vector3(Juego.LONGITUD, cuadriga.transform.position.y, radioCarril);
					return (180+incrementoAngular-cuadriga.transform.eulerAngles.y)*Mathf.PI*radioCarril/180;
				}//si restamos la rotación y nos pasamos por debajo de 0 es que estamos en el otro eje (x negativo)
			}
		} else {
			if (dameZ() < 0) {
				// Leaving the left curve below heading 0 puts the chariot at the start of the
				// bottom straight.
				if (cuadriga.transform.eulerAngles.y-incrementoAngular < 0) {				
					//comprobamos si hay desplazamiento
					if (desplazamientoSegmento[segmento] != 0) {
						//en lugar de recalcular todo con arctang etc., es mas conveniente llevar un par de registros
						//los movimientos laterales de los coches no los vamos a dirigir a gusto del jugador, pasan lo que pasan
						if (desplazamientoSegmento[segmento] > 0) {
							radioCarril = radioCarril + incrementoLateral;
						} else {
							radioCarril = radioCarril - incrementoLateral;
						}
					}
					cuadriga.transform.position = new Vector3(-Juego.LONGITUD, cuadriga.transform.position.y, -radioCarril);
					return ((incrementoAngular-cuadriga.transform.eulerAngles.y))*Mathf.PI*radioCarril/180;
				}//si restamos la rotación y nos pasamos por debajo de 0 es que estamos en el otro giro (z positivo)
			}
			cambioDireccion = new Vector3(-Juego.LONGITUD, 0, 0);
		}

		// Rotates position and heading together around the curve centre (±LONGITUD, 0, 0).
		cuadriga.transform.RotateAround(cambioDireccion, new Vector3(0, -1, 0), incrementoAngular);
		//en lugar de recalcular todo con arctang etc., es mas conveniente llevar un par de registros
		//los movimientos laterales de los coches no los vamos a dirigir a gusto del jugador, pasan lo que pasan
		if (desplazamientoSegmento[segmento] != 0) {
			//primero obtenemos el vector desde el punto de giro
			Vector2 v = new Vector2(0,0);
			if (cuadriga.transform.position.x > 0) {
				v = new Vector2(cuadriga.transform.position.x-Juego.LONGITUD, cuadriga.transform.position.z);
			} else {
				v = new Vector2(cuadriga.transform.position.x+Juego.LONGITUD, cuadriga.transform.position.z);
			}
			
			//si la curva es para el exterior del recto, obtenemos la inversa del vector para que nos quede el radio
			//por detrás
			if (desplazamientoSegmento[segmento] == -1) {
				v = new Vector2(-v.x, -v.y);
			}
			
			//obtenemos el módulo del vector, de cara a dividirlo por su módulo y obtener el vector normalizado
			float modulo = Mathf.Sqrt(Mathf.Pow(v.x,2) + Mathf.Pow(v.y,2));
			// A car on the centre has no radial direction, so no lateral move is made.
			if (modulo == 0) {
				return 0;
			}
			//multiplicamos el vector normalizado por la medida en que se ha incrementado hacia fuera o hacia dentro
			//ponemos el control de si hay NaN para evitar que me cuelguen los calculos
			v.x = v.x * (incrementoLateral/modulo);
			if (Single.IsNaN(v.x)) {
				v.x = 0;
			}
			v.y = v.y * (incrementoLateral/modulo);
			if (Single.IsNaN(v.y)) {
				v.y = 0;
			}
			//nueva posición deberá ser la posición actual más el vector transformado
			cuadriga.transform.position = new Vector3(cuadriga.transform.position.x + v.x, cuadriga.transform.position.y, cuadriga.transform.position.z + v.y);
			//actualizamos el registro de distancias a la línea recta
			if (desplazamientoSegmento[segmento] > 0) {
				radioCarril = radioCarril + incrementoLateral;
			} else {
				radioCarril = radioCarril - incrementoLateral;
			}
		}
		
		//caso base, no nos hemos pasado del giro
		return 0;
	}
}

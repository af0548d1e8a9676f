/*
 * Draws two wheel tracks behind a chariot with LineRenderers and keeps a cloned dust emitter just
 * under it. Start picks the scene from the level name, and in the Ciudad scene FixedUpdate does
 * nothing. Otherwise each tick reads dandoOrdenes from the camera object's Juego or Presentacion
 * component. While it is true, sampling pauses and the dust stops; while it is false, every
 * seventh tick adds one point per wheel. resetPresentacion empties both tracks.
 */
using UnityEngine;
using System.Collections;

public class CuadrigaTrails : MonoBehaviour {
	private GameObject polvareda;
	private GameObject polvaredaIns;
	
	private GameObject ruedaIzq;
	private GameObject ruedaDer;
	private LineRenderer lineaIzq;
	private LineRenderer lineaDer;
	private ArrayList puntosIzq;
	private ArrayList puntosDer;
	
	private bool finalizar = false;
	
	const int MAXPUNTOS = 199;
	/// <summary>
	/// Starts at 6 so the first unpaused tick brings it to 7 and samples at once; after that a
	/// point is taken every 7 ticks.
	/// </summary>
	private short contador = 6;
	private GameObject juego;
	private int scene;

	private void Start () {
		ruedaIzq = new GameObject(name + "lineaIzq");
		ruedaDer = new GameObject(name + "lineaDer");
		lineaIzq = ruedaIzq.AddComponent<LineRenderer>();
		// Width tapers from 0.3 to 0.1 and colour fades to transparent along the line, and because
		// points are written newest first, the thick end sits at the chariot.
		lineaIzq.SetWidth(0.3f, 0.1f);
		lineaIzq.material = new Material(Shader.Find("Mobile/Particles/Multiply"));
		lineaIzq.SetColors(new Color(0.7f, 0.6f, 0.4f, 0.4f), new Color(0, 0, 0, 0));
		lineaIzq.SetVertexCount(0);
		lineaDer = ruedaDer.AddComponent<LineRenderer>();
		lineaDer.SetWidth(0.3f, 0.1f);
		lineaDer.material = new Material(Shader.Find("Mobile/Particles/Multiply"));
		lineaDer.SetColors(new Color(0.7f, 0.6f, 0.4f, 0.4f), new Color(0, 0, 0, 0));
		lineaDer.SetVertexCount(0);
		puntosIzq = new ArrayList();
		puntosDer = new ArrayList();
		
		juego = GameObject.Find("JuegoCamara");
		
		// Level names other than the four checked leave scene at its default of 0, so they behave
		// like Presentacion.
		if(Application.loadedLevelName == "Presentacion"){
			scene = 0;
		}
		else if(Application.loadedLevelName == "Ciudad"){
			scene = 1;
		}
		else if(Application.loadedLevelName == "Carrera" || Application.loadedLevelName == "CarreraOld"){
			scene = 2;
		}
		if(scene != 1){
			polvareda = GameObject.Find("Polvareda");
			polvaredaIns = Instantiate(polvareda, new Vector3(transform.position.x, transform.position.y-0.1f, transform.position.z), Quaternion.identity) as GameObject;
		}
	}

	private void FixedUpdate () {
		if(scene != 1){
			if(polvaredaIns != null){
				polvaredaIns.transform.position = new Vector3(transform.position.x, transform.position.y-0.1f, transform.position.z);
			}
			bool dandoOrdenes = false;
			if(scene == 2){
				dandoOrdenes = juego.GetComponent<Juego>().dandoOrdenes;
				AudioSource sonido = gameObject.GetComponent<AudioSource>();
				if(dandoOrdenes && !sonido.mute){
					sonido.mute = true;
				}
				else if(!dandoOrdenes&&sonido.mute){
					sonido.mute = false;
				}
			} else if(scene == 0){
				dandoOrdenes = juego.GetComponent<Presentacion>().dandoOrdenes;
			}
			
			if(!dandoOrdenes){
				contador++;
			}
			
			// A y of exactly -1 sets finalizar for good. From then on no points are added, and
			// each sample drops the oldest point of each track until both are empty.
			if(transform.position.y ==-1)
				finalizar = true;
			
			
			if(!dandoOrdenes && contador == 7){
				contador = 0;
				if(polvaredaIns!=null){
					if(!polvaredaIns.particleEmitter.emit)
						polvaredaIns.particleEmitter.emit = true;
				}
				// Tracks hold at most 199 points; at the cap the oldest is removed before the new
				// one is added.
				if(puntosIzq.Count == MAXPUNTOS || (finalizar && puntosIzq.Count > 0))
					puntosIzq.RemoveAt(0);
				if(puntosDer.Count == MAXPUNTOS || (finalizar && puntosDer.Count > 0))
					puntosDer.RemoveAt(0);
				
				if(!finalizar){
					
					// Points sit 4.4 units behind the chariot and 2.5 to either side. At yaw 0 the
					// side is chosen by the sign of z; otherwise the offset is rotated, so at yaw
					// 90 (cos 0, sin 1) the points land at (x+2.5, z+4.4) and (x-2.5, z+4.4).
					if(transform.eulerAngles.y == 0){
						if(transform.position.z<0){
							puntosIzq.Add(new Vector3(transform.position.x - 4.4f, 0.1f, transform.position.z + 2.5f));
							puntosDer.Add(new Vector3(transform.position.x - 4.4f, 0.1f, transform.position.z - 2.5f));
						}
						else{
							puntosIzq.Add(new Vector3(transform.position.x + 4.4f, 0.1f, transform.position.z - 2.5f));
							puntosDer.Add(new Vector3(transform.position.x + 4.4f, 0.1f, transform.position.z + 2.5f));
						}
					}
					else{
						float cos = Mathf.Cos(transform.eulerAngles.y*Mathf.PI/180);
						float sen = Mathf.Sin(transform.eulerAngles.y*Mathf.PI/180);
						puntosIzq.Add(new Vector3(transform.position.x - 4.4f*cos + 2.5f*sen, 0.1f, transform.position.z + 4.4f*sen + 2.5f*cos));
						puntosDer.Add(new Vector3(transform.position.x - 4.4f*cos - 2.5f*sen, 0.1f, transform.position.z + 4.4f*sen - 2.5f*cos));
					}
				}
				lineaIzq.SetVertexCount(puntosIzq.Count);
				int i;
				for (i = 0; i < puntosIzq.Count; i++) {
					lineaIzq.SetPosition(i, (Vector3) puntosIzq[puntosIzq.Count - 1 - i]);
				}
				lineaDer.SetVertexCount(puntosDer.Count);
				for (i = 0; i < puntosDer.Count; i++) {
					lineaDer.SetPosition(i, (Vector3) puntosDer[puntosDer.Count - 1 - i]);
				}
			}
			else if(dandoOrdenes && polvaredaIns != null){
				polvaredaIns.particleEmitter.emit = false;
			}
		}
	}

	public void resetPresentacion(){
		puntosIzq.Clear();
		puntosDer.Clear();
		lineaIzq.SetVertexCount(puntosIzq.Count);
		lineaDer.SetVertexCount(puntosDer.Count);
	}
}

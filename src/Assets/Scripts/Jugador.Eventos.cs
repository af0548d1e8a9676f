/*
 * Manages a player's charioteer and chariot visuals and the queue of timed events for a turn.
 * colocaAnimacionesEmbestir swaps the charioteer object between left, right and default prefabs.
 * hundeAuriga and hundeCuadriga take the charioteer or the chariot out of the race and reset later
 * track segments. addEvento stores events in eventosTurno under keys built from their moment.
 * ejecutaEventos later drains, in key order, the events whose moment has been reached.
 */
using UnityEngine;
using System.Collections;

public partial class Jugador {

    /// <summary>
    /// Rebuilds the charioteer only when its current name differs from the one wanted, so repeated
    /// calls with the same state keep the existing object. The name ends with id, which is what the
    /// comparison depends on, so each branch must set it after instantiating.
    /// </summary>
    public void colocaAnimacionesEmbestir(bool hayEmbestida)
    {
        if (hayEmbestida)
        {
            // While ramming, the facing direction picks the left or right prefab.
            if (haciaIzquierda && auriga.name != "AurigaIzquierda" + id)
            {
                GameObject.Destroy(auriga);
                // The new object copies the chariot's x/z and rotation at a fixed height of 2, and
                // takes indexInicialAuriga so its animation stays in step with the other
                // charioteer parts.
                auriga = (GameObject)GameObject.Instantiate(aurigaIzquierda,
                    new Vector3(cuadriga.transform.position.x, 2.0f, cuadriga.transform.position.z), Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
                auriga.name = "AurigaIzquierda" + id;
                // The digit right after "sin_" in the chariot's name selects one of four
                // alternative textures. For example, a name containing "sin_2" uses the ...Sin2
                // texture. Any other character keeps the prefab's own texture.
                if (cuadriga.name.Contains("sin"))
                {
                    switch (cuadriga.name[cuadriga.name.IndexOf("sin_") + 4])
                    {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin3;
                            break;
                    }
                }
            }
            else if (!haciaIzquierda && auriga.name != "AurigaDerecha" + id)
            {
                GameObject.Destroy(auriga);
                auriga = (GameObject)GameObject.Instantiate(aurigaDerecha,
                    new Vector3(cuadriga.transform.position.x, 2.0f, cuadriga.transform.position.z), Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
                auriga.name = "AurigaDerecha" + id;
                if (cuadriga.name.Contains("sin"))
                {
                    switch (cuadriga.name[cuadriga.name.IndexOf("sin_") + 4])
                    {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin3;
                            break;
                    }
                }
            }
        }
        else
        {
            // Without a ram, the default prefab is restored under the name "Auriga" + id.
            if (auriga.name != "Auriga" + id)
            {
                GameObject.Destroy(auriga);
                auriga = (GameObject)GameObject.Instantiate(aurigaDefecto,
                    new Vector3(cuadriga.transform.position.x, 2.0f, cuadriga.transform.position.z), Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
                auriga.name = "Auriga" + id;
                if (cuadriga.name.Contains("sin"))
                {
                    switch (cuadriga.name[cuadriga.name.IndexOf("sin_") + 4])
                    {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin3;
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns -1 unless estado is -1. On the straight, where x lies within ±Juego.LONGITUD, the
    /// result is the charioteer's z, negated when dameZ() is negative, so it is positive there
    /// whenever z has the same sign as dameZ(). Past either end, it is the distance from the point
    /// (±LONGITUD, 0.7, 0), which acts as the curve's centre.
    /// </summary>
    public float dameRadioCarrilHuida()
    {
        float returnValor = -1.0f;
        if (estado == -1)
        {
            if (auriga.transform.position.x >= -Juego.LONGITUD && auriga.transform.position.x <= Juego.LONGITUD)
            {
                if (dameZ() < 0)
                {
                    returnValor = -auriga.transform.position.z;
                }
                else
                {
                    returnValor = auriga.transform.position.z;
                }
            }
            else if (auriga.transform.position.x < -Juego.LONGITUD)
            {
                returnValor = Vector3.Distance(new Vector3(-Juego.LONGITUD, 0.7f, 0.0f), auriga.transform.position);
            }
            else
            {
                returnValor = Vector3.Distance(new Vector3(Juego.LONGITUD, 0.7f, 0.0f), auriga.transform.position);
            }
        }
        return returnValor;
    }

    //Todas las instrucciones
    //=======================

    private void hundeAuriga(int momento)
    {
        // The flags and estado are set first. The rest of this method only moves or rebuilds
        // objects.
        muertoAuriga = true;
        estado = 0;
        // Only a non-default charioteer is replaced. Both paths leave the default charioteer at y
        // = -1.
        if (auriga.name != "Auriga" + id)
        {
            GameObject.Destroy(auriga);
            auriga = (GameObject)GameObject.Instantiate(aurigaDefecto,
                new Vector3(cuadriga.transform.position.x, -1.0f, cuadriga.transform.position.z), Quaternion.identity);
            auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
            auriga.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            auriga.name = "Auriga" + id;
        }
        else
        {
            auriga.transform.position = new Vector3(auriga.transform.position.x, -1.0f, auriga.transform.position.z);
        }
        // The tunic, the head and, for the leader, the leader marker are all lowered to the same y
        // = -1 as the charioteer.
        aurigaColor.transform.position = new Vector3(aurigaColor.transform.position.x, -1.0f, aurigaColor.transform.position.z);
        aurigaCabeza.transform.position = new Vector3(aurigaCabeza.transform.position.x, -1.0f, aurigaCabeza.transform.position.z);
        if (esLider && aurigaLider != null)
        {
            aurigaLider.transform.position = new Vector3(aurigaLider.transform.position.x, -1.0f, aurigaLider.transform.position.z);
        }
		// momento runs in blocks of 200 per sector, four sectors in all. For example, momento 450
		// gives sector 2, so only desplazamientoSegmento[3] is cleared. A momento of 600 or more
		// clears nothing.
		int sector = (int)(momento/200.0f);
		for(int i=sector+1;i<4;i++)
        {
			desplazamientoSegmento[i] = 0;
		}
		// At top speed the chariot loses the acceleration plus up to a quarter of it again, at
		// random. With aceleracionCuadriga 2 the loss is between 2 and 2.5, and the speed never
		// drops below 5.
		if(velocidadActual >= velocidadMaxima)
        {
			velocidadActual -= aceleracionCuadriga+((aceleracionCuadriga/4.0f)*Random.value);
			if(velocidadActual < 5.0f)
            {
				velocidadActual = 5.0f;
			}
			framesCaballos();
		}
        // A stunned player's stars are destroyed and both stun flags are cleared.
        if (estrellas != null)
        {
			atontado = false;
			futuroAtontado = false;
			GameObject.Destroy(estrellas);
			estrellas = null;
		}
		borraInfo(true);
    }
	
	private void hundeCuadriga(int momento)
    {
        muertoCuadriga = true;
        estado = 0;
        // With the charioteer still alive, it becomes the dragged version at the chariot's
        // position. Its tunic is rebuilt as well, carrying over the old tunic colour.
        if (!muertoAuriga)
        {
            GameObject.Destroy(auriga);
            auriga = (GameObject)GameObject.Instantiate(aurigaArrastre,
                new Vector3(cuadriga.transform.position.x, cuadriga.transform.position.y, cuadriga.transform.position.z), Quaternion.identity);
            auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
            auriga.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            auriga.name = "AurigaArrastre" + id;
            if (cuadriga.name.Contains("sin"))
            {
                switch (cuadriga.name[cuadriga.name.IndexOf("sin_") + 4])
                {
                    case '0':
                        auriga.renderer.material.mainTexture = aurigaArrastreSin0;
                        break;
                    case '1':
                        auriga.renderer.material.mainTexture = aurigaArrastreSin1;
                        break;
                    case '2':
                        auriga.renderer.material.mainTexture = aurigaArrastreSin2;
                        break;
                    case '3':
                        auriga.renderer.material.mainTexture = aurigaArrastreSin3;
                        break;
                }
            }
            // The colour is read before the old tunic is destroyed, because it is lost once that
            // object is gone.
            Color colorTunica = aurigaColor.renderer.material.color;
            GameObject.Destroy(aurigaColor);
            aurigaColor = (GameObject)GameObject.Instantiate(aurigaColoresArrastre,
                new Vector3(cuadriga.transform.position.x, 2.5f, cuadriga.transform.position.z), Quaternion.identity);
            aurigaColor.transform.eulerAngles = cuadriga.transform.eulerAngles;
            aurigaColor.renderer.material.color = colorTunica;
            aurigaColor.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            aurigaColor.name = "AurigaColoresArrastre" + id;
            // The head and the leader marker stay in place, but they are resynchronised to the
            // same animation start index.
            aurigaCabeza.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            if (esLider && aurigaLider != null)
            {
                aurigaLider.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            }
        }
        // The chariot always sinks to y = -1, whether or not the charioteer had already died.
        cuadriga.transform.position = new Vector3(cuadriga.transform.position.x, -1.0f, cuadriga.transform.position.z);
        int sector = (int)(momento / 200.0f);
        for (int i = sector + 1; i < 4; i++)
        {
            desplazamientoSegmento[i] = 0;
        }
		borraInfo(true);		
	}
	
	public void addEvento(int momento,string evento)
    {
        // A "muerte" event at moment 799 is dropped without being stored.
        if (momento == 799 && evento.Contains("muerte"))
        {
            return;
        }
        int modificador = 0;
		// Keys are the moment padded to three digits plus "." and a counter, so for moments 0–999
		// text order follows numeric order. For example, 42 becomes "042.0".
		string indice = string.Empty;
		if(momento > 99)
        {
			indice += string.Empty+momento+'.'+modificador;
		}else if(momento > 9)
        {
			indice += "0"+momento+'.'+modificador;
		}else
        {
			indice += "00"+momento+'.'+modificador;
		}
		int maxLoops = 0;
		// When the key already exists, the counter goes up until a free key is found, such as
		// "042.1". This lets several events share one moment. The search stops after 99999 tries.
		while(eventosTurno.Contains(indice) && maxLoops < 99999)
        {
			maxLoops++;
			modificador++;
			if(momento > 99)
            {
				indice = string.Empty+momento+'.'+modificador;
			}else if(momento > 9)
            {
				indice = "0"+momento+'.'+modificador;
			}else
            {
				indice = "00"+momento+'.'+modificador;
			}
		}
		eventosTurno.Add(indice,evento);
	}
	
	/// <summary>
	/// Runs every stored event whose moment prefix is at or below momento, always taking index 0 of
	/// the sorted list and removing it afterwards. The result is the last non-zero value returned
	/// by ejecutaEvento, or 0 if every call returned 0 or nothing was due.
	/// </summary>
	public int ejecutaEventos(int momento, int sectorLider, ref ArrayList listaNaufragia)
    {
        int returnValor = 0;
        if (eventosTurno.Count > 0)
        {
            int retorno = 0;
			string indice = (string)eventosTurno.GetKey(0);
			int maxLoops = 0;
			// The moment is the part of the key before the ".". Because keys are kept sorted, the
			// loop stops at the first event that is still in the future.
			while(momento >= System.Convert.ToInt32(indice.Substring(0,indice.IndexOf('.'))) && maxLoops < 99999)
            {
				maxLoops++;
				retorno = ejecutaEvento((string)eventosTurno.GetByIndex(0),momento,sectorLider, ref listaNaufragia);
                if (retorno != 0)
                {
					returnValor = retorno;
				}
				eventosTurno.RemoveAt(0);
				// The list is checked for emptiness before the next key is read, since GetKey(0)
				// cannot be called on an empty list.
				if(eventosTurno.Count == 0)
                {
					break;
				}
				indice = (string)eventosTurno.GetKey(0);
			}
		}
		return returnValor;
	}
}

/*
 * Keeps every active event effect object pinned to the part of this player's chariot it belongs
 * to, runs the turn's queued events, and spawns a wreck for a destroyed horse. actualizaEventos
 * walks eventosEnCurso, drops entries whose object is gone, and matches each object's name against
 * patterns built from the literal prefix, id and an index. The match picks an anchor (chariot, a
 * horse, or the driver's head) and an offset. Inside the ±Juego.LONGITUD X band, offsets are
 * axis-aligned and mirrored by the sign of Z; outside it, they are rotated by a Y angle.
 * comprobarEventosTurno passes each queued turn event to ejecutaEvento and then empties the queue,
 * while colocarCaballoDestrozado adds any spawned horse wreck to the shared listaNaufragia.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Jugador : MonoBehaviour
{
	/// <summary>
	/// Moves each tracked event object to its anchor for this player. Names that match no pattern
	/// leave the object where it is, as does a match with an empty branch.
	/// </summary>
	public void actualizaEventos()
	{
		// Uses an index loop because entries are removed in place while walking the list.
		for(int c=0; c<eventosEnCurso.Count; c++)
		{
			// A destroyed GameObject compares equal to null through Unity's overloaded ==, so
			// effects destroyed elsewhere are pruned here.
			if((GameObject)eventosEnCurso[c]==null)
			{
				eventosEnCurso.RemoveAt(c);
				// After RemoveAt, the next entry shifts into slot c; stepping back keeps it from
				// being skipped.
				c--;
			}
			else
			{
				GameObject evento = (GameObject)eventosEnCurso[c];
				// The name is the only key used to decide how the object is placed.
				string eventoName = evento.name;
				// The pattern is a string concatenation, so for id 3 this compares against
				// "flip30".
				if(eventoName == "flip"+id+0)
				{
					// Selects axis-aligned offsets when X lies strictly inside (-LONGITUD,
					// LONGITUD), or when enSalida is set and X ≥ -LONGITUD. The Z sign then picks
					// one of two mirrored offsets.
					if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
					{
						if(dameZ()<0)
							evento.transform.position = new Vector3(dameX()-4.4f, 2, dameZ()-5.7f);
						else
							evento.transform.position = new Vector3(dameX()+4.4f, 2, dameZ()+5.7f);
					}
					else
					{
						// Converts the chariot's Y rotation from degrees to radians for the
						// rotated-offset branch.
						float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
						float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
						// Rotates the local offset (-4.4, -5.7) by the chariot angle. At 0° (cos
						// 1, sin 0) this gives (X-4.4, Z-5.7), the same as the Z<0 case above. At
						// 180° it gives (X+4.4, Z+5.7), the Z≥0 case.
						evento.transform.position = new Vector3(dameX()-4.4f*cosAlfa -5.7f*senAlfa, 2, dameZ()+4.4f*senAlfa -5.7f* cosAlfa);
						// Only this rotated branch copies the chariot's rotation; the axis-aligned
						// branch leaves the effect's rotation untouched.
						evento.transform.eulerAngles = cuadriga.transform.eulerAngles;
					}
				}
				else if(eventoName == "lacerarpierdelatigo"+id+0)
				{
					// Follows the driver's head position at a fixed height of 3.5 but takes its
					// facing from the chariot.
					evento.transform.position = new Vector3(aurigaCabeza.transform.position.x, 3.5f, aurigaCabeza.transform.position.z);
					evento.transform.eulerAngles = cuadriga.transform.eulerAngles;
				}
				else if(eventoName == "lacerarfrenada"+id+0)
				{
					// Centred on the chariot at height 2 and turned with it.
					evento.transform.position = new Vector3(cuadriga.transform.position.x, 2f, cuadriga.transform.position.z);
					evento.transform.eulerAngles = cuadriga.transform.eulerAngles;
				}
				else if(eventoName == "laceraracelere"+id+0)
				{
					// Same placement as the previous case.
					evento.transform.position = new Vector3(cuadriga.transform.position.x, 2f, cuadriga.transform.position.z);
					evento.transform.eulerAngles = cuadriga.transform.eulerAngles;
				}
				else if(eventoName == "muerteaurigai"+id+0)
				{
					// Death markers follow the chariot at height 3.4 without copying its rotation.
					evento.transform.position = new Vector3(cuadriga.transform.position.x, 3.4f, cuadriga.transform.position.z);
				}
				else if(eventoName == "muerteaurigad"+id+0)
				{
					evento.transform.position = new Vector3(cuadriga.transform.position.x, 3.4f, cuadriga.transform.position.z);
				}
				else if(eventoName == "muerteaurigah"+id+0)
				{
					//para errores no se pone nada y el evento se queda en su sitio
				}
				else if(eventoName == "muertecuadrigai"+id+0)
				{
					// Follows the chariot at height 3.4 with no rotation copied.
					evento.transform.position = new Vector3(cuadriga.transform.position.x, 3.4f, cuadriga.transform.position.z);
				}
				else if(eventoName == "muertecuadrigad"+id+0)
				{
					evento.transform.position = new Vector3(cuadriga.transform.position.x, 3.4f, cuadriga.transform.position.z);
				}
				else if(eventoName == "muertecuadrigav"+id+0)
				{
					// This variant sits higher (4) and, unlike the other chariot death markers,
					// also turns with the chariot.
					evento.transform.position = new Vector3(cuadriga.transform.position.x, 4f, cuadriga.transform.position.z);
					evento.transform.eulerAngles = cuadriga.transform.eulerAngles;
				}
				else if(eventoName == "danolanzamiento"+id+0)
				{
					// Adds an estado != -1 check. With estado at -1, the rotated branch is used
					// even inside the X band.
					if(estado!=-1 && ((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD)))
					{
						if(dameZ()<0)
							evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+1.8f, 3.5f, aurigaCabeza.transform.position.z-3.6f);
						else
							evento.transform.position = new Vector3(aurigaCabeza.transform.position.x-1.8f, 3.5f, aurigaCabeza.transform.position.z+3.6f);
					}
					else
					{
						// The angle here comes from the driver's head, not from the chariot.
						float cosAlfa = Mathf.Cos( aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
						float senAlfa = Mathf.Sin(  aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
						// Rotates local offset (1.8, -3.6). At 0° this gives (hx+1.8, hz-3.6),
						// matching the Z<0 straight case.
						evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+1.8f*cosAlfa -3.6f*senAlfa, 3.5f, aurigaCabeza.transform.position.z-1.8f*senAlfa -3.6f* cosAlfa);
					}
				}
				else
				{
					// Set on the first match; it ends the horse loop and keeps the wheel loop from
					// running at all.
					bool haEncontrado=false;
					// Tries horse indices 0 to 3 against each horse pattern. For id 2 and horse 3,
					// the first pattern is "danofustigar23".
					for(int caballo=0; caballo<4 && !haEncontrado; caballo++)
					{
						if(eventoName == "danofustigar"+id+caballo)
						{
							haEncontrado=true;
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(dameZ()<0)
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x-1.9f, 2, caballos[caballo].transform.position.z);
								else
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+1.9f, 2, caballos[caballo].transform.position.z);
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								// Rotated form of the ±1.9 X offset. At 0° this gives x-1.9 and no
								// Z shift, matching the Z<0 case.
								evento.transform.position = new Vector3(caballos[caballo].transform.position.x-1.9f*cosAlfa, 2, caballos[caballo].transform.position.z+1.9f*senAlfa);
							}
						}
						else if(eventoName == "danocaballocurva"+id+caballo)
						{
							// Places the effect on the opposite X side from the fustigar case
							// (+1.8 when Z<0).
							haEncontrado=true;
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(dameZ()<0)
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+1.8f, 2, caballos[caballo].transform.position.z);
								else
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x-1.8f, 2, caballos[caballo].transform.position.z);
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								evento.transform.position = new Vector3(caballos[caballo].transform.position.x+1.8f*cosAlfa, 2, caballos[caballo].transform.position.z-1.8f*senAlfa);
							}
						}
						else if(eventoName == "danocaballolatigo"+id+caballo+0)
						{
							// The trailing 0 in the pattern separates this variant from the one
							// ending in 1, for example "danocaballolatigo120" for id 1 and horse
							// 2.
							haEncontrado=true;
							// Horses 0 and 2 take the Z offset with the opposite sign to horses 1
							// and 3.
							if(caballo==0 || caballo==2)
							{
								if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x, 2, caballos[caballo].transform.position.z-3.4f);
									else
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x, 2, caballos[caballo].transform.position.z+3.4f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									// At 0° this gives (hx, hz-3.4), matching the Z<0 case for
									// horses 0 and 2.
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x-3.4f*senAlfa, 2, caballos[caballo].transform.position.z-3.4f* cosAlfa);
								}
							}
							else
							{
								if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x, 2, caballos[caballo].transform.position.z+3.4f);
									else
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x, 2, caballos[caballo].transform.position.z-3.4f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									// Mirror of the rotated offset used for horses 0 and 2. At 0°
									// it gives hz+3.4.
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+3.4f*senAlfa, 2, caballos[caballo].transform.position.z+3.4f* cosAlfa);
								}
							}
						}
						else if(eventoName == "danocaballolatigo"+id+caballo+1)
						{
							// Same as the previous variant plus a 2-unit shift along the chariot's
							// X axis.
							haEncontrado=true;
							if(caballo==0 || caballo==2)
							{
								if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x+2, 2, caballos[caballo].transform.position.z-3.4f);
									else
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x-2, 2, caballos[caballo].transform.position.z+3.4f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									// Rotated local offset (2, -3.4). At 0° this gives (hx+2,
									// hz-3.4), matching the Z<0 straight case.
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+2*cosAlfa-3.4f*senAlfa, 2, caballos[caballo].transform.position.z-2*senAlfa-3.4f* cosAlfa);
								}
							}
							else
							{
								if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x+2, 2, caballos[caballo].transform.position.z+3.4f);
									else
										evento.transform.position = new Vector3(caballos[caballo].transform.position.x-2, 2, caballos[caballo].transform.position.z-3.4f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
									// Rotated local offset (2, 3.4). At 0° this gives (hx+2,
									// hz+3.4).
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+2*cosAlfa+3.4f*senAlfa, 2, caballos[caballo].transform.position.z-2*senAlfa+3.4f* cosAlfa);
								}
							}
						}
						else if(eventoName == "danocaballochoque"+id+caballo+0)
						{
							haEncontrado=true;
							// Collision variant 0 sits directly on the horse with no offset and no
							// band test.
							evento.transform.position = new Vector3(caballos[caballo].transform.position.x, 2, caballos[caballo].transform.position.z);
						}
						else if(eventoName == "danocaballochoque"+id+caballo+1)
						{
							haEncontrado=true;
							// Collision variants 1 and 2 are mirror images: 2 units to one side
							// along X, or to the other.
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(dameZ()<0)
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x-2, 2, caballos[caballo].transform.position.z);
								else
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+2, 2, caballos[caballo].transform.position.z);
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								// At 0° this gives hx-2, matching the Z<0 straight case.
								evento.transform.position = new Vector3(caballos[caballo].transform.position.x-2*cosAlfa, 2, caballos[caballo].transform.position.z+2*senAlfa);
							}
						}
						else if(eventoName == "danocaballochoque"+id+caballo+2)
						{
							haEncontrado=true;
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(dameZ()<0)
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+2, 2, caballos[caballo].transform.position.z);
								else
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x-2, 2, caballos[caballo].transform.position.z);
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								// At 0° this gives hx+2, matching the Z<0 straight case.
								evento.transform.position = new Vector3(caballos[caballo].transform.position.x+2*cosAlfa, 2, caballos[caballo].transform.position.z-2*senAlfa);
							}
						}
						else if(eventoName == "danocaballofrontal"+id+caballo)
						{
							haEncontrado=true;
							// Offset 3.5 units along X from the horse, in the same direction as
							// the danocaballocurva offset but larger.
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(dameZ()<0)
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x+3.5f, 2, caballos[caballo].transform.position.z);
								else
									evento.transform.position = new Vector3(caballos[caballo].transform.position.x-3.5f, 2, caballos[caballo].transform.position.z);
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								// At 0° this gives hx+3.5, matching the Z<0 straight case.
								evento.transform.position = new Vector3(caballos[caballo].transform.position.x+3.5f*cosAlfa, 2, caballos[caballo].transform.position.z-3.5f*senAlfa);
							}
						}
						else if(eventoName == "muertecaballo"+id+caballo)
						{
							haEncontrado=true;
							// Horse death marker at height 3.4 above that horse, with no band
							// test.
							evento.transform.position = new Vector3(caballos[caballo].transform.position.x, 3.4f, caballos[caballo].transform.position.z);
						}
					}
					// Skipped when a horse pattern already matched. Wheels 0 and 1 lie on opposite
					// sides, ±2.5 in Z.
					for(int rueda=0; rueda<2 && !haEncontrado; rueda++)
					{
						if(eventoName == "danoruedasuelo"+id+rueda)
						{
							haEncontrado=true;
							// Wheel 0 sits at Z+2.5 when Z<0, and wheel 1 at Z-2.5; both swap when
							// Z≥0.
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(rueda==0)
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(dameX()-4.4f, 2, dameZ()+2.5f);
									else
										evento.transform.position = new Vector3(dameX()+4.4f, 2, dameZ()-2.5f);
								}
								else
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(dameX()-4.4f, 2, dameZ()-2.5f);
									else
										evento.transform.position = new Vector3(dameX()+4.4f, 2, dameZ()+2.5f);
								}
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								// Rotated local offsets (-4.4, ±2.5). At 0°, wheel 0 gives (X-4.4,
								// Z+2.5), matching its Z<0 straight case.
								if(rueda==0)
									evento.transform.position = new Vector3(dameX()-4.4f*cosAlfa+2.5f*senAlfa, 2, dameZ()+4.4f*senAlfa+2.5f* cosAlfa);
								else
									evento.transform.position = new Vector3(dameX()-4.4f*cosAlfa-2.5f*senAlfa, 2, dameZ()+4.4f*senAlfa-2.5f* cosAlfa);
							}
						}
						else if(eventoName == "danoruedachoque"+id+rueda+0)
						{
							// Collision variant 0 uses exactly the same positions as the
							// ground-damage case.
							haEncontrado=true;
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(rueda==0)
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(dameX()-4.4f, 2, dameZ()+2.5f);
									else
										evento.transform.position = new Vector3(dameX()+4.4f, 2, dameZ()-2.5f);
								}
								else
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(dameX()-4.4f, 2, dameZ()-2.5f);
									else
										evento.transform.position = new Vector3(dameX()+4.4f, 2, dameZ()+2.5f);
								}
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								if(rueda==0)
									evento.transform.position = new Vector3(dameX()-4.4f*cosAlfa+2.5f*senAlfa, 2, dameZ()+4.4f*senAlfa+2.5f* cosAlfa);
								else
									evento.transform.position = new Vector3(dameX()-4.4f*cosAlfa-2.5f*senAlfa, 2, dameZ()+4.4f*senAlfa-2.5f* cosAlfa);
							}
						}
						else if(eventoName == "danoruedachoque"+id+rueda+1)
						{
							// Collision variant 1 moves the marker from 4.4 to 2.8 units along X;
							// the side offsets are unchanged.
							haEncontrado=true;
							if((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD))
							{
								if(rueda==0)
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(dameX()-2.8f, 2, dameZ()+2.5f);
									else
										evento.transform.position = new Vector3(dameX()+2.8f, 2, dameZ()-2.5f);
								}
								else
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(dameX()-2.8f, 2, dameZ()-2.5f);
									else
										evento.transform.position = new Vector3(dameX()+2.8f, 2, dameZ()+2.5f);
								}
							}
							else
							{
								float cosAlfa = Mathf.Cos( cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								float senAlfa = Mathf.Sin(  cuadriga.transform.eulerAngles.y *Mathf.PI/180);
								// At 0°, wheel 0 gives (X-2.8, Z+2.5) and wheel 1 gives (X-2.8,
								// Z-2.5).
								if(rueda==0)
									evento.transform.position = new Vector3(dameX()-2.8f*cosAlfa+2.5f*senAlfa, 2, dameZ()+2.8f*senAlfa+2.5f* cosAlfa);
								else
									evento.transform.position = new Vector3(dameX()-2.8f*cosAlfa-2.5f*senAlfa, 2, dameZ()+2.8f*senAlfa-2.5f* cosAlfa);
							}
						}
						else if(eventoName == "danoaurigai"+id+rueda)
						{
							// Here the loop index chooses the X offset from the driver's head: 1.8
							// for index 0, 0.4 for index 1. Z stays at -3.6 on the Z<0 side.
							haEncontrado=true;
							if(rueda==0)
							{
								// As with danolanzamiento, estado at -1 forces the rotated branch.
								if(estado!=-1 && ((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD)))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+1.8f, 3.5f, aurigaCabeza.transform.position.z-3.6f);
									else
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x-1.8f, 3.5f, aurigaCabeza.transform.position.z+3.6f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									// Same rotation as danolanzamiento, with local offset (1.8,
									// -3.6).
									evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+1.8f*cosAlfa -3.6f*senAlfa, 3.5f, aurigaCabeza.transform.position.z-1.8f*senAlfa -3.6f* cosAlfa);
								}
							}
							else
							{
								if(estado!=-1 && ((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD)))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+0.4f, 3.5f, aurigaCabeza.transform.position.z-3.6f);
									else
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x-0.4f, 3.5f, aurigaCabeza.transform.position.z+3.6f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									// Local offset (0.4, -3.6). At 0° this gives (hx+0.4, hz-3.6).
									evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+0.4f*cosAlfa -3.6f*senAlfa, 3.5f, aurigaCabeza.transform.position.z-0.4f*senAlfa -3.6f* cosAlfa);
								}
							}
						}
						else if(eventoName == "danoaurigad"+id+rueda)
						{
							// Mirrors danoaurigai in Z: +3.6 on the Z<0 side, with the same 1.8
							// and 0.4 X offsets.
							haEncontrado=true;
							if(rueda==0)
							{
								if(estado!=-1 && ((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD)))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+1.8f, 3.5f, aurigaCabeza.transform.position.z+3.6f);
									else
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x-1.8f, 3.5f, aurigaCabeza.transform.position.z-3.6f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									// At 0° this gives (hx+1.8, hz+3.6), matching the Z<0 straight
									// case.
									evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+1.8f*cosAlfa +3.6f*senAlfa, 3.5f, aurigaCabeza.transform.position.z-1.8f*senAlfa +3.6f* cosAlfa);
								}
							}
							else
							{
								if(estado!=-1 && ((enSalida && dameX()>=-Juego.LONGITUD) || (dameX()>-Juego.LONGITUD && dameX()<Juego.LONGITUD)))
								{
									if(dameZ()<0)
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+0.4f, 3.5f, aurigaCabeza.transform.position.z+3.6f);
									else
										evento.transform.position = new Vector3(aurigaCabeza.transform.position.x-0.4f, 3.5f, aurigaCabeza.transform.position.z-3.6f);
								}
								else
								{
									float cosAlfa = Mathf.Cos( aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									float senAlfa = Mathf.Sin(  aurigaCabeza.transform.eulerAngles.y *Mathf.PI/180);
									// At 0° this gives (hx+0.4, hz+3.6).
									evento.transform.position = new Vector3(aurigaCabeza.transform.position.x+0.4f*cosAlfa +3.6f*senAlfa, 3.5f, aurigaCabeza.transform.position.z-0.4f*senAlfa +3.6f* cosAlfa);
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs every queued turn event once, in index order, then empties the queue. listaNaufragia is
	/// passed through by reference so ejecutaEvento can add wreck objects to it.
	/// </summary>
	public void comprobarEventosTurno(int sectorLider, ref ArrayList listaNaufragia)
	{
		// With an empty queue the loop is skipped, but the Clear below still runs.
		if(eventosTurno.Count > 0)
		{
			for(int i=0; i<eventosTurno.Count; i++)
			{
				// Each stored value is cast to string, so a non-string value would throw
				// InvalidCastException. Count is re-read on every pass.
				this.ejecutaEvento((string)eventosTurno.GetByIndex(i), 799, sectorLider, ref listaNaufragia);
			}
		}
		// Clearing after the loop means each queued event fires at most once per call.
		eventosTurno.Clear();
	}
	
	/// <summary>
	/// Spawns a dead-horse prefab matching this horse's coat and records it in listaNaufragia.
	/// </summary>
	private void colocarCaballoDestrozado( int caballo, ref ArrayList listaNaufragia  )
	{
		// renderer.material gives the renderer's own material instance, whose name carries the "
		// (Instance)" suffix; the checks below depend on that.
		string nombreMaterialCaballo = caballos[caballo].renderer.material.name;
		GameObject caballoMuerto=null;
		
		if(nombreMaterialCaballo=="caballonegro (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoNegroMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballoblanco (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoBlancoMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballorojo (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoRojoMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballocrema (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoCremaMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballomarron (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoMarronMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballonaranja (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoNaranjaMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballooscuro (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoOscuroMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballochampan (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoChampanMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		else if(nombreMaterialCaballo=="caballogris (Instance)")
			caballoMuerto = (GameObject)UnityEngine.Object.Instantiate( caballoGrisMuerto, new Vector3( dameX(), 0.7f, dameZ() ), Quaternion.Euler(0,UnityEngine.Random.Range(0,360),0));
		
		
		// A material name matching none of the listed coats spawns nothing and leaves the list
		// unchanged.
		if(caballoMuerto!=null)
		{
			// The name has the form "horseMuerto" + id + horse index, for example "horseMuerto12"
			// for id 1 and horse 2.
			caballoMuerto.name = ("horseMuerto"+id+caballo);
			listaNaufragia.Add(caballoMuerto);
		}
	}
}

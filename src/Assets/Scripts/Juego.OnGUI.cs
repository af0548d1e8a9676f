/*
 * Draws the race screen's immediate-mode GUI each frame. It also commits a campaign race's results
 * to the persistent `Datos` component on `datosJugador`. `OnGUI` picks one of three exclusive
 * views from shared flags. The end-of-race menu (`mostrarMenuFin`) shows the ranking and the
 * campaign summary, or reset and exit buttons outside a campaign. The in-race HUD shows while no
 * curtain is moving and no restart is pending. The pre-race event or instructions panel
 * (`mostrarEvento`) shows otherwise. Several steps temporarily retint a shared `GUIStyle` or
 * `GUI.contentColor` and restore it, so later labels keep their normal colour. Any button that
 * sets `reiniciarNivel` closes the first two views on the following frames.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Juego : MonoBehaviour
{

    //Actualización de las variables de texto
    void OnGUI()
    {
        // `jugadorMiro` is the entry in `jugadores` selected by `miJugador`; the end menu, the HUD
        // buttons and the cost and header texts all read it, so `miJugador` must index a valid
        // player before the first GUI event.
        Jugador jugadorMiro = jugadores[miJugador];
       
        // The end menu is drawn only until a restart is requested; once `reiniciarNivel` is set,
        // neither this branch nor the in-race HUD runs again.
        if (mostrarMenuFin && !reiniciarNivel)
        {
            #region RANKING
            // Each ranking entry is a string whose first character selects its colour, so every
            // entry must be non-empty for the indexing below.
            if(ranking.Count > 0)
            {
				// Up to eight entries fit in one column. With 10 entries `indiceMedio` becomes 2:
				// indices 9 down to 2 fill the left column, and indices 1 and 0 go to a second
				// column at x = 400.
				int indiceMedio = -1;
				if (ranking.Count > 8)
				{
				    indiceMedio = ranking.Count - 8;
				}
                // Rows are stacked upward from the bottom edge, 30 pixels apart; with 8 entries
                // the topmost sits at Screen.height - 240.
                int alturaFija = Screen.height - 30;

                // Walking the list backwards places the last entry on the bottom row and earlier
                // entries above it.
                for (int i = ranking.Count - 1; i >= 0; i--)
                {
                    string rankingTexto = (string)ranking[i];
                    // The style's text colour is saved here and restored at the end of each
                    // iteration, so one entry's colour never leaks into the next label or into
                    // other users of `miInterfazMini`.
                    Color amarilloTemporal = miInterfazMini.normal.textColor;
                    // Digits '0' to '5' pick one of six fixed colours and are stripped from the
                    // displayed text; the same six-colour table appears in the leader lists below.
                    switch (rankingTexto[0])
                    {
                        case '0':
                            miInterfazMini.normal.textColor = new Color(1f, 1f, 1f);
                            rankingTexto = rankingTexto.Substring(1);
                            break;
                        case '1':
                            miInterfazMini.normal.textColor = new Color(0.83f, 0.11f, 0.11f);
                            rankingTexto = rankingTexto.Substring(1);
                            break;
                        case '2':
                            miInterfazMini.normal.textColor = new Color(0.02f, 0.29f, 1f);
                            rankingTexto = rankingTexto.Substring(1);
                            break;
                        case '3':
                            miInterfazMini.normal.textColor = new Color(0f, 0.75f, 0.11f);
                            rankingTexto = rankingTexto.Substring(1);
                            break;
                        case '4':
                            miInterfazMini.normal.textColor = new Color(0.87f, 0.82f, 0f);
                            rankingTexto = rankingTexto.Substring(1);
                            break;
                        case '5':
                            miInterfazMini.normal.textColor = new Color(0.68f, 0.19f, 0.67f);
                            rankingTexto = rankingTexto.Substring(1);
                            break;
                        // Any other leading character gives a grey label and is kept as part of
                        // the visible text.
                        default:
                            miInterfazMini.normal.textColor = new Color(0.7f, 0.7f, 0.7f);
                            break;
                    }
                    // Entries with an index below `indiceMedio` form the second column; when there
                    // are 8 or fewer entries `indiceMedio` is -1 and this never holds.
                    if (i < indiceMedio)
                    {
                        GUI.Label(new Rect(400, alturaFija, 390, 25), rankingTexto, miInterfazMini);
                    }
                    else
                    {
                        GUI.Label(new Rect(10, alturaFija, 390, 25), rankingTexto, miInterfazMini);
                    }
                    // After drawing the entry at `indiceMedio`, the height resets to the bottom
                    // row so the second column starts level with the first.
                    if (i == indiceMedio)
                    {
                        alturaFija = Screen.height - 30;
                    }
                    else
                    {
                        alturaFija = alturaFija - 30;
                    }
                    // Restores the colour saved at the start of this iteration.
                    miInterfazMini.normal.textColor = amarilloTemporal;
                }
			}
            #endregion

            #region CAMPAII
			// Campaign races show either the paid resurrection offer or the results header, and
			// always show the button that commits results.
			if (enCampana) 
			{
                // Resurrección por dinero
                int nivelCoste = jugadorMiro.modificadorAuriga + jugadorMiro.vidaAuriga - 4 + ((Evento.nombre == "heavy fog" || Evento.nombre == "sand storm") ? 1 : 0);
                // The cost index is `modificadorAuriga` + `vidaAuriga` - 4, plus 1 during "heavy
                // fog" or "sand storm". For example, 1 + 5 - 4 + 1 = 3 reads `costeAurigas[3]`.
                // That price is divided by 4 with `tieneMedico`, otherwise by 2, using integer
                // division. The offer appears only outside the iron campaign, when the auriga has
                // no life left, and when the player can afford it.
                if (!campanaIron && jugadorMiro.vidaAurigaActual == 0 && datosJugador.GetComponent<Datos>().sestercios >= (Costes.costeAurigas[nivelCoste] / ((datosJugador.GetComponent<Datos>().tieneMedico) ? 4 : 2)))
				{
					// Paying restores one point of life, so from the next GUI pass the condition
					// above fails and the results header replaces the offer.
					if (GUI.Button (new Rect (Screen.width / 2 - 163, 5, 356, 40), saveAuriga, miInterfaz))
					{
                        // Pagar por la resurrección
                        datosJugador.GetComponent<Datos>().sestercios -= Costes.costeAurigas[nivelCoste] / ((datosJugador.GetComponent<Datos>().tieneMedico) ? 4 : 2);
                        // Resucitar
                        jugadorMiro.vidaAurigaActual = 1;
					}
                    // The text repeats the same cost expression, so the shown price and the
                    // charged price stay equal only while both are edited together.
                    string textoCoste = "avoid death of the auriga. Cost: " + Costes.costeAurigas[nivelCoste] / ((datosJugador.GetComponent<Datos>().tieneMedico) ? 4 : 2) + " denarius";
                    // The label width is estimated as 11 pixels per character and centred on the
                    // screen.
                    GUI.Label(new Rect(Screen.width / 2 - 11 * textoCoste.Length / 2, 45, 11 * textoCoste.Length, 30), textoCoste, interfazTooltip);
				}
				else
				{
                // Cabecera de texto con triunfos, ganancias, victoria líder
			    int posY = 5; 
                // On screens 1024 pixels tall or less a shorter wording is used. A winner with
                // `apuesta` 10 and `odds` 3 shows " bet 40" (10 × (3 + 1)). A non-winner shows "
                // bet -10".
                if (Screen.height <= 1024)
                    GUI.Label (new Rect (10, posY, Screen.width - 10, 40), "WINNINGS " + ((jugadorMiro.posicionFinal == 1) ? (string.Empty + ganancias + ((apuesta > 0) ? " bet " + apuesta * (odds + 1) : string.Empty)) : (string.Empty + ganancias + ((apuesta > 0) ? " bet -" + apuesta : string.Empty))) + " denarius", miInterfazRoja);
				else
                    GUI.Label (new Rect (10, posY, Screen.width - 10, 40), "WINNINGS " + ((jugadorMiro.posicionFinal == 1) ? (string.Empty + ganancias + ((apuesta > 0) ? " plus bet " + apuesta * (odds + 1) : string.Empty)) : (string.Empty + ganancias + ((apuesta > 0) ? " minus bet " + apuesta : string.Empty))) + " denarius", miInterfazRoja);
				// `posY` advances after each header line, so lines that are skipped leave no gap.
				posY = posY + 45;
				// `liderGanador` is an index into `jugadores`; -1 means no leader line is drawn.
				if(liderGanador != -1) // Si no lider ganador (region p. ej.) no hay triunfo líder
				{
                    GUI.Label(new Rect(10, posY, 390, 40), "A LEADER WINS: ", miInterfazRoja);
					Color amarilloTemporal = miInterfazRoja.normal.textColor;
					// The winning leader's faction picks the same colours as the ranking; a
					// faction outside 0–5 keeps the style's current colour.
					switch(jugadores[liderGanador].faccion)
					{
					case 0:
						miInterfazRoja.normal.textColor = new Color(1f, 1f, 1f);
						break;
					case 1:
						miInterfazRoja.normal.textColor = new Color(0.83f, 0.11f, 0.11f);
						break;
					case 2:
						miInterfazRoja.normal.textColor = new Color(0.02f, 0.29f, 1f);
						break;
					case 3:
						miInterfazRoja.normal.textColor = new Color(0f, 0.75f, 0.11f);
						break;
					case 4:
						miInterfazRoja.normal.textColor = new Color(0.87f, 0.82f, 0f);
						break;
					case 5:
						miInterfazRoja.normal.textColor = new Color(0.68f, 0.19f, 0.67f);
						break;
					}
                    // The victory count comes from the local leader stored for that faction in
                    // `lideresLocales`, not from the player entry itself.
                    GUI.Label (new Rect (390, posY, Screen.width-10, 40), jugadores[liderGanador].nombre + " (" +((Lider)lideresLocales[jugadores[liderGanador].faccion]).triunfos + "V)", miInterfazRoja);
					miInterfazRoja.normal.textColor = amarilloTemporal;
					posY = posY + 45;
				}
				// Each dead-leader string ends with a faction digit that sets its colour and is
				// cut from the displayed text.
				if(lideresMuertos.Count > 0)
				{
					GUI.Label (new Rect(10,posY,196,25), "DEAD LEADERS: ", miInterfazMini);
					Color amarilloTemporal = miInterfazMini.normal.textColor;
					// Names are laid out left to right after the heading, starting at x = 196 just
					// past its width.
					int posX = 196;
					for(int j = 0; j < lideresMuertos.Count; j++)
					{
                        string liderTemporal = (string)lideresMuertos[j];
						// A final character outside '0'–'5' leaves the colour set by the previous
						// name, or the saved colour for the first one.
						switch(liderTemporal[liderTemporal.Length - 1])
						{
						case '0':
							miInterfazMini.normal.textColor = new Color(1f, 1f, 1f);
							break;
						case '1':
							miInterfazMini.normal.textColor = new Color(0.83f, 0.11f, 0.11f);
							break;
						case '2':
							miInterfazMini.normal.textColor = new Color(0.02f, 0.29f, 1f);
							break;
						case '3':
							miInterfazMini.normal.textColor = new Color(0f, 0.75f, 0.11f);
							break;
						case '4':
							miInterfazMini.normal.textColor = new Color(0.87f, 0.82f, 0f);
							break;
						case '5':
							miInterfazMini.normal.textColor = new Color(0.68f, 0.19f, 0.67f);
							break;
						}
						// Width is 13 pixels per character of the raw string, including the
						// faction digit. "Marcus2" gets 91 pixels, and the next name starts 91
						// pixels further right.
						int longitud = liderTemporal.Length * 13;
                        GUI.Label (new Rect(posX,posY,longitud,25), liderTemporal.Substring(0,liderTemporal.Length - 1), miInterfazMini);
						posX = posX + longitud;
					}
					miInterfazMini.normal.textColor = amarilloTemporal;
					posY = posY + 25;
				}
				// Same layout as the dead leaders, starting at x = 238 after the longer heading.
				// No `posY` advance follows because nothing is drawn below.
				if(lideresDanados.Count > 0)
				{
                    GUI.Label(new Rect(10, posY, 238, 25), "INJURED LEADERS: ", miInterfazMini);
					Color amarilloTemporal = miInterfazMini.normal.textColor;
					// Starts injured-leader names just past the heading's width.
					int posX = 238;
					for(int j = 0; j < lideresDanados.Count; j++)
					{
                        string liderTemporal = (string)lideresDanados[j];
						switch(liderTemporal[liderTemporal.Length - 1])
						{
						case '0':
							miInterfazMini.normal.textColor = new Color(1f, 1f, 1f);
							break;
						case '1':
							miInterfazMini.normal.textColor = new Color(0.83f, 0.11f, 0.11f);
							break;
						case '2':
							miInterfazMini.normal.textColor = new Color(0.02f, 0.29f, 1f);
							break;
						case '3':
							miInterfazMini.normal.textColor = new Color(0f, 0.75f, 0.11f);
							break;
						case '4':
							miInterfazMini.normal.textColor = new Color(0.87f, 0.82f, 0f);
							break;
						case '5':
							miInterfazMini.normal.textColor = new Color(0.68f, 0.19f, 0.67f);
							break;
						}
						int longitud = liderTemporal.Length * 13;
						GUI.Label (new Rect(posX,posY,longitud,25), liderTemporal.Substring(0,liderTemporal.Length - 1), miInterfazMini);
						posX = posX + longitud;
					}
					miInterfazMini.normal.textColor = amarilloTemporal;
				}
				}

				// Clicking commits all campaign results in one pass. In order it updates
				// statistics and difficulty, a random extras flag, regional prestige, the stored
				// team list, and local and global leaders. It then checks the Circus Maximus
				// unlock and requests a restart. `GUI.Button` reports a click only once, so this
				// block runs once per press.
				if (GUI.Button(new Rect (Screen.width - 170, 5, 164, 40), city, miInterfaz)) 
				{
					// These flags ride along to the next scene through the persistent `Datos`
					// object.
					datosJugador.GetComponent<Datos>().inicioAvanzado = true;
					datosJugador.GetComponent<Datos>().sonidoActivado = soundAct;
					// Estadísticas update, First y dificultad
					int hardModeM = datosJugador.GetComponent<Datos>().hardMode;
					// `estadisticas` must hold at least six '|'-separated integers, or the parse
					// fails. Slot 0 counts races, slots 1–4 count first, second, third and other
					// finishes, and slot 5 counts losses of the auriga.
					int[] statsM = new int[6];
					string[] estadisticasSep = null;
					string estadisticasStr = datosJugador.GetComponent<Datos>().estadisticas;
					char[] caracteresSeparacionEstadisticas = { '|' };
					// The same separator array is reused later for the Circus Maximus triumph
					// list.
					estadisticasSep = estadisticasStr.Split(caracteresSeparacionEstadisticas);
					for (int i = 0; i < 6; i++) {
						statsM[i] = Convert.ToInt32(estadisticasSep[i]);
					}
					// The race counter is raised first, so it is at least 1 when `prob` divides by
					// it later.
					statsM[0]++;
					// A dead, escaped or state -1 auriga always lowers difficulty by one and
					// counts in slot 5, whatever its finishing position.
					if(jugadorMiro.muertoAuriga || jugadores[miJugador].estado == -1 || jugadores[miJugador].escapadoAuriga)
					{
						hardModeM = hardModeM - 1;
                        statsM[5]++;
                    }
					else
					{
						// First place always raises difficulty. Second raises it only from below
						// 1, third only from below 0, and any other place lowers it only from
						// above 0. Starting at 0: second gives 1, third stays 0, fourth stays 0.
						switch (jugadorMiro.posicionFinal) 
                        {
							case 1:
								hardModeM++;
                                statsM[1]++;
                                break;
							case 2:
								// Second place can lift difficulty to at most 1 this way.
								if (hardModeM < 1) {
									hardModeM++;
								}
								statsM[2]++;
								break;
							case 3:
								if (hardModeM < 0)
								{
									hardModeM++;
								}
                                statsM[3]++;
                                break;
							default:
								if(hardModeM > 0)
								{
									hardModeM--;
								}
                                statsM[4]++;
                                break;
						}
					}
					// Statistics are written back in the same six-slot order they were read.
					datosJugador.GetComponent<Datos>().estadisticas = string.Empty + statsM[0] + "|" + statsM[1] + "|" + statsM[2] + "|" + statsM[3] + "|" + statsM[4] + "|" + statsM[5];
					// Límites de dificultad
					if(hardModeM > 2)
					{
						// The upper bound: a win at difficulty 2 computes 3 and is cut back to 2.
						hardModeM = 2;
					}
					else if (hardModeM < -1)
					{
						hardModeM = -1;
					}
					// After clamping, difficulty always lies between -1 and 2. A loss at -1
					// computes -2 and is stored as -1.
					datosJugador.GetComponent<Datos>().hardMode = hardModeM;
                    // Aurigas extras update
                    if (UnityEngine.Random.Range(0, 2) == 0)
						datosJugador.GetComponent<Datos>().aurigasExtras = false;
					else
						datosJugador.GetComponent<Datos>().aurigasExtras = true;
                    // Prestigio update
				    int triunfoEfectivo = ganancias;
			        // Prestige gained equals this race's `ganancias`, doubled in "CONSTANTINOPLE".
			        if (datosJugador.GetComponent<Datos>().circo == "CONSTANTINOPLE")
					    triunfoEfectivo = ganancias * 2;
                    // Only the seven listed regions receive prestige; any other region value adds
                    // nothing.
                    switch (datosJugador.GetComponent<Datos>().region)
                    {
                        // Prestigio maestrías actualizado
                        case "Hispania":
                            datosJugador.GetComponent<Datos>().prestigioHispania += triunfoEfectivo;
                            break;
                        case "Galia":
                            datosJugador.GetComponent<Datos>().prestigioGalia += triunfoEfectivo;
                            break;
                        case "Italia":
                            datosJugador.GetComponent<Datos>().prestigioItalia += triunfoEfectivo;
                            break;
                        case "Macedonia":
                            datosJugador.GetComponent<Datos>().prestigioMacedonia += triunfoEfectivo;
                            break;
                        case "Syria":
                            datosJugador.GetComponent<Datos>().prestigioSyria += triunfoEfectivo;
                            break;
                        case "Aegyptus":
                            datosJugador.GetComponent<Datos>().prestigioAegyptus += triunfoEfectivo;
                            break;
                        case "Africa":
                            datosJugador.GetComponent<Datos>().prestigioAfrica += triunfoEfectivo;
                            break;
                    }
                    // Líderes y equipos update
					string[] equiposConRacha = null;
				    // `equipos` must split into at least four '|'-separated slots, since all four
				    // are indexed below.
				    string equiposConRachaS = datosJugador.GetComponent<Datos>().equipos;
				    equiposConRacha = equiposConRachaS.Split('|');
				    // `enCarrera` selects which of the four team slots raced.
				    int equipoDePartida = datosJugador.GetComponent<Datos>().enCarrera;
					string equiposBuenos = string.Empty;
					string equiposMalos = string.Empty;
					// Two copies of the team list are built. `equiposBuenos` replaces the raced
					// slot with the auriga's updated text. `equiposMalos` does the same but leaves
					// that slot empty if the auriga died. From "A|B|C|D" with slot 1 updated to X,
					// these give "A|X|C|D" and, after a death, "A||C|D".
					for (int i = 0; i < 4; i++)
					{
                        if (i != equipoDePartida)
						{
							equiposBuenos = equiposBuenos + equiposConRacha[i];
							equiposMalos = equiposMalos + equiposConRacha[i];
						}
						else
						{
							// The player's `enCadena` serialises the raced team, taking the stored
							// slot and the circus as input.
							string nuevoEquipoTemp = jugadorMiro.enCadena(equiposConRacha[i],datosJugador.GetComponent<Datos>().circo); 
							equiposBuenos = equiposBuenos + nuevoEquipoTemp;
							// An empty slot in `equiposMalos` means the dead auriga cannot be
							// chosen as a replacement leader below.
							if (!jugadores[miJugador].muertoAuriga)
							{
								equiposMalos = equiposMalos + nuevoEquipoTemp;
							}
						}
                        // Separators go between slots only, so four slots produce exactly three
                        // '|'.
                        if (i != 3)
						{
							equiposBuenos = equiposBuenos + '|';
							equiposMalos = equiposMalos + '|';
						}
					}
					// Only the list that keeps the raced auriga is saved; `equiposMalos` is used
					// only within this handler.
					datosJugador.GetComponent<Datos>().equipos = equiposBuenos;
					// Leaders whose auriga died in this race are replaced. A surviving leader of
					// another faction who lost life instead stores the lost amount plus one in its
					// local leader's `A`. For example, 5 life with 3 left stores 3.
					for (int i = 0; i < EQUIPOS; i++)
					{
						if(jugadores[i].esLider)
						{
							// A dead leader is replaced either by a newly generated leader or, for
							// the player's faction, by the strongest team stored in
							// `equiposMalos`.
							if (jugadores[i].muertoAuriga)
							{
								bool cabria = false;
								// `cabria` records whether a generated leader was created, and
								// `maxVicC` stays 0 for factions other than the player's.
								int maxVicC = 0;
								// Datos carrera para mis lideres		
								if(jugadores[i].faccion == jugadores[miJugador].faccion)
								{
									// For the player's faction, `maxVicC` is the highest triumph
									// count among the remaining stored teams, as computed by
									// `Lider.dimeMaxTriunfos`.
									maxVicC = Lider.dimeMaxTriunfos(equiposMalos);
								}
								// Aleatorios probabilidad y valor de triunfo
                                int victoriasAleatorio = 2; 
								// The generated leader starts with 2 triumphs. If the dead leader
								// had more than 3, an integer `Random.Range` with an exclusive
								// upper bound is used instead. With 6 triumphs, `Range(2, 5)`
								// yields 2, 3 or 4.
								if (((Lider)lideresLocales[jugadores[i].faccion]).triunfos > 3)
								{
									victoriasAleatorio = UnityEngine.Random.Range(2, ((Lider)lideresLocales[jugadores[i].faccion]).triunfos - 1);	
								}
								// For other factions `maxVicC` is 0, so a generated leader is
								// always created. For the player's faction a generated leader wins
								// only if it beats every stored team.
								if (victoriasAleatorio > maxVicC)
								{
									// Nacimiento de un líder con nombre aleatorio
									// Nacionalidad aleatoria 
									string regionTemporal = datosJugador.GetComponent<Datos>().region;
									// With `categoria` 0 or 1 the range is `Range(0, 1)`, which
									// always returns 0, so the home region is kept. With
									// `categoria` 4 the range is `Range(0, 3)`, and two draws in
									// three pick one of the seven regions at random.
									if (UnityEngine.Random.Range(0, 1 + (datosJugador.GetComponent<Datos>().categoria / 2)) != 0)
									{
										switch(UnityEngine.Random.Range(0, 7))
										{
										case 0:
											regionTemporal = "Italia";
											break;
										case 1:
											regionTemporal = "Hispania";
											break;	
										case 2:
											regionTemporal = "Galia";
											break;
										case 3:
											regionTemporal = "Macedonia";
											break;
										case 4:
											regionTemporal = "Syria";
											break;
										case 5:
											regionTemporal = "Aegyptus";
											break;
										case 6:
											regionTemporal = "Africa";
											break;	
										}
									}
									ArrayList nombreTemporal = new ArrayList();
									// One name is requested for that region, avoiding those
									// already in `nombresVigentes`. The first returned name is
									// used, so the list must not come back empty.
									Nombres.AsignaNombres(regionTemporal, 1, datosJugador.GetComponent<Datos>().nombresVigentes, ref nombreTemporal);
									if(nombreTemporal == null || nombreTemporal.Count == 0)
									{
										Debug.Log("listaNombres defectuosa");
									}
									// The nationality text is derived from the chosen region by
									// `Lider.dimeNacionalidad`.
									string nacionalidadTemporal = Lider.dimeNacionalidad(regionTemporal);
									Lider liderTemporal = new Lider(jugadores[i].faccion, (string)nombreTemporal[0], nacionalidadTemporal, victoriasAleatorio);
									// Actualizar nombres vigentes
									datosJugador.GetComponent<Datos>().nombresVigentes = datosJugador.GetComponent<Datos>().nombresVigentes + (string)nombreTemporal[0];
									// Actualizar líderes
									if(((Lider)lideresLocales[jugadores[i].faccion]).nombre == ((Lider)lideresGlobales[jugadores[i].faccion]).nombre)
									{
										// The global leader is replaced as well only when it was
										// the same person as the local one; otherwise the global
										// record stands.
										lideresGlobales[jugadores[i].faccion] = liderTemporal;
									}
									lideresLocales[jugadores[i].faccion] = liderTemporal;
						  			cabria = true;
								}
						    	// When no generated leader was good enough, the player's best
						    	// stored team becomes the faction's leader.
						    	if (!cabria)
						    	{
							    	// The search runs over `equiposMalos`, so a slot emptied by
							    	// the auriga's death is skipped.
							    	equiposConRacha = null;
							    	equiposConRachaS = equiposMalos;
							    	equiposConRacha = equiposConRachaS.Split('|');
							    	bool miLiderMuyRevesado = false;
							    	// A slot qualifies when its text contains "TR:" followed by
							    	// the maximum triumph count computed above.
							    	string triMaximos = "TR:" + maxVicC;
							    	// The loop stops at the first matching slot.
							    	for (int hueco = 0; hueco < 4 && !miLiderMuyRevesado; hueco++) 
							    	{
									    if (equiposConRacha[hueco] != string.Empty && equiposConRacha[hueco].Contains(triMaximos))
									    {
										    miLiderMuyRevesado = true;
										    // The leader's name is the text between "NO:" and the
										    // next "¬"; the nationality is read the same way after
										    // "NA:".
										    int indiceNombreTemp = equiposConRacha[hueco].IndexOf("NO:") + 3;
										    string nombreLiderTemp = equiposConRacha[hueco].Substring(indiceNombreTemp, equiposConRacha[hueco].IndexOf("¬", indiceNombreTemp) - indiceNombreTemp);
										    int indiceNacionalidadTemp = equiposConRacha[hueco].IndexOf("NA:") + 3;
										    string nacionalidadLiderTemp = equiposConRacha[hueco].Substring(indiceNacionalidadTemp, equiposConRacha[hueco].IndexOf("¬", indiceNacionalidadTemp) - indiceNacionalidadTemp);
										    // The new leader belongs to the player's faction with
										    // `maxVicC` triumphs, and `mio` marks it as the
										    // player's own.
										    Lider liderTemporal = new Lider(jugadores[miJugador].faccion,nombreLiderTemp,nacionalidadLiderTemp,maxVicC);
                                            liderTemporal.mio = true;
										    // As above, the global record is replaced only when
										    // local and global leaders are the same person.
										    if(((Lider)lideresLocales[jugadores[miJugador].faccion]).nombre == ((Lider)lideresGlobales[jugadores[miJugador].faccion]).nombre)
										    {
											    lideresGlobales[jugadores[miJugador].faccion] = liderTemporal;
     										}
										    lideresLocales[jugadores[miJugador].faccion] = liderTemporal;
										    // `liderLocalNuevo` is set on the persistent data
										    // whenever the player's own team takes over a local
										    // leadership.
										    datosJugador.GetComponent<Datos>().liderLocalNuevo = true;
    									}
								    }
								    // If no slot matched, the faction keeps its dead leader and
								    // only a log message is written.
								    if (!miLiderMuyRevesado)
								    {
									    Debug.Log ("MI LIDER NO ENCONTRADO");
								    }
								}
					        }
                            else if (i != miJugador && jugadores[i].vidaAuriga - jugadores[i].vidaAurigaActual > 0)
                            {
                                ((Lider)lideresLocales[jugadores[i].faccion]).A = jugadores[i].vidaAuriga - jugadores[i].vidaAurigaActual + 1;
                            }
						}
					}
					// `prob` is the player's share of first places over all campaign races, using
					// the counters updated above. For example, 4 wins in 10 races gives 0.4.
					float prob = (float) statsM[1] / statsM[0];
					// All six factions are processed, each with its local and global leader at the
					// same index.
					for(int i = 0; i < 6; i++)
					{
						Lider liderLocal = (Lider) lideresLocales[i];
						Lider liderGlobal = (Lider) lideresGlobales[i];
						// A living, non-leader player auriga takes over its faction's local
						// leadership when it has at least as many triumphs as the current leader
						// and a different name.
						if(liderLocal.faccion == jugadores[miJugador].faccion && liderLocal.triunfos <= jugadores[miJugador].triunfos && liderLocal.nombre != jugadores[miJugador].nombre && !jugadores[miJugador].muertoAuriga && !jugadores[miJugador].esLider)
						{
							// The new leader copies the player's name, nationality and triumph
							// count, and is marked as the player's own.
							Lider liderTemporal = new Lider(jugadores[miJugador].faccion,jugadores[miJugador].nombre, jugadores[miJugador].nacionalidad, jugadores[miJugador].triunfos);
                            liderTemporal.mio = true;
							lideresLocales[jugadores[miJugador].faccion] = liderTemporal;
							// Re-reading the slot lets the remaining steps of this iteration work
							// on the replacement leader.
							liderLocal = (Lider) lideresLocales[i];
							datosJugador.GetComponent<Datos>().liderLocalNuevo = true;
						}
						// Each race lowers a positive `A` by one, except on the player's own
						// leader.
						if (liderLocal.A > 0 && !liderLocal.mio)
						{
						    liderLocal.A--;
						}
						// When local and global are the same person, the global copy takes the
						// local triumphs and the `e`, `c` and `A` values.
						if (liderLocal.nombre == liderGlobal.nombre)
						{
						    liderGlobal.triunfos = liderLocal.triunfos;
							liderGlobal.e = liderLocal.e;
							liderGlobal.c = liderLocal.c;
							liderGlobal.A = liderLocal.A;
						}
						else if (liderLocal.triunfos >= liderGlobal.triunfos)
						{
							// A different local leader with at least as many triumphs takes the
							// global place outright.
							lideresGlobales[i] = liderLocal;
						}
						else if (liderGlobal.A == 0)
						{
						    // This branch runs only when the global leader has more triumphs than
						    // the local one, so the divisor is at least 1. The ratio is clamped to
						    // [0.5, 1]. With `prob` 0.4, 3 player triumphs and 10 global, 0.3
						    // becomes 0.5, giving a 0.2 chance that the global leader gains a
						    // triumph.
						    float proporcionTriunfos = (float) jugadorMiro.triunfos/liderGlobal.triunfos;
						    if (proporcionTriunfos > 1)
						    {
						        proporcionTriunfos = 1;
						    }
						    else if (proporcionTriunfos < 0.5f)
						    {
						        proporcionTriunfos = 0.5f;
						    }
							if (UnityEngine.Random.Range (0f, 1f) < prob*proporcionTriunfos) 
							{
							    liderGlobal.triunfos = liderGlobal.triunfos + 1;
							}
						}
						else if (liderGlobal.A > 0)
						{
						    // While `A` is positive, the global leader gains no triumph and `A`
						    // counts down instead.
						    liderGlobal.A = liderGlobal.A - 1;
						}
					}
					//GUARDAR LIDERES ACTUALIZADOS
					string cadenaLideresLocales = string.Empty;
					// Six leaders are serialised with `enCadena`, joined by '|' without a trailing
					// separator, so both leader lists must hold six entries.
					for (int i = 0; i < 5; i++) 
					{
						cadenaLideresLocales = cadenaLideresLocales + ((Lider)lideresLocales[i]).enCadena() + "|";
					}
					cadenaLideresLocales = cadenaLideresLocales + ((Lider)lideresLocales[5]).enCadena(); 
					string cadenaLideresGlobales = string.Empty;
					for (int i = 0; i < 5; i++) 
					{
						cadenaLideresGlobales = cadenaLideresGlobales + ((Lider)lideresGlobales[i]).enCadena() + "|";
					}
					cadenaLideresGlobales = cadenaLideresGlobales + ((Lider)lideresGlobales[5]).enCadena();
					// The saved strings replace the stored leader lists in full.
					datosJugador.GetComponent<Datos>().lideresLocales = cadenaLideresLocales;
					datosJugador.GetComponent<Datos>().lideresGlobales = cadenaLideresGlobales;
					// Desbloqueo del triunfo de campaña con tres victorias en el Circus Maximus
					int triunfosCircusMaximus = 0;
					string[] triunfosSep = null;
					// Triumphs are stored as '|'-separated names; the count stops at 3
					// "CIRCUSMAXIMUS" entries.
					string triunfosStr = datosJugador.GetComponent<Datos>().triunfos;
					triunfosSep = triunfosStr.Split(caracteresSeparacionEstadisticas);
					for (int i = 0; triunfosCircusMaximus < 3 && i < triunfosSep.Length; i++) 
					{
						if(triunfosSep[i] == "CIRCUSMAXIMUS")
						{
							triunfosCircusMaximus++;
						}
					}
					// Three Circus Maximus triumphs unlock the campaign triumph scene, subject to
					// the iron-campaign condition below.
					if (triunfosCircusMaximus == 3) 
					{
						// para desbloquear hay que ser líder y ser el primero del preg
						bool puedePasarAIronMan = true;
						// In an iron campaign, the player's auriga must also be a leader with at
						// least as many triumphs as the strongest global leader that is not the
						// player's own.
						if(datosJugador.GetComponent<Datos>().campanaIron)
						{
							puedePasarAIronMan = false;
							if(jugadores[miJugador].esLider)
							{
								int triMuchoMaximo = 0;
								for(int i = 0; i < 6;i++)
								{
									Lider liderGlobal = (Lider) lideresGlobales[i];
									// Leaders marked `mio` are left out of the maximum, so the
									// player never competes against their own record.
									if(!liderGlobal.mio && liderGlobal.triunfos > triMuchoMaximo)
									{
										triMuchoMaximo = liderGlobal.triunfos;
									}
								}
								if(((Lider) lideresLocales[jugadores[miJugador].faccion]).triunfos >= triMuchoMaximo)
								{
									puedePasarAIronMan = true;
								}
							}
						}
						// Before loading the triumph scene, `datosJugador` is kept alive across
						// the load and respawn objects are cleared through `destruyeRespawn`.
						if(puedePasarAIronMan)
						{
							DontDestroyOnLoad(datosJugador);
							reiniciarNivel = true;
							nivel = 2;
							destruyeRespawn();
							// `Application.LoadLevel` switches scene at the end of the frame, so
							// the lines after this block still execute during this call.
							Application.LoadLevel("TriunfoCampana");
						}
					}
					// These two assignments run on every click, so `nivel` leaves this handler as
					// 3 even when the triumph scene was requested.
					nivel = 3;
					reiniciarNivel = true;
				}
			}
            #endregion
            #region NORMAL
            else
			{
                // Outside a campaign the end menu offers only reset and exit, as 42-pixel buttons
                // up to 1024 pixels of width and 68-pixel buttons above.
                if (Screen.width <= 1024)
				{
				    if (GUI.Button (new Rect (Screen.width - 94, Screen.height / 2 - 21, 42, 42), reset, miInterfaz)) 
				    {
					    // The data object is looked up by name, trying "DatosJugador" first and
					    // then "DatosJugadorDef".
					    GameObject datosTemp = GameObject.Find("DatosJugador");
					    if(datosTemp == null)
					    {
						    datosTemp = GameObject.Find ("DatosJugadorDef");
					    }
					    datosTemp.GetComponent<Datos>().inicioAvanzado = true;
					    datosTemp.GetComponent<Datos>().sonidoActivado = soundAct;
					    datosTemp.GetComponent<Datos>().hardMode = 0;
					    // Renaming to "DatosJugadorRe" means later lookups for the two names above
					    // no longer find this object after the restart.
					    datosTemp.name = "DatosJugadorRe";
					    // The renamed data object survives the level reload requested by
					    // `reiniciarNivel`.
					    DontDestroyOnLoad(datosTemp);
					    reiniciarNivel = true;
				    }
				    if (GUI.Button (new Rect (Screen.width - 47, Screen.height / 2 - 21, 42, 42), exit, miInterfaz)) 
				    {
                        if (enCampana)
                        {
                            datosJugador.GetComponent<Datos>().salvar();
                        }
                        Application.Quit ();
				    }
				}
				else
				{
				    // Same reset and exit behaviour with larger buttons, placed 34 pixels above
				    // the vertical centre.
				    if (GUI.Button (new Rect (Screen.width - 156, Screen.height / 2 - 34, 68,68), reset, miInterfaz)) 
				    {
					    GameObject datosTemp = GameObject.Find("DatosJugador");
					    if(datosTemp == null)
					    {
						    datosTemp = GameObject.Find ("DatosJugadorDef");
					    }
					    datosTemp.GetComponent<Datos>().inicioAvanzado = true;
					    datosTemp.GetComponent<Datos>().sonidoActivado = soundAct;
					    datosTemp.GetComponent<Datos>().hardMode = 0;
					    datosTemp.name = "DatosJugadorRe";
					    DontDestroyOnLoad(datosTemp);
					    reiniciarNivel = true;
				    }
				    if (GUI.Button (new Rect (Screen.width - 73, Screen.height / 2 - 34, 68,68), exit, miInterfaz)) 
				    {
                        if (enCampana)
                        {
                            datosJugador.GetComponent<Datos>().salvar();
                        }
                        Application.Quit ();
				    }
				}
            }
            #endregion
        }
		else if (!subirTelon && !bajarTelon && !reiniciarNivel)
		{

            #region BARRABOTONESCABECERA
            // The in-race header has a compact layout up to 1024 pixels of screen width and a
            // larger one above.
            if (Screen.width <= 1024)
            {
                // Afinar posición botones y barra cabecera en pantallas pequeñas
                if (primeraVueltaCompletada && enCampana && !jugadorMiro.futuroAtontado && !jugadorMiro.atontado && !jugadorMiro.muertoAuriga && !jugadorMiro.muertoCuadriga)
                {
                    // `huecoBotones` reserves header width for the buttons and shrinks the time
                    // bar drawn later. It is assigned only while this button is available, and
                    // keeps its last value otherwise.
                    if(campanaIron)
                        huecoBotones = 104;
                    else
                        huecoBotones = 198;
                    // The retire button appears only in a campaign after the first lap, while the
                    // auriga is neither stunned, about to be stunned, nor dead, and the chariot is
                    // intact.
                    if (GUI.Button (new Rect (Screen.width - ((campanaIron) ? 94 : 188),5,42,42), autoReturn, miInterfaz)) 
                    {
                        // Every order marker is moved to the player's x and z at height -1.
                        ordenAcelerar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenChocarI.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenChocarD.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenControlar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenDerecha1.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenDerecha2.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenDerecha3.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenFrenar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenFustigar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenIzquierda1.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenIzquierda2.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenIzquierda3.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenLacerarI.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenLacerarD.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenVigilar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    // Retiring marks the player finished in fourth place and starts the
					    // closing curtain.
					    jugadorMiro.finalizado = true;
					    jugadorMiro.posicionFinal = 4;
					    bajarTelon = true;
					    // Both curtain halves are placed `orthographicSize` + 59 units above and
					    // below the camera centre. The lower half takes its x from the upper one,
					    // so they stay aligned.
					    cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, transform.position.z + camera.orthographicSize + 59f);
					    cortinillaAbajo.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaAbajo.transform.position.y, transform.position.z - (camera.orthographicSize + 59f));
					}
				}
                // The sound button shows the current state, and a click flips both the local flag
                // and the persisted setting.
                if (soundAct)
                {
                    // `posBotonSound` sets this button's offset from the right edge.
                    if (GUI.Button(new Rect(Screen.width - posBotonSound, 5, 42, 42), soundOn, miInterfaz))
                    {
                        soundAct = false;
                        datosJugador.GetComponent<Datos>().sonidoActivado = false;
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width - posBotonSound, 5, 42, 42), soundOff, miInterfaz))
                    {
                        soundAct = true;
                        datosJugador.GetComponent<Datos>().sonidoActivado = true;
                    }
                }
                // Reset and exit are hidden only in an iron campaign.
                if (!enCampana || !campanaIron)
                {
                    if (GUI.Button(new Rect(Screen.width - 94, 5, 42, 42), reset, miInterfaz))
                    {
                        // The same reset sequence as the end menu, plus placing both curtains
                        // `orthographicSize` + 65 units from the camera centre before the restart.
                        GameObject datosTemp = GameObject.Find("DatosJugador");
                        if (datosTemp == null)
                        {
                            datosTemp = GameObject.Find("DatosJugadorDef");
                        }
                        datosTemp.GetComponent<Datos>().inicioAvanzado = true;
                        datosTemp.GetComponent<Datos>().sonidoActivado = soundAct;
                        datosTemp.GetComponent<Datos>().hardMode = 0;
                        datosTemp.name = "DatosJugadorRe";
                        DontDestroyOnLoad(datosTemp);
                        cortinillaAbajo.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, transform.position.z - (camera.orthographicSize + 65f));
                        cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, transform.position.z + camera.orthographicSize + 65f);
                        reiniciarNivel = true;
                    }
                    if (GUI.Button(new Rect(Screen.width - 47, 5, 42, 42), exit, miInterfaz))
                    {
                        if (enCampana)
                        {
                            datosJugador.GetComponent<Datos>().salvar();
                        }
                        Application.Quit();
                    }
                }
            }
			else
			{
                // The large-screen header repeats the compact layout with 68-pixel buttons and
                // wider `huecoBotones` values.
                if (primeraVueltaCompletada && enCampana && !jugadorMiro.futuroAtontado && !jugadorMiro.atontado && !jugadorMiro.muertoAuriga && !jugadorMiro.muertoCuadriga)
                {
                    if (campanaIron)
                        huecoBotones = 176;
                    else
                        huecoBotones = 342;
                    // The retire button sits 156 pixels from the right edge in an iron campaign
                    // and 322 pixels otherwise.
                    if (GUI.Button (new Rect (Screen.width - ((campanaIron) ? 156 : 322),5,68,68), autoReturn, miInterfaz)) 
                    {
                        ordenAcelerar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenChocarI.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenChocarD.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenControlar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenDerecha1.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenDerecha2.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenDerecha3.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenFrenar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenFustigar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenIzquierda1.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenIzquierda2.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenIzquierda3.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenLacerarI.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenLacerarD.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    ordenVigilar.transform.position = new Vector3(jugadorMiro.dameX(), -1f, jugadorMiro.dameZ());
					    jugadorMiro.finalizado = true;
					    jugadorMiro.posicionFinal = 4;
					    bajarTelon = true;
					    cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, transform.position.z + camera.orthographicSize + 59f);
					    cortinillaAbajo.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaAbajo.transform.position.y, transform.position.z - (camera.orthographicSize + 59f));
					}
				}
				if(soundAct)
				{
                    if (GUI.Button(new Rect(Screen.width - posBotonSound, 5, 68, 68), soundOn, miInterfaz))
                    {
                        soundAct = false;
                        datosJugador.GetComponent<Datos>().sonidoActivado = false;
                    }
                }
                else
				{
                    if (GUI.Button(new Rect(Screen.width - posBotonSound, 5, 68, 68), soundOff, miInterfaz))
                    {
                        soundAct = true;
                        datosJugador.GetComponent<Datos>().sonidoActivado = true;
                    }
                }
                // As in the compact layout, reset and exit are hidden only in an iron campaign.
                if (!enCampana || !campanaIron)
                {
                    if (GUI.Button(new Rect(Screen.width - 156, 5, 68, 68), reset, miInterfaz))
                    {
                        GameObject datosTemp = GameObject.Find("DatosJugador");
                        if (datosTemp == null)
                        {
                            datosTemp = GameObject.Find("DatosJugadorDef");
                        }
                        datosTemp.GetComponent<Datos>().inicioAvanzado = true;
                        datosTemp.GetComponent<Datos>().sonidoActivado = soundAct;
                        datosTemp.GetComponent<Datos>().hardMode = 0;
                        datosTemp.name = "DatosJugadorRe";
                        DontDestroyOnLoad(datosTemp);
                        cortinillaAbajo.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, transform.position.z - (camera.orthographicSize + 65f));
                        cortinillaArriba.transform.position = new Vector3(cortinillaArriba.transform.position.x, cortinillaArriba.transform.position.y, transform.position.z + camera.orthographicSize + 65f);
                        reiniciarNivel = true;
                    }
                    if (GUI.Button(new Rect(Screen.width - 73, 5, 68, 68), exit, miInterfaz))
                    {
                        if (enCampana)
                        {
                            datosJugador.GetComponent<Datos>().salvar();
                        }
                        Application.Quit();
                    }
                }
            }
            #endregion
            #region ZONAPREVIACUENTA
            // During the order phase only the phase title is shown. The curve arrow and time bar
            // appear once orders are closed.
            if (dandoOrdenes)
			{
                GUI.Label(new Rect(Screen.width / 2 - 190,5,380,50), "ORDER PHASE", miInterfaz);
            }
            else
            {
                // The arrow is skipped in an iron campaign and whenever `cMio` equals that exact
                // colour. Otherwise `GUI.contentColor` tints the arrow and is restored afterwards.
                if (!campanaIron && cMio != new Color(0, 0.75f, 0))
                {
                    // Indicadores de entrada en curva
                    Color amarilloTemporal = GUI.contentColor;
                    GUI.contentColor = cMio;
                    // An arrow on the left or right edge marks a curve, sitting at the player's
                    // screen height. World z maps to screen y as (cameraZ + size - playerZ) × H /
                    // (2 × size). With size 50, camera at 0, player at z = 25 and H = 800, that
                    // gives 200 pixels from the top.
                    if (enCurvaMio && jugadores[miJugador].dameX() < 0f)
                    {
                        // sale marca por el lado izquierdo en la altura del jugador
                        float posZflecha = (transform.position.z + camera.orthographicSize - jugadores[miJugador].dameZ()) * Screen.height / (2f * camera.orthographicSize);
                        GUI.Label(new Rect(0, posZflecha, 32, 32), flechaI, miInterfaz);
                    }
                    else if(enCurvaMio)
                    {
                        // sale marca por el lado derecho en la altura del jugador
                        float posZflecha = (transform.position.z + camera.orthographicSize - jugadores[miJugador].dameZ()) * Screen.height / (2f * camera.orthographicSize);
                        GUI.Label(new Rect(Screen.width - 32, posZflecha, 32, 32), flechaD, miInterfaz);
                    }
                    else
                    {
                        // sale marca por abajo a la altura horizontal del jugador
                        float anchoCamara = (camera.orthographicSize * Screen.width)/Screen.height;
                        // `anchoCamara` is half the visible world width. With size 50, W = 1200
                        // and H = 800 it is 75. A player at x = 0 with the camera at 0 maps to (0
                        // + 75) × 1200 / 150 = 600, the screen centre.
                        float posXflecha = (jugadores[miJugador].dameX() + anchoCamara - transform.position.x) * Screen.width / (2f * anchoCamara);
                        GUI.Label(new Rect(posXflecha, Screen.height - 32, 32, 32), flechaC, miInterfaz);
                    }
                    GUI.contentColor = amarilloTemporal;
                }
                // The time bar is drawn only when `STATICTURN` is false.
                if (!STATICTURN)
				{
					// The bar shrinks from the left as `tiempoTranscurrido` goes from 0 to 10.
					// With W = 1200, `huecoBotones` = 342 and 5 seconds elapsed, `barraTam` is
					// 429, so the bar starts at x = 434 and is 429 pixels wide.
					int barraTam = (int)((Screen.width-huecoBotones)*tiempoTranscurrido/10f);
					GUI.DrawTexture(new Rect(5 + barraTam, 5, Screen.width-huecoBotones - barraTam, 42), barraDinamica, ScaleMode.StretchToFill,false);
                }
            }
            #endregion
            #region INDICADORESSALIDA
            // `indiceAurigaTooltip` selects the auriga whose tooltip is shown; -1 hides it.
            if (indiceAurigaTooltip != -1)
            {
				// Texto tooltip indicador con posición del auriga
				float posXCabeza = (camera.orthographicSize*Screen.width/Screen.height + (jugadores[indiceAurigaTooltip].aurigaCabeza.transform.position.x - transform.position.x)); // Posición_Cabeza respecto del borde de la cámara 
				float posZCabeza = (camera.orthographicSize + transform.position.z - jugadores[indiceAurigaTooltip].aurigaCabeza.transform.position.z); // Pos de la cámara respecto del final
				// These scale the head's offsets from the camera's left and top edges into screen
				// pixels. The label below, however, takes its height from the mouse.
				posXCabeza = ((Screen.width)*posXCabeza/(2f*(camera.orthographicSize*Screen.width/Screen.height)));
				posZCabeza = (Screen.height)*posZCabeza/(2f * camera.orthographicSize);
				// Leaders also show their local victory count, for example "Name 5V".
				string textoIndicador = jugadores[indiceAurigaTooltip].nombre + ((jugadores[indiceAurigaTooltip].esLider) ? " " + ((Lider)lideresLocales[jugadores[indiceAurigaTooltip].faccion]).triunfos + "V" : string.Empty);
				float posInX = 0;
				// The text goes to the left of the head while the auriga is in the start area or
				// below z = 0, estimated at 15 pixels per character plus 30. Otherwise it goes 30
				// pixels to the right.
				if(jugadores[indiceAurigaTooltip].enSalida || jugadores[indiceAurigaTooltip].dameZ() < 0)
				{
                    posInX = posXCabeza - (textoIndicador.Length * 15 + 30);
				}
				else
				{	
                    // After either placement, a negative x is clamped to 0 so the tooltip stays on
                    // screen.
                    posInX = posXCabeza + 30f;
				}
				// evitamos salirnos por la izquierda si estamos al principio, lo anterior ha hecho un lio en caso de nuevo final
				if(posInX < 0)
					posInX = 0;
                // color líderes
                Color amarilloTemporal = interfazTooltip.normal.textColor; 
				// Leader names use their own faction palette, restored right after the name is
				// drawn so the icons below use the normal style.
				if(jugadores[indiceAurigaTooltip].esLider)
				{
					switch(jugadores[indiceAurigaTooltip].faccion)
					{
					case 0:
						interfazTooltip.normal.textColor = new Color(0.4f, 0.4f, 0.4f);
						break;
					case 1:
						interfazTooltip.normal.textColor = new Color(0.9333f, 0f, 0f);
						break;
					case 2:
						interfazTooltip.normal.textColor = new Color(0.1216f, 0.3686f, 1f);
						break;
					case 3:
						interfazTooltip.normal.textColor = new Color(0.0039f, 0.851f, 0.0039f);
						break;
					case 4:
						interfazTooltip.normal.textColor = new Color(0.66f, 0.64f, 0f);
						break;
					case 5:
						interfazTooltip.normal.textColor = new Color(0.9373f, 0.0118f, 0.8f);
						break;
					}
				}
                // pintamos texto tooltip cabeza
                GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 30f, textoIndicador.Length * 15, 30), textoIndicador, interfazTooltip);
                // The colour is restored only for leaders, since only their names changed it.
                if (jugadores[indiceAurigaTooltip].esLider)
				{
					interfazTooltip.normal.textColor = amarilloTemporal;
				}
                // pintamos todo el resto de indicadores del TT
                if (jugadores[indiceAurigaTooltip].modificadorAuriga > 0)
                {
                    // Icons sit in a row 60 pixels below the mouse, and `posInX` advances 25
                    // pixels per icon. `modificadorAuriga` 1 or 2 draws that many stars; other
                    // values draw none.
                    switch (jugadores[indiceAurigaTooltip].modificadorAuriga)
                    {
                        case 1:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), estrella, miInterfaz);
                            posInX = posInX + 25f;
                            break;
                        case 2:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), estrella, miInterfaz);
                            posInX = posInX + 25f;
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), estrella, miInterfaz);
                            posInX = posInX + 25f;
                            break;
                        default:
                            break;
                    }
                }
                // para el TT del corazón, el -4 lo hago para quitar la parte del modif
				if(jugadores[indiceAurigaTooltip].vidaAuriga - 4 > 0)
				{
					// Hearts count life above the base of 4, so `vidaAuriga` 5 shows one heart and
					// 6 shows two.
					switch(jugadores[indiceAurigaTooltip].vidaAuriga - 4)
					{
					case 1:
						GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), corazon, miInterfaz);
                        posInX = posInX + 25f;
                        break;
					case 2:
						GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), corazon, miInterfaz);
                        posInX = posInX + 25f;
                        GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), corazon, miInterfaz);
                        posInX = posInX + 25f;
                        break;
					default:
						break;
					}
				}
                // Acceleration is compared exactly. 5 draws one bolt and 5.5 draws two; 4.5 or any
                // other value draws none.
                if (jugadores[indiceAurigaTooltip].aceleracionCuadriga != 4.5f)
				{
					if(jugadores[indiceAurigaTooltip].aceleracionCuadriga == 5f)
					{
						GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), rayo, miInterfaz);
                        posInX = posInX + 25f;
                    }
                    else if(jugadores[indiceAurigaTooltip].aceleracionCuadriga == 5.5f)
                    {
                        GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), rayo, miInterfaz);
                        posInX = posInX + 25f;
                        GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), rayo, miInterfaz);
                        posInX = posInX + 25f;
                    }
				}
                // `tamano` 0 draws one hammer and 1 draws two; negative values draw nothing.
                if (jugadores[indiceAurigaTooltip].tamano + 1 > 0)
                {
                    switch (jugadores[indiceAurigaTooltip].tamano + 1)
                    {
                        case 1:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), martillo, miInterfaz);
                            posInX = posInX + 25f;
                            break;
                        case 2:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), martillo, miInterfaz);
                            posInX = posInX + 25f;
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), martillo, miInterfaz);
                            posInX = posInX + 25f;
                            break;
                        default:
                            break;
                    }
                }
                // `tipoCaballos` 2 to 9 map to fixed combinations of arrow and drop icons. Value 1
                // and anything outside that range draw nothing.
                if (jugadores[indiceAurigaTooltip].tipoCaballos != 1)
                {
                    // As the last group, these icons use fixed offsets from `posInX` instead of
                    // advancing it.
                    switch (jugadores[indiceAurigaTooltip].tipoCaballos)
                    {
                        case 2:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            break;
                        case 3:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            GUI.Label(new Rect(posInX + 25f, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            break;
                        case 4:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            break;
                        case 5:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            GUI.Label(new Rect(posInX + 25f, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            break;
                        case 6:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            GUI.Label(new Rect(posInX + 25f, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            GUI.Label(new Rect(posInX + 50f, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            break;
                        case 7:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            GUI.Label(new Rect(posInX + 25f, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            break;
                        case 8:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            GUI.Label(new Rect(posInX + 25f, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            GUI.Label(new Rect(posInX + 50f, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            break;
                        case 9:
                            GUI.Label(new Rect(posInX, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            GUI.Label(new Rect(posInX + 25f, Screen.height - Input.mousePosition.y + 60f, 25, 25), flecha, miInterfaz);
                            GUI.Label(new Rect(posInX + 50f, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            GUI.Label(new Rect(posInX + 75f, Screen.height - Input.mousePosition.y + 60f, 25, 25), gota, miInterfaz);
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion
        }
		else if (mostrarEvento)
		{
			// This panel is reached only when neither branch above ran. A campaign race shows the
			// event and betting panel; other races show the orders explanation.
			if(enCampana)
			{
				// Cabecera e indicadores ortogonales
				GUI.Label (new Rect (Screen.width / 2 - 91, Screen.height / 2 - 170, 182, 40), evento, miInterfaz);
				// `Evento.ancho` sets the width of both text blocks, centred on the screen.
				GUI.Label (new Rect(Screen.width/2-Evento.ancho/2,Screen.height/2-125,Evento.ancho,90),Evento.nombre + "\n\n" + Evento.descripcion, interfazEventos);
				GUI.Label (new Rect (Screen.width / 2 - 110, Screen.height / 2 + 5, 220, 40), betting, miInterfaz);
				// Possible gains are `apuesta` × (`odds` + 1). A bet of 10 at odds of 3:1 shows 40
				// denarius.
				GUI.Label(new Rect(Screen.width/2-Evento.ancho/2,Screen.height/2+50,Evento.ancho,90),"Teams: " + EQUIPOS + "  Odds against: " + odds + ":1\ngains of winning " + apuesta*(odds+1) + " denarius\nmaximum bet " + apuestaMaxima + " denarius\n", interfazEventos);
				
                // Pintar valor actual de la apuesta
				string apuestaTemp = string.Empty + apuesta;
                // The current bet is shown as a button; pressing it opens a numeric touch keyboard
                // and sets `apostando`.
                if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 110, 100, 30), apuestaTemp, interfazTooltip))
                {
					// mostrar keyboard
					apostando = true;
					// The keyboard starts with the current bet as its text.
					keyboard = TouchScreenKeyboard.Open(apuestaTemp, TouchScreenKeyboardType.NumberPad);
				}
			}
			else
			{
				// Título instrucciones y dos columnas con instrucciones adaptadas a reloj y arcade
				GUI.Label (new Rect (Screen.width / 2 - 103, Screen.height / 2 - 101, 207, 40), orders, miInterfaz);
				// The title and the orders text are centred, one above the other.
				GUI.Label (new Rect (Screen.width / 2 - 256, Screen.height / 2 - 56, 512, 196), ordenes, miInterfaz);
			}
			// Clicking the race button closes this panel by clearing `mostrarEvento`.
			if (GUI.Button(new Rect (Screen.width / 2 - 88, Screen.height / 2 + 180, 176, 40), race, miInterfaz)) 
			{
				mostrarEvento = false;
			}
		}
	}

}

/*
 * Draws the city screen of Ciudad with Unity's immediate-mode GUI, rebuilding every button and
 * label on each OnGUI pass from the component's fields and from the Datos component on
 * datosJugador. The integer nivel picks what is shown. At -1 the city view switches between a city
 * description and a management view through manage. At 4, reached from the race button, a team is
 * chosen. Buttons that leave the screen write money and state into Datos, call enCadena and set
 * bajarTelon, after which the curtain guard stops drawing everything except the PulsableCiudad
 * tooltip. GUIStyle colours and backgrounds changed for one label are put back right after it,
 * because the same styles serve every other control.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Ciudad : MonoBehaviour
{
	/// <summary>
	/// Unity can call this several times per frame, once per GUI event. Layout and drawing run on
	/// every call, but the code inside a GUI.Button branch runs only on the call that carries the
	/// click, so state changed there takes effect from the next call on. Every rectangle is
	/// recomputed from Screen.width and Screen.height each time, which is why the layout follows
	/// resolution changes without any cached values.
	/// </summary>
	private void OnGUI()
	{
		// The tooltip button is drawn before the curtain check below, so it keeps showing and
		// stays clickable even while subirTelon or bajarTelon is set. Its position, size and text
		// all come from static fields on PulsableCiudad, so they are shared with whatever code
		// fills them in.
		if(PulsableCiudad.activo)
		{
			// The box is centred on posX and then pushed back inside the right edge. Example: posX
			// 900 and ancho 200 give 800; on a 950-pixel screen 800+200 exceeds 950, so posX
			// becomes 750. Only the right edge is tested, and the vertical position is centred on
			// posY with largo as the height, with no clamp.
			float posX = PulsableCiudad.posX - PulsableCiudad.ancho/2;
			if(posX + PulsableCiudad.ancho > Screen.width)
			{
				posX = Screen.width - PulsableCiudad.ancho;
			}
			// GUI.Button both draws the box and reports the click, so this single call is the
			// tooltip's drawing and its input handling at once.
			if(GUI.Button(new Rect(posX, PulsableCiudad.posY - PulsableCiudad.largo/2, PulsableCiudad.ancho, PulsableCiudad.largo), PulsableCiudad.texto, interfazTooltip))
			{
				// pulsado runs before the shared tooltip state is reset, so the tooltip closes
				// after a single click.
				pulsado();
				PulsableCiudad.reset();
			}
		}
		// While either curtain flag is set, nothing below is drawn or clickable. This keeps every
		// button that starts a transition by setting bajarTelon from being pressed again while
		// that transition runs.
		if(!subirTelon && !bajarTelon)
		{
			// transText has priority over scrollText, so only one line shows at the bottom. Its
			// top is Screen.height minus (Screen.height/48 + 18), with integer division: a
			// 960-pixel screen gives 960 - (20 + 18) = 922. The scrolling text is anchored to the
			// right edge with width scrollX, so a larger scrollX moves its left edge further left
			// while its right edge stays put.
			if(transText != string.Empty) {GUI.Label(new Rect(5, Screen.height - (Screen.height/48+18), Screen.width-10, 42),transText,interfazLetrasScroll);}
			else if(scrollText != string.Empty) {GUI.Label(new Rect(Screen.width - scrollX, Screen.height - (Screen.height/48+18), scrollX, 42),scrollText,interfazLetrasScroll);}
			// City view. The top bar shows either the management buttons (back to city, skip,
			// race) or the description buttons (travel, manager), while the reset, sound and exit
			// icons at the right corner are drawn in both cases.
			if(nivel==-1)
			{
				if(manage)
				{
					if(GUI.Button(new Rect(Screen.width/2-236, 5, 164, 40), cityBack, interfazLetras))
					{
						// Leaving management raises suelo to 6 and both rayaFaccion and
						// rayaLideres to 7, undoing the manager button further down, which sets 0,
						// 1 and -1. The two buttons must keep these pairs matching, or the scene
						// stays in the wrong layout after toggling.
						manage = false;
						suelo.transform.position = new Vector3(suelo.transform.position.x, 6f, suelo.transform.position.z);
						rayaFaccion.transform.position = new Vector3(rayaFaccion.transform.position.x, 7f, rayaFaccion.transform.position.z);
						rayaLideres.transform.position = new Vector3(rayaLideres.transform.position.x, 7f, rayaLideres.transform.position.z);
					}
					// Skipping costs gananciasPerdidas times numEquipos and is offered only when
					// sestercios covers it. Example: 50 per team with 3 teams needs at least 150,
					// and exactly 150 is enough. Otherwise a faded label and a warning take the
					// button's place.
					if(sestercios>=gananciasPerdidas*numEquipos)
					{
						if(GUI.Button(new Rect(Screen.width/2-68, 5, 160, 40), skip, interfazLetras))
						{
							// Random.Range with integer arguments excludes the upper bound, so
							// this returns 0 or 1, giving a one-in-two chance of clearing
							// aurigasExtras in Datos on each skip.
							if(UnityEngine.Random.Range(0,2)==0)
							{
								datosJugador.GetComponent<Datos>().aurigasExtras = false;
							}
							// Only the saved total in Datos is reduced by the skip cost. The local
							// sestercios field stays as it is, and the curtain started just after
							// hides this screen from the next call.
							datosJugador.GetComponent<Datos>().sestercios = sestercios-gananciasPerdidas*numEquipos;
							// This is the same call the travel, reset and exit buttons make with
							// false and -1. The GO buttons of team selection pass true and the
							// chosen team's slot index instead.
							enCadena(true, -1);
							bajarTelon = true;
							ArrayList lideresL = new ArrayList();
							ArrayList lideresG = new ArrayList();
							string[] datos = null;
							// Both saved leader strings must split on '|' into at least six
							// fields, because the loops index 0 to 5 without a length check. Fewer
							// fields throw an IndexOutOfRangeException inside OnGUI, after the
							// money and aurigasExtras writes above have already been made. Each
							// field becomes one Lider built with its position as the first
							// argument.
							datos = datosJugador.GetComponent<Datos>().lideresLocales.Split(new char[]{'|'});
							for(int a=0; a<6; a++)
							{
								Lider objetivo = new Lider(a, datos[a]);
								lideresL.Add(objetivo);
							}
							// The global leaders are read the same way and must also hold at least
							// six fields.
							datos = datosJugador.GetComponent<Datos>().lideresGlobales.Split(new char[]{'|'});
							for(int a=0; a<6; a++)
							{
								Lider objetivo = new Lider(a, datos[a]);
								lideresG.Add(objetivo);
							}
							// The player's win ratio is the base chance of a rival gaining a win.
							// It is victories (index 1) over total races (index 0) and is forced
							// to 0 when there are no victories, so no division happens in that
							// case. Example: 3 wins in 10 races gives 0.3.
							float proporcion = arrayEstadisticas[1]==0?0:(float)arrayEstadisticas[1] / arrayEstadisticas[0];
							// Advances the six rival leaders of both lists by one simulated race.
							// Leaders flagged mio are never changed here. For the others, an A
							// above zero counts down by one and rules out a win this round, so
							// triunfos can grow only while A is zero. Each leader gains at most
							// one win per skip.
							for(int a=0; a<6; a++)
							{
								Lider local = (Lider)lideresL[a];
								Lider global = (Lider)lideresG[a];
								if(!local.mio)
								{
									if(local.A==0)
									{
										// Leaders behind the best team get a higher chance and
										// leaders ahead get a lower one: the best win count is
										// divided by this leader's wins and clamped to 0.5..2.
										// Example: best 8 and leader 2 give 4, clamped to 2, so
										// with a ratio of 0.3 the chance is 0.6. A leader on 0
										// wins against a positive best gives infinity, clamped to
										// 2. With both at 0 the result is NaN, which passes
										// neither test and makes the comparison below false.
										float adaptador = (float)Lider.dimeMaxTriunfos(datosJugador.GetComponent<Datos>().equipos) / local.triunfos;
										if(adaptador>2) {adaptador = 2;}
										else if(adaptador<0.5f) {adaptador = 0.5f;}
										// A uniform draw below proporcion*adaptador adds one win.
										// With a ratio of 0 (no victories yet) rivals never gain
										// wins from skipping, whatever their adaptador.
										if(UnityEngine.Random.Range(0.0f,1.0f) < proporcion*adaptador)
										{
											local.triunfos++;
										}
									}
									else if(local.A>0)
									{
										// A counts down by one per skipped race. The lists below
										// mark a leader as injured while A is above zero, so this
										// is how a rival recovers over skips.
										local.A--;
									}
								}
								// The global entry is handled after the local one in the same
								// iteration, so it sees the local values already updated in this
								// pass.
								if(!global.mio)
								{
									// When the global entry at the same index is the same leader
									// as the local one, it copies the local values just updated
									// above. That leader is then not advanced twice, and both
									// lists agree. Only the same index is compared; a matching
									// name at another index is advanced on its own.
									if(global.nombre == local.nombre)
									{
										global.A = local.A;
										global.triunfos = local.triunfos;
									}
									else if(global.A==0)
									{
										// This uses the same 0.5..2 adjustment as for local
										// leaders, but on the global leader's own win count and
										// against the same player ratio.
										float adaptador = (float)Lider.dimeMaxTriunfos(datosJugador.GetComponent<Datos>().equipos) / global.triunfos;
										if(adaptador>2) {adaptador = 2;}
										else if(adaptador<0.5f) {adaptador = 0.5f;}
										if(UnityEngine.Random.Range(0.0f,1.0f) < proporcion*adaptador)
										{
											global.triunfos++;
										}
									}
									else if(global.A>0)
									{
										global.A--;
									}
								}
							}
							// Serialises back in the format that was read: five entries each
							// followed by '|', then the sixth without one, giving exactly five
							// separators. Lider.enCadena must not put a '|' in its output, or the
							// next split would misalign the fields.
							string lidLoc = string.Empty;
							for(int a=0; a<5; a++)
							{
								lidLoc += ((Lider)lideresL[a]).enCadena()+"|";
							}
							lidLoc += ((Lider)lideresL[5]).enCadena();
							string lidGlo = string.Empty;
							for(int a=0; a<5; a++)
							{
								lidGlo += ((Lider)lideresG[a]).enCadena()+"|";
							}
							lidGlo += ((Lider)lideresG[5]).enCadena();
							datosJugador.GetComponent<Datos>().lideresLocales = lidLoc;
							datosJugador.GetComponent<Datos>().lideresGlobales = lidGlo;
							// This is set together with bajarTelon above: 3 here, against 2 for
							// travel and 1 for reset. Because the curtain flag is set, this GUI
							// stops drawing from the next call.
							nivel = 3;
						}
						// The note is centred using an assumed 13 pixels per character: x = 12 +
						// Screen.width/2 - 13*length/2, with integer division. Example: a cost of
						// 150 gives the 22-character text "skip cost 150 denarius", which is 286
						// pixels wide and starts at W/2 - 131.
						string cadenaCoste = "skip cost "+(gananciasPerdidas*numEquipos)+" denarius";
						// Screens taller than 1024 pixels place the note 5 pixels lower (50
						// against 45), where the top buttons are larger.
						if(Screen.height<=1024)
						{
							GUI.Label(new Rect(12+Screen.width/2-13*cadenaCoste.Length/2, 45, 13*cadenaCoste.Length, 30),cadenaCoste, interfazTooltipGrande);
						}
						else
						{
							GUI.Label(new Rect(12+Screen.width/2-13*cadenaCoste.Length/2, 50, 13*cadenaCoste.Length, 30),cadenaCoste,interfazTooltipGrande);
						}
					}
					else
					{
						// Drawn as a plain label in the same slot as the skip button, so the faded
						// image shows but cannot be clicked.
						GUI.Label(new Rect(Screen.width/2-68, 5, 160, 40), skipTrans, interfazLetras);
						//mensaje de no hay bastantes sestercios
						string cadenaSk = "not enough money to skip race";
						// Centring uses the same 13-pixels-per-character estimate as the cost
						// note, with an extra shift of 46 pixels instead of 12.
						if(Screen.height<=1024)
						{
							GUI.Label(new Rect(46+Screen.width/2-13*cadenaSk.Length/2, 45, 13*cadenaSk.Length, 30),cadenaSk, interfazTooltipGrande);
						}
						else
						{
							GUI.Label(new Rect(46+Screen.width/2-13*cadenaSk.Length/2, 50, 13*cadenaSk.Length, 30),cadenaSk,interfazTooltipGrande);
						}
					}
					// The race button appears only when hayJugable is true. Otherwise a faded
					// label holds its place. The back button of nivel 4 uses the same slot at
					// W/2+73.
					if(hayJugable)
					{
						if(GUI.Button(new Rect(Screen.width/2+73, 5, 176, 40), race, interfazLetras))
						{
							// Entering team selection saves money without adding
							// curacionesPorRealizar, unlike the travel, reset and exit paths. It
							// then sinks the buttons of each non-null team slot and of the shop.
							// The back button at nivel 4 raises them again, so the two paths must
							// stay paired.
							datosJugador.GetComponent<Datos>().sestercios = sestercios;
							for(int a=0; a<4; a++){if(equipos[a]!=null) {equipos[a].hundeBotones(string.Empty,false);}}
							hundeBotonesCompra(string.Empty, -1);
							nivel = 4;
							// From here transText takes the bottom line instead of scrollText
							// until the back button clears it.
							transText = "select racing team";
						}
					}
					else
					{
						//boton de ir a carreras pero esta transparente
						GUI.Label(new Rect(Screen.width/2+73, 5, 176, 40), raceTrans, interfazLetras);
					}
				}
				else
				{
					// Top-bar offsets for the description view. constanteCiudad is how far left of
					// centre the travel button starts, and constanteRaza is how far right of
					// centre the manager button starts. Each region adds its own values to keep
					// both buttons beside its banner. With an unknown region they stay at 233 and
					// 0, and no banner or city text is drawn.
					int constanteCiudad = 233;
					int constanteRaza = 0;
					float proporcional = 1;
					// Scale for the city picture by screen height: up to 1024 gives 0.75, 1025 to
					// 1199 keeps 1, 1200 to 1599 gives 1.5 and 1600 or more gives 2. The 1600 test
					// comes before the 1200 test so that tall screens take the larger value.
					if(Screen.height<=1024)
					{
						proporcional = 0.75f;
					}
					else if(Screen.height>=1600)
					{
						proporcional = 2;
					}
					else if(Screen.height>=1200)
					{
						proporcional = 1.5f;
					}
					// The palabarra skin is active only for the region banner and the city text
					// (including the scroll bars). It is cleared after the region blocks, so later
					// controls fall back to the default skin.
					GUI.skin = palabarra;
					if(region=="Aegyptus")
					{
						// The Aegyptus banner uses interfazLetras, while every other region uses
						// interfazLetrasMedium.
						GUI.Label(new Rect(Screen.width/2-158, 5, 320, 40), cartelAegyptus, interfazLetras);
						// Example: constanteCiudad becomes 233+158 = 391, so the 228-pixel travel
						// button spans W/2-391 to W/2-163, just left of the banner that starts at
						// W/2-158. The manager button starts at W/2+106.
						constanteCiudad += 158;
						constanteRaza = 106;
						// circo is compared with exact upper-case names without spaces, such as
						// LEPTISMAGNA. Any other value inside a known region falls through, and
						// only the banner is drawn.
						if(circo=="ALEXANDRIA")
						{
							// Each city follows one pattern: a scroll view below the picture, the
							// description inside it, then the picture. The view starts at 60 +
							// picture height * proporcional, and its height is Screen.height/2 -
							// 65 minus the same amount. A 200-pixel picture on a 1080 screen gives
							// a view from 260 that is 275 pixels tall. The inner content is 700 or
							// 500 pixels tall depending on the text. scrollViewVector is one field
							// for all cities, so the scroll offset carries over between them.
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+alexandria.height*proporcional, Screen.width-40, (Screen.height/2)-65-alexandria.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city Alexander the Great founded with his own name soon sprang into eminence and, accumulating culture and wealth, become the largest metropolis of the Orient, with an extraordinary mix of Greeks, Jewish, and Egyptian from many cities and backgrounds. Serving as the port of Europe, it attracts the lucrative trade of India and Arabia, its markets enriched with the gorgeous silks and fabrics from the bazaars. Wealth brought leisure, and it, in turn, the arts. the home of a wonderful library and schools of philosophy, representing all the phases and the most delicate shades of thought. it is the general belief that the mantle of Athens has fallen upon the shoulders of Alexandria. In addition to the library, at the entrance to the harbour is located the most impressive lighthouse of antiquity, famous as one of the Seven Wonders of the World.\n\nknowledge center bonus: aurigas gain more experience", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							// The picture is drawn after EndScrollView so it is not clipped to the
							// view. It is centred at y 55, scaled by proporcional, and ScaleToFit
							// keeps its aspect ratio inside that box.
							GUI.DrawTexture(new Rect(Screen.width/2-alexandria.width*proporcional/2f, 55, alexandria.width*proporcional, alexandria.height*proporcional), alexandria, ScaleMode.ScaleToFit);
						}
						else if(circo=="ANTINOPOLIS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+antinopolis.height*proporcional, Screen.width-40, (Screen.height/2)-65-antinopolis.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Antinous was a Bithynian Greek youth and a favourite of the Roman emperor Hadrian. He drowned in the Nile, it was believed he had sacrificed himself. The grief of the emperor knew no bounds, causing the most extravagant veneration to be paid to Antinous memory. Hadrian went through the process of deifying him, and The city of Antinopolis was founded on the site of the drowning. A illustrious city now, Divine honours are paid to Antinous as a local deity, and games and chariot-races are annually exhibited in commemoration of his death and of Hadrian s sorrow.\n\nathletic worship bonus: aurigas have one extra upgrade", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-antinopolis.width*proporcional/2f, 55, antinopolis.width*proporcional, antinopolis.height*proporcional), antinopolis, ScaleMode.ScaleToFit);
						}
						else if(circo=="OXYRHYNCHUS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+oxyrhynchus.height*proporcional, Screen.width-40, (Screen.height/2)-65-oxyrhynchus.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The sharp-nosed fishes that ate the penis of Osiris gave the name for this city. The egyptian society under the Roman rule are governed bureaucratically, and Oxyrhynchus is their prosperous regional capital. The economy of Egypt is chiefly agricultural as the Nile valley is extremely fertile, vast amounts of grain and other consumables were regularly exported. Textile manufacturing, especially clothing is a key industry as well. The art of Papyrus crafting and its end products export, such as paper, are the city main contribution to the Roman world.\n\nadministrative capital bonus: free travel to the city", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-oxyrhynchus.width*proporcional/2f, 55, oxyrhynchus.width*proporcional, oxyrhynchus.height*proporcional), oxyrhynchus, ScaleMode.ScaleToFit);
						}
						else if(circo=="CYRENE")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+cyrene.height*proporcional, Screen.width-40, (Screen.height/2)-65-cyrene.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city born in the spring consecrated to Apollo is a bastion of Hellenized culture on the African continent. An abundance of grain and various Mediterranean specialty crops are grown and exported throughout the empire, great herds of sheep and other livestock are maintained and some quantity of precious metal is available. But the most important product however are medicinal plants. The highly prized Silphium Plant it is only abundant from a small stretch of land on the near coastal plateaus. Perfumes were made from its flowers, the stalk provided various forms of foodstuffs, and the root provided a coveted medicine used as a remedy for sore throats, fevers, indigestion and seizures. the plant is used to treat leprosy, as an antidote for poisons, hair restoration and as a cleansing aid in childbirth, a tea made from its leaves provided an effective abortifacient. Silphium is in such demand that the whole zone it is harvested heavily.\n\nherbalism bonus: half price medical services", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-cyrene.width*proporcional/2f, 55, cyrene.width*proporcional, cyrene.height*proporcional), cyrene, ScaleMode.ScaleToFit);
						}
						else if(circo=="LEPTISMAGNA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+leptisMagna.height*proporcional, Screen.width-40, (Screen.height/2)-65-leptisMagna.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Founded by Phoenicians, where the Wadi Lebda meets the Mediterranean Sea. They chosen this location because the wadi was a navigable waterway into the country and the coast formed a natural harbor. One of the leading cities of Roman Africa and a major trading post, the city facilitates trade with the nomad tribes, from which ivory, gold, and other products of Subsaharan Africa could be obtained. The mountain zone allows the culture of olives. Along the wadis, wheat could be produced. More notable is exotic animals export for Rome s public amusement.\n\ntrading post bonus: half price traveling to another region", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-leptisMagna.width*proporcional/2f, 55, leptisMagna.width*proporcional, leptisMagna.height*proporcional), leptisMagna, ScaleMode.ScaleToFit);
						}
						else if(circo=="GORTYN")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+gortyn.height*proporcional, Screen.width-40, (Screen.height/2)-65-gortyn.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The Roman capital of Crete and a well fortified stronghold, it is also the place where Zeus abducted Europa disguised as a bull having an affair under a plane tree and giving birth to the western civilization. The island is rich in wine and oil, produces grain in abundance and possesses extensive copper mines. The enforced peace of the region allows industries, commercial enterprises, new roads, harbors and great public works to be undertaken. \n\ngranary of rome bonus: chariots are 25% cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-gortyn.width*proporcional/2f, 55, gortyn.width*proporcional, gortyn.height*proporcional), gortyn, ScaleMode.ScaleToFit);
						}
					}
					else if(region=="Africa")
					{
						// Africa offsets: the travel button starts at W/2-(233+123) = W/2-356 and
						// the manager button at W/2+84.
						GUI.Label(new Rect(Screen.width/2-123, 5, 320, 40), cartelAfrica, interfazLetrasMedium);
						constanteCiudad += 123;
						constanteRaza = 84;
						if(circo=="CARTHAGO")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+carthago.height*proporcional, Screen.width-40, (Screen.height/2)-65-carthago.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The new town founded by the Phoenicians grew to create an entire civilization and a great naval power, but eventually fell to the spectacular Roman war machine. Even though the city had been cursed by Scipio Aemilianus, and their land sown with salt, the first Roman settlers began to relocate there within one hundred years of its defeat. With a consistent supply of water, a warmer climate than that of Rome and the agricultural richness of the surrounding rural areas a new city of Carthage was planned by Julius Caesar, a city that once again proved the skills and the power of the people of this region, it has grown to be the second largest city of the Roman Empire. It is the center of the Roman province of Africa, which is the major breadbasket of the Empire. \n\npopulous bonus: aurigas are 25% cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-carthago.width*proporcional/2f, 55, carthago.width*proporcional, carthago.height*proporcional), carthago, ScaleMode.ScaleToFit);
						}
						else if(circo=="SITIFIS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+sitifis.height*proporcional, Screen.width-40, (Screen.height/2)-65-sitifis.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Sitifis was founded by the Romans as a colony for veterans. the province of Mauretania Sitifensis was established, with Sitifis as its capital. A considerable Jewish community has been settled in the city, which has greatly contributed to its prosperity it has a prominent trade in cattle, leather, and cloths. But their best known product is the training of slaves, with an open air slave market offering all kinds of slaves to the empire\n\nlivestock bonus: half price veterinarian services", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-sitifis.width*proporcional/2f, 55, sitifis.width*proporcional, sitifis.height*proporcional), sitifis, ScaleMode.ScaleToFit);
						}
						else if(circo=="THYSDRUS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+thysdrus.height*proporcional, Screen.width-40, (Screen.height/2)-65-thysdrus.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Known for its three coliseums, being the largest of them a massive structure rivalling that of Rome, which makes it the capital of gladiatorial combat. An extremely fertile place, the city has prospered as an important center of olive oil manufacturing for export. It is also the main crossroad of africa, a point of contact with the Berber trade caravans. \n\ntrade center bonus: half price traveling to and from the city", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-thysdrus.width*proporcional/2f, 55, thysdrus.width*proporcional, thysdrus.height*proporcional), thysdrus, ScaleMode.ScaleToFit);
						}
						else if(circo=="THUGGA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+thugga.height*proporcional, Screen.width-40, (Screen.height/2)-65-thugga.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "A small town atop an easily defensible plateau, the site offers a high degree of natural protection, which helps to explain its succesfull occupation. Diodorus Siculus described that city as a small place of beautiful grandeur. The Romans granted Dougga the status of an indigenous city following their conquest of the region. Its inhabitants have slowly absorbed the empire culture, and notable Roman citizens have settled here. Over time, the Romanisation of the city has brought the two communities closer together. \n\ngranary of rome bonus: chariots are 25% cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-thugga.width*proporcional/2f, 55, thugga.width*proporcional, thugga.height*proporcional), thugga, ScaleMode.ScaleToFit);
						}
						else if(circo=="UTICA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+utica.height*proporcional, Screen.width-40, (Screen.height/2)-65-utica.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							// The bonus named at the end of this text is the one the prize table
							// below applies through circo: UTICA, like BOVILLAE, multiplies only
							// the winner's prize by 1.5.
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Named old town by their phoenicians founders, the first of their North African colonies was the only population of the area to be allied with the Romans during the Punic Wars. Rome rewarded Utica by granting it an huge expanse of territory. As a result of the war, Rome created a new province of Africa, and Utica became its capital, which meant that the governor s residence was there along with a small garrison. The town has been build in fine Roman style on a large, lavish and expensive scale. Over the following decades Utica has attracted importat Roman citizens who has settled there to do business in the new african provinces. \n\nwealthy families bonus: winner earns 50% more", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-utica.width*proporcional/2f, 55, utica.width*proporcional, utica.height*proporcional), utica, ScaleMode.ScaleToFit);
						}
						else if(circo=="CLAUDIACAESAREA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+claudiaCaesarea.height*proporcional, Screen.width-40, (Screen.height/2)-65-claudiaCaesarea.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city named in honor of the emperor was settled with retired Roman soldiers. In later centuries, the population has expanded resulting in a mixed Greco-Phoenician, Berber, and Roman population. The city is an extremely loyalist power for the Roman Empire. A natural seaport located on the trade route leading to the Straits of Gibraltar and the Atlantic, their elites held considerable control of international trade so the Empire relied on much of its North African dominion for essential food stuffs, luxury goods, and not an insignificant number of elite rulers.\n\ntrading post bonus: half price traveling to another region", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-claudiaCaesarea.width*proporcional/2f, 55, claudiaCaesarea.width*proporcional, claudiaCaesarea.height*proporcional), claudiaCaesarea, ScaleMode.ScaleToFit);
						}
					}
					else if(region=="Galia")
					{
						// Galia offsets: the travel button starts at W/2-341 and the manager
						// button at W/2+72.
						GUI.Label(new Rect(Screen.width/2-108, 5, 320, 40), cartelGalia, interfazLetrasMedium);
						constanteCiudad += 108;
						constanteRaza = 72;
						if(circo=="CAMULODUNUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+camulodunum.height*proporcional, Screen.width-40, (Screen.height/2)-65-camulodunum.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The Fortress of Camulos was the first permanent legionary fortress to be built in Britain. A veteran soldier colony was established in an effort to subdue the local tribes and as part of an attempt at Romanisation. Later it become the principal city of Roman Britain. Rome s trade with Britain is very lucrative, the island s exports included grain, gold, silver, iron, hides, captured barbarian slaves and hunting dogs. Roman brick making, pottery and wine growing also take place in the area.\n\niron forge bonus: chariots have one extra upgrade", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-camulodunum.width*proporcional/2f, 55, camulodunum.width*proporcional, camulodunum.height*proporcional), camulodunum, ScaleMode.ScaleToFit);
						}
						else if(circo=="TREVERORUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+treverorum.height*proporcional, Screen.width-40, (Screen.height/2)-65-treverorum.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city of Augustus in the land of the Treveri has reached truly monumental proportions as the chief city of the germanian border provinces. Defending the fortifications along the Rhenus River was full time duty for the Roman Legions. Migrating Germanic tribes often pushed one tribe or another towards the Roman borders to find new settlements, and war-like local tribes often looked for opportunities to raid the wealthy Romans. All of this war and deffensive effort is directed from the city. But cultural and commercial contacts were inevitable and influential, and as important as armed conflict. Although the frontier was heavily fortified, it was not a hindrance to the passage of trade or people. Rome exported fine pottery, glass, and metalwork across the Rhine. In return, raw materials such as valued amber, leather, and slaves went back across the frontier.\n\nindustry bonus: half price craftsman services", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-treverorum.width*proporcional/2f, 55, treverorum.width*proporcional, treverorum.height*proporcional), treverorum, ScaleMode.ScaleToFit);
						}
						else if(circo=="SANTONUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+santonum.height*proporcional, Screen.width-40, (Screen.height/2)-65-santonum.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							// SANTONUM, like EMERITAAUGUSTA, gets the 1.3 multiplier on the first
							// three prizes in the table below, matching the bonus line of its
							// text.
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The central town of the Santones, the tribe that then inhabited the area, is an important center in the Roman province of Aquitania. Founded in connection with an expansion of the network of Roman roads, It was built following the Roman concept of modern urban amenities whose magnitude and splendor reflected the status of the city. But, after several barbarian invasions and periods of anarchy that led to the decline of the city, much of this monumental ornament has been sacrificed to form a hastily built city wall. However, due to the existence of large deposits of gold and silver in the zone, Roman interest in the area has never disappeared.\n\ngold mining bonus: podium rewards are 30% increased", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-santonum.width*proporcional/2f, 55, santonum.width*proporcional, santonum.height*proporcional), santonum, ScaleMode.ScaleToFit);
						}
						else if(circo=="ARELATE")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+arelate.height*proporcional, Screen.width-40, (Screen.height/2)-65-arelate.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The ancestral Julian colony of the soldiers of the Sixth is a leading location, with a canal link to the Mediterranean, it serves as a major port. However, it struggled to escape the shadow of Massalia further along the coast. Its chance came when it sided with Julius Caesar against Pompey, providing military support. Massalia backed Pompey, when Caesar emerged victorious, Massalia was stripped of its possessions, which were transferred to Arelate as a reward. It has the southernmost bridge on the Rhone. Very unusually, the long Roman bridge was not fixed but consisted of a bridge of boats, with towers and drawbridges at each end. Their watermill complex is the greatest concentration of mechanical power in the world. Tens of massive water wheels power the incessant mills, to supply enough bread to feed the huge city population. \n\npopulous bonus: aurigas are 25% cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-arelate.width*proporcional/2f, 55, arelate.width*proporcional, arelate.height*proporcional), arelate, ScaleMode.ScaleToFit);
						}
						else if(circo=="LUGDUNUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+lugdunum.height*proporcional, Screen.width-40, (Screen.height/2)-65-lugdunum.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The cock hill fort is the administrative centre of Roman Gaul. It is a strategically vital location as the main bridge of the Rhone river and as the junction of four major roads: south to Italy, north to the Rhine river, northwest to the Britannia Channel and west to Aquitania. Used as staging ground for further Roman expansion, its large and cosmopolitan population makes the commercial and financial heart of the northwestern provinces too, with additional government functions and services such as the imperial mint, customs service and banks. It has become the principal manufacturing center for pottery, metal working, and weaving in Gaul.\n\ntrade center bonus: half price traveling to and from the city", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-lugdunum.width*proporcional/2f, 55, lugdunum.width*proporcional, lugdunum.height*proporcional), lugdunum, ScaleMode.ScaleToFit);
						}
						else if(circo=="VIENNA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+vienna.height*proporcional, Screen.width-40, (Screen.height/2)-65-vienna.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The cock hill fort is the administrative centre of Roman Gaul. A major axis of communication ideally located along the navigable Rhone river. Fluvial traffic is heavy here, The vienna company of boatmen is the largest and most honored in Gaul. The right bank of the river on its way through the city has the largest concentration of wharves, quays and warehouses. Their boatmen dominate the wine trade from Narbonensis and Italy, as well as oil from Spain, to the rest of Gaul.\n\nmain warehouses bonus: all team purchases are slighly cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-vienna.width*proporcional/2f, 55, vienna.width*proporcional, vienna.height*proporcional), vienna, ScaleMode.ScaleToFit);
						}
					}
					else if(region=="Hispania")
					{
						// Hispania offsets: the travel button starts at W/2-387 and the manager
						// button at W/2+102.
						GUI.Label(new Rect(Screen.width/2-154, 5, 320, 40), cartelHispania, interfazLetrasMedium);
						constanteCiudad += 154;
						constanteRaza = 102;
						if(circo=="MIROBRIGA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+mirobriga.height*proporcional, Screen.width-40, (Screen.height/2)-65-mirobriga.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The old Celtic sea fortress is now the typical civilized roman outpost and also a pilgrimage center to the Lusitanian tribes, so they can learn and assimilate the Roman culture. The town has a forum with a temple dedicated to the imperial cult and another temple dedicated to Venus. The urban agglomeration also possess the necessary supporting infrastructure for the pilgrims: a thermal complex, housing facilities and a Hippodrome for the festivities. A commercial area and a cattle market lined with Cypress Trees developed around the Forum give the town a very Roman ambience.\n\nlivestock bonus: half price veterinarian services", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-mirobriga.width*proporcional/2f, 55, mirobriga.width*proporcional, mirobriga.height*proporcional), mirobriga, ScaleMode.ScaleToFit);
						}
						else if(circo=="CORDUBA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+corduba.height*proporcional, Screen.width-40, (Screen.height/2)-65-corduba.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city of juba is the capital of the Hispania Ulterior Roman province. settled at the final navigable part of the baetis river, with an imposing bridge crossing it, the Republican period was one of prosperity, set back only by the turmoil of struggles in Rome among Caesar and the followers of Pompey. The city took the losing side and was severely punished, starting a long period of recession. After the rather chaotic first few years of the imperial system, Augustus assigned lands to his best veteran troops and gave the city back its status. A great number of monumental buildings as well as public works and streets lined with elegant sculptures were built by skilled craftsmen using the high quality local marble, now Corduba shines at the level of the most beautiful cities of the empire.\n\npure breeds bonus: horses have one extra upgrade", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-corduba.width*proporcional/2f, 55, corduba.width*proporcional, corduba.height*proporcional), corduba, ScaleMode.ScaleToFit);
						}
						else if(circo=="EMERITAAUGUSTA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+emeritaAugusta.height*proporcional, Screen.width-40, (Screen.height/2)-65-emeritaAugusta.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city named for the veterans of the army of Augustus was founded to make a retirement place for veterans from V Alaudae and X Gemina legiones who fought in Cantabrian wars, and to protect a pass and a bridge over the Anae river. Hills around it give it shelter and are the ideal place for constructing great pubic buildings, like theaters and amphitheatres. the area is a paradise for living. Close to it there are water wells, raw materials for building, fertile lands, dense woods and extensive silver mines. The city has become the capital of Lusitania province, and one of the most prosperous cities in the Roman empire.\n\nsilver mining bonus: podium rewards are 30% increased", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-emeritaAugusta.width*proporcional/2f, 55, emeritaAugusta.width*proporcional, emeritaAugusta.height*proporcional), emeritaAugusta, ScaleMode.ScaleToFit);
						}
						else if(circo=="SAGUNTUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+saguntum.height*proporcional, Screen.width-40, (Screen.height/2)-65-saguntum.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "A large and commercially prosperous town, and the the opening place of the Second Punic War. Saguntum sided with the local Greek colonists and Rome against Carthage, and drew Hannibal s first assault and siege during an entire year. It was rebuilt and flourished with the rank of municipium. The city mint coins for all the hispania region, their peaceful prosperity is disturbed only by the arrival of fishermen at sunset and successful seasonal celebrations and fairs.\n\nhorse fair bonus: horses are 25% cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-saguntum.width*proporcional/2f, 55, saguntum.width*proporcional, saguntum.height*proporcional), saguntum, ScaleMode.ScaleToFit);
						}
						else if(circo=="TARRACO")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+tarraco.height*proporcional, Screen.width-40, (Screen.height/2)-65-tarraco.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Allies and friends of the Roman people, the gateway to the Roman armies in hispania has been largely loyal to the Romans during all the centuries that the conquest of the Iberian Peninsula has lasted. Built on high rock terraces, and supplied from a natural harbor, Tarraco is a difficult city to take. It constituted a supply and winter base camp during the wars against the Celtiberians, as occurred during the Second Punic War. There is therefore a strong military presence, with a permanent military camp and a cyclopic defensive wall. The city flourished after Augustus took up residence here. As the capital of Hispania Citerior, it became a very wealthy town, full of monuments. The writer Pomponiu Mela simply describes it as follows: Tarraco is the richest port on this coast.\n\nfamous stables bonus: spare horses are trained without penalization", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-tarraco.width*proporcional/2f, 55, tarraco.width*proporcional, tarraco.height*proporcional), tarraco, ScaleMode.ScaleToFit);
						}
						else if(circo=="TOLETUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+toletum.height*proporcional, Screen.width-40, (Screen.height/2)-65-toletum.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The high city, named for being placed on a impregnable hill protected behind a wide bend of the Tagus river, grew in importance during Roman times, being a main commercial and administrative place in the exact center of Hispania. Public works are impressive due to the elevation, as are the walls, the aqueduct and bridge crossing the river. Famous for the metal working industry, the swords and knives crafted in Toletum are the finest of the empire.\n\niron forge bonus: chariots have one extra upgrade", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-toletum.width*proporcional/2f, 55, toletum.width*proporcional, toletum.height*proporcional), toletum, ScaleMode.ScaleToFit);
						}
					}
					else if(region=="Italia")
					{
						// Italia offsets: the travel button starts at W/2-345 and the manager
						// button at W/2+76.
						GUI.Label(new Rect(Screen.width/2-112, 5, 320, 40), cartelItalia, interfazLetrasMedium);
						constanteCiudad += 112;
						constanteRaza = 76;
						if(circo=="MEDIOLANUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+mediolanum.height*proporcional, Screen.width-40, (Screen.height/2)-65-mediolanum.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city in the midst of the plain is important for its location as a hub in the road network of northern Italia. Polybius describes the country as abounding in wine, and every kind of grain, and in fine wool. Herds of swine, both for public and private supply, are bred in its forests, and the people are well known for their generosity. Rounded by the longest wall ever built, the city is famous for its schools, the Empire encouraged the development of the applied arts, with ivory and silver work being common in public building projects.\n\nknowledge center bonus: aurigas gain more experience", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-mediolanum.width*proporcional/2f, 55, mediolanum.width*proporcional, mediolanum.height*proporcional), mediolanum, ScaleMode.ScaleToFit);
						}
						else if(circo=="SIENA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+siena.height*proporcional, Screen.width-40, (Screen.height/2)-65-siena.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Named old place by the Etruscans, the ancient people who changed the face of central Italy through their use of irrigation to reclaim previously unfarmable land. Siena was founded by Senius, son of Remus, who was in turn the brother of Romulus, after whom Rome was named. The town do not stand out under Roman rule. It is not sited near any major roads and lacked opportunities for trade. But despite its insular status, is a peaceful place where farmers come together at fairs and celebrations. \n\nlivestock bonus: half price veterinarian services", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-siena.width*proporcional/2f, 55, siena.width*proporcional, siena.height*proporcional), siena, ScaleMode.ScaleToFit);
						}
						else if(circo=="AQUILEIA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+aquileia.height*proporcional, Screen.width-40, (Screen.height/2)-65-aquileia.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Italia point of entry, the principal fortress and naval station of the empire against the barbarians of the North and East, is located on land south of the Julian Alps, at the head of the Adriatic and at the edge of the lagoons. It soon became a place of importance, not only owing to its strategic position, but as a centre of trade, especially in agricultural products and viticulture. Also, the discovery of the near gold fields brought it into notice so more Latin colonists and Celts, Illyrians, Greeks, Egyptians and Syrians all settled in the city and contributed to its commercial development. Jewish artisans established a flourishing trade in glasswork and amber, imported from the Baltic. Metal from Noricum is forged and exported, it also has considerable brickfields.\n\nindustry bonus: half price craftsman services", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-aquileia.width*proporcional/2f, 55, aquileia.width*proporcional, aquileia.height*proporcional), aquileia, ScaleMode.ScaleToFit);
						}
						else if(circo=="BOVILLAE")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+bovillae.height*proporcional, Screen.width-40, (Screen.height/2)-65-bovillae.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city is a station on the Via Appia. Home of the Julian family, one of the most ancient patrician families who rose to be the highest power in the empire. Best known for Gaius Julius Caesar, the dictator and grand uncle of the emperor Augustus, whose dead body was found at Bovillae on its way to Rome. The shrine of the family worship has been dedicated anew and yearly games in the circus instituted in his rememberance and honour. \n\nwealthy families bonus: winner earns 50% more", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-bovillae.width*proporcional/2f, 55, bovillae.width*proporcional, bovillae.height*proporcional), bovillae, ScaleMode.ScaleToFit);
						}
						else if(circo=="ROMEMAXENTIUS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+romeMaxentius.height*proporcional, Screen.width-40, (Screen.height/2)-65-romeMaxentius.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Situated near the Via Appia as it leaves Rome, the circus complex of Maxentius is an elaborate imperial version of a roman elite residence, with large audience halls, temples, palaces and familial tombs. Its builder was the emperor Maxentius, who had usurped power. To gain legitimity he showed his mastery with an impressive building programme. It was conceived for private performances only, but when the usurper was defeated the circus was succesfully opened to the Roman people.\n\nrome bonus: free travel between city circuses", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-romeMaxentius.width*proporcional/2f, 55, romeMaxentius.width*proporcional, romeMaxentius.height*proporcional), romeMaxentius, ScaleMode.ScaleToFit);
						}
						else if(circo=="ROMENERO")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+romeNero.height*proporcional, Screen.width-40, (Screen.height/2)-65-romeNero.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "This is the Emperor s private circus, and host races which are sometimes allowed to be seen by the Roman public. Here the execution of the Christians that were judged guilty of the Great Fire of Rome, took place. Since then the circus is the site of the first organized, state-sponsored executions of Christians. Sometimes Christians are crucified, sometimes burned at the stake, and sometimes thrown into all kinds of wild beasts in the arena. After having been part of the show, christians remains are left in the nearby Vatican cemetery, the colossal main cemetery of Rome.\n\nrome bonus: free travel between city circuses", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-romeNero.width*proporcional/2f, 55, romeNero.width*proporcional, romeNero.height*proporcional), romeNero, ScaleMode.ScaleToFit);
						}
						else if(circo=="CIRCUSMAXIMUS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+circusMaximus.height*proporcional, Screen.width-40, (Screen.height/2)-65-circusMaximus.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "For a thousand years, horses have raced at Rome. The first and largest circus the world has seen is a paramount specialist venue for chariot races, religious processions and mass entertainment on a grand scale. A model for circuses throughout the empire, is one of the most beautiful and admirable structures in the capital of the world, with entrances and ascents for the spectators at every shop, so that the countless thousands of people may enter and depart without inconvenience. Three stories high, recently restored entirely in stone to prevent further fires, with arches, engaged columns and the seating areas made of gleaming marble. bread and circus, the most popular of the diversions provided by the emperor, and its fans fanatical in their devotion to the races. Aurigas could win fabulous wealth and a place among the gods.\n\nwin three times to reach the stars", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-circusMaximus.width*proporcional/2f, 55, circusMaximus.width*proporcional, circusMaximus.height*proporcional), circusMaximus, ScaleMode.ScaleToFit);
						}
					}
					else if(region=="Macedonia")
					{
						// Macedonia offsets: the travel button starts at W/2-427 and the manager
						// button at W/2+128, the widest spacing of all the regions.
						GUI.Label(new Rect(Screen.width/2-194, 5, 320, 40), cartelMacedonia, interfazLetrasMedium);
						constanteCiudad += 194;
						constanteRaza = 128;
						if(circo=="NICOPOLIS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+nicopolis.height*proporcional, Screen.width-40, (Screen.height/2)-65-nicopolis.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The City of Victory was founded by Octavian in memory of his victory over Antony and Cleopatra, symbolically representing his successful unification of the Roman Empire under one administration. On the spot where Octavian s own tent had been pitched, he built a monument adorned with the beaks of the captured galleys, and in further celebration of his victory he instituted the Actian games in honor of Apollo. Aimed to create a religious place for the new imperial order and worship the deified Augustus, The city has proven highly successful, attracting all kinds of oracles, counselors, healers and preachers from all corners of the empire. \n\nherbalism bonus: half price medical services", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-nicopolis.width*proporcional/2f, 55, nicopolis.width*proporcional, nicopolis.height*proporcional), nicopolis, ScaleMode.ScaleToFit);
						}
						else if(circo=="TRIMONTIUM")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+trimontium.height*proporcional, Screen.width-40, (Screen.height/2)-65-trimontium.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							// TRIMONTIUM, like ANTIOCH, gets the 1.2 multiplier on all four prize
							// lines below, matching its bonus text.
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city of three hills is crossed by the Via Militaris, the most important road in the Balkans. serves as capital of the province of Thrace. Thanks to an advanced water system and sewerage, and their double wall defenses, the city is a vibrant, growing place of cultural excellence with numerous public buildings, shrines, baths, and theatres. \n\nluxury lifestyle bonus: all earnings are 20% greater", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-trimontium.width*proporcional/2f, 55, trimontium.width*proporcional, trimontium.height*proporcional), trimontium, ScaleMode.ScaleToFit);
						}
						else if(circo=="APHRODISIAS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+aphrodisias.height*proporcional, Screen.width-40, (Screen.height/2)-65-aphrodisias.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The capital of the Roman province of Caria is one of the oldest sacred sites. Dedicated to the ancient Mother Goddess of fertility and then the Greek goddess of love, Aphrodite, who have here her unique cult image, worshipped with private rituals and prayers. built near a marble quarry that is extensively exploited, the home of a renowned school of sculpture, it has become a cultural and artistic hub known for its exquisite white and blue-gray marble sculptures, exported as far as North Africa and Rome. Chosen by several emperors as a prefered city, Aphrodisians have special privileges granted by law. This include a non-taxable status as well as asylum rights in Aphrodite’s sanctuary. \n\nathletic worship bonus: aurigas have one extra upgrade", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-aphrodisias.width*proporcional/2f, 55, aphrodisias.width*proporcional, aphrodisias.height*proporcional), aphrodisias, ScaleMode.ScaleToFit);
						}
						else if(circo=="CONSTANTINOPLE")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+constantinople.height*proporcional, Screen.width-40, (Screen.height/2)-65-constantinople.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city of Constantine the Great is famed for its massive defenses. Built on the Golden Horn at the Sea of Marmara, on top of seven hills and thus presenting an impregnable fortress, with a double wall enclosing magnificent palaces, domes, and towers. The site lay astride the land route from Europe to Asia and the seaway from the Black Sea to the Mediterranean, and has an excellent and spacious protected harbour. a place where an emperor could sit, readily defended, with easy access to the Danube or the Euphrates frontiers, his court supplied from the rich gardens and sophisticated workshops of Roman Asia, his treasuries filled by the wealthiest provinces of the Empire. their hippodrome has increasingly become a place of political significance. It is there where the people by acclamation showed their approval of a new emperor, and also where they openly criticized the government, or clamoured for the removal of unpopular ministers. public order has become a critical political issue. chariot races are followed with a passion unmatched, aurigas are worshiped as gods. \n\nprestige bonus: fame gained from results is doubled", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-constantinople.width*proporcional/2f, 55, constantinople.width*proporcional, constantinople.height*proporcional), constantinople, ScaleMode.ScaleToFit);
						}
						else if(circo=="CORINTH")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+corinth.height*proporcional, Screen.width-40, (Screen.height/2)-65-corinth.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The venerable ancient city has never lost their importance due to his strategical isthmus location. Corinth has two harbours: Lechaeum on the Corinthian Gulf and Cenchreae on the Saronic Gulf. Lechaeum is the principal port, connected to the city with a set of long walls, and is the main trading station for Italy and Sicily, while Cenchreae serves the commerce with the Eastern Mediterranean. whole ships can be transported between the two harbours by means of the diolkos railway, an engineering wonder. devoted to Aphrodite, the goddess of love,  The city is renowned for their thousand temple prostitutes, who served the wealthy merchants and the powerful officials living in or traveling in and out of the city. It is said they have extraordinary abilities and charge tremendous fees for her favours. the expensive living standards that prevail in the city has extended the motto, Not everyone is able to go to Corinth. \n\nadministrative capital bonus: free travel to the city", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-corinth.width*proporcional/2f, 55, corinth.width*proporcional, corinth.height*proporcional), corinth, ScaleMode.ScaleToFit);
						}
						else if(circo=="THESSALONICA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+thessalonica.height*proporcional, Screen.width-40, (Screen.height/2)-65-thessalonica.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city founded and named after the macedonian victory at Thessalia thrives with a large, deep at the shoreline, natural harbor. located at the intersection of two major Roman roads, Via Egnatia leading from Italy eastward and the other from the Danube to the Aegean, Italians, Jews, Macedonian and Egyptians all moved to the city, to share opportunities, and wealth. is the site of many cults, such as those of Isis, Serapis, Osiris or Mithra, all of the Greek Pantheon and the Emperor worship. Adherence to the belief systems and ritual practices of these cults gave people identity, meaning and value, reflecting the cosmopolitan mix of the population. \n\nfamous stables bonus: spare horses are trained without penalization", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-thessalonica.width*proporcional/2f, 55, thessalonica.width*proporcional, thessalonica.height*proporcional), thessalonica, ScaleMode.ScaleToFit);
						}
					}
					else if(region=="Syria")
					{
						// Syria offsets: the travel button starts at W/2-335 and the manager
						// button at W/2+71.
						GUI.Label(new Rect(Screen.width/2-102, 5, 320, 40), cartelSyria, interfazLetrasMedium);
						constanteCiudad += 102;
						constanteRaza = 71;
						if(circo=="ANTIOCH")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+antioch.height*proporcional, Screen.width-40, (Screen.height/2)-65-antioch.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city made of four cities, or Tetrapolis, is the most extensive city in the world, including countless large gardens. The beauty and the lax morals of the city are celebrated all over the western world, Its amenities awake both the enthusiasm and the scorn of many writers of antiquity, It enjoys a reputation for letters and the arts. the external appearance of Antioch is impressive, but the city need constant restoration owing to the seismic disturbances to which the zone is subjected. Fashion is the only law, pleasure the only pursuit, and the splendour of dress and furniture was the only distinction of the citizens. The arts of luxury are honoured, the serious and manly virtues were the subject of ridicule, and the contempt for female modesty and reverent age announced the universal corruption of the capital of the East.\n\nluxury lifestyle bonus: all earnings are 20% greater", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-antioch.width*proporcional/2f, 55, antioch.width*proporcional, antioch.height*proporcional), antioch, ScaleMode.ScaleToFit);
						}
						else if(circo=="GERASA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+gerasa.height*proporcional, Screen.width-40, (Screen.height/2)-65-gerasa.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The Romans have ensured security and peace in this troubled area. the Pax Romana enable its people to devote their efforts and time to economic development and encouraged civic building activity. The place is gifted with good soil and much water. roads have spread throughout the province and more trade has came. Grain, fruits, cloth, glass, wool, linen, textiles, pottery, timber and resin were all exported in abundance. The city's Tyche (Good Fortune) gives it a surge of growth.\n\nhorse fair bonus: horses are 25% cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-gerasa.width*proporcional/2f, 55, gerasa.width*proporcional, gerasa.height*proporcional), gerasa, ScaleMode.ScaleToFit);
						}
						else if(circo=="BOSTRA")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+bostra.height*proporcional, Screen.width-40, (Screen.height/2)-65-bostra.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The desert city, called the fortress by his semitic inhabitants It is now the capital of the Roman province of Arabia Petraea and the main Roman fortress east of the Jordan River. The city has flourished as a major metropolis at the juncture of several trade routes, namely the Via Traiana Nova, a Roman road that connected Damascus to the Red Sea. goods of all varieties, such as eastern treasures incense, frankincense, spices, and fabrics now flow through the city.\n\npure breeds bonus: horses have one extra upgrade", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-bostra.width*proporcional/2f, 55, bostra.width*proporcional, bostra.height*proporcional), bostra, ScaleMode.ScaleToFit);
						}
						else if(circo=="CAESAREACOASTAL")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+caesareaCoastal.height*proporcional, Screen.width-40, (Screen.height/2)-65-caesareaCoastal.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Herod the Great needed a reliable point of contact with Rome. Besides, he was immensely grateful to emperor Augustus: although Herod had supported Antony during the civil war, Augustus had spared his life and restored his kingdom. This coastal city was his solution. The harbor was built with hydraulic concrete, in the form of two arms reaching out toward Rome with a temple where the head would be. He dedicated the temple to Augustus and Rome. Every five years the city hosted major sports competitions, gladiator games, and theatrical productions in its complex overlooking the Mediterranean Sea.\n\ncaesarea bonus: free travel between city circuses", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-caesareaCoastal.width*proporcional/2f, 55, caesareaCoastal.width*proporcional, caesareaCoastal.height*proporcional), caesareaCoastal, ScaleMode.ScaleToFit);
						}
						else if(circo=="CAESAREAINLAND")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+caesareaInland.height*proporcional, Screen.width-40, (Screen.height/2)-65-caesareaInland.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,500f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "Built by Herod the Great as Caesarea in honor of the Roman emperor, Caesar Augustus. Herod ordered the construction of a deep sea harbor, storerooms, markets, wide roads, baths, temples and imposing public buildings dedicated to Rome and emperor Augustus. It serves as an administrative center of Judaea Province of the Roman Empire.\n\ncaesarea bonus: free travel between city circuses", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-caesareaInland.width*proporcional/2f, 55, caesareaInland.width*proporcional, caesareaInland.height*proporcional), caesareaInland, ScaleMode.ScaleToFit);
						}
						else if(circo=="TIRUS")
						{
							scrollViewVector = GUI.BeginScrollView(new Rect(20f, 60+tirus.height*proporcional, Screen.width-40, (Screen.height/2)-65-tirus.height*proporcional), scrollViewVector, new Rect(0f,0f,Screen.width-60,700f));
							GUI.Label(new Rect(0f,0f,Screen.width-60,Screen.height/2), "The city in a rocky island, as its Phoenicians founders named it, has two harbors, one on the south side and the other on the north side of the heavily fortified island. It was these two harbors that enabled Tyre to gain the maritime prominence that it has, The commerce of the ancient world is gathered into its warehouses. Tyrian merchants were the first who ventured to navigate the Mediterranean waters, and they founded their colonies on the coasts and neighbouring islands. The city of Tyre was particularly known for the production of a rare and extraordinarily expensive sort of purple dye, produced from the murex shellfish, known as Tyrian purple. This expensive color is reserved for the use of the nobility of the empire.\n\nmain warehouses bonus: all purchases are slighly cheaper", interfazLetrasMediumCentradas);
							GUI.EndScrollView();
							GUI.DrawTexture(new Rect(Screen.width/2-tirus.width*proporcional/2f, 55, tirus.width*proporcional, tirus.height*proporcional), tirus, ScaleMode.ScaleToFit);
						}
					}
					// Clearing the skin puts the following buttons back on Unity's default skin.
					// The explicit styles passed to each call still decide most of their look.
					GUI.skin = null;
					// Travel is offered only with more than 5000 local fame in numPrestigioLocal.
					// A value of exactly 5000 still shows the faded label instead of the button.
					if(numPrestigioLocal>5000)
					{
						if(GUI.Button(new Rect(Screen.width/2-constanteCiudad, 5, 228, 40), travel, interfazLetras))
						{
							// Saves money plus curacionesPorRealizar, then writes ciudadActual as
							// 25 '|'-separated fields: circo, followed by eight fields for each of
							// the three aurigas (e, c, colorPelo, nombre, m, r, f, g, then their 2
							// and 3 versions). Whatever reads ciudadActual depends on this exact
							// order and count. A value containing '|' would add an extra field.
							datosJugador.GetComponent<Datos>().sestercios = sestercios+curacionesPorRealizar;
							datosJugador.GetComponent<Datos>().ciudadActual = circo+'|'+e+'|'+c+'|'+colorPelo+'|'+nombre+'|'+m+'|'+r+'|'+f+'|'+g+'|'+e2+'|'+
								c2+'|'+colorPelo2+'|'+nombre2+'|'+m2+'|'+r2+'|'+f2+'|'+g2+'|'+e3+'|'+c3+'|'+colorPelo3+'|'+nombre3+'|'+m3+'|'+r3+'|'+f3+'|'+g3;
							enCadena(false, -1);
							bajarTelon = true;
							nivel = 2;
						}
					}
					else
					{
						GUI.Label(new Rect(Screen.width/2-constanteCiudad, 5, 228, 40), travelTrans, interfazLetras);
					}
					// Entering management lowers suelo to 0, rayaFaccion to 1 and rayaLideres to
					// -1, the counterpart of the back-to-city button at the top of the management
					// bar.
					if(GUI.Button(new Rect(Screen.width/2+constanteRaza, 5, 260, 40), manager, interfazLetras))
					{
						manage = true;
						suelo.transform.position = new Vector3(suelo.transform.position.x, 0f, suelo.transform.position.z);
						rayaFaccion.transform.position = new Vector3(rayaFaccion.transform.position.x, 1f, rayaFaccion.transform.position.z);
						rayaLideres.transform.position = new Vector3(rayaLideres.transform.position.x, -1f, rayaLideres.transform.position.z);
					}
				}
				// Small and large screens get the same three corner buttons. Only the size (42 or
				// 68 pixels) and the distances from the right edge differ, so any change must be
				// made in both branches.
				if(Screen.width<=1024)//pantallas peques
				{
					if(GUI.Button(new Rect(Screen.width-94, 5, 42, 42), reset, interfazLetras))
					{
						// Reset sets inicioAvanzado, copies the current sound flag, renames the
						// datosJugador object to DatosJugadorRe, and saves money plus
						// curacionesPorRealizar before calling enCadena and starting the curtain
						// with nivel 1.
						datosJugador.GetComponent<Datos>().inicioAvanzado = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = soundAct;
						datosJugador.name = "DatosJugadorRe";
						datosJugador.GetComponent<Datos>().sestercios = sestercios+curacionesPorRealizar;
						enCadena(false, -1);
						bajarTelon = true;
						nivel = 1;
					}
					// The button shows the current state. A click flips both the local soundAct
					// and the saved sonidoActivado, so the two stay equal.
					if(soundAct)
					{
						if(GUI.Button(new Rect(Screen.width-141, 5, 42, 42), soundOn, interfazLetras))
						{
							soundAct = false;
							datosJugador.GetComponent<Datos>().sonidoActivado = false;
						}
					}
					else if(GUI.Button(new Rect(Screen.width-141, 5, 42, 42), soundOff, interfazLetras))
					{
						soundAct = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = true;
					}
					// Exit saves money plus curacionesPorRealizar and calls enCadena, then
					// Datos.salvar, then Application.Quit. This order puts the latest values into
					// Datos before it is saved. No curtain is started, and Application.Quit does
					// nothing when running in the editor.
					if(GUI.Button(new Rect(Screen.width-47, 5, 42, 42), exit, interfazLetras))
					{
						datosJugador.GetComponent<Datos>().sestercios = sestercios+curacionesPorRealizar;
						enCadena(false, -1);
						datosJugador.GetComponent<Datos>().salvar();
						Application.Quit();
					}
				}
				else//pantallas grandes
				{
					if(GUI.Button(new Rect(Screen.width-156, 5, 68, 68), reset, interfazLetras))
					{
						// Same reset steps as the small-screen branch; only the rectangle differs.
						datosJugador.GetComponent<Datos>().inicioAvanzado = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = soundAct;
						datosJugador.name = "DatosJugadorRe";
						datosJugador.GetComponent<Datos>().sestercios = sestercios+curacionesPorRealizar;
						enCadena(false, -1);
						bajarTelon = true;
						nivel = 1;
					}
					if(soundAct)
					{
						if(GUI.Button(new Rect(Screen.width-239, 5, 68, 68), soundOn, interfazLetras))
						{
							soundAct = false;
							datosJugador.GetComponent<Datos>().sonidoActivado = false;
						}
					}
					else if(GUI.Button(new Rect(Screen.width-239, 5, 68, 68), soundOff, interfazLetras))
					{
						soundAct = true;
						datosJugador.GetComponent<Datos>().sonidoActivado = true;
					}
					// Same exit steps as the small-screen branch, with the larger 68-pixel icon.
					if(GUI.Button(new Rect(Screen.width-73, 5, 68, 68), exit, interfazLetras))
					{
						datosJugador.GetComponent<Datos>().sestercios = sestercios+curacionesPorRealizar;
						enCadena(false, -1);
						datosJugador.GetComponent<Datos>().salvar();
						Application.Quit();
					}
				}
			}
			else if(nivel == 4)
			{
				// Back from team selection undoes the race button: nivel returns to -1, the team
				// and shop buttons are raised, and transText is cleared, which lets scrollText
				// show again at the bottom.
				if(GUI.Button(new Rect(Screen.width/2+73, 5, 184, 40), back, interfazLetras))
				{
					nivel = -1;
					for(int a=0; a<4; a++){if(equipos[a]!=null) {equipos[a].alzaBotones(string.Empty);}}
					alzaBotonesCompra();
					transText = string.Empty;
				}
			}
			// Management overlay. It is drawn at nivel -1 and also at 4, because the race button
			// leaves manage set to true while a team is being chosen.
			if(manage)
			{
				// Section headings are placed at the x positions held in posXforum, posXworkshop
				// and posXmarket. Each is a quarter of the screen wide and sits at 8% of its
				// height.
				GUI.Label(new Rect(posXforum, 0.08f*Screen.height, Screen.width/4, Screen.height/12), "forum", interfazLetrasGrandes);
				GUI.Label(new Rect(posXworkshop, 0.08f*Screen.height, Screen.width/4, Screen.height/12), "shop", interfazLetrasGrandes);
				GUI.Label(new Rect(posXmarket, 0.08f*Screen.height, Screen.width/4, Screen.height/12), "market", interfazLetrasGrandes);
			
				// Left panel: team name, campaign type, money, and the word denarius. The word is
				// placed just after the digits at 23 pixels per character plus one: 1500 has four
				// digits, so it starts at x 115.
				GUI.Label(new Rect(10, Screen.height/2-3.5f*Screen.height/24-21, Screen.width/3, Screen.height/12), nombreEquipo, interfazLetrasGrandes);
				GUI.Label(new Rect(10, Screen.height/2-2.25f*Screen.height/24-17, Screen.width/3, Screen.height/12), campanaIron?"epic campaign":"normal campaign", interfazLetrasScroll);
				GUI.Label(new Rect(10, Screen.height/2-Screen.height/24-21, Screen.width/3, Screen.height/12), string.Empty+sestercios, interfazLetrasGrandes);
				GUI.Label(new Rect(23*(sestercios.ToString().Length+1), Screen.height/2-Screen.height/24-17, Screen.width/3, Screen.height/12), "denarius", interfazLetrasScroll);
			
				// Vertical nudge below each auriga for its name, by screen height: 12 below 1200,
				// 24 from 1200, and 36 from 1600.
				int constante = 12;
				if(Screen.height>=1600)
				{
					constante = 36;
				}
				else if(Screen.height>=1200)
				{
					constante = 24;
				}
				string cadena = string.Empty;
				// Names are shortened to fit pixelsAnchuraMaximaNombre, at an assumed 15 pixels
				// per character plus two characters of margin. Example: with 150, characters are
				// removed while (length+2)*15 > 150, so a 12-character name is cut to 8 and gets a
				// dot, 9 in all. An empty name draws no label at all.
				if(nombre!=string.Empty)
				{
					cadena = nombre;
					if((cadena.Length+2)*15>pixelsAnchuraMaximaNombre)
					{
						while((cadena.Length+2)*15>pixelsAnchuraMaximaNombre) {cadena = cadena.Substring(0,cadena.Length-1);}
						cadena += '.';
					}
					// Maps world x to screen x over a range tamanoX wide centred on 0: -tamanoX/2
					// lands on the left edge and +tamanoX/2 on the right. It then shifts left by
					// half the text width, without counting a dot. World z maps to y, with z 60 at
					// the top and -60 at the bottom: z 0 on a 1080 screen gives 540 plus
					// constante.
					GUI.Label(new Rect((auriga.transform.position.x+tamanoX/2f)*Screen.width/tamanoX - ((cadena.Contains(".")? (cadena.Length-1) : cadena.Length) * 15) / 2, 
								        Screen.height*(60-auriga.transform.position.z)/120+constante, 512f, 32f), cadena, interfazLetras);
				}
				// The same trimming and placement apply to the second and third aurigas; the three
				// blocks differ only in the name and transform they read.
				if(nombre2!=string.Empty)
				{
					cadena = nombre2;
					if((cadena.Length+2)*15>pixelsAnchuraMaximaNombre)
					{
						while((cadena.Length+2)*15>pixelsAnchuraMaximaNombre) {cadena = cadena.Substring(0,cadena.Length-1);}
						cadena += '.';
					}
					GUI.Label(new Rect((auriga2.transform.position.x+tamanoX/2f)*Screen.width/tamanoX - ((cadena.Contains(".")? (cadena.Length-1) : cadena.Length) * 15) / 2, 
								        Screen.height*(60-auriga2.transform.position.z)/120+constante, 512f, 32f), cadena, interfazLetras);
				}
				if(nombre3!=string.Empty)
				{
					cadena = nombre3;
					if((cadena.Length+2)*15>pixelsAnchuraMaximaNombre)
					{
						while((cadena.Length+2)*15>pixelsAnchuraMaximaNombre) {cadena = cadena.Substring(0,cadena.Length-1);}
						cadena += '.';
					}
					GUI.Label(new Rect((auriga3.transform.position.x+tamanoX/2f)*Screen.width/tamanoX - ((cadena.Contains(".")? (cadena.Length-1) : cadena.Length) * 15) / 2, 
								        Screen.height*(60-auriga3.transform.position.z)/120+constante, 512f, 32f), cadena, interfazLetras);
				}
				// Team list. In the city view it shows status only; in team selection the status
				// becomes a GO button for teams that have every part.
				if(nivel == -1 || nivel == 4)
				{
					for(int a=0; a<4; a++)
					{
						// Skips the indFantasma slot, empty slots, and teams whose esFantasma
						// returns true. Rows are placed by slot index a, so a skipped slot leaves
						// a gap rather than moving later teams up.
						if(a!=indFantasma && equipos[a]!=null && !equipos[a].esFantasma())
						{
							if(equipos[a].nombre!=string.Empty)
							{
								// Offset under the list by screen height: 5 below 1200, 15 from
								// 1200, and 25 from 1600. The name row sits at H/2 + offset +
								// (a+1)*H/12, and the status half a row lower at H/2 + H/24 +
								// (a+1)*H/12. For slot 0 on a 1200 screen these are 715 and 750.
								int constante2 = 5;
								if(Screen.height>=1600)
								{
									constante2 = 25;
								}
								else if(Screen.height>=1200)
								{
									constante2 = 15;
								}
								// The line shows the name and nationality in brackets. The win
								// count followed by V is added only when the team has at least one
								// win.
								GUI.Label(new Rect(10, Screen.height/2+constante2+(a+1)*(Screen.height/12), Screen.width, Screen.height/24), 
									equipos[a].nombre+" ("+equipos[a].nacionalidad+")"+(equipos[a].triunfos > 0 ? " "+equipos[a].triunfos+"V" : string.Empty), interfazLetras);
							}
							// Status order matters. A missing part is tested first, so a team
							// lacking a part shows NOT READY even if it is also damaged, and
							// sinDanos only separates READY from DAMAGED for complete teams. NOT
							// READY is never a button, so such a team cannot be sent to race.
							if(equipos[a].faltaParte())
							{
								if(nivel == -1)
								{
									GUI.Label(new Rect(20, Screen.height/2+Screen.height/24+(a+1)*(Screen.height/12), Screen.width, Screen.height/24), 
								          "NOT READY", interfazLetrasMedium);
								}
								else//nivel == 4
								{
									// interfazLetrasMedium is shared by other labels, so red is
									// set for this one call and restored straight after, within
									// the same pass.
									Color temp = interfazLetrasMedium.normal.textColor;
									interfazLetrasMedium.normal.textColor = Color.red;
									GUI.Label(new Rect(20, Screen.height/2+Screen.height/24+(a+1)*(Screen.height/12), Screen.width, Screen.height/24), 
								          "NOT READY", interfazLetrasMedium);
									interfazLetrasMedium.normal.textColor = temp;
								}
							}
							else if(equipos[a].sinDanos())
							{
								if(nivel == -1)
								{
									GUI.Label(new Rect(20, Screen.height/2+Screen.height/24+(a+1)*(Screen.height/12), Screen.width, Screen.height/24),
								          "READY", interfazLetrasMedium);
								}
								else//nivel == 4
								{
									// Turns the shared style into a green button with the botonGO
									// background and 10 pixels of left overflow, then restores all
									// three afterwards. The restore comes after the if, so it runs
									// whether or not the button was pressed.
									Color tempC = interfazLetrasMedium.normal.textColor;
									Texture2D tempT = interfazLetrasMedium.normal.background;
									interfazLetrasMedium.normal.textColor = new Color(0f,0.7f,0f);
									interfazLetrasMedium.normal.background = botonGO;
									interfazLetrasMedium.overflow.left = 10;
									if(GUI.Button(new Rect(20, Screen.height/2+Screen.height/24+(a+1)*(Screen.height/12), 160, Screen.height/24),
								          "READY-GO", interfazLetrasMedium))
									{
										// Sending team a saves money without curacionesPorRealizar
										// and passes the slot to enCadena. It then destroys the
										// three bar objects that GameObject.Find locates by name
										// among active objects, clears the team's info, upgrades
										// and buttons, and starts the curtain.
										datosJugador.GetComponent<Datos>().sestercios = sestercios;
										enCadena(true, a);
										Destroy(GameObject.Find("BarraAuriga"));
										Destroy(GameObject.Find("BarraCaballos"));
										Destroy(GameObject.Find("BarraCuadriga"));
										equipos[a].borraInfo();
										equipos[a].borraMejoras();
										equipos[a].borraBotones();
										// minPromociones stores the chosen team's promotion count
										// minus 4. With 6 promotions it is 2, and with fewer than
										// 4 it goes below zero, since nothing here clamps it.
										datosJugador.GetComponent<Datos>().minPromociones = equipos[a].dameNumPromociones()-4;
										bajarTelon = true;
									}
									interfazLetrasMedium.normal.textColor = tempC;
									interfazLetrasMedium.normal.background = tempT;
									interfazLetrasMedium.overflow.left = 0;
								}
							}
							else
							{
								if(nivel == -1)
								{
									GUI.Label(new Rect(20, Screen.height/2+Screen.height/24+(a+1)*(Screen.height/12), Screen.width, Screen.height/24),
								          "DAMAGED", interfazLetrasMedium);
								}
								else//nivel == 4
								{
									Color tempC = interfazLetrasMedium.normal.textColor;
									Texture2D tempT = interfazLetrasMedium.normal.background;
									// Same as the READY-GO path but coloured yellow (0.8, 0.8, 0)
									// to mark a damaged team. The send steps are identical.
									interfazLetrasMedium.normal.textColor = new Color(0.8f,0.8f,0f);
									interfazLetrasMedium.normal.background = botonGO;
									interfazLetrasMedium.overflow.left = 10;
									if(GUI.Button(new Rect(20, Screen.height/2+Screen.height/24+(a+1)*(Screen.height/12), 160, Screen.height/24),
								          "DAMAGED-GO", interfazLetrasMedium))
									{
										datosJugador.GetComponent<Datos>().sestercios = sestercios;
										enCadena(true, a);
										Destroy(GameObject.Find("BarraAuriga"));
										Destroy(GameObject.Find("BarraCaballos"));
										Destroy(GameObject.Find("BarraCuadriga"));
										equipos[a].borraInfo();
										equipos[a].borraMejoras();
										equipos[a].borraBotones();
										datosJugador.GetComponent<Datos>().minPromociones = equipos[a].dameNumPromociones()-4;
										bajarTelon = true;
									}
									interfazLetrasMedium.normal.textColor = tempC;
									interfazLetrasMedium.normal.background = tempT;
									interfazLetrasMedium.overflow.left = 0;
								}
							}
						}
					}
				}
			}
			else
			{
				// Outside management the screen shows fame, the prize table, career statistics and
				// the two leader lists. Screens up to 1024 pixels wide use the medium style for
				// the fame line, and wider ones the large style.
				if(Screen.width<=1024)//pantallas peques
				{
					GUI.Label(new Rect(10, 0.507f*Screen.height, Screen.width/2-10, Screen.height/12), "LOCAL FAME "+prestigioLocal, interfazLetrasMedium);
					GUI.Label(new Rect(Screen.width/2, 0.507f*Screen.height, Screen.width/2, Screen.height/12), "GLOBAL FAME "+prestigioGlobal, interfazLetrasMedium);
				}
				else//pantallas grandes
				{
					GUI.Label(new Rect(10, 0.507f*Screen.height, Screen.width/2-10, Screen.height/12), "LOCAL FAME "+prestigioLocal, interfazLetrasGrandes);
					GUI.Label(new Rect(Screen.width/2, 0.507f*Screen.height, Screen.width/2, Screen.height/12), "GLOBAL FAME "+prestigioGlobal, interfazLetrasGrandes);
				}
				
				// Example on a 1200-pixel screen: margenSuperior is 100 (integer division), row
				// spacing is (600-100)/14 ≈ 35.7, and leader spacing is 500/16 = 31.25. The block
				// starts at 100+5+600 = 705. The leader rows begin near 705+5+7*35.7 ≈ 960, and
				// the sixth ends near 1116+24, inside the screen.
				float margenSuperior = Screen.height/12;
				float espacioHorizontal = (Screen.height/2-margenSuperior)/14;
				float espacioVerticalLid = (Screen.height/2-margenSuperior)/16;
				margenSuperior += 5+Screen.height/2;
				
				GUI.Label(new Rect(10, margenSuperior, 512f, 32f), "city victories "+numTriunfos, interfazLetrasMedium);
				// Each place's displayed prize is a base from Costes.premiosIron in an epic
				// campaign or Costes.premios otherwise, times teams, categoria and
				// penalizacionTriunfos, then a city bonus, then truncation to int. Example: base
				// 100, 4 teams, categoria 2 and factor 1 give 800, or 960 in TRIMONTIUM. The
				// indexes 0 to 3 of both tables are read here, so each must hold at least four
				// entries.
				if(circo == "TRIMONTIUM" || circo == "ANTIOCH")
					GUI.Label(new Rect(10, margenSuperior+espacioHorizontal, 512f, 32f), 
						"winner "+(int)(1.2f*(campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else if(circo == "SANTONUM" || circo == "EMERITAAUGUSTA")
					GUI.Label(new Rect(10, margenSuperior+espacioHorizontal, 512f, 32f), 
						"winner "+(int)(1.3f*(campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else if(circo == "UTICA" || circo == "BOVILLAE")
					GUI.Label(new Rect(10, margenSuperior+espacioHorizontal, 512f, 32f), 
						"winner "+(int)(1.5f*(campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else
					GUI.Label(new Rect(10, margenSuperior+espacioHorizontal, 512f, 32f), 
						"winner "+(int)((campanaIron ? Costes.premiosIron[0] : Costes.premios[0])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				// Second place keeps the 1.2 and 1.3 bonuses. The 1.5 bonus of UTICA and BOVILLAE
				// applies to the winner only and does not appear from here on.
				if(circo == "TRIMONTIUM" || circo == "ANTIOCH")
					GUI.Label(new Rect(10, margenSuperior+2*espacioHorizontal, 512f, 32f), 
						"second "+(int)(1.2f*(campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else if(circo == "SANTONUM" || circo == "EMERITAAUGUSTA")
					GUI.Label(new Rect(10, margenSuperior+2*espacioHorizontal, 512f, 32f), 
						"second "+(int)(1.3f*(campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else
					GUI.Label(new Rect(10, margenSuperior+2*espacioHorizontal, 512f, 32f), 
						"second "+(int)((campanaIron ? Costes.premiosIron[1] : Costes.premios[1])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				// Third place uses the same bonus cases as second.
				if(circo == "TRIMONTIUM" || circo == "ANTIOCH")
					GUI.Label(new Rect(10, margenSuperior+3*espacioHorizontal, 512f, 32f), 
						"third "+(int)(1.2f*(campanaIron ? Costes.premiosIron[2] : Costes.premios[2])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else if(circo == "SANTONUM" || circo == "EMERITAAUGUSTA")
					GUI.Label(new Rect(10, margenSuperior+3*espacioHorizontal, 512f, 32f), 
						"third "+(int)(1.3f*(campanaIron ? Costes.premiosIron[2] : Costes.premios[2])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else
					GUI.Label(new Rect(10, margenSuperior+3*espacioHorizontal, 512f, 32f), 
						"third "+(int)((campanaIron ? Costes.premiosIron[2] : Costes.premios[2])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				// The finish prize carries only the 1.2 bonus; the 1.3 cities fall into the plain
				// case here.
				if(circo == "TRIMONTIUM" || circo == "ANTIOCH")
					GUI.Label(new Rect(10, margenSuperior+4*espacioHorizontal, 512f, 32f), 
						"finish "+(int)(1.2f*(campanaIron ? Costes.premiosIron[3] : Costes.premios[3])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				else
					GUI.Label(new Rect(10, margenSuperior+4*espacioHorizontal, 512f, 32f), 
						"finish "+(int)((campanaIron ? Costes.premiosIron[3] : Costes.premios[3])*teams*categoria*penalizacionTriunfos)+" denarius", interfazLetrasMedium);
				// Red applies only to the participant-teams line. aux restores the shared style
				// straight after, before the heading below.
				Color aux = interfazLetrasMedium.normal.textColor;
				interfazLetrasMedium.normal.textColor = Color.red;
				GUI.Label(new Rect(10, margenSuperior+5*espacioHorizontal, 512f, 32f), 
					"participant teams "+(teams), interfazLetrasMedium);
				interfazLetrasMedium.normal.textColor = aux;
				GUI.Label(new Rect(10, margenSuperior+6*espacioHorizontal, 512f, 32f), "local city leaders:", interfazLetrasMedium);
				// GetValueList returns the sorted list's values in ascending key order. Walking a
				// from 5 down to 0 therefore draws the entry with the largest key on the top row,
				// at offset (5-a)*espacioVerticalLid. The list must hold at least six entries.
				IList lideresLocales = lideresLocalesOrd.GetValueList();
				for(int a=5; a>=0; a--)
				{
					// faccion values 0 to 5 select one of six colour swatches. Any other value
					// draws no swatch, but the leader's line is still drawn.
					switch(((Lider)lideresLocales[a]).faccion)
					{
					case 0:
						GUI.Label(new Rect(15, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorAlbata); break;
					case 1:
						GUI.Label(new Rect(15, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorRussata); break;
					case 2:
						GUI.Label(new Rect(15, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorVeneta); break;
					case 3:
						GUI.Label(new Rect(15, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorPraesina); break;
					case 4:
						GUI.Label(new Rect(15, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorAurata); break;
					case 5:
						GUI.Label(new Rect(15, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorPurpura); break;
					}
					// The injured mark normally comes from A > 0. For the player's own leaders
					// (mio), it is replaced by estaHerido of the first live team with the same
					// name; if no team matches, the A test stands.
					bool heridoLocal = ((Lider)lideresLocales[a]).A>0;
					if(((Lider)lideresLocales[a]).mio)
					{
						bool found = false;
						// found ends the search at the first match, so with two teams of the same
						// name the earlier slot decides the injury mark.
						for(int i=0; i<4 && !found; i++)
						{
							if(i!=indFantasma && equipos[i]!=null && !equipos[i].esFantasma() && equipos[i].nombre == ((Lider)lideresLocales[a]).nombre)
							{
								found = true;
								if(equipos[i].estaHerido())
								{
									heridoLocal = true;
								}
								else
								{heridoLocal = false;}
							}
						}
						// aux now holds the colour of interfazLetrasMini rather than the earlier
						// medium colour. It is restored within the same iteration, so each pass
						// puts back exactly what it changed.
						aux = interfazLetrasMini.normal.textColor;
						interfazLetrasMini.normal.textColor = Color.red;//cuando tiene recompensa rojo
					}
					// Each line shows the name, nationality, win count, and an injured note when
					// it applies, in a 512 by 24 label beside the swatch.
					GUI.Label(new Rect(30, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 512f, 24f), ((Lider)lideresLocales[a]).nombre+" ("+((Lider)lideresLocales[a]).nacionalidad+") "+((Lider)lideresLocales[a]).triunfos+" victories"+(heridoLocal?". injured" :string.Empty), interfazLetrasMini);
					if(((Lider)lideresLocales[a]).mio)//cuando tiene recompensa rojo
					{
						// The colour is restored only for mio entries, matching the only branch
						// that changed it.
						interfazLetrasMini.normal.textColor = aux;
					}				
				}
				// Career statistics: index 0 is total races, and 1 to 5 are victories, second
				// places, third places, finished and eliminated. Each percentage is count*100
				// divided by the total and is computed only when the count is non-zero, so a count
				// of 0 shows 0 without dividing. Example: 3 of 10 shows 30.
				GUI.Label(new Rect(Screen.width/2, margenSuperior, 512f, 32f), "total races "+arrayEstadisticas[0], interfazLetrasMedium);
				GUI.Label(new Rect(Screen.width/2, margenSuperior+espacioHorizontal, 512f, 32f), 
					"victories "+arrayEstadisticas[1]+" ("+(arrayEstadisticas[1]==0?0:(arrayEstadisticas[1]*100/arrayEstadisticas[0]))+"%)", interfazLetrasMedium);
				GUI.Label(new Rect(Screen.width/2, margenSuperior+2*espacioHorizontal, 512f, 32f), 
					"second places "+arrayEstadisticas[2]+" ("+(arrayEstadisticas[2]==0?0:(arrayEstadisticas[2]*100/arrayEstadisticas[0]))+"%)", interfazLetrasMedium);
				GUI.Label(new Rect(Screen.width/2, margenSuperior+3*espacioHorizontal, 512f, 32f), 
					"third places "+arrayEstadisticas[3]+" ("+(arrayEstadisticas[3]==0?0:(arrayEstadisticas[3]*100/arrayEstadisticas[0]))+"%)", interfazLetrasMedium);
				GUI.Label(new Rect(Screen.width/2, margenSuperior+4*espacioHorizontal, 512f, 32f), 
					"finished "+arrayEstadisticas[4]+" ("+(arrayEstadisticas[4]==0?0:(arrayEstadisticas[4]*100/arrayEstadisticas[0]))+"%)", interfazLetrasMedium);
				GUI.Label(new Rect(Screen.width/2, margenSuperior+5*espacioHorizontal, 512f, 32f), 
					"eliminated "+arrayEstadisticas[5]+" ("+(arrayEstadisticas[5]==0?0:(arrayEstadisticas[5]*100/arrayEstadisticas[0]))+"%)", interfazLetrasMedium);
				GUI.Label(new Rect(Screen.width/2, margenSuperior+6*espacioHorizontal, 512f, 32f), "global known leaders:", interfazLetrasMedium);
				// The global leaders follow the same drawing rules as the local list, shifted to
				// the right half of the screen and read in the same descending order.
				IList lideresGlobales = lideresGlobalesOrd.GetValueList();
				for(int a=5; a>=0; a--)
				{
					switch(((Lider)lideresGlobales[a]).faccion)
					{
					case 0:
						GUI.Label(new Rect(Screen.width/2+5, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorAlbata); break;
					case 1:
						GUI.Label(new Rect(Screen.width/2+5, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorRussata); break;
					case 2:
						GUI.Label(new Rect(Screen.width/2+5, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorVeneta); break;
					case 3:
						GUI.Label(new Rect(Screen.width/2+5, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorPraesina); break;
					case 4:
						GUI.Label(new Rect(Screen.width/2+5, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorAurata); break;
					case 5:
						GUI.Label(new Rect(Screen.width/2+5, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 30, 30), colorPurpura); break;
					}
					bool heridoGlobal = ((Lider)lideresGlobales[a]).A>0;
					// Global entries get the same injury override and red highlight as local ones,
					// matched by name against the live team slots.
					if(((Lider)lideresGlobales[a]).mio)
					{
						bool found = false;
						for(int i=0; i<4 && !found; i++)
						{
							if(i!=indFantasma && equipos[i]!=null && !equipos[i].esFantasma() && equipos[i].nombre == ((Lider)lideresGlobales[a]).nombre)
							{
								found = true;
								if(equipos[i].estaHerido())
								{
									heridoGlobal = true;
								}
								else
								{heridoGlobal = false;}
							}
						}
						aux = interfazLetrasMini.normal.textColor;
						interfazLetrasMini.normal.textColor = Color.red;//cuando tiene recompensa rojo
					}
					// Global lines start at W/2+20, just right of their swatch at W/2+5, and share
					// the row spacing of the local list.
					GUI.Label(new Rect(Screen.width/2+20, 5+margenSuperior+7*espacioHorizontal+(5-a)*espacioVerticalLid, 512f, 24f), ((Lider)lideresGlobales[a]).nombre+" ("+((Lider)lideresGlobales[a]).nacionalidad+") "+((Lider)lideresGlobales[a]).triunfos+" victories"+(heridoGlobal?". injured" :string.Empty), interfazLetrasMini);
					if(((Lider)lideresGlobales[a]).mio)//cuando tiene recompensa rojo
					{
						interfazLetrasMini.normal.textColor = aux;
					}		
				}
			}
		}
	}
}

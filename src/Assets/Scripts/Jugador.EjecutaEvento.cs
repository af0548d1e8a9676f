/*
 * Turns one encoded event string for this player's chariot into scene effects. The text before its
 * last two characters picks a branch, and those two characters carry digits such as a horse,
 * wheel, side or hit count. Most branches spawn a prefab at a horse, the driver's head or the
 * chariot, copy that part's rotation, and give it a name built from a prefix, the player id and an
 * index. They then add it to eventosEnCurso. Death branches use addEvento to schedule a matching
 * fin event a fixed number of ticks later, capped at 799. The fin branches sink or wreck the part
 * and report this through the return value.
 */
using System.Collections;
using UnityEngine;

public partial class Jugador {

/// <summary>
/// Returns 0 for ordinary effects or after the player has finished, 1 when finAuriga sinks the
/// driver, 2 when finCuadriga wrecks the chariot and 3 when finCaballo removes a horse. Only
/// finCuadriga and finCaballo use sectorLider and listaNaufragia, which is passed on by ref to the
/// wreck-placing helpers.
/// </summary>
public int ejecutaEvento(string evento, int momento, int sectorLider, ref ArrayList listaNaufragia){
	int valorDevuelto=0;//normal;
	// For example, "dañofustigar@2" gives "dañofustigar". This runs before the finalizado check,
	// so evento needs at least two characters or Substring throws.
	string eve = evento.Substring(0, evento.Length - 2);//eliminamos los ultimos dos caracteres

	// Once the player is finished, every event is ignored with no effect and returns 0.
	if(finalizado){
		return 0;
	}

	if (eve == "dañofustigar") {
		// "dañofustigar" is 12 characters, so index 13 is the second trailing character:
		// "dañofustigar@2" gives horse 2. Subtracting '0' turns a digit character into its value,
		// so only single digits work.
		int caballo = evento [13] - '0'; //la posicion del char en la string es la posicion del caballo
		GameObject danoFus = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoFustigar, cuadriga.transform.position , Quaternion.identity);
		danoFus.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
		danoFus.name="danofustigar"+id+caballo;
		eventosEnCurso.Add(danoFus);
	} else if (eve == "dañoauriga") {
		if (!muertoAuriga) {
			// Both trailing characters are digits here. Index 10 is the hit count: 1 spawns one
			// effect and any other value spawns two. Index 11 is the side: 0 picks the left prefab
			// and "danoaurigai" names, anything else the right prefab and "danoaurigad" names.
			if (evento [10] - '0' == 1) {
				GameObject dañoLac;
				if (evento [11] - '0' == 0) {
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarIzqAuriga, aurigaCabeza.transform.position , Quaternion.identity);
					dañoLac.name="danoaurigai"+id+0;
				} else {
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarDerAuriga, aurigaCabeza.transform.position , Quaternion.identity);
					dañoLac.name="danoaurigad"+id+0;
				}
				dañoLac.transform.eulerAngles = aurigaCabeza.transform.eulerAngles;
				eventosEnCurso.Add (dañoLac);
			}else{
				GameObject dañoLac;
				// The two copies differ only in their final index, 0 or 1, so their names stay
				// distinct in eventosEnCurso.
				GameObject dañoLac2;
				if (evento [11] - '0' == 0) {
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarIzqAuriga, aurigaCabeza.transform.position , Quaternion.identity);
					dañoLac2 = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarIzqAuriga, aurigaCabeza.transform.position , Quaternion.identity);
					dañoLac.name="danoaurigai"+id+0;
					dañoLac2.name="danoaurigai"+id+1;
				} else {
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarDerAuriga, aurigaCabeza.transform.position , Quaternion.identity);
					dañoLac2 = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarDerAuriga, aurigaCabeza.transform.position , Quaternion.identity);
					dañoLac.name="danoaurigad"+id+0;
					dañoLac2.name="danoaurigad"+id+1;
				}
				dañoLac.transform.eulerAngles = aurigaCabeza.transform.eulerAngles;
				dañoLac2.transform.eulerAngles = aurigaCabeza.transform.eulerAngles;
				eventosEnCurso.Add (dañoLac);
				eventosEnCurso.Add (dañoLac2);
			}
		}
	} else if (eve == "danoLanzamiento") {
		if (!muertoAuriga) {
			GameObject dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(danoLanzamiento, aurigaCabeza.transform.position , Quaternion.identity);
			dañoLac.name="danolanzamiento"+id+0;
			dañoLac.transform.eulerAngles = aurigaCabeza.transform.eulerAngles;
			eventosEnCurso.Add (dañoLac);
		}
	}else if (eve == "dañoruedasuelo") {
		if(!muertoCuadriga){
			// "dañoruedasuelo" is 14 characters, so index 15 is the second trailing digit. The
			// wheel number only ends up in the effect's name.
			int rueda = evento [15] - '0';
			GameObject danoSuelo = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoSueloCuadriga, cuadriga.transform.position, Quaternion.identity);
			danoSuelo.transform.eulerAngles = cuadriga.transform.eulerAngles;
			danoSuelo.name="danoruedasuelo"+id+rueda;
			eventosEnCurso.Add (danoSuelo);
		}
	} else if (eve == "dañoruedachoque") {
		if(!muertoCuadriga){
			int rueda = evento [15] - '0';
			// Index 15 is the wheel and index 16 the count. A count of 1 gives one effect, and any
			// other value gives two, with suffixes 0 and 1 after the wheel.
			if (evento [16] - '0' == 1) {
				
				GameObject danoChoque = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCuadriga, cuadriga.transform.position, Quaternion.identity);
				danoChoque.transform.eulerAngles = cuadriga.transform.eulerAngles;
				danoChoque.name="danoruedachoque"+id+rueda+0;
				eventosEnCurso.Add (danoChoque);
			} else {
				
				GameObject danoChoque = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCuadriga, cuadriga.transform.position, Quaternion.identity);
				danoChoque.transform.eulerAngles = cuadriga.transform.eulerAngles;
				danoChoque.name="danoruedachoque"+id+rueda+0;
				GameObject danoChoque2 = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCuadriga, cuadriga.transform.position, Quaternion.identity);
				danoChoque2.transform.eulerAngles = cuadriga.transform.eulerAngles;
				danoChoque2.name="danoruedachoque"+id+rueda+1;
				eventosEnCurso.Add (danoChoque);
				eventosEnCurso.Add (danoChoque2);
			}
		}
	} else if (eve == "flip") {
		//flip
		GameObject pico = (GameObject)UnityEngine.MonoBehaviour.Instantiate (flipFlecha, cuadriga.transform.position, Quaternion.identity);
		pico.transform.eulerAngles = cuadriga.transform.eulerAngles;
		pico.name = "flip" + id + 0;
		eventosEnCurso.Add (pico);
	} else if (eve == "dañocaballocurva") {
		int caballo = evento [17] - '0';
		// Horses already renamed to "muerte"+id+index by finCaballo get no new effects. The same
		// test guards every later horse branch.
		if (caballos [caballo].name != ("muerte"+id+caballo)) {
			GameObject danoCa = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoSueloCaballo, caballos[caballo].transform.position, Quaternion.identity);
			danoCa.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
			danoCa.name="danocaballocurva"+id+caballo;
			eventosEnCurso.Add (danoCa);
		}

	} else if (eve == "dañocaballolatigo") {
		// The 17-character name puts the horse at index 17 and the hit count at index 18.
		int caballo = evento [17] - '0';
		
		if (caballos [caballo].name != ("muerte"+id+caballo)) {
			if (evento [18] - '0' == 1) {
				GameObject dañoLac;
				// Horses 0 and 2 use the left laceration prefab, and all others the right one.
				if (caballo == 0 || caballo == 2) {
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarIzqCaballo, caballos[caballo].transform.position , Quaternion.identity);
				}else{
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarDerCaballo, caballos[caballo].transform.position , Quaternion.identity);
				}
				dañoLac.transform.eulerAngles = aurigaCabeza.transform.eulerAngles;
				dañoLac.name="danocaballolatigo"+id+caballo+0;
				eventosEnCurso.Add (dañoLac);
			} else {
				GameObject dañoLac;
				GameObject dañoLac2;
				if (caballo == 0 || caballo == 2) {
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarIzqCaballo, caballos[caballo].transform.position , Quaternion.identity);
					dañoLac2 = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarIzqCaballo, caballos[caballo].transform.position , Quaternion.identity);
				}else{
					dañoLac = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarDerCaballo, caballos[caballo].transform.position , Quaternion.identity);
					dañoLac2 = (GameObject)UnityEngine.MonoBehaviour.Instantiate(dañoLacerarDerCaballo, caballos[caballo].transform.position , Quaternion.identity);
				}
				dañoLac.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				dañoLac2.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				dañoLac.name="danocaballolatigo"+id+caballo+0;
				dañoLac2.name="danocaballolatigo"+id+caballo+1;
				eventosEnCurso.Add (dañoLac);
				eventosEnCurso.Add (dañoLac2);
			}
		}
		
	} else if (eve == "dañocaballochoque") {
		int caballo = evento [17] - '0';
		if (caballos [caballo].name != ("muerte"+id+caballo)) {
			// A count of 1 spawns one effect and 2 spawns two. Any other digit spawns three,
			// suffixed 0, 1 and 2.
			if (evento [18] - '0' == 1) {
				GameObject danoCa = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCaballo, caballos[caballo].transform.position, Quaternion.identity);
				danoCa.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				danoCa.name="danocaballochoque"+id+caballo+0;
				eventosEnCurso.Add (danoCa);
			} else if(evento[18] - '0' == 2){
				GameObject danoCa = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCaballo, caballos[caballo].transform.position, Quaternion.identity);
				GameObject danoCa2 = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCaballo, caballos[caballo].transform.position, Quaternion.identity);
				danoCa.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				danoCa2.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				danoCa.name="danocaballochoque"+id+caballo+0;
				danoCa2.name="danocaballochoque"+id+caballo+1;
				eventosEnCurso.Add (danoCa);
				eventosEnCurso.Add (danoCa2);
			}else{
				GameObject danoCa = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCaballo, caballos[caballo].transform.position, Quaternion.identity);
				GameObject danoCa2 = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCaballo, caballos[caballo].transform.position, Quaternion.identity);
				GameObject danoCa3 = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoChoqueCaballo, caballos[caballo].transform.position, Quaternion.identity);
				danoCa.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				danoCa2.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				danoCa3.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				danoCa.name="danocaballochoque"+id+caballo+0;
				danoCa2.name="danocaballochoque"+id+caballo+1;
				danoCa3.name="danocaballochoque"+id+caballo+2;
				eventosEnCurso.Add (danoCa);
				eventosEnCurso.Add (danoCa2);
				eventosEnCurso.Add (danoCa3);
			}
		}
		
	} else if (eve == "dañocaballofrontal") {
		// "dañocaballofrontal" is 18 characters, so the horse is the second trailing digit at
		// index 19.
		int caballo = evento [19] - '0';
		if (caballos [caballo].name != ("muerte"+id+caballo)) {
			GameObject danoCa = (GameObject)UnityEngine.MonoBehaviour.Instantiate (dañoSueloCaballo, caballos[caballo].transform.position, Quaternion.identity);
			danoCa.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
			danoCa.name="danocaballofrontal"+id+caballo;
			eventosEnCurso.Add (danoCa);
		}
	} else if (eve == "lacerarPierdeLatigo") {
		
		GameObject pierdelatigo = (GameObject)UnityEngine.MonoBehaviour.Instantiate (lacerarPierdeLatigo, aurigaCabeza.transform.position, Quaternion.identity);
		pierdelatigo.transform.eulerAngles = aurigaCabeza.transform.eulerAngles;
		pierdelatigo.name = "lacerarpierdelatigo" + id + 0;
		eventosEnCurso.Add (pierdelatigo);
		// The dropped whip lies at height 0.1 with a random yaw. It is neither named nor added to
		// eventosEnCurso.
		UnityEngine.MonoBehaviour.Instantiate (latigoPerdido, new Vector3 (aurigaCabeza.transform.position.x, 0.1f, aurigaCabeza.transform.position.z), Quaternion.Euler (0, Random.Range (0, 360), 0));
	} else if (eve == "lacerarFrenada") {
		// Subtracts between aceleracionCuadriga and 1.25 times it. With acceleration 4, speed 10
		// and Random.value 0.5, the speed becomes 10 - 4.5 = 5.5. Speed never drops below 5 here,
		// and framesCaballos runs after the change.
		velocidadActual -= (aceleracionCuadriga + (aceleracionCuadriga / 4) * Random.value);
		if (velocidadActual < 5f) {
			velocidadActual = 5f;
		}
		framesCaballos ();
		GameObject pic = (GameObject)UnityEngine.MonoBehaviour.Instantiate (lacerarFrenada, cuadriga.transform.position, Quaternion.identity);
		pic.transform.eulerAngles = cuadriga.transform.eulerAngles;
		pic.name = "lacerarfrenada"+id+0;
		eventosEnCurso.Add (pic);
	} else if (eve == "lacerarAcelere") {
		// actualizaVelocidad(true) runs before the boost, which adds between 1 and 1.5 times
		// aceleracionCuadriga with no upper clamp in this method.
		actualizaVelocidad (true);
		velocidadActual += (aceleracionCuadriga + (aceleracionCuadriga / 2) * Random.value);
		framesCaballos ();
		GameObject pic = (GameObject)UnityEngine.MonoBehaviour.Instantiate (lacerarAcelere, cuadriga.transform.position, Quaternion.identity);
		pic.transform.eulerAngles = cuadriga.transform.eulerAngles;
		pic.name = "laceraracelere" + id + 0;
		eventosEnCurso.Add (pic);
	}else if (eve == "muerteAuriga") {
		if (!muertoAuriga) {
			GameObject muertoauriga = null;
			// A body is spawned only when none of the three driver-death names is found in
			// eventosEnCurso. Otherwise muertoauriga stays null and no finAuriga is scheduled.
			if (!eventosEnCurso.Contains ("muerteaurigai" + id + 0) && !eventosEnCurso.Contains ("muerteaurigad" + id + 0) && !eventosEnCurso.Contains ("muerteaurigah" + id + 0)) {
				// When estado is -1, the right prefab is placed at the driver's x and z at height
				// 3.4 and shifted by (4,0,3) along its own rotated axes, with suffix h. Otherwise,
				// a nonzero digit at index 13 picks the left prefab and 0 the right.
				if (estado == -1) {
					muertoauriga = (GameObject)UnityEngine.MonoBehaviour.Instantiate (muerteAurigaD, new Vector3 (auriga.transform.position.x, 3.4f, auriga.transform.position.z), Quaternion.identity);
					muertoauriga.transform.eulerAngles = auriga.transform.eulerAngles;
					muertoauriga.transform.Translate (4, 0, 3);
					muertoauriga.name = "muerteaurigah" + id + 0;
				}else if (evento [13] - '0' != 0) {
					muertoauriga = (GameObject)UnityEngine.MonoBehaviour.Instantiate (muerteAurigaI, cuadriga.transform.position, Quaternion.identity);
					muertoauriga.name = "muerteaurigai" + id + 0;
				} else {
					muertoauriga = (GameObject)UnityEngine.MonoBehaviour.Instantiate (muerteAurigaD, cuadriga.transform.position, Quaternion.identity);
					muertoauriga.name = "muerteaurigad" + id + 0;
				}
			}
			if (muertoauriga != null) {
				// The h variant keeps the driver's rotation, and the other two take the chariot's.
				if(muertoauriga.name=="muerteaurigah"+id+0){
					muertoauriga.transform.eulerAngles = auriga.transform.eulerAngles;
				}else{
					muertoauriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
				}
				eventosEnCurso.Add (muertoauriga);
				// Schedules finAuriga 44 ticks later, capped at 799: momento 760 gives 804, so it
				// lands at 799. "finAuriga"+'@'+0 builds "finAuriga@0", which strips back to
				// "finAuriga".
				if (momento + 44 < 799) {
					addEvento (momento + 44, ("finAuriga" + '@' + 0));
				} else {
					addEvento (799, ("finAuriga" + '@' + 0));
				}
			}
		}
	} else if (eve == "muerteCuadriga") {
		GameObject muertecua = null;
		if (!muertoCuadriga) {
			if (!eventosEnCurso.Contains ("muertecuadrigai" + id + 0) && !eventosEnCurso.Contains ("muertecuadrigad" + id + 0) && !eventosEnCurso.Contains ("muertecuadrigav" + id + 0)) {
				// Index 15 chooses the death: 0 gives the left crash (suffix i), 1 the right crash
				// (suffix d), and any other value the overturn prefab vuelco (suffix v). All of
				// them spawn at the driver's head.
				if (evento [15] - '0' == 0) {
					muertecua = (GameObject)UnityEngine.MonoBehaviour.Instantiate (muerteCuadrigaI, aurigaCabeza.transform.position, Quaternion.identity);
					muertecua.name = "muertecuadrigai" + id + 0;
				} else if (evento [15] - '0' == 1) {
					muertecua = (GameObject)UnityEngine.MonoBehaviour.Instantiate (muerteCuadrigaD, aurigaCabeza.transform.position, Quaternion.identity);
					muertecua.name = "muertecuadrigad" + id + 0;
				} else {
					muertecua = (GameObject)UnityEngine.MonoBehaviour.Instantiate (vuelco, aurigaCabeza.transform.position, Quaternion.identity);
					muertecua.name = "muertecuadrigav" + id + 0;
				}
			}
			if (muertecua != null) {
				muertecua.transform.eulerAngles = cuadriga.transform.eulerAngles;
				eventosEnCurso.Add (muertecua);
				// The chariot's end is scheduled 66 ticks later, under the same 799 cap.
				if (momento + 66 < 799) {
					addEvento (momento + 66, ("finCuadriga" + '@' + 0));
				} else {
					addEvento (799, ("finCuadriga" + '@' + 0));
				}
			}
		}
	} else if (eve == "muerteCaballo") {
		// "muerteCaballo" is 13 characters, so the horse is at index 14.
		int caballo = evento [14] - '0';
		
		if (caballos [caballo].name != ("muerte"+id+caballo)) {
			GameObject muertec = null;
			if (!eventosEnCurso.Contains ("muertecaballo" + id + caballo)) {
				muertec = (GameObject)UnityEngine.MonoBehaviour.Instantiate (muerteCaballo, caballos [caballo].transform.position, Quaternion.identity);
			}
			if (muertec != null) {
				muertec.transform.eulerAngles = caballos [caballo].transform.eulerAngles;
				muertec.name = "muertecaballo" + id + caballo;
				eventosEnCurso.Add (muertec);
				//fijar el final
				if (momento + 44 < 799) {
					// The horse index travels as the trailing digit and is read back at index 11
					// by the finCaballo branch.
					addEvento (momento + 44, ("finCaballo" + '@' + caballo));
				} else {
					addEvento (799, ("finCaballo" + '@' + caballo));
				}
			}
		}
	} else if (eve == "finAuriga") {
		if (!muertoAuriga) {
			// Leaves a body on the ground with a random yaw and calls hundeAuriga, then reports 1
			// to the caller.
			UnityEngine.MonoBehaviour.Instantiate (aurigaMuerto, new Vector3 (auriga.transform.position.x, 0.1f, auriga.transform.position.z), Quaternion.Euler (0, Random.Range (0, 360), 0));
			hundeAuriga (momento);
			valorDevuelto = 1;
		}
	} else if (eve == "finCuadriga") {
		if (!muertoCuadriga) {
			colocarCuadrigaDestrozada (sectorLider, ref listaNaufragia);
			// The int overload of Random.Range excludes its maximum, so quitaVidaAuriga receives 0
			// or 1. When it returns true, the driver sinks before the chariot does.
			if (quitaVidaAuriga (Random.Range (0, 2))) {
				hundeAuriga (momento);
			}
			hundeCuadriga (momento);

			valorDevuelto = 2;
		}
	} else if (eve == "finCaballo") {
		int caballo = evento [11] - '0';
		if (caballos [caballo].name != ("muerte"+id+caballo)) {
			// The order matters. The wreck is placed first, then the horse drops below ground to y
			// -1 and is renamed to the "muerte" marker that makes every horse branch skip it. Then
			// its textures are swapped using the current texture names, and the chariot's name
			// gains a "sin_" tag.
			colocarCaballoDestrozado (caballo, ref listaNaufragia);//lo mete en la misma casilla que el naufragio
			caballos [caballo].transform.position = new Vector3 (caballos [caballo].transform.position.x, -1f, caballos [caballo].transform.position.z);
			caballos [caballo].name = "muerte" + id + caballo;
			colocarTexturasConCaballosMuertos (caballo, cuadriga.renderer.material.mainTexture.name, auriga.renderer.material.mainTexture.name);
			cuadriga.name += "sin_" + caballo + "_" + id;
			valorDevuelto = 3;
		}
	}

	// Stays 0 unless one of the fin branches set 1, 2 or 3.
	return valorDevuelto;
}
}

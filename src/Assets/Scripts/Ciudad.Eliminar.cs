/*
 * Tears down one of three slots picked by indiceOrigenCambio (7, 8 or 9). eliminaCuadriga destroys
 * that slot's chariot and eliminaCaballos destroys its four horses, each first setting the slot's
 * two paired fields to -1. Both then destroy any upgrade objects whose names carry the slot
 * number. Any other index skips the switch but still runs the name lookups.
 */
using UnityEngine;

public partial class Ciudad : MonoBehaviour {

	private void eliminaCuadriga(){
		switch(indiceOrigenCambio){
			case 7:
				m = -1;
				r = -1;
				Destroy(cuadriga);
				break;
			case 8:
				m2 = -1;
				r2 = -1;
				Destroy(cuadriga2);
				break;
			case 9:
				m3 = -1;
				r3 = -1;
				Destroy(cuadriga3);
				break;
		}
		// Upgrades are found by name, so index 8 looks up "Rayo8a", "Martillo8a", "Rayo8b" and
		// "Martillo8b", and each one is destroyed only when the lookup finds it.
		GameObject mejora = GameObject.Find("Rayo" + indiceOrigenCambio + "a");
		if(mejora!=null){
			Destroy(mejora);
		}
		mejora = GameObject.Find("Martillo" + indiceOrigenCambio+ "a");
		if(mejora!=null){
			Destroy(mejora);
		}
		mejora = GameObject.Find("Rayo" + indiceOrigenCambio+ "b");
		if(mejora!=null){
			Destroy(mejora);
		}
		mejora = GameObject.Find("Martillo" + indiceOrigenCambio+ "b");
		if(mejora!=null){
			Destroy(mejora);
		}
	}

	private void eliminaCaballos(){
		switch(indiceOrigenCambio){
			case 7:
				f = -1;
				g = -1;
				for(int i = 0 ; i<4 ; i++){
					Destroy(caballos[i]);
				}
				break;
			case 8:
				f2 = -1;
				g2 = -1;
				for(int i = 0 ; i<4 ; i++){
					Destroy(caballos2[i]);
				}
				break;
			case 9:
				f3 = -1;
				g3 = -1;
				for(int i = 0 ; i<4 ; i++){
					Destroy(caballos3[i]);
				}
				break;
		}
		GameObject mejora = GameObject.Find("Flecha" + indiceOrigenCambio+ "a");
		if(mejora!=null){
			Destroy(mejora);
		}
		mejora = GameObject.Find("Gota"+ indiceOrigenCambio+ "a");
		if(mejora!=null){
			Destroy(mejora);
		}
		mejora = GameObject.Find("Flecha"+ indiceOrigenCambio + "b");
		if(mejora!=null){
			Destroy(mejora);
		}
		mejora = GameObject.Find("Gota"+ indiceOrigenCambio+ "b");
		if(mejora!=null){
			Destroy(mejora);
		}
	}
}

/*
 * Pulses an object's X and Z scale between 0.5 and 0.7 at 0.4 per second to show it can be
 * clicked. PulsaMejora reads the pending-upgrade count from Presentacion on "JuegoCamara" each
 * frame. It sinks to 0.5 when nothing is pending or it is not clickable. PulsoPromocion pulses
 * only while its flag is set.
 */
using UnityEngine;

public class PulsaMejora : MonoBehaviour {
	public bool masDos;
	public bool pulsable;
	bool subiendo=true;
	GameObject juego;

	// Use this for initialization
	void Start () {
		juego=GameObject.Find ("JuegoCamara");
		masDos=tiene2 ();
	}
	
	// Update is called once per frame
	void Update () {
		int numPendientes=(juego.GetComponent<Presentacion>()).mejorasPendientes;
		//es 2 y única activa-> cambia a pulsable=false;
		if(pulsable && masDos && numPendientes==1 && GameObject.Find(quitaMorralla()+"1Ac")==null){
			pulsable=false;
		}

		if(transform.localScale.x>0.5 && (!subiendo || !pulsable || numPendientes==0)){
			//ocultar
			float newScale=transform.localScale.x-0.4f*Time.deltaTime;
			if(newScale<0.5){
				newScale=0.5f;
				// Growth restarts only at the floor, so each pulse shrinks fully before rising
				// again.
				if(pulsable && numPendientes>0)
					subiendo=true;
			}
			transform.localScale=new Vector3(newScale,transform.localScale.y,newScale);
		}else{//mostrar
			if(pulsable && numPendientes>0){
				float newScale=transform.localScale.x+0.4f*Time.deltaTime;
				if(newScale>0.7){
					newScale=0.7f;
					subiendo=false;
				}
				transform.localScale=new Vector3(newScale,transform.localScale.y,newScale);
			}
		}
	}

	bool tiene2(){
		bool tiene=false;
		for(int i=0; i<this.name.Length;i++){
			if(this.name[i]=='2'){
				tiene=true;
			}
		}
		return tiene;
	}
	string quitaMorralla(){//quita: 2Ac
		int marca=0;
		bool sale=false;
		// Stops at the first '1' or '2'. With neither, marca stays 0 and the prefix is empty.
		for(int i=0; i<this.name.Length && !sale;i++){
			if(this.name[i]=='1' || this.name[i]=='2'){
				sale=true;
				marca=i;
			}
		}
		return name.Substring(0,marca);
	}
}



public class PulsoPromocion : MonoBehaviour {
	public bool pulsable;
	bool subiendo=true;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(pulsable){
			// When not pulsable, the scale stays where it stopped.
			if(!subiendo){
				float newScale=transform.localScale.x-0.4f*Time.deltaTime;
				if(newScale<0.5){
					newScale=0.5f;
					subiendo=true;
				}
				transform.localScale=new Vector3(newScale,transform.localScale.y,newScale);
			}else{
				float newScale=transform.localScale.x+0.4f*Time.deltaTime;
				if(newScale>0.7){
					newScale=0.7f;
					subiendo=false;
				}
				transform.localScale=new Vector3(newScale,transform.localScale.y,newScale);
			}
		}
	}
}

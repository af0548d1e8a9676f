/*
 * Shows two full-screen credit images with next and previous buttons, plus sound and reset buttons
 * in the top-right corner. Settings are shared through the DatosJugador object: Start reads the
 * sound flag from its Datos component and the buttons write changes back. Update then starts or
 * stops the audio each frame to match soundAct, so a button only has to flip the flag.
 */
using UnityEngine;

public class Credits : MonoBehaviour {
	public GUIStyle interfazLetras;
	public GUIStyle interfazTooltip;
	
	public Texture2D exit;
	public Texture2D reset;
	public Texture2D soundOn;
	public Texture2D soundOff;
	public Texture2D triunfo;
	public Texture2D triunfo2;
	public Texture2D siguiente;
	public Texture2D anterior;

	private bool soundAct = true;
	private GameObject datosJugador;
	private bool primeraPagina = true;

	private void Start () {
		datosJugador = GameObject.Find("DatosJugador");
		
		if(datosJugador!=null){
			// Keeping the object alive across scene loads carries the sound choice and the reset
			// values into the next scene.
			DontDestroyOnLoad(datosJugador);
			soundAct = datosJugador.GetComponent<Datos>().sonidoActivado;
			if(!soundAct){
				audio.Stop();
			}
		}
	}

	private void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		if(!audio.isPlaying && soundAct){
			audio.Play();
		}
		else if(audio.isPlaying && !soundAct){
			audio.Stop();
		}
	}

	private void OnGUI(){
		if(primeraPagina){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),triunfo,ScaleMode.StretchToFill,false);
			if(GUI.Button(new Rect(Screen.width/2+ 5,Screen.height - 45,174,40),siguiente,interfazLetras)){
				primeraPagina = false;
			}
		}
		else{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),triunfo2,ScaleMode.StretchToFill,false);
			if(GUI.Button(new Rect(Screen.width/2-185,Screen.height - 45,184,40),anterior,interfazLetras)){
				primeraPagina = true;
			}
		}
		
		// Screens 1024 pixels wide or narrower get 42-pixel buttons and wider ones get 68-pixel
		// buttons; otherwise both branches behave alike.
		if(Screen.width <= 1024){
			if(soundAct){
				if(GUI.Button(new Rect(Screen.width - 94,5, 42, 42), soundOn, interfazLetras)){
					soundAct = false;
					if(datosJugador!=null) datosJugador.GetComponent<Datos>().sonidoActivado = false;
				}
			}
			else{
				if(GUI.Button(new Rect(Screen.width - 94,5, 42, 42), soundOff, interfazLetras)){
					soundAct = true;
					if(datosJugador!=null) datosJugador.GetComponent<Datos>().sonidoActivado = true;
				}
			}
			// Reset sets inicioAvanzado, sets hardMode to 0 and renames the object to
			// DatosJugadorRe, so a later lookup of the name DatosJugador no longer matches it, and
			// then loads scene 1. Without a DatosJugador object it only loads the scene.
			if(GUI.Button(new Rect(Screen.width - 47,5, 42, 42), reset, interfazLetras)){
				if(datosJugador!=null){
					datosJugador.GetComponent<Datos>().inicioAvanzado = true;
					datosJugador.GetComponent<Datos>().hardMode = 0;
					datosJugador.name = "DatosJugadorRe";
				}
				Application.LoadLevel(1);
			}
		}
		else{
			if(soundAct){
				if(GUI.Button(new Rect(Screen.width - 156,5, 68, 68), soundOn, interfazLetras)){
					soundAct = false;
					if(datosJugador!=null) datosJugador.GetComponent<Datos>().sonidoActivado = false;
				}
			}
			else{
				if(GUI.Button(new Rect(Screen.width - 156,5, 68, 68), soundOff, interfazLetras)){
					soundAct = true;
					if(datosJugador!=null) datosJugador.GetComponent<Datos>().sonidoActivado = true;
				}
			}
			if(GUI.Button(new Rect(Screen.width - 73,5, 68, 68), reset, interfazLetras)){
				if(datosJugador!=null){
					datosJugador.GetComponent<Datos>().inicioAvanzado = true;
					datosJugador.GetComponent<Datos>().hardMode = 0;
					datosJugador.name = "DatosJugadorRe";
				}
				Application.LoadLevel(1);
			}
		}
	}
}

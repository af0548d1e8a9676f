/*
 * Shows a centred serial-key prompt with a text field, and loads scene index 1 as soon as the
 * typed text is four characters long and matches an entry of claves, which Start fills with one
 * value.
 */
using UnityEngine;
using System.Collections;

public class Comprobacion : MonoBehaviour {
	public GUIStyle interfazSerial;
	public GUIStyle interfazField;

	private string textFieldString = string.Empty;
	private ArrayList claves;

	private void Start () {
		claves = new ArrayList();
		claves.Add("abcd");
	}

	private void Update () {
	
	}

	private void OnGUI(){
		GUI.Label(new Rect(Screen.width/2 - 210,Screen.height/2 - 70,420,40),"ENTER SERIAL KEY", interfazSerial);
		
		textFieldString = GUI.TextField(new Rect(Screen.width/2 - 210,Screen.height/2,420,40),textFieldString,interfazField);
		
		if(textFieldString.Length == 4 && claves.Contains(textFieldString)){
			Application.LoadLevel(1);		
		}
	}
}

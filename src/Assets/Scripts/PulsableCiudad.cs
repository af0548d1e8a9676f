/*
 * Keeps one shared tooltip for a city-screen object in static fields. inicializa records the
 * object and marks the tooltip active with a lifetime of 5. It strips the trailing part of the
 * object's name, converts the object's world position to screen coordinates, and chooses the text
 * and box size from the stripped name. reset returns every field to its starting value. Other code
 * reads these fields, so only one tooltip exists at a time.
 */
using UnityEngine;

public static class PulsableCiudad  {
	public static bool 		activo = false;
	public static float		tiempoVida = 0.0f;
	public static GameObject objeto = null;
	public static string	texto = string.Empty;
	public static string	nombre = string.Empty;
	/// <summary>
	/// Screen position set by inicializa; it starts at the screen centre, which is also the value
	/// reset restores.
	/// </summary>
	public static int		posX = Screen.width/2;
	public static int		posY = Screen.height/2;
	/// <summary>
	/// Size defaults that reset restores; inicializa overwrites them for each name.
	/// </summary>
	public static int		ancho = 580;
	public static int		largo = 68;

	public static void inicializa(GameObject o, float camaraX){
		objeto = o;
		activo = true;
		tiempoVida = 5.0f;
		nombre = quitaMorralla(objeto.name);

		// The view spans 120 world units vertically and 120 times the aspect ratio horizontally,
		// centred on camaraX. With a 1200x600 screen and the object 30 units to the right of the
		// camera, posX = 1200*(120+30)/240 = 750.
		posX = (int)(Screen.width * (60.0f * Screen.width / Screen.height + (objeto.transform.position.x-camaraX)) / (120.0f* Screen.width / Screen.height));
		// z = 60 maps to the top row and z = -60 to the bottom. With a height of 600 and z = 30,
		// posY = 600*30/120 = 150.
		posY = (int)(Screen.height * (60.0f -(objeto.transform.position.z)) / 120.0f);
		
		
		// Branches that set only ancho leave largo at the value from reset or from an earlier
		// call. A name that matches no branch keeps the previous texto and size.
		if (nombre == "Estrella"){
			ancho = 395;
			texto = "Skill. Makes tight curves easier to take and improves outcomes from crashes and lacerations";
		}
		if (nombre == "Corazon"){
			ancho = 430;
			texto = "Constitution. Reduces risk of being stunned and decrease skill reduction when taking damage";
		}
		if (nombre == "Martillo"){
			ancho = 312;
			largo = 46;
			texto = "Size. Heavier chariot causes and resists more damage";
		}
		if (nombre == "Rayo"){
			ancho = 273;
			largo = 46;
			texto = "Quality. Improves chariot acceleration";
		}
		if (nombre == "Flecha"){
			ancho = 385;
			largo = 46;
			texto = "Speed. Increase the maximum speed the team can get if not whipping";
		}
		if (nombre == "Gota"){
			ancho = 474;
			largo = 46;
			texto = "Endurance. The more you have the less speed you lose because of injuries suffered";
		}
		
		// For buy and care buttons, the TooltipCiudad component's boton flag picks between the
		// action text and the "Not enough denarius" text, each with its own width.
		if (nombre == "ComprarAuriga"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 135;
				texto = "Buy auriga";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
		if (nombre == "CambiarAuriga"){
			ancho = 180;
			largo = 32;
			texto = "Change auriga";
		}
		if (nombre == "VenderAuriga"){
			ancho = 135;
			largo = 32;
			texto = "Sell auriga";
		}
		if (nombre == "Curar"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 350;
				texto = "medic treatment for auriga";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
		
		if (nombre == "ComprarCuadriga"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 155;
				texto = "Buy chariot";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
		if (nombre == "CambiarCuadriga"){
			ancho = 200;
			largo = 32;
			texto = "Change chariot";
		}
		if (nombre == "VenderCuadriga"){
			ancho = 160;
			largo = 32;
			texto = "Sell chariot";
		}
		if (nombre == "Reparar"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 360;
				texto = "craftsman repair for chariot";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
		
		if (nombre == "ComprarCaballos"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 130;
				texto = "buy horses";
			}else{
				ancho = 280;
				texto = "Not enough denarius";
			}
		}
		if (nombre == "CambiarCaballos"){
			ancho = 175;
			largo = 32;
			texto = "change horses";
		}
		if (nombre == "VenderCaballos"){
			ancho = 135;
			largo = 32;
			texto = "sell horses";
		}
		if (nombre == "Completar"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 535;
				texto = "Complete a full horse team with replacements";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
		if (nombre == "Recuperar"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 380;
				texto = "veterinary care for horses";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
		if (nombre == "ComprarVeterinario"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 610;
				texto = "hire a veterinarian to take full care of your horses";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
		
		
		if (nombre == "ComprarArtesano"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 535;
				texto = "hire a craftsman to look after your chariots";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		} 
		
		if (nombre == "ComprarMedico"){
			largo = 32;
			if(objeto.GetComponent<TooltipCiudad>().boton){
				ancho = 540;
				texto = "hire a medic to take full care of your aurigas";
			}else{
				ancho = 300;
				texto = "Not enough denarius";
			}
		}
	}
	
	public static void reset(){
		activo = false;
		tiempoVida = 0.0f;
		objeto = null;
		texto = string.Empty;
		nombre = string.Empty;
		posX = Screen.width/2;
		posY = Screen.height/2;
		ancho = 580;
		largo = 68;
	}
	
	/// <summary>
	/// Returns the part of the name before the first character from 0-4, 7-9 or '@', so "Curar2"
	/// gives "Curar". If no such character is found, posicion stays 0 and the result is empty.
	/// </summary>
	private static string  quitaMorralla(string nombre){
		int posicion = 0;
		bool encontrado = false;
		for (int i=0;(i<nombre.Length && !encontrado);i++){
			if(nombre[i]=='0' || nombre[i]=='1'|| nombre[i]=='2'|| nombre[i]=='3' || nombre[i]=='4'|| nombre[i]=='7'|| nombre[i]=='8'|| nombre[i]=='9' || nombre[i]=='@'){
				encontrado = true;
				posicion = i;
			}
		}
		return nombre.Substring(0,posicion);
	}
}

/*
 * Holds the state of one on-screen text popup for a hovered or selected scene object. inicializa
 * records the object, starts a 5.0 lifetime, places the popup from the object's world position and
 * picks its text and size by the object's trimmed name. reset puts every field back to its
 * defaults.
 */
using UnityEngine;

public static class Pulsable
{
	public static bool activo = false;
	public static float tiempoVida = 0.0f;
	public static GameObject objeto = null;
	public static string texto = "";
	public static string nombre = "";
	/// <summary>
	/// Screen-size defaults are read when the class is first initialized and again on each reset.
	/// </summary>
	public static int posX = Screen.width/2;
	public static int posY = Screen.height/2;
	public static int ancho = 580;
	public static int largo = 68;
	
	public static void inicializa(GameObject o, bool hayCampanaActiva, float camaraX)
	{
		objeto = o;
		activo = true;
		tiempoVida = 5.0f;
		// Names are compared without their numeric suffix.
		nombre = quitaMorralla(objeto.name);
		// Maps world x, relative to the camera, onto a span 104 units tall scaled by the aspect
		// ratio. For example, at 1920x1080 with the object level with the camera,
		// 1920*92.44/184.89 gives 960, the screen centre.
		posX = (int) ((Screen.width*(52.0f*Screen.width/Screen.height + (objeto.transform.position.x - camaraX)))/(104.0f*Screen.width/Screen.height));
		// z of 52 maps to 0 and z of -52 to Screen.height, so z of 0 gives the vertical centre.
		posY = (int) ((Screen.height*(52.0f - objeto.transform.position.z))/104.0f);
		// Faction branches set only texto and ancho, so largo keeps whatever reset or an earlier
		// call left. A name matching no branch leaves texto and the size unchanged.
		if(nombre=="FaccionAlbata"){
			texto = "The priests always choose perfection on their teams: muscle men, fast chariots and fine horses";
			ancho = 400;
		} else if(nombre=="FaccionRussata"){
			texto = "The Roman army provides the best trained aurigas, tough and skilled, as well as strong horses";
            ancho = 371;
		}else if(nombre=="FaccionVeneta"){
			texto = "Race nobles spend all their time training. They can afford fast horses and the most lavish chariots";
            ancho = 415;
		}else if(nombre=="FaccionPrasina"){
			texto = "Only the toughest manages to compete for the commoners, with big chariots and horses";
            ancho = 349;
		}else if(nombre=="FaccionAurata"){
			texto = "Traders control the better breeds of horses. money also provides well-built chariots";
            ancho = 330;
		}else if(nombre=="FaccionPurpura"){
			texto = "Politicians trains the most cunning aurigas, and they come with large, ornate chariots";
            ancho = 377;
		}else if(nombre=="Estrella"){
            ancho = 395;
			texto = "Skill. Makes tight curves easier to take and improves outcomes from crashes and lacerations"; 
		}else if(nombre=="Corazon"){
            ancho = 430;
            texto = "Constitution. Reduces risk of being stunned and decrease skill reduction when taking damage";
		}else if(nombre=="Martillo"){
            ancho = 316;
            largo = 46;
            texto = "Size. Heavier chariot causes and resist more damage";
		}else if(nombre=="Rayo"){
            ancho = 273;
            largo = 46;
            texto = "Quality. Improves chariot acceleration";
		}else if(nombre=="Flecha"){
            ancho = 385;
            largo = 46;
            texto = "Speed. Increase the maximum speed the team can get if not whipping";
		}else if(nombre=="Gota"){
            ancho = 474;
            largo = 46;
            texto = "Endurance. The more you have the less speed you lose because of injuries suffered";
		} else if(nombre=="ModoCampana"){
			// This one button's label depends on whether a campaign is already running.
			if(!hayCampanaActiva){
				ancho = 218;
				largo = 30;
				texto = "Start Campaign";
			} else {
				ancho = 270;
				largo = 30;
				texto = "Continue Campaign";
			}
		} else if(nombre=="ModoReset"){
            ancho = 225;
            largo = 30;
            texto = "Delete Campaign";
		} else if(nombre=="ModoMulti"){
            ancho = 165;
            largo = 30;
            texto = "Multiplayer";
        } else if(nombre=="ModoSingle"){
            ancho = 160;
            largo = 30;
            texto = "Single race";
        } else if(nombre=="Howtoplay"){
            ancho = 168;
            largo = 30;
            texto = "How to play";
        } else if(nombre=="Creditos"){
            ancho = 106;
            largo = 30;
            texto = "Credits";
        } 
	}
	
	public static void reset()
	{
		activo = false;
		tiempoVida = 0;
		objeto = null;
		texto = "";
		nombre = "";
		posX = Screen.width/2;
		posY = Screen.height/2;
		ancho = 580;
		largo = 68;
	}
		
	/// <summary>
	/// Keeps the part of the name before the first '0', '1' or '2'. A name with none of these, or
	/// starting with one, yields an empty string.
	/// </summary>
	private static string quitaMorralla(string nombre){
		int corte = 0;
		bool cortar = false;
		for(int i=0; i<nombre.Length && !cortar; i++){
			if(nombre[i]=='0' || nombre[i]=='1' || nombre[i]=='2'){
				cortar = true;
				corte = i;
			}
		}
		return nombre.Substring(0,corte);
	}
}

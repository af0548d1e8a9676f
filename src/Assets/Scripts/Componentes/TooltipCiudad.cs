using UnityEngine;

// Datos del tooltip de un boton de la ciudad: si se puede comprar y lo que cuesta.
public class TooltipCiudad : MonoBehaviour {
	/// <summary>
	/// Equipo sets this to false on the greyed copy when sestercios are below coste.
	/// </summary>
	public bool boton = true;
	public int coste = 0;
}

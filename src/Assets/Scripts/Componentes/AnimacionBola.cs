using UnityEngine;

// Contador de vueltas de la spina: bloqueado hasta que el primer equipo completa esa vuelta y la carrera lo libera.
public class AnimacionBola : MonoBehaviour {
	/// <summary>
	/// Starts locked, and nothing in this class ever clears the flag.
	/// </summary>
	public bool bloqueo = true;
}

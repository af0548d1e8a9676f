using UnityEngine;

// Anima una hoja de sprites: cada fotograma desplaza la textura del renderer a la casilla siguiente,
// desde indexInicial, a framesPerSecond, entre las animationTile casillas de la hoja.
public class Animacion : MonoBehaviour {
	public int indexInicial = 0;
	public int framesPerSecond = 10;
	public int animationTile = 1;

	private float tiempo = 0;

	void Update () {
		tiempo += Time.deltaTime;
		int casilla = (indexInicial + (int)(tiempo * framesPerSecond)) % Mathf.Max(animationTile, 1);
		renderer.material.mainTextureScale = new Vector2(1.0f / Mathf.Max(animationTile, 1), 1.0f);
		renderer.material.mainTextureOffset = new Vector2(casilla * renderer.material.mainTextureScale.x, 0.0f);
	}
}

/*
 * Replaces marker objects tagged "Grada" with randomly chosen stand prefabs when the scene starts.
 * The marker's name picks one of four stand kinds: straight, stepped straight, curved or stepped
 * curved. A 0..4 draw then picks one of that kind's five prefabs, and the new copy takes the
 * marker's horizontal position and rotation. The markers themselves are left in place, and no work
 * is done after Start.
 */
using UnityEngine;

/// <summary>
/// The twenty prefab fields are read only in Start. Whichever field the draw selects is passed
/// straight to Instantiate, so every field that can be drawn needs a prefab assigned.
/// </summary>
public class IniciaGradas : MonoBehaviour {

	// Asigna a un GameObject hijo de la arena elegida (Cilindro, Ovalo), que tiene definido un vector entre dos puntos.
	// este GameObject (grada) nos dice para cada porciones de valla, que grada tiene que haber: Recta, Arco, Escal., Escal.Curva
	// según el tipo de grada indicado por el nombre del GameObject, instanciaremos una grada aleatoria de ese tipo con su giro

	#region Gradas Rectas
	public GameObject grada1;	public GameObject grada2;	public GameObject grada3;	public GameObject grada4;	public GameObject grada5;
	#endregion
	
	#region Gradas Rectas Escalonadas
	/// <summary>
	/// Stepped straight prefabs, used for markers named exactly "GradaRectaEscal"; the number
	/// suffix is the draw plus one.
	/// </summary>
	public GameObject gradaEscal1;	public GameObject gradaEscal2;	public GameObject gradaEscal3;	public GameObject gradaEscal4;	public GameObject gradaEscal5;
	#endregion
	
	#region Gradas Curvas
	/// <summary>
	/// Curved prefabs, used for markers named exactly "GradaCurva".
	/// </summary>
	public GameObject gradaCurva1;	public GameObject gradaCurva2;	public GameObject gradaCurva3;	public GameObject gradaCurva4;	public GameObject gradaCurva5;
	#endregion
	
	#region Gradas Curvas Escalonadas
	/// <summary>
	/// Stepped curved prefabs, used for markers named exactly "GradaCurvaEscal".
	/// </summary>
	public GameObject gradaCurvaEscal1;	public GameObject gradaCurvaEscal2;	public GameObject gradaCurvaEscal3;	public GameObject gradaCurvaEscal4;	public GameObject gradaCurvaEscal5;
	#endregion

	void Start () {
		// FindGameObjectsWithTag returns only active objects, so markers must be active and tagged
		// when Start runs. The order they come back in does not matter, since each marker is
		// handled on its own.
		GameObject[] gradas = GameObject.FindGameObjectsWithTag("Grada");
		int numRandom = 0;
		GameObject objetoInstanciado;
		foreach (GameObject grada in gradas) {
			// Range(0,5) with ints yields 0 to 4, matching the five cases. A draw is made for
			// every marker, including ones whose name matches no kind and are skipped.
			numRandom = Random.Range(0,5);
			// Names are compared exactly, so any other name, even with an added suffix, gets no
			// stand.
			if (grada.name == "GradaRecta") {
				switch (numRandom){
				case 0:
					// Draw 0 picks the first prefab and 4 the fifth. The copy is created with no
					// parent.
					objetoInstanciado = (GameObject)Instantiate(grada1); // instanciamos la grada
					// Height is fixed at 2.5 rather than taken from the marker, so only the
					// marker's x and z matter; changing this constant lifts or lowers the stand.
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					// Copying the Euler angles gives the stand the marker's world rotation, so
					// rotating a marker turns its stand.
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 1:
					objetoInstanciado = (GameObject)Instantiate(grada2); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 2:
					objetoInstanciado = (GameObject)Instantiate(grada3); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 3:
					objetoInstanciado = (GameObject)Instantiate(grada4); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 4:
					objetoInstanciado = (GameObject)Instantiate(grada5); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				}
			}
			else if (grada.name == "GradaRectaEscal") {
				// Same placement as the straight case, using the stepped prefabs. A change to the
				// height or rotation rule has to be repeated in all twenty cases to keep every
				// stand kind aligned.
				switch (numRandom){
				case 0:
					objetoInstanciado = (GameObject)Instantiate(gradaEscal1); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 1:
					objetoInstanciado = (GameObject)Instantiate(gradaEscal2); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 2:
					objetoInstanciado = (GameObject)Instantiate(gradaEscal3); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 3:
					objetoInstanciado = (GameObject)Instantiate(gradaEscal4); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 4:
					objetoInstanciado = (GameObject)Instantiate(gradaEscal5); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				}
			}
			else if (grada.name == "GradaCurva") {
				// Same placement, using the curved prefabs; the draw picks a random curved prefab
				// for each curve marker.
				switch (numRandom){
				case 0:
					objetoInstanciado = (GameObject)Instantiate(gradaCurva1); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 1:
					objetoInstanciado = (GameObject)Instantiate(gradaCurva2); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 2:
					objetoInstanciado = (GameObject)Instantiate(gradaCurva3); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 3:
					objetoInstanciado = (GameObject)Instantiate(gradaCurva4); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 4:
					objetoInstanciado = (GameObject)Instantiate(gradaCurva5); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				}
			}
			else if (grada.name == "GradaCurvaEscal") {
				// Same placement, using the stepped curved prefabs; markers with any other name
				// fall through every branch untouched.
				switch (numRandom){
				case 0:
					objetoInstanciado = (GameObject)Instantiate(gradaCurvaEscal1); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 1:
					objetoInstanciado = (GameObject)Instantiate(gradaCurvaEscal2); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 2:
					objetoInstanciado = (GameObject)Instantiate(gradaCurvaEscal3); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 3:
					objetoInstanciado = (GameObject)Instantiate(gradaCurvaEscal4); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				case 4:
					objetoInstanciado = (GameObject)Instantiate(gradaCurvaEscal5); // instanciamos la grada
					objetoInstanciado.transform.position = new Vector3(grada.transform.position.x, 2.5f, grada.transform.position.z);
					objetoInstanciado.transform.eulerAngles = grada.transform.eulerAngles;
					break;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

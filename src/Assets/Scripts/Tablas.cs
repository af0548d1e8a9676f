// tablas para calcular velocidades y resistencia de caballos segun la zona
// el rango de velocidad y resistencia variará dependiendo de la zona escogida
public static class Tablas  {
	/// <summary>
	/// outer index is the zone (Roma, Gallia, Bizantum), the same order as vidaCaballos, so rows of
	/// both tables must stay aligned.
	/// </summary>
	public  static string[][]velocidadCaballos = new string[][] {	// elección 1 balanceada, 2 velocidad, 3 resistencia
		new string[] {"5534","5444","5435","6335","5435","6434"}, // Roma
		new string[] {"6444","6435","5445","6336","5535","6345"}, // Gallia
		new string[] {"7444","5554","6535","6436","6445","7435"}, // Bizantum
	};
	public static string[][]vidaCaballos = new string[][] { // elección 1 balanceada, 2 velocidad, 3 resistencia
		new string[] {"5434","4444","5335","5424","5334","4434"}, // Roma
		new string[] {"6444","6435","5445","6335","5435","5345"}, // Gallia
		new string[] {"7445","6536","7436","6436","6445","7435"}, // Bizantum
	};
	/// <summary>
	/// eight entries, strictly rising from 7 to 28.
	/// </summary>
	public static int[] peligroCurvas = new int[]{7,9,11,14,17,20,24,28};
}

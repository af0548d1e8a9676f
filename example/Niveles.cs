// The level table: what the Unity player builds for each level of the game. Only the objects that carry
// the game's scripts and the inspector values they can't run without; nothing else of a scene is written.
using System.Reflection;
using UnityEngine;

public static partial class Niveles
{
	/// <summary>
	/// The order here fixes each circus's level index. Nombres puts the first circus at 5, so
	/// ALEXANDRIA is level 5 and CIRCUSMAXIMUS is level 47.
	/// </summary>
	public static readonly string[] circos = {
		"ALEXANDRIA", "ANTINOPOLIS", "OXYRHYNCHUS", "CYRENE", "LEPTISMAGNA", "GORTYN", "CAMULODUNUM", "TREVERORUM",
		"SANTONUM", "ARELATE", "LUGDUNUM", "VIENNA", "ANTIOCH", "CAESAREACOASTAL", "CAESAREAINLAND", "TIRUS", "GERASA",
		"BOSTRA", "CARTHAGO", "SITIFIS", "THYSDRUS", "THUGGA", "UTICA", "CLAUDIACAESAREA", "MIROBRIGA", "CORDUBA",
		"EMERITAAUGUSTA", "SAGUNTUM", "TARRACO", "TOLETUM", "NICOPOLIS", "TRIMONTIUM", "APHRODISIAS", "CONSTANTINOPLE",
		"CORINTH", "THESSALONICA", "MEDIOLANUM", "SIENA", "AQUILEIA", "BOVILLAE", "ROMEMAXENTIUS", "ROMENERO", "CIRCUSMAXIMUS" };

	/// <summary>
	/// Level index layout: indices 0-4 are the fixed screens, then come the circuses, then four
	/// closing screens. With 43 circuses that makes 52 names, with Howtoplay at 48 and
	/// DerrotaCampana at 51.
	/// </summary>
	public static string[] Nombres()
	{
		string[] nombres = new string[5 + circos.Length + 4];
		new[] { "Inicio", "Presentacion", "Mapas", "Ciudad", "Carrera" }.CopyTo(nombres, 0);
		circos.CopyTo(nombres, 5);
		new[] { "Howtoplay", "Creditos", "TriunfoCampana", "DerrotaCampana" }.CopyTo(nombres, 5 + circos.Length);
		return nombres;
	}

	// starts the game at a level (0 as the game does)
	public static void Arranca(int nivel)
	{
		Reproductor.niveles = Nombres();
		// Both hooks are set before Reproductor.Arranca so they are in place when it runs.
		Reproductor.construyeNivel = Construye;
		Reproductor.Arranca(nivel);
	}

	static void Construye(string nivel)
	{
		switch (nivel) {
		case "Inicio":
			Agrega<Comprobacion>(Camara("Main Camera"));
			break;
		case "Presentacion":
			Menu();
			break;
		case "Mapas":
			Mapa();
			break;
		case "Ciudad":
			Ciudad();
			break;
		case "Carrera":
			Carrera();
			break;
		case "Howtoplay":
		case "Creditos":
		case "TriunfoCampana":
		case "DerrotaCampana":
			Agrega<Credits>(Camara("Main Camera"));
			break;
		// Every name not listed above is built as a circus, so a new non-circus level needs its
		// own case here.
		default:
			Circo();
			break;
		}
	}

	// a circus level: its Circo sets the track from the level's name and loads the race
	static void Circo()
	{
		GameObject go = Camara("Main Camera");
		Agrega<Circo>(go);
		Agrega<IniciaGradas>(go);
	}

	internal static GameObject Camara(string nombre)
	{
		GameObject go = new GameObject(nombre);
		// The MainCamera tag is what Camera.main looks up.
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		return go;
	}

	// adds a script and fills its null public fields the way the scene's inspector did: prefabs, textures,
	// materials and sounds become blank placeholders named after the field, a GUIStyle a new GUIStyle
	internal static T Agrega<T>(GameObject go) where T : MonoBehaviour
	{
		T script = go.AddComponent<T>();
		foreach (FieldInfo campo in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			// Values the script already has, such as field initialisers, are kept. Only null
			// fields are filled, and types not listed below stay null.
			if (campo.GetValue(script) != null) continue;
			object valor = null;
			if (campo.FieldType == typeof(GameObject)) valor = Reproductor.Prefab(campo.Name);
			else if (campo.FieldType == typeof(Texture2D)) valor = new Texture2D(0, 0);
			else if (campo.FieldType == typeof(Material)) valor = new Material(Shader.Find("Diffuse"));
			else if (campo.FieldType == typeof(AudioClip)) valor = new AudioClip();
			else if (campo.FieldType == typeof(GUIStyle)) valor = new GUIStyle();
			// Placeholders carry the field's name so they can be told apart.
			if (valor is UnityEngine.Object) ((UnityEngine.Object)valor).name = campo.Name;
			if (valor != null) campo.SetValue(script, valor);
		}
		return script;
	}
}

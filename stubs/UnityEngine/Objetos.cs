// Stand-in for the Unity engine (not Unity itself): objects, components and the parts a scene gives them.
// Every GameObject answers renderer, audio, camera, light, particleEmitter and GetComponent<T>() with a
// blank part, made on first use, when it has none (the scene's and prefabs' parts are not available).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string nombre = "";
		internal bool destruido;

		public virtual string name { get { return nombre; } set { nombre = value; } }

		// a destroyed object compares equal to null, as in Unity
		public static bool operator ==(Object a, Object b)
		{
			bool nuloA = (object)a == null || a.destruido;
			bool nuloB = (object)b == null || b.destruido;
			if (nuloA || nuloB) return nuloA && nuloB;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copia = Instantiate(original);
			Transform t = copia is GameObject ? ((GameObject)copia).transform : ((Component)copia).transform;
			t.position = position;
			t.rotation = rotation;
			return copia;
		}

		// copies name + "(Clone)", tag, components and their field values
		public static Object Instantiate(Object original)
		{
			GameObject origen = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			GameObject copia = new GameObject(origen.name + "(Clone)");
			copia.tag = origen.tag;
			foreach (Component c in origen.componentes) {
				Component nuevo = c is Transform ? copia.transform : c.Copia();
				if (c is Transform) {
					nuevo.transform.position = c.transform.position;
					nuevo.transform.rotation = c.transform.rotation;
					nuevo.transform.localScale = c.transform.localScale;
				} else {
					copia.Une(nuevo);
				}
				if (c == original) return nuevo;
			}
			return copia;
		}

		public static void Destroy(Object obj)
		{
			if (obj != null) Reproductor.porDestruir.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is GameObject ? (GameObject)obj : ((Component)obj).gameObject;
			go.persistente = true;
		}

		internal virtual void Destruye() { destruido = true; }
	}

	public enum PrimitiveType { Plane }

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool enEscena, persistente;
		string etiqueta = "Untagged";

		public GameObject(string name) : this(name, true) {}

		internal GameObject(string name, bool enEscena)
		{
			this.enEscena = enEscena;
			this.name = name;
			Une(new Transform());
			if (enEscena) Reproductor.objetos.Add(this);
		}

		public override string name {
			get { return base.name; }
			set { base.name = value; if (enEscena) Reproductor.nombresDelNivel.Add(value); }
		}
		/// <summary>
		/// Any tag is accepted and stored in this stub, unlike Unity, which throws when the tag is
		/// not defined in the project.
		/// </summary>
		public string tag { get { return etiqueta; } set { etiqueta = value; } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)componentes[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in componentes) {
				if (c is T && !c.destruido) return (T)c;
			}
			return (T)AddComponent(typeof(T) == typeof(Renderer) ? typeof(MeshRenderer) : typeof(T));
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type tipo)
		{
			Component c = (Component)Activator.CreateInstance(tipo, true);
			Une(c);
			return c;
		}

		internal void Une(Component c)
		{
			c.objeto = this;
			componentes.Add(c);
			if (enEscena && c is MonoBehaviour) Reproductor.comportamientos.Add((MonoBehaviour)c);
		}

		// the newest live object of that name; a name the level never had is an object of the level's scene, made blank now
		public static GameObject Find(string name)
		{
			for (int i = Reproductor.objetos.Count - 1; i >= 0; i--) {
				GameObject go = Reproductor.objetos[i];
				if (!go.destruido && go.name == name) return go;
			}
			if (Reproductor.nombresDelNivel.Contains(name)) return null;
			return new GameObject(name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> lista = new List<GameObject>();
			foreach (GameObject go in Reproductor.objetos) {
				if (!go.destruido && go.tag == tag) lista.Add(go);
			}
			return lista.ToArray();
		}

		public static GameObject CreatePrimitive(PrimitiveType tipo)
		{
			GameObject go = new GameObject(tipo.ToString());
			go.AddComponent<MeshRenderer>();
			go.AddComponent<MeshCollider>();
			return go;
		}

		internal override void Destruye()
		{
			base.Destruye();
			foreach (Component c in componentes) c.Destruye();
		}
	}

	public class Component : Object
	{
		internal GameObject objeto;

		public GameObject gameObject { get { return objeto; } }
		public Transform transform { get { return objeto == null ? null : objeto.transform; } }
		public override string name { get { return objeto == null ? base.name : objeto.name; } set { if (objeto == null) base.name = value; else objeto.name = value; } }
		public Renderer renderer { get { return objeto.renderer; } }
		public AudioSource audio { get { return objeto.audio; } }
		public Camera camera { get { return objeto.camera; } }
		public T GetComponent<T>() where T : Component { return objeto.GetComponent<T>(); }

		internal Component Copia()
		{
			Component c = (Component)MemberwiseClone();
			c.objeto = null;
			if (c is MonoBehaviour) ((MonoBehaviour)c).iniciado = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool iniciado;
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position = Vector3.zero;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }

		public void RotateAround(Vector3 punto, Vector3 eje, float angulo)
		{
			Quaternion q = Quaternion.AngleAxis(angulo, eje);
			position = punto + q * (position - punto);
			rotation = q * rotation;
		}

		public void Translate(Vector3 v, Space espacio)
		{
			position += espacio == Space.Self ? rotation * v : v;
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

		public void LookAt(Vector3 punto) { rotation = Quaternion.LookRotation(punto - position, Vector3.up); }
	}

	public class Collider : Component {}
	public class MeshCollider : Collider {}

	public class Renderer : Component
	{
		Material material_;
		public Material material { get { if (material_ == null) material_ = new Material(Shader.Find("Diffuse")) { mainTexture = new Texture2D(0, 0) }; return material_; } set { material_ = value; } }
	}
	public class MeshRenderer : Renderer {}

	public class LineRenderer : Renderer
	{
		public Vector3[] puntos = new Vector3[0];
		public float anchoInicial, anchoFinal;
		public Color colorInicial, colorFinal;
		public void SetVertexCount(int n) { Array.Resize(ref puntos, n); }
		public void SetPosition(int i, Vector3 p) { puntos[i] = p; }
		public void SetWidth(float inicio, float fin) { anchoInicial = inicio; anchoFinal = fin; }
		public void SetColors(Color inicio, Color fin) { colorInicial = inicio; colorFinal = fin; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		// the scene's camera: the one tagged MainCamera, else the first live camera
		public static Camera main {
			get {
				Camera primera = null;
				foreach (GameObject go in Reproductor.objetos) {
					if (go.destruido) continue;
					foreach (Component c in go.componentes) {
						if (c is Camera && !c.destruido) {
							if (go.tag == "MainCamera") return (Camera)c;
							if (primera == null) primera = (Camera)c;
						}
					}
				}
				// Unity gives null when no camera is tagged MainCamera; this stub falls back to
				// the first live camera instead.
				return primera;
			}
		}

		/// <summary>
		/// The position is ignored in this stub and an empty Ray comes back, unlike Unity, which
		/// casts the ray from the camera through that screen point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 posicion) { return new Ray(); }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader in this stub, unlike Unity, which returns null for a shader
		/// it cannot find.
		/// </summary>
		public static Shader Find(string nombre) { Shader s = new Shader(); s.name = nombre; return s; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset = Vector2.zero;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);
		public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { ARGB32 }

	public class Texture2D : Texture
	{
		Color[] pixeles;
		public Texture2D(int width, int height) { this.width = width; this.height = height; pixeles = new Color[width * height]; }
		public Texture2D(int width, int height, TextureFormat formato, bool mipmap) : this(width, height) {}
		public void SetPixel(int x, int y, Color color) { pixeles[y * width + x] = color; }
		/// <summary>
		/// Does nothing in this stub; Unity uploads the pixels set by SetPixel to the graphics card
		/// here.
		/// </summary>
		public void Apply() {}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// reads Resources/<name>.txt beside the game assembly
		public static Object Load(string nombre, Type tipo)
		{
			string ruta = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", nombre + ".txt");
			// Only TextAsset requests are answered in this stub; Unity also loads textures,
			// prefabs and other asset types from Resources.
			if (tipo != typeof(TextAsset) || !System.IO.File.Exists(ruta)) return null;
			TextAsset t = new TextAsset();
			t.name = nombre;
			t.text = System.IO.File.ReadAllText(ruta);
			return t;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// The message goes to standard error in this stub, unlike Unity, which writes it to the
		/// editor console and the player log.
		/// </summary>
		public static void Log(object mensaje) { Console.Error.WriteLine(mensaje); }
	}
}

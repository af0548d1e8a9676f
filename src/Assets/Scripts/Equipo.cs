using UnityEngine;
using System.Collections;

/// <summary>
/// Clase para guardar la información sobre un equipo de carreras.
/// </summary>
public class Equipo
{
    //Modelos de los elementos de los equipos.
    public static GameObject cuadrigaLigera1, cuadrigaMedia1, cuadrigaPesada1, cuadrigaLigera2, cuadrigaMedia2, cuadrigaPesada2, cuadrigaLigera3, cuadrigaMedia3, cuadrigaPesada3;
    /// <summary>
    /// These static prefabs are shared by every team and must be assigned before the first
    /// constructor runs, because the constructors instantiate them.
    /// </summary>
    public static GameObject caballoNegro, caballoBlanco, caballoRojo, caballoCrema, caballoMarron, caballoNaranja, caballoOscuro, caballoChampan, caballoGris;
    public static GameObject aurigaDefecto, aurigaColores, aurigaCabezasBase;
    public static Texture2D aurigaCabezasBaseCalva, aurigaCabezasBaseMarron, aurigaCabezasBaseRubia;
    public static GameObject aurigaCabezasAcero, aurigaCabezasDorada, aurigaCabezasCresta, aurigaCabezasCinta;
    public static GameObject cambiar, vender, curar, curarTrans;
    public static GameObject reparar, repararTrans, recuperar, recuperarTrans, completar, completarTrans;
    public static GameObject cambiarDestino;
    public static GameObject estrella, corazon, rayo, martillo, flecha, gota;

    /// <summary>
    /// El nombre del equipo.
    /// </summary>
	public string nombre = string.Empty;
    /// <summary>
    /// La nación de los miembros del equipo.
    /// </summary>
	public string nacionalidad = string.Empty;
    /// <summary>
    /// La facción a la que pertenece el equipo.
    /// </summary>
    public int faccion;

    //Los objetos que forman cada caballo.
    GameObject[] caballos = new GameObject[4];
    /// <summary>
    /// Scene instances owned by this team. The elimina* methods destroy them, and dameX and dameZ
    /// read their positions.
    /// </summary>
    GameObject cuadriga, auriga, aurigaColor, aurigaCabeza, aurigaLider;
    /// <summary>
    /// El color del pelo del auriga.
    /// </summary>
    public int colorPelo;
    //Variables usadas para el parpadeo de la información del equipo.
	bool elementoParpadeanteUp = true;
    //Todos los objetos que forman la información.
    ArrayList objetosInfo = new ArrayList();
    /// <summary>
    /// Solid 2x2 textures, built in each constructor, used for the life bars.
    /// </summary>
    Texture2D colorVerde, colorAmarillo, colorRojo;

    //Variables que modelan el equipo de carreras. Los valores del 0 al 2 indican distintos grados de mejora en algunos casos. Una variable con el valor -1 indica que no posee esa parte.
    //Auriga.
    int e; //Experiencia. Este valor dice cuantas estrellas tiene el auriga.
    int c; //Coraje. Este valor dice cuantos corazones tiene el auriga.
    /// <summary>
    /// Los touneos ganados por el auriga. 
    /// </summary>
    public int triunfos;
    /// <summary>
    /// For A, QI, QD and C1 to C4, 0 is undamaged, higher values mean more damage, and -1 means the
    /// part is missing.
    /// </summary>
    int A; //Indica el estado del auriga (buen estado = 0).
    int QI, QD, C1, C2, C3, C4; //Indican el estado de las distintas partes del vehiculo (buen estado = 0).
    /// <summary>
    /// Column indexes into the Tablas rows read in ponCaballos.
    /// </summary>
    int VE, VI; //Los valores aleatorios usandos para calcular la velocidad y vida de los caballos.
    /// <summary>
    /// Si el auriga es líder de la facción.
    /// </summary>
    public bool esLider;
    /// <summary>
    /// Los valores iniciales de velocidad de los 4 caballos del equipo.
    /// </summary>
    public int[] velocidadCaballosInicial;
    /// <summary>
    /// Los valores iniciales de vida de los 4 caballos del equipo.
    /// </summary>
    public int[] vidaCaballosInicial;
    /// <summary>
    /// m, r, f and g are upgrade levels from 0 to 2 that choose prefabs and icons. D lowers
    /// effective discipline. P is a pending promotion (1 or 2 for a star, -1 or -2 for a heart).
    /// ind is the team number from 0 to 3, used in object names and in the default z.
    /// </summary>
    int r, m, f, g, D, P, ind;
    /// <summary>
    /// Si el equipo ha promocionado un punto de experiencia o de coraje.
    /// </summary>
    public bool haUpgradeado;

    /// <summary>
    /// Para que la Ciudad haya contratado los servicios de un médico.
    /// </summary>
    bool curarAuriga;
    /// <summary>
    /// Para que la Ciudad haya conratado los servicios de un artesano.
    /// </summary>
    bool repararCuadriga;
    /// <summary>
    /// Para que la Ciudad haya contratado los servicios de un veterinario.
    /// </summary>
    bool sanarCaballos;

    /// <summary>
    /// Constructor que recibe los datos del equipo.
    /// </summary>
    /// <param name="indice"> El número del equipo (0 a 3).</param>
    /// <param name="atributos"> Los parámetros del equipo, en cadena para poder guardarlos.</param>
    public Equipo(int faccione, string atributos, int indice, string nombreAuriga = "", string region = "", bool esLidere = false)
    {
        // Attributes arrive as "key:value" pairs joined by '¬', the format enCadena writes.
        // Unknown keys are ignored, and any key that is absent stays 0, which means present and
        // undamaged.
        faccion = faccione;

        ind = indice;
        esLider = esLidere;

        string[] sparametros = null;
        char[] caracteresDivision = { '¬' };
        sparametros = atributos.Split(caracteresDivision);
		
		//Antes no se inicializaban estas variables, dando problemas al reconstruir los aurigas de todo el circo
		cuadriga = null;
		auriga = null;		

        for (int i = 0; i < sparametros.Length; i++)
        {
            string[] dato = null;
            char[] caracteresDivision2 = { ':' };
            // Only the text before the second ':' is kept, so NO and NA must not contain ':' or
            // '¬'.
            dato = sparametros[i].Split(caracteresDivision2);
            if (dato[0] == "e")
                e = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "c")
                c = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "m")
                m = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "r")
                r = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "f")
                f = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "g")
                g = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "A")
                A = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "QI")
                QI = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "QD")
                QD = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "C1")
                C1 = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "C2")
                C2 = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "C3")
                C3 = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "C4")
                C4 = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "VE")
                VE = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "VI")
                VI = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "D")
                D = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "P")
                P = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "PE")
                colorPelo = System.Convert.ToInt32(dato[1]);
            else if (dato[0] == "NO")
                nombre = dato[1];
            else if (dato[0] == "NA")
                nacionalidad = dato[1];
            else if (dato[0] == "TR")
                triunfos = System.Convert.ToInt32(dato[1]);
        }

        //Miramos si poseemos los servicios de un médico, de un artesano o de un veterinario, para poner condiciones distintas cuando consigamos los servicios.
        //Esto hay que hacerlo ahora porque si no los aurigas tendrían que guardarlo por saber su estado.
        if (Ciudad.tieneMedico)
            curarAuriga = true;
        if (Ciudad.tieneArtesano)
            repararCuadriga = true;
        if (Ciudad.tieneVeterinario)
            sanarCaballos = true;

        //Se cambia el nombre y nacionalidad del auriga si se lo indica la facción.
        if (nombreAuriga != string.Empty)
            nombre = nombreAuriga;
        if (region != string.Empty)
            nacionalidad = Lider.dimeNacionalidad(region);

        // The chariot goes first because dameX and dameZ follow it, and the driver and horses
        // placed afterwards line up with it.
        ponCuadriga();
        //Si la cuadriga ha promocionado, se aumenta la experiencia o el coraje dependiendo de si es positiva o negativa la promoción.
        if (P != 0)
        {
            haUpgradeado = true;

            // The promotion is applied before ponAuriga so the head and cape already reflect the
            // raised e or c. P itself stays set until ponMejoras makes the matching icon pulse.
            switch (P)
            {
                case 1:
                case 2:
                    e++;
                    break;
                case -1:
                case -2:
                    c++;
                    break;
            }
        }
        ponAuriga();
        ponCaballos();

        //Colores usados para la barra de vida.
        setColorVerde();

        setColorAmarillo();

        setColorRojo();

        // This runs last because the horse bars need the vidaCaballosInicial that ponCaballos
        // fills in.
        muestraInfo(false);
        ponBotones(false);
        ponMejoras(false);
    }

    /// <summary>
    /// Constructor que sólo recibe el número de equipo, con todos los atributos a su valor por defecto.
    /// </summary>
    /// <param name="indice">El número de equipo (0-3).</param>
    public Equipo(int faccione, int indice)
    {
        // Empty slot. Every part is -1, so no models are created, ponBotones places nothing and no
        // bars are drawn.
        faccion = faccione;

        ind = indice;
        cuadriga = null;
        auriga = null;
        colorPelo = 0;
        nombre = string.Empty;
        nacionalidad = string.Empty;
        triunfos = 0;
        esLider = false;

        A = -1;
        QI = -1;
        QD = -1;
        C1 = -1;
        C2 = -1;
        C3 = -1;
        C4 = -1;

        //Miramos si poseemos los servicios de un médico, de un artesano o de un veterinario, para poner condiciones distintas cuando consigamos los servicios.
        //Esto hay que hacerlo ahora porque si no los aurigas tendrían que guardarlo por saber su estado.
        if (Ciudad.tieneMedico)
            curarAuriga = true;
        if (Ciudad.tieneArtesano)
            repararCuadriga = true;
        if (Ciudad.tieneVeterinario)
            sanarCaballos = true;

        //Colores usados para la barra de vida.
        setColorVerde();

        setColorAmarillo();

        setColorRojo();

        ponBotones(false);
    }

    void setColorVerde()
    {
        // Every pixel gets the same colour, so the texture reads as a flat fill at any bar size.
        colorVerde = new Texture2D(2, 2, TextureFormat.ARGB32, false);
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                colorVerde.SetPixel(i, j, new Color(0f, 0.86f, 0f));
            }
        }
        colorVerde.Apply();
    }

    void setColorAmarillo()
    {
        colorAmarillo = new Texture2D(2, 2, TextureFormat.ARGB32, false);
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                colorAmarillo.SetPixel(i, j, Color.yellow);
            }
        }
        colorAmarillo.Apply();
    }

    void setColorRojo()
    {
        colorRojo = new Texture2D(2, 2, TextureFormat.ARGB32, false);
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                colorRojo.SetPixel(i, j, Color.red);
            }
        }
        colorRojo.Apply();
    }

    /// <summary>
    /// Método para obtener la coordenada X del auriga del equipo.
    /// </summary>
    /// <returns>Un float con la coordenada X del auriga.</returns>
    public float dameX()
    {
        // The chariot position takes priority over the driver. A team with neither returns the
        // city column.
        if (cuadriga != null)
            return cuadriga.transform.position.x;
        if (auriga != null)
            return auriga.transform.position.x;
        return Ciudad.posX;
    }

    /// <summary>
    /// Método para obtener la coordenada Z del auriga del equipo.
    /// </summary>
    /// <returns>Un float con la coordenada Z del auriga.</returns>
    public float dameZ()
    {
        if (cuadriga != null)
            return cuadriga.transform.position.z;
        if (auriga != null)
            return auriga.transform.position.z;
        // Slot depth for team ind. For example, ind 0 gives -15 and ind 3 gives -45, the same
        // formula used by devuelvePosicion.
        return ((-ind - 1) * 10 - 5);
    }

    /// <summary>
    /// Método para saber si el auriga está herido.
    /// </summary>
    /// <returns>Un bool indicando si el auriga está herido (true) o no (false).</returns>
    public bool estaHerido()
    {
        // This also returns true when there is no driver (A == -1).
        return A != 0;
    }

    /// <summary>
    /// Método para mostrar la información del equipo en la escena.
    /// </summary>
    /// <param name="borrar">Un bool para indicar si antes de volverla a poner, queremos eliminarla primero (true) o no (false).</param>
    public void muestraInfo(bool borrar = false)
    {
        //Si borrar es true se lanza el método borraInfo.
        if (borrar)
            borraInfo();

        //Aparecen las barras de colores.
        GameObject gCubo;

        // Bars are Unity planes 10 units wide at scale 1. ajusteCentrado keeps every horse bar's
        // left edge at the horse x minus 4.5. For example, life 4 and damage 1 give scale 0.45, so
        // the bar is 4.5 wide with its centre at x-2.25.
        int tipo = 0;
        float ajusteCentrado = 0;
        //Para cada caballo.
        for (int i = 0; i < 4; i++)
        {
            if ((C1 == -1 && i == 0) || (C2 == -1 && i == 1) || (C3 == -1 && i == 2) || (C4 == -1 && i == 3))
                continue;
            switch (i)
            {
                case 0:
                    tipo = C1;
                    break;
                case 1:
                    tipo = C2;
                    break;
                case 2:
                    tipo = C3;
                    break;
                case 3:
                    tipo = C4;
                    break;
            }
            //Se miran los tipos de los caballos.
            if (tipo != -1)
            {
                //Se crea una barra verde en la mitad superior (sea 0.5, 1, 1.5, 2 o 2.5 su vida, un cuarto, la mitad o las 3/4 partes según corresponda).
                gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                // vidaCaballosInicial must already be filled by ponCaballos.
                gCubo.transform.localScale = new Vector3((vidaCaballosInicial[i] - tipo) * (0.15f), 1f, 0.2f);
                ajusteCentrado = 10 * gCubo.transform.localScale.x / 2f - 4.5f;
                gCubo.transform.position = new Vector3(caballos[i].transform.position.x + ajusteCentrado, 1f, caballos[i].transform.position.z);
                gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                gCubo.renderer.material.mainTexture = colorVerde;
                objetosInfo.Add(gCubo);
                //Mientras el estado no es el óptimo.
                if (tipo != 0)
                {
                    //Se crea una barra amarilla si el caballo tiene sus valores óptimos o una en la mitad inferior si sus valores son distintos, dependiendo de lo herido que esté.
                    gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                    // The yellow part is what the next recovery in enCadena will restore: one
                    // point, or two with a vet when the damage is over 1. Green, yellow and red
                    // sit at y 1, 0.9 and 0.8.
                    if (sanarCaballos && tipo > 1)
                        gCubo.transform.localScale = new Vector3((vidaCaballosInicial[i] - tipo + 2) * (0.15f), 1f, 0.2f);
                    else
                        gCubo.transform.localScale = new Vector3((vidaCaballosInicial[i] - tipo + 1) * (0.15f), 1f, 0.2f);
                    ajusteCentrado = 10 * gCubo.transform.localScale.x / 2f - 4.5f;
                    gCubo.transform.position = new Vector3(caballos[i].transform.position.x + ajusteCentrado, 0.9f, caballos[i].transform.position.z);
                    gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                    gCubo.renderer.material.mainTexture = colorAmarillo;
                    objetosInfo.Add(gCubo);
                    if ((!sanarCaballos && tipo > 1) || (sanarCaballos && tipo > 2))
                    {
                        gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                        gCubo.transform.localScale = new Vector3((vidaCaballosInicial[i]) * (0.15f), 1f, 0.2f);
                        ajusteCentrado = 10 * gCubo.transform.localScale.x / 2f - 4.5f;
                        gCubo.transform.position = new Vector3(caballos[i].transform.position.x + ajusteCentrado, 0.8f, caballos[i].transform.position.z);
                        gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                        gCubo.renderer.material.mainTexture = colorRojo;
                    }
                    objetosInfo.Add(gCubo);
                    //Y el propio caballo.
                    objetosInfo.Add(caballos[i]);
                }
            }
        }
        //Miramos el índice del auriga.
        if (A != -1)
        {
            //Se crea una barra verde de la mitad inferior (sea 0,5, 1, 1,5, 2 o 2,5 su vida, un cuarto, la mitad o las 3/4 partes según corresponda) si no hay nada seleccionado en los colores.
            gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
            // The driver total is 4+c points at 0.8 world units each. For example, c=1 and A=2
            // give a green bar 2.4 wide shifted 0.8 left, so its left edge matches the red bar's
            // left edge at x-6.4.
            gCubo.transform.localScale = new Vector3((4 + c - A) * (0.08f), 1f, 0.36f);
            if (A != 0)
            {
                // Bars of a damaged driver start above y 2 and are named aurigaBlink so
                // parpadeaInfo can drop them by 2. An undamaged driver gets one unnamed green bar
                // at y 1.3.
                gCubo.name = "aurigaBlink";
                ajusteCentrado = A * 0.8f / 2;
                gCubo.transform.position = new Vector3(dameX() - 4.4f - ajusteCentrado, 3.3f, dameZ());
            }
            else
                gCubo.transform.position = new Vector3(dameX() - 4.4f, 1.3f, dameZ());
            gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
            gCubo.renderer.material.mainTexture = colorVerde;
            objetosInfo.Add(gCubo);
            //Mientras no sea óptimo.
            if (A != 0)
            {
                //Se crea una barra en la mitad superior en color amarilo si está herido o en rojo si está muy herido.
                gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                gCubo.name = "aurigaBlink";
                if (curarAuriga && A > 1)
                    gCubo.transform.localScale = new Vector3((4 + c - A + 2) * (0.08f), 1f, 0.36f);
                else
                    gCubo.transform.localScale = new Vector3((4 + c - A + 1) * (0.08f), 1f, 0.36f);
                if ((!curarAuriga && A > 1) || (curarAuriga && A > 2))
                {
                    if (curarAuriga)
                        ajusteCentrado = (A - 2) * 0.8f / 2;
                    else
                        ajusteCentrado = (A - 1) * 0.8f / 2;
                    gCubo.transform.position = new Vector3(dameX() - 4.4f - ajusteCentrado, 3.2f, dameZ());
                }
                else
                    gCubo.transform.position = new Vector3(dameX() - 4.4f, 3.2f, dameZ());
                gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                gCubo.renderer.material.mainTexture = colorAmarillo;
                objetosInfo.Add(gCubo);
                //En caso de que esté muy herido se añade la de rojo.
                if ((!curarAuriga && A > 1) || (curarAuriga && A > 2))
                {
                    gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                    gCubo.name = "aurigaBlink";
                    gCubo.transform.localScale = new Vector3((4 + c) * (0.08f), 1f, 0.36f);
                    gCubo.transform.position = new Vector3(dameX() - 4.4f, 3.1f, dameZ());
                    gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                    gCubo.renderer.material.mainTexture = colorRojo;
                    objetosInfo.Add(gCubo);
                }
            }
        }
        //Miramos el índice dado por las ruedas de la cuadriga, siempre que las ruedas estén.
        if (QI != -1 && QD != -1)
        {
            //La ratio para saber el total de la barra de estado se calcula sumando 8 y 2 veces el valor del refuerzo de las ruedas ya que 0 es el óptimo.
            int divisorBarras = 8 + (2 * m);
            int vidaActual = 0;
            //Para las dos ruedas.
            for (int i = 0; i < 2; i++)
            {
                //Se selecciona el valor de la rueda i.
                if (i == 0)
                    vidaActual = QI;
                else
                    vidaActual = QD;
                //Se crea una barra verde que en la mitad inferior en la mitad delantera en caso de la rueda i y en la mitad inferior en la trasera en caso de la otra rueda, sea de 0,5, 1, 1,5, 2 o 2,5 su vida, un cuarto, la mitad o las 3/4 partes según corresponda.
                gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                gCubo.transform.localScale = new Vector3((divisorBarras - vidaActual) * (0.05f), 1f, 0.1f);
                gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                gCubo.renderer.material.mainTexture = colorVerde;
                if (i == 0)
                {
                    if (vidaActual != 0)
                    {
                        ajusteCentrado = vidaActual * 0.5f / 2;
                        gCubo.transform.position = new Vector3(dameX() - 4.4f - ajusteCentrado, 2.3f, dameZ() + 2.5f);
                        gCubo.name = "ruedaBlink";
                    }
                    else
                        gCubo.transform.position = new Vector3(dameX() - 4.4f, 0.9f, dameZ() + 2.5f);
                }
                else
                {
                    if (vidaActual != 0)
                    {
                        ajusteCentrado = vidaActual * 0.5f / 2;
                        gCubo.transform.position = new Vector3(dameX() - 4.4f - ajusteCentrado, 2.3f, dameZ() - 2.5f);
                        gCubo.name = "ruedaBlink";
                    }
                    else
                        gCubo.transform.position = new Vector3(dameX() - 4.4f, 0.9f, dameZ() - 2.5f);
                }
                objetosInfo.Add(gCubo);
                //Mientras que no sea el óptimo.
                if (vidaActual != 0)
                {
                    //Se crea una barra amarilla en la mitad superior si está herida o roja si está muy herida.
                    gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                    gCubo.name = "ruedaBlink";
                    if (repararCuadriga && vidaActual >= 2)
                        gCubo.transform.localScale = new Vector3((divisorBarras - vidaActual + 2) * (0.05f), 1f, 0.1f);
                    else
                        gCubo.transform.localScale = new Vector3((divisorBarras - vidaActual + 1) * (0.05f), 1f, 0.1f);
                    gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                    gCubo.renderer.material.mainTexture = colorAmarillo;
                    if (i == 0)
                    {
                        if ((!repararCuadriga && vidaActual > 1) || (repararCuadriga && vidaActual > 2))
                        {
                            if (repararCuadriga)
                                ajusteCentrado = (vidaActual - 2) * 0.5f / 2;
                            else
                                ajusteCentrado = (vidaActual - 1) * 0.5f / 2;
                            gCubo.transform.position = new Vector3(dameX() - 4.4f - ajusteCentrado, 2.2f, dameZ() + 2.5f);
                        }
                        else
                            gCubo.transform.position = new Vector3(dameX() - 4.4f, 2.2f, dameZ() + 2.5f);
                    }
                    else
                    {
                        if ((!repararCuadriga && vidaActual > 1) || (repararCuadriga && vidaActual > 2))
                        {
                            if (repararCuadriga)
                                ajusteCentrado = (vidaActual - 2) * 0.5f / 2;
                            else
                                ajusteCentrado = (vidaActual - 1) * 0.5f / 2;
                            gCubo.transform.position = new Vector3(dameX() - 4.4f - ajusteCentrado, 2.2f, dameZ() - 2.5f);
                        }
                        else
                            gCubo.transform.position = new Vector3(dameX() - 4.4f, 2.2f, dameZ() - 2.5f);
                    }
                    objetosInfo.Add(gCubo);
                    if ((!repararCuadriga && vidaActual > 1) || (repararCuadriga && vidaActual > 2))
                    {
                        gCubo = GameObject.CreatePrimitive(PrimitiveType.Plane);
                        gCubo.name = "ruedaBlink";
                        gCubo.transform.localScale = new Vector3((divisorBarras) * (0.05f), 1f, 0.1f);
                        gCubo.renderer.material = new Material(Shader.Find("Diffuse"));
                        gCubo.renderer.material.mainTexture = colorRojo;
                        if (i == 0)
                            gCubo.transform.position = new Vector3(dameX() - 4.4f, 2.1f, dameZ() + 2.5f);
                        else
                            gCubo.transform.position = new Vector3(dameX() - 4.4f, 2.1f, dameZ() - 2.5f);
                        objetosInfo.Add(gCubo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Método para borrar la información que muestra el estado del equipo.
    /// </summary>
    public void borraInfo()
    {
        //Se devuelven los caballos a su altura.
        foreach (GameObject elemento in objetosInfo)
        {
            // Hurt horses share objects with caballos[], so they are only lowered back to y 1.5,
            // never destroyed. Every other object is destroyed together with its material
            // instance.
            if (elemento.name.Contains("Caballo"))
            {
                elemento.transform.position = new Vector3(elemento.transform.position.x, 1.5f, elemento.transform.position.z);
            }
            //Y se destruyen los demás.
            else
            {
                GameObject.Destroy(elemento.renderer.material);
                GameObject.Destroy(elemento);
            }
        }
        objetosInfo.Clear();
    }

    /// <summary>
    /// arriba lifts the blink bars above y 2 and sinks the listed hurt horses to -1.5; false
    /// reverses both. The y checks make repeated calls with the same argument harmless.
    /// </summary>
    public void parpadeaInfo(bool arriba)
    {
        foreach (GameObject elemento in objetosInfo)
        {
            if (elemento.name == "aurigaBlink")
            {
                if (arriba)
                {
                    if (elemento.transform.position.y < 2f)
                        elemento.transform.position = new Vector3(elemento.transform.position.x, elemento.transform.position.y + 2f, elemento.transform.position.z);
                }
                else
                {
                    if (elemento.transform.position.y > 2f)
                        elemento.transform.position = new Vector3(elemento.transform.position.x, elemento.transform.position.y - 2f, elemento.transform.position.z);
                }
            }
            else if (elemento.name == "ruedaBlink" || elemento.name == "aurigaBlink")
            {
                if (arriba)
                {
                    if (elemento.transform.position.y < 2f)
                        elemento.transform.position = new Vector3(elemento.transform.position.x, elemento.transform.position.y + 2f, elemento.transform.position.z);
                }
                else
                {
                    if (elemento.transform.position.y > 2f)
                        elemento.transform.position = new Vector3(elemento.transform.position.x, elemento.transform.position.y - 2f, elemento.transform.position.z);
                }
            }
            else if (elemento.name.Contains("Caballo"))
            {
                if (arriba)
                {
                    if (elemento.transform.position.y > 0f)
                        elemento.transform.position = new Vector3(elemento.transform.position.x, -1.5f, elemento.transform.position.z);
                }
                else
                {
                    if (elemento.transform.position.y < 0f)
                        elemento.transform.position = new Vector3(elemento.transform.position.x, 1.5f, elemento.transform.position.z);
                }
            }
        }
    }

    /// <summary>
    /// Método para mostrar las mejoras del equipo.
    /// </summary>
    /// <param name="borrar">Un bool para indicar si antes de volverla a poner, queremos eliminarla primero (true) o no (false).</param>
    public void ponMejoras(bool borrar = false)
    {
        //Si borrar es true se lanza el método borraMejoras.
        if (borrar)
            borraMejoras();

        // Icons are named kind + ind + "a" or "b" so borraMejoras can find them: slot a shows
        // level 1 or more and slot b shows level 2 or more. Columns are the driver at espacioX/4,
        // the wheels at 9/4 and the horses at 17/4, with +z on top and -z below.
        GameObject gObj;
        //Si el equipo tiene alguna mejora de experiencia por el auriga.
        if (e > 0 && A != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(estrella, new Vector3(dameX() + 7.5f + Ciudad.espacioX / 4f, 5f, dameZ() + 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180, 0);
            gObj.name = "Estrella" + ind + "a";
            // P is cleared only when its icon is actually created and made pulsable, so each
            // promotion pulses once.
            if (P == 1)
            {
                gObj.GetComponent<PulsoPromocion>().pulsable = true;
                P = 0;
            }
        }
        //Si el equipo tiene alguna mejora del coraje por el auriga.
        if (c > 0 && A != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(corazon, new Vector3(dameX() + 7.5f + Ciudad.espacioX / 4f, 5f, dameZ() - 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Corazon" + ind + "a";
            if (P == -1)
            {
                gObj.GetComponent<PulsoPromocion>().pulsable = true;
                P = 0;
            }
        }
        //Si el equipo tiene alguna mejora de refuerzo por las ruedas.
        if (r > 0 && QI != -1 && QD != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(rayo, new Vector3(dameX() + 7.5f + ((9 * Ciudad.espacioX) / 4f), 5f, dameZ() + 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Rayo" + ind + "a";
        }
        //Si el equipo tiene alguna mejora de estabilidad por las ruedas.
        if (m > 0 && QI != -1 && QD != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(martillo, new Vector3(dameX() + 7.5f + ((9 * Ciudad.espacioX) / 4f), 5f, dameZ() - 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Martillo" + ind + "a";
        }
        //Si el equipo tiene alguna mejora de disciplina por los caballos.
        if (f > 0 && (C1 != -1 || C2 != -1 || C3 != -1 || C4 != -1))
        {
            gObj = (GameObject)GameObject.Instantiate(flecha, new Vector3(dameX() + 7.5f + ((17 * Ciudad.espacioX) / 4f), 5f, dameZ() + 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Flecha" + ind + "a";
            // Shrunken arrows mark the discipline levels cancelled by D, matching f-D in
            // ponCaballos. For example, f=2 and D=1 shrink only the b arrow.
            if (D > 1 || (D == 1 && f == 1))
                gObj.transform.localScale = new Vector3(gObj.transform.localScale.x / 2, gObj.transform.localScale.y / 2, gObj.transform.localScale.z / 2);
        }
        //Si el equipo tiene alguna mejora de iniciativa por los caballos.
        if (g > 0 && (C1 != -1 || C2 != -1 || C3 != -1 || C4 != -1))
        {
            gObj = (GameObject)GameObject.Instantiate(gota, new Vector3(dameX() + 7.5f + ((17 * Ciudad.espacioX) / 4f), 5f, dameZ() - 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Gota" + ind + "a";
        }
        //Miramos si el auriga tiene suficiente experiencia para aguantar otra mejora y el equipo no tiene otra de experiencia.
        if (e > 1 && A != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(estrella, new Vector3(dameX() + 12.5f + Ciudad.espacioX / 4f, 5f, dameZ() + 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Estrella" + ind + "b";
            if (P == 2)
            {
                gObj.GetComponent<PulsoPromocion>().pulsable = true;
                P = 0;
            }
        }
        //Miramos si el auriga tiene suficiente coraje para aguantar otra mejora y el equipo no tiene otra de coraje.
        if (c > 1 && A != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(corazon, new Vector3(dameX() + 12.5f + Ciudad.espacioX / 4f, 5f, dameZ() - 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Corazon" + ind + "b";
            if (P == -2)
            {
                gObj.GetComponent<PulsoPromocion>().pulsable = true;
                P = 0;
            }
        }
        //Miramos si las ruedas están puestos.
        if (r > 1 && QI != -1 && QD != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(rayo, new Vector3(dameX() + 12.5f + ((9 * Ciudad.espacioX) / 4f), 5f, dameZ() + 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Rayo" + ind + "b";
        }
        //Miramos si las ruedas están puestas y el equipo no tiene otra de equilibrio.
        if (m > 1 && QI != -1 && QD != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(martillo, new Vector3(dameX() + 12.5f + ((9 * Ciudad.espacioX) / 4f), 5f, dameZ() - 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Martillo" + ind + "b";
        }
        //Miramos si los caballos están puestos.
        if (f > 1 && (C1 != -1 || C2 != -1 || C3 != -1 || C4 != -1))
        {
            gObj = (GameObject)GameObject.Instantiate(flecha, new Vector3(dameX() + 12.5f + ((17 * Ciudad.espacioX) / 4f), 5f, dameZ() + 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Flecha" + ind + "b";
            if (D > 0)
                gObj.transform.localScale = new Vector3(gObj.transform.localScale.x / 2, gObj.transform.localScale.y / 2, gObj.transform.localScale.z / 2);
        }
        //Miramos si los caballos están puestos y el equipo no tiene otra de disciplina.
        if (g > 1 && (C1 != -1 || C2 != -1 || C3 != -1 || C4 != -1))
        {
            gObj = (GameObject)GameObject.Instantiate(gota, new Vector3(dameX() + 12.5f + ((17 * Ciudad.espacioX) / 4f), 5f, dameZ() - 2.5f), Quaternion.identity);
            gObj.transform.Rotate(0, -180f, 0);
            gObj.name = "Gota" + ind + "b";
        }
    }

    /// <summary>
    /// Método para borrar la información que muestra las mejoras del equipo.
    /// </summary>
    public void borraMejoras()
    {
        // Find only returns active objects and one object per name, so the ind suffix keeps each
        // team's icons apart.
        GameObject gObj = GameObject.Find("Estrella" + ind + "a");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Corazon" + ind + "a");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Rayo" + ind + "a");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Martillo" + ind + "a");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Flecha" + ind + "a");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Gota" + ind + "a");
        if (gObj != null)
            GameObject.Destroy(gObj);

        gObj = GameObject.Find("Estrella" + ind + "b");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Corazon" + ind + "b");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Rayo" + ind + "b");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Martillo" + ind + "b");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Flecha" + ind + "b");
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Gota" + ind + "b");
        if (gObj != null)
            GameObject.Destroy(gObj);
    }

    /// <summary>
    /// Método para mostrar los botones.
    /// </summary>
    /// <param name="borrar">Un bool para indicar si antes de volverla a poner, queremos eliminarla primero (true) o no (false).</param>
    public void ponBotones(bool borrar = false)
    {
        //Si borrar es true se lanza el método borraBotones.
        if (borrar)
            borraBotones();

        // The local ind is the button column (3 for the driver, 11 for the chariot, 19 for the
        // horses, plus 2 per button). this.ind is the team number used in the names.
        GameObject gObj;
        //Botón de cambiar el auriga.
        int ind = 3;
        if (A != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(cambiar, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
            gObj.transform.Rotate(0, -180, 0);
            gObj.name = "CambiarAuriga" + this.ind;
            ind += 2;
            //Botón de vender el auriga.
            gObj = (GameObject)GameObject.Instantiate(vender, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
            gObj.transform.Rotate(0, -180, 0);
            gObj.name = "VenderAuriga" + this.ind;
            //Se guarda el coste para calcular la venta.
            float porcentajeDesgasteAuriga = 1f;
            // The sale value scales with remaining health, 1 - A/(4+c). For example, c=1 and A=2
            // give 0.6. The full price applies only above the starting e+c; otherwise the price is
            // halved.
            if (A > 0)
                porcentajeDesgasteAuriga = 1 - ((float)A / ((float)(4 + c)));
            if (e + c > Ciudad.eIni + Ciudad.cIni)
                gObj.GetComponent<TooltipCiudad>().coste = (int)(Costes.costeAurigas[e + c] * porcentajeDesgasteAuriga);
            else
                gObj.GetComponent<TooltipCiudad>().coste = (int)(Costes.costeAurigas[e + c] / 2 * porcentajeDesgasteAuriga);
            ind += 2;
            //Botón de curar al auriga.
            if (A > 1 && !curarAuriga)
            {
                // 400 per category, halved in CYRENE and NICOPOLIS. The greyed copy still carries
                // the cost for its tooltip.
                int coste = 400 * Ciudad.categoria;
                if (Ciudad.circo == "CYRENE" || Ciudad.circo == "NICOPOLIS")
                    coste /= 2;
                if (Ciudad.sestercios >= coste)
                    gObj = (GameObject)GameObject.Instantiate(curar, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                else
                {
                    gObj = (GameObject)GameObject.Instantiate(curarTrans, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                    gObj.GetComponent<TooltipCiudad>().boton = false;
                }
                gObj.transform.Rotate(0, -180, 0);
                gObj.name = "Curar" + this.ind;
                gObj.GetComponent<TooltipCiudad>().coste = coste;
            }
        }
        //Botón de cambiar la cuadriga.
        ind = 11;
        if (QI != -1 && QD != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(cambiar, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
            gObj.transform.Rotate(0, -180, 0);
            gObj.name = "CambiarCuadriga" + this.ind;
            ind += 2;
            //Botón de vender la cuadriga.
            gObj = (GameObject)GameObject.Instantiate(vender, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
            gObj.transform.Rotate(0, -180, 0);
            gObj.name = "VenderCuadriga" + this.ind;
            //Se guarda el coste para calcular la venta.
            float porcentajeDesgasteCuadriga = 1f;
            // The worse wheel sets the wear, 1 - max(QI,QD)/(8+2m).
            if (QI > 0 || QD > 0)
                porcentajeDesgasteCuadriga = 1 - ((float)((QI > QD) ? QI : QD) / ((float)(8 + 2 * m)));
            if (m + r > Ciudad.mIni + Ciudad.rIni)
                gObj.GetComponent<TooltipCiudad>().coste = (int)(Costes.costeCuadrigas[m + r] * porcentajeDesgasteCuadriga);
            else
                gObj.GetComponent<TooltipCiudad>().coste = (int)(Costes.costeCuadrigas[m + r] / 2 * porcentajeDesgasteCuadriga);
            ind += 2;
            //Botón de reparar la cuadriga.
            if (QI > 1 || QD > 1)
            {
                if (!repararCuadriga)
                {
                    // 200 per category, halved in TREVERORUM and AQUILEIA. The button only appears
                    // while no craftsman is hired.
                    int coste = 200 * Ciudad.categoria;
                    if (Ciudad.circo == "TREVERORUM" || Ciudad.circo == "AQUILEIA")
                        coste /= 2;
                    if (Ciudad.sestercios >= coste)
                        gObj = (GameObject)GameObject.Instantiate(reparar, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                    else
                    {
                        gObj = (GameObject)GameObject.Instantiate(repararTrans, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                        gObj.GetComponent<TooltipCiudad>().boton = false;
                    }
                    gObj.transform.Rotate(0, -180, 0);
                    gObj.name = "Reparar" + this.ind;
                    gObj.GetComponent<TooltipCiudad>().coste = coste;
                }
            }
        }
        //Botón de cambiar los caballos.
        ind = 19;
        if (C1 != -1 || C2 != -1 || C3 != -1 || C4 != -1)
        {
            gObj = (GameObject)GameObject.Instantiate(cambiar, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
            gObj.transform.Rotate(0, -180, 0);
            gObj.name = "CambiarCaballos" + this.ind;
            ind += 2;
            int caballosPresentes = 4;
            if (C1 == -1)
                caballosPresentes--;
            if (C2 == -1)
                caballosPresentes--;
            if (C3 == -1)
                caballosPresentes--;
            if (C4 == -1)
                caballosPresentes--;
            // Horses can be sold only as a full team of four. Each horse contributes its price
            // times (life - damage)/life.
            if (caballosPresentes == 4)
            {
                //Botón de vender los caballos.
                gObj = (GameObject)GameObject.Instantiate(vender, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                gObj.transform.Rotate(0, -180, 0);
                gObj.name = "VenderCaballos" + this.ind;
                //Se guarda el coste para calcular la venta.
                float venta = 0;
                venta += Costes.costeCaballos[f + g] * ((float)(vidaCaballosInicial[0] - C1) / (float)(vidaCaballosInicial[0]));
                venta += Costes.costeCaballos[f + g] * ((float)(vidaCaballosInicial[1] - C2) / (float)(vidaCaballosInicial[1]));
                venta += Costes.costeCaballos[f + g] * ((float)(vidaCaballosInicial[2] - C3) / (float)(vidaCaballosInicial[2]));
                venta += Costes.costeCaballos[f + g] * ((float)(vidaCaballosInicial[3] - C4) / (float)(vidaCaballosInicial[3]));
                if (f + g <= Ciudad.fIni + Ciudad.gIni)
                {
                    //Aplicamos la crisis comercial si hace falta.
                    venta /= 2;
                }
                gObj.GetComponent<TooltipCiudad>().coste = (int)venta;
            }
            else
            {
                // This counts the missing horses, which are the ones to buy.
                int caballosRestantes = 0;
                if (C1 == -1)
                    caballosRestantes++;
                if (C2 == -1)
                    caballosRestantes++;
                if (C3 == -1)
                    caballosRestantes++;
                if (C4 == -1)
                    caballosRestantes++;
                // For example, 2 missing horses at a price of 100 cost 200, 150 in SAGUNTUM, and
                // 300 there if f+g is above the starting value.
                int costeTotal = caballosRestantes * Costes.costeCaballos[f + g];
                if (Ciudad.circo == "SAGUNTUM" || Ciudad.circo == "GERASA")
                    costeTotal = (int)(costeTotal * 0.75);
                else if (Ciudad.circo == "TIRUS" || Ciudad.circo == "VIENNA")
                    costeTotal = (int)(costeTotal * 0.9);
                if (f + g > Ciudad.fIni + Ciudad.gIni)
                    costeTotal *= 2;
                //Botón de completar los caballos.
                if (costeTotal > 0 && Ciudad.sestercios >= costeTotal)
                    gObj = (GameObject)GameObject.Instantiate(completar, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                else
                {
                    gObj = (GameObject)GameObject.Instantiate(completarTrans, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                    gObj.GetComponent<TooltipCiudad>().boton = false;
                }
                gObj.transform.Rotate(0, -180, 0);
                gObj.name = "Completar" + this.ind;
                gObj.GetComponent<TooltipCiudad>().coste = costeTotal;
            }

            ind += 2;
            //Botón de curar los caballos.
            if (!sanarCaballos)
            {
                if (C1 > 1 || C2 > 1 || C3 > 1 || C4 > 1)
                {
                    int caballosHeridos = 0;
                    if (C1 > 1)
                        caballosHeridos++;
                    if (C2 > 1)
                        caballosHeridos++;
                    if (C3 > 1)
                        caballosHeridos++;
                    if (C4 > 1)
                        caballosHeridos++;
                    // 150 per horse with damage over 1, times the category, halved in SITIFIS,
                    // MIROBRIGA and SIENA.
                    int coste = 150 * caballosHeridos * Ciudad.categoria;
                    if (Ciudad.circo == "SITIFIS" || Ciudad.circo == "MIROBRIGA" || Ciudad.circo == "SIENA")
                        coste /= 2;
                    if (coste > 0 && Ciudad.sestercios >= coste)
                        gObj = (GameObject)GameObject.Instantiate(recuperar, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                    else
                    {
                        gObj = (GameObject)GameObject.Instantiate(recuperarTrans, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 1f, dameZ()), Quaternion.identity);
                        gObj.GetComponent<TooltipCiudad>().boton = false;
                    }
                    gObj.transform.Rotate(0, -180, 0);
                    gObj.name = "Recuperar" + this.ind;
                    gObj.GetComponent<TooltipCiudad>().coste = coste;
                }
            }
        }
    }

    /// <summary>
    /// Método para borrar los botones.
    /// </summary>
    public void borraBotones()
    {
        // This also removes the Cambiar*Destino markers created by hundeBotones.
        GameObject gObj = GameObject.Find("CambiarAuriga" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("VenderAuriga" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Curar" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("CambiarAurigaDestino" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("CambiarCuadriga" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("VenderCuadriga" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Reparar" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("CambiarCuadrigaDestino" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("CambiarCaballos" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("VenderCaballos" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Recuperar" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("Completar" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
        gObj = GameObject.Find("CambiarCaballosDestino" + ind);
        if (gObj != null)
            GameObject.Destroy(gObj);
    }

    /// <summary>
    /// Método para bajar los botones y que sólo quedan los correspondientes con la acción pasada.
    /// </summary>
    /// <param name="orden">Un string con la orden del elemento sobre el que se está actuando.</param>
    public void hundeBotones(string orden, bool esOrigen = false)
    {
        // Sinks this team's buttons to y -1. The origin team keeps its own Cambiar button for that
        // order, and every other team gets a destination marker at y 4 in the same column, either
        // for swaps or when buying into a slot whose part is missing.
        GameObject gObj, gObj2;
        //Botón de cambiar el auriga.
        int ind = 3;
        if (orden != "CambiarAuriga" || !esOrigen)
        {
            gObj = GameObject.Find("CambiarAuriga" + this.ind);
            if (gObj != null)
                gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
            if (orden == "CambiarAuriga" || (orden == "ComprarAuriga" && A == -1))
            {
                if (!esOrigen)
                {
                    gObj2 = (GameObject)GameObject.Instantiate(cambiarDestino, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 4f, dameZ()), Quaternion.identity);
                    gObj2.transform.Rotate(0, -180, 0);
                    if (orden == "CambiarAuriga")
                        gObj2.name = "CambiarAurigaDestino" + this.ind;
                    else
                        gObj2.name = "ComprarAurigaDestino" + this.ind;
                }
            }
        }
        //Botón de vender el auriga.
        gObj = GameObject.Find("VenderAuriga" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
        //Botón de curar al auriga.
        gObj = GameObject.Find("Curar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
        //Botón de cambiar la cuadriga.
        ind = 11;
        if (orden != "CambiarCuadriga" || !esOrigen)
        {
            gObj = GameObject.Find("CambiarCuadriga" + this.ind);
            if (gObj != null)
                gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
            if (orden == "CambiarCuadriga" || (orden == "ComprarCuadriga" && (QI == -1 || QD == -1)))
            {
                if (!esOrigen)
                {
                    gObj2 = (GameObject)GameObject.Instantiate(cambiarDestino, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 4f, dameZ()), Quaternion.identity);
                    gObj2.transform.Rotate(0, -180, 0);
                    if (orden == "CambiarCuadriga")
                        gObj2.name = "CambiarCuadrigaDestino" + this.ind;
                    else
                        gObj2.name = "ComprarCuadrigaDestino" + this.ind;
                }
            }
        }
        //Botón de vender la cuadriga.
        gObj = GameObject.Find("VenderCuadriga" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
        //Botón de reparar la cuadriga.
        gObj = GameObject.Find("Reparar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
        //Botón de cambiar los caballos.
        ind = 19;
        if (orden != "CambiarCaballos" || !esOrigen)
        {
            gObj = GameObject.Find("CambiarCaballos" + this.ind);
            if (gObj != null)
                gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
            if (orden == "CambiarCaballos" || (orden == "ComprarCaballos" && C1 == -1 && C2 == -1 && C3 == -1 && C4 == -1))
            {
                if (!esOrigen)
                {
                    gObj2 = (GameObject)GameObject.Instantiate(cambiarDestino, new Vector3(dameX() + 10 + (ind * Ciudad.espacioX) / 4f, 4f, dameZ()), Quaternion.identity);
                    gObj2.transform.Rotate(0, -180, 0);
                    if (orden == "CambiarCaballos")
                        gObj2.name = "CambiarCaballosDestino" + this.ind;
                    else
                        gObj2.name = "ComprarCaballosDestino" + this.ind;
                }
            }
        }
        //Botón de vender los caballos.
        gObj = GameObject.Find("VenderCaballos" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
        //Botón de curar los caballos.
        gObj = GameObject.Find("Recuperar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
        //Botón de completar los caballos.
        gObj = GameObject.Find("Completar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, -1f, gObj.transform.position.z);
    }

    /// <summary>
    /// Destruye el botón de destino correspondiente y vuelve a subir los demás.
    /// </summary>
    /// <param name="orden">Un string con la orden del elemento sobre el que se está actuando.</param>
    public void alzaBotones(string orden)
    {
        // Destroys the marker named by orden and raises every button back to y 1. The Devolver*
        // orders also clear the Comprar markers.
        GameObject gObj;
        //Botón de cambiar el auriga.
        if (orden == "CambiarAurigaDestino")
            GameObject.Destroy(GameObject.Find("CambiarAurigaDestino" + this.ind));
        else if (orden == "ComprarAurigaDestino" || orden == "DevolverAuriga")
        {
            gObj = GameObject.Find("ComprarAurigaDestino" + this.ind);
            if (gObj != null)
                GameObject.Destroy(gObj);
        }
        gObj = GameObject.Find("CambiarAuriga" + ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de vender el auriga.
        gObj = GameObject.Find("VenderAuriga" + ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de curar al auriga.
        gObj = GameObject.Find("Curar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de cambiar la cuadriga.
        if (orden == "CambiarCuadrigaDestino")
            GameObject.Destroy(GameObject.Find("CambiarCuadrigaDestino" + this.ind));
        else if (orden == "ComprarCuadrigaDestino" || orden == "DevolverCuadriga")
        {
            gObj = GameObject.Find("ComprarCuadrigaDestino" + this.ind);
            if (gObj != null)
                GameObject.Destroy(gObj);
        }
        gObj = GameObject.Find("CambiarCuadriga" + ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de vender la cuadriga.
        gObj = GameObject.Find("VenderCuadriga" + ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de reparar la cuadriga.
        gObj = GameObject.Find("Reparar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de cambiar los caballos.
        if (orden == "CambiarCaballosDestino")
            GameObject.Destroy(GameObject.Find("CambiarCaballosDestino" + this.ind));
        else if (orden == "ComprarCaballosDestino" || orden == "DevolverCaballos")
        {
            gObj = GameObject.Find("ComprarCaballosDestino" + this.ind);
            if (gObj != null)
                GameObject.Destroy(gObj);
        }
        gObj = GameObject.Find("CambiarCaballos" + ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de vender los caballos.
        gObj = GameObject.Find("VenderCaballos" + ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de curar los caballos.
        gObj = GameObject.Find("Recuperar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
        //Botón de completar los caballos.
        gObj = GameObject.Find("Completar" + this.ind);
        if (gObj != null)
            gObj.transform.position = new Vector3(gObj.transform.position.x, 1f, gObj.transform.position.z);
    }

    /// <summary>
    /// Método para obtener los datos del auriga.
    /// </summary>
    /// <param name="_e">Un int donde asignar el número de estrellas del auriga.</param>
    /// <param name="_c">Un int donde asignar el número de corazones del auriga.</param>
    /// <param name="_A">Un int donde asignar el índice del auriga.</param>
    /// <param name="_curarAuriga">Un bool donde asignar si tiene doctor.</param>
    /// <returns>Un bool indicando si el equipo tiene auriga (true) o no (false).</returns>
    public bool obtenerDatosAuriga(ref int _e, ref int _c, ref int _A, ref bool _curarAuriga, ref int _colorPelo, ref string _nombre, ref string _nacionalidad, ref int _triunfos, ref bool _esLider)
    {
        // Returns false and leaves the refs untouched when there is no driver.
        if (A == -1)
            return false;
        _e = e;
        _c = c;
        _A = A;
        _curarAuriga = curarAuriga;
        _colorPelo = colorPelo;
        _nombre = nombre;
        _nacionalidad = nacionalidad;
        _triunfos = triunfos;
        _esLider = esLider;
        return true;
    }

    /// <summary>
    /// Método para obtener los datos de la cuadriga.
    /// </summary>
    /// <param name="_r">Un int donde asignar el tipo de refuerzo de la cuadriga.</param>
    /// <param name="_m">Un int donde asignar el tipo de estabilidad de la cuadriga.</param>
    /// <param name="_QI">Un int donde asignar el valor de la rueda izquierda de la cuadriga.</param>
    /// <param name="_QD">Un int donde asignar el valor de la rueda derecha de la cuadriga.</param>
    /// <param name="_repararCuadriga">Un bool donde asignar si tiene artesano.</param>
    /// <returns>Un bool indicando si el equipo tiene cuadriga (true) o no (false).</returns>
    public bool obtenerDatosCuadriga(ref int _m, ref int _r, ref int _QI, ref int _QD, ref bool _repararCuadriga)
    {
        // The chariot counts as present here unless both wheels are -1.
        if (QI == -1 && QD == -1)
            return false;
        _m = m;
        _r = r;
        _QI = QI;
        _QD = QD;
        _repararCuadriga = repararCuadriga;
        return true;
    }

    /// <summary>
    /// Método para obtener los datos de los caballos.
    /// </summary>
    /// <param name="_f">Un int donde asignar el tipo de disciplina de los caballos.</param>
    /// <param name="_g">Un int donde asignar el tipo de iniciativa de los caballos.</param>
    /// <param name="_C1">Un int donde asignar el valor de salud del caballo 1.</param>
    /// <param name="_C2">Un int donde asignar el valor de salud del caballo 2.</param>
    /// <param name="_C3">Un int donde asignar el valor de salud del caballo 3.</param>
    /// <param name="_C4">Un int donde asignar el valor de salud del caballo 4.</param>
    /// <param name="_VE">Un int donde asignar el valor aleatorio de la velocidad de los caballos.</param>
    /// <param name="_VI">Un int donde asignar el valor aleatorio de la vida de los caballos.</param>
    /// <param name="_sanarCaballos">Un bool donde asignar si tiene veterinario.</param>
    /// <param name="_D">Un int donde asignar el número de caballos que faltan por reponer completamente.</param>
    /// <returns>Un bool indicando si el equipo tiene caballos (true) o no (false).</returns>
    public bool obtenerDatosCaballos(ref int _f, ref int _g, ref int _C1, ref int _C2, ref int _C3, ref int _C4, ref int _VE, ref int _VI, ref bool _sanarCaballos, ref int _D)
    {
        // Returns false only when all four horses are missing.
        if (C1 == -1 && C2 == -1 && C3 == -1 && C4 == -1)
            return false;
        _f = f;
        _g = g;
        _C1 = C1;
        _C2 = C2;
        _C3 = C3;
        _C4 = C4;
        _VE = VE;
        _VI = VI;
        _sanarCaballos = sanarCaballos;
        _D = D;
        return true;
    }

	/// <summary>
	/// Método para hacer un efecto de parpadeo sobre el equipo.
	/// </summary>
	/// <param name="elemento">El elemento que queremos hacer parpadear, 0 para auriga, 1 para cuadriga y 2 para caballos.</param>
	public void parpadea(int elemento)
	{
		// Pulses the driver or chariot between scale x 2 and 2.5 in steps of 0.02, which is about
		// 25 calls each way, and the horses between 1.153 and 1.5 in steps of 0.01. The direction
		// flag is shared by all elements, and the part being pulsed must exist; case 2 needs all
		// four horses.
		switch (elemento)
		{
			//Si es el auriga.
            case 0:
                //Aumenta sus dimensiones.
                if (elementoParpadeanteUp)
                {
                    //Aumenta su escala.
                    auriga.transform.localScale = new Vector3(auriga.transform.localScale.x + 0.02f, auriga.transform.localScale.y, auriga.transform.localScale.z + 0.01f);
                    aurigaColor.transform.localScale = new Vector3(aurigaColor.transform.localScale.x + 0.01f, aurigaColor.transform.localScale.y, aurigaColor.transform.localScale.z + 0.01f);
                    aurigaCabeza.transform.localScale = new Vector3(aurigaCabeza.transform.localScale.x + 0.01f, aurigaCabeza.transform.localScale.y, aurigaCabeza.transform.localScale.z + 0.01f);
                    // The leader crest scales the opposite way to the driver.
                    if (esLider)
                        aurigaLider.transform.localScale = new Vector3(aurigaLider.transform.localScale.x - 0.01f, aurigaLider.transform.localScale.y, aurigaLider.transform.localScale.z - 0.01f);
                    //Si ya es superior a 2.5.
                    if (auriga.transform.localScale.x >= 2.5f)
                    {
                        //Empieza a disminuir.
                        elementoParpadeanteUp = false;
                    }
                }
                //Disminuye sus dimensiones.
                else
                {
                    //Disminuye su escala.
                    auriga.transform.localScale = new Vector3(auriga.transform.localScale.x - 0.02f, auriga.transform.localScale.y, auriga.transform.localScale.z - 0.01f);
                    aurigaColor.transform.localScale = new Vector3(aurigaColor.transform.localScale.x - 0.01f, aurigaColor.transform.localScale.y, aurigaColor.transform.localScale.z - 0.01f);
                    aurigaCabeza.transform.localScale = new Vector3(aurigaCabeza.transform.localScale.x - 0.01f, aurigaCabeza.transform.localScale.y, aurigaCabeza.transform.localScale.z - 0.01f);
                    if (esLider)
                        aurigaLider.transform.localScale = new Vector3(aurigaLider.transform.localScale.x + 0.01f, aurigaLider.transform.localScale.y, aurigaLider.transform.localScale.z + 0.01f);
                    //Cuando es menor a 2.
                    if (auriga.transform.localScale.x <= 2f)
                    {
                        //Aumenta.
                        elementoParpadeanteUp = true;
                    }
                }
				break;
			//Si es la cuadriga.
			case 1:
				//Aumenta sus dimensiones.
				if(elementoParpadeanteUp)
				{
					//Aumenta su escala.
					cuadriga.transform.localScale = new Vector3(cuadriga.transform.localScale.x+0.02f, cuadriga.transform.localScale.y, cuadriga.transform.localScale.z+0.01f);
					//Si ya es superior a 2.5.
					if(cuadriga.transform.localScale.x>=2.5f)
					{
						//Empieza a disminuir.
						elementoParpadeanteUp = false;
					}
				}
				//Disminuye sus dimensiones.
				else
				{
					//Disminuye su escala.
					cuadriga.transform.localScale = new Vector3(cuadriga.transform.localScale.x-0.02f, cuadriga.transform.localScale.y, cuadriga.transform.localScale.z-0.01f);
					//Cuando es menor a 2.
					if(cuadriga.transform.localScale.x<=2f)
					{
						//Aumenta.
						elementoParpadeanteUp = true;
					}
				}
				break;
			//Si son los caballos.
			case 2:
				//Aumenta sus dimensiones.
				if(elementoParpadeanteUp)
				{
					//Aumenta su escala.
					caballos[0].transform.localScale = new Vector3(caballos[0].transform.localScale.x+0.01f, caballos[0].transform.localScale.y, caballos[0].transform.localScale.z+0.003f);
					caballos[1].transform.localScale = new Vector3(caballos[1].transform.localScale.x+0.01f, caballos[1].transform.localScale.y, caballos[1].transform.localScale.z+0.003f);
					caballos[2].transform.localScale = new Vector3(caballos[2].transform.localScale.x+0.01f, caballos[2].transform.localScale.y, caballos[2].transform.localScale.z+0.003f);
					caballos[3].transform.localScale = new Vector3(caballos[3].transform.localScale.x+0.01f, caballos[3].transform.localScale.y, caballos[3].transform.localScale.z+0.003f);
					//Si ya es superior a 1,5.
					if(caballos[0].transform.localScale.x>=1.5f)
					{
						//Empieza a disminuir.
						elementoParpadeanteUp = false;
					}
				}
				//Disminuye sus dimensiones.
				else
				{
					//Disminuye su escala.
					caballos[0].transform.localScale = new Vector3(caballos[0].transform.localScale.x-0.01f, caballos[0].transform.localScale.y, caballos[0].transform.localScale.z-0.003f);
					caballos[1].transform.localScale = new Vector3(caballos[1].transform.localScale.x-0.01f, caballos[1].transform.localScale.y, caballos[1].transform.localScale.z-0.003f);
					caballos[2].transform.localScale = new Vector3(caballos[2].transform.localScale.x-0.01f, caballos[2].transform.localScale.y, caballos[2].transform.localScale.z-0.003f);
					caballos[3].transform.localScale = new Vector3(caballos[3].transform.localScale.x-0.01f, caballos[3].transform.localScale.y, caballos[3].transform.localScale.z-0.003f);
					//Cuando es menor a 1,153.
					if(caballos[0].transform.localScale.x<=1.153f)
					{
						//Aumenta.
						elementoParpadeanteUp = true;
					}
				}
				break;		
		}
	}

    /// <summary>
    /// Método para devolver la cuadriga a su posición porque no ha llegado a la meta.
    /// </summary>
    public void devuelvePosicion()
    {
        // Only the chariot model moves back. The z matches the slot formula in dameZ.
        cuadriga.transform.position = new Vector3(Ciudad.posX, cuadriga.transform.position.y, (-ind - 1) * 10 - 5);
    }

	/// <summary>
	/// Método para devolver la cuadriga sin caballos a su posición porque no ha llegado a la meta.
	/// </summary>
	public void devuelvePosicionAuriga()
	{
		auriga.transform.position = new Vector3(Ciudad.posX, auriga.transform.position.y, (-ind-1)*10-5);
	}

    /// <summary>
    /// Método para curar al auriga y actualizar los botones.
    /// </summary>
    public void curaAuriga()
    {
        // A is not changed here. The flag redraws the bars and makes the next enCadena(true) heal
        // two points.
        curarAuriga = true;
        muestraInfo(true);
        ponBotones(true);
    }

    /// <summary>
    /// Método para reparar la cuadriga y actualizar los botones.
    /// </summary>
    public void reparaCuadriga()
    {
        repararCuadriga = true;
        muestraInfo(true);
        ponBotones(true);
    }

    /// <summary>
    /// Método para sanar a los caballos y actualizar los botones.
    /// </summary>
    public void sanaCaballos()
    {
        sanarCaballos = true;
        muestraInfo(true);
        ponBotones(true);
        ponMejoras(true);
    }

    /// <summary>
    /// Método para recomponer los caballos y mejorarlos.
    /// </summary>
    public bool completaCaballos()
    {
        // Missing horses come back undamaged, and each one adds 1 to D. For example, 3 missing
        // give D=3, which is capped to 2. TARRACO and THESSALONICA clear D completely.
        for (int i = 0; i < 4; i++)
            GameObject.Destroy(caballos[i]);
        caballos = new GameObject[4];
        if (C1 == -1)
        {
            C1 = 0;
            D++;
        }
        if (C2 == -1)
        {
            C2 = 0;
            D++;
        }
        if (C3 == -1)
        {
            C3 = 0;
            D++;
        }
        if (C4 == -1)
        {
            C4 = 0;
            D++;
        }
        if (D > 2)
            D = 2;
        //Si los equipos los devuelve una facción rica se recompletan sin ninguna condición.
        if (Ciudad.circo == "TARRACO" || Ciudad.circo == "THESSALONICA")
            D = 0;
        // All four models are rebuilt because ponCaballos instantiates every horse that is
        // present.
        ponCaballos();
        muestraInfo(true);
        ponBotones(true);
        ponMejoras(true);
        //Devuelve un boolean indicando si aún quedan caballos que recomponer cuando estamos en otra facción.
        return (D > 0);
    }

    /// <summary>
    /// Destruye el auriga y sus parámetros.
    /// </summary>
    public void eliminaAuriga(bool porCambio = false)
    {
        // aurigaLider exists only for leaders. With porCambio set, the caller sets the new values
        // and redraws once.
        GameObject.Destroy(auriga);
        GameObject.Destroy(aurigaColor);
        GameObject.Destroy(aurigaCabeza);
        if (esLider)
            GameObject.Destroy(aurigaLider);
        e = 0;
        c = 0;
        A = -1;
        curarAuriga = false;
        colorPelo = 0;
        nombre = string.Empty;
        nacionalidad = string.Empty;
        triunfos = 0;
        esLider = false;
        if (!porCambio)
        {
            muestraInfo(true);
            ponBotones(true);
            ponMejoras(true);
        }
    }

    /// <summary>
    /// Destruye la cuadriga y sus parámetros.
    /// </summary>
    public void eliminaCuadriga(bool porCambio = false)
    {
        // With porCambio set, the redraw is left to cambiaCuadriga.
        GameObject.Destroy(cuadriga);
        m = 0;
        r = 0;
        QI = -1;
        QD = -1;
        repararCuadriga = false;
        if (!porCambio)
        {
            muestraInfo(true);
            ponBotones(true);
            ponMejoras(true);
        }
    }

    /// <summary>
    /// Destruye los caballos y sus parámetros.
    /// </summary>
    public void eliminaCaballos(bool porCambio = false)
    {
        // With porCambio set, the redraw is left to cambiaCaballos.
        for (int i = 0; i < 4; i++)
            GameObject.Destroy(caballos[i]);
        caballos = new GameObject[4];
        f = 0;
        g = 0;
        C1 = -1;
        C2 = -1;
        C3 = -1;
        C4 = -1;
        D = 0;
        VE = 0;
        VI = 0;
        sanarCaballos = false;
        if (!porCambio)
        {
            muestraInfo(true);
            ponBotones(true);
            ponMejoras(true);
        }
    }

    /// <summary>
    /// Método para cargar y añadir a la escena el auriga del equipo.
    /// </summary>
    public void ponAuriga()
    {
        //Miramos que no esté incapacitado o fantasma.
        if (A != -1)
        {
            //Se carga el modelo inicial del auriga.
            auriga = (GameObject)GameObject.Instantiate(aurigaDefecto, new Vector3(dameX(), 2f, dameZ()), Quaternion.identity);
            auriga.name = "Auriga" + ind;
            //El color de la capa dependiendo del nivel de estrellas.
            aurigaColor = (GameObject)GameObject.Instantiate(aurigaColores, new Vector3(dameX() - 3.86f, 2.5f, dameZ()), Quaternion.identity);
            aurigaColor.name = "AurigaColor" + ind;
            //Y el color del pelo dependiendo del nivel de corazones.
            switch (c)
            {
                case 2:
                    aurigaCabeza = (GameObject)GameObject.Instantiate(aurigaCabezasDorada, new Vector3(dameX() - 4f, 3f, dameZ()), Quaternion.identity);
                    if (esLider)
                        aurigaLider = (GameObject)GameObject.Instantiate(aurigaCabezasCresta, new Vector3(dameX() - 4f, 3.01f, dameZ()), Quaternion.identity);
                    break;
                case 1:
                    aurigaCabeza = (GameObject)GameObject.Instantiate(aurigaCabezasAcero, new Vector3(dameX() - 4f, 3f, dameZ()), Quaternion.identity);
                    if (esLider)
                        aurigaLider = (GameObject)GameObject.Instantiate(aurigaCabezasCresta, new Vector3(dameX() - 4f, 3.01f, dameZ()), Quaternion.identity);
                    break;
                case 0:
                    aurigaCabeza = (GameObject)GameObject.Instantiate(aurigaCabezasBase, new Vector3(dameX() - 4f, 3f, dameZ()), Quaternion.identity);
                    switch (colorPelo)
                    {
                        case 1:
                            aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseCalva;
                            break;
                        case 2:
                            aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseMarron;
                            break;
                        case 3:
                            aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseRubia;
                            break;
                    }
                    if (esLider)
                        aurigaLider = (GameObject)GameObject.Instantiate(aurigaCabezasCinta, new Vector3(dameX() - 4f, 3.01f, dameZ()), Quaternion.identity);
                    break;
            }
            aurigaCabeza.name = "AurigaCabeza" + ind;
            if (esLider)
                aurigaLider.name = "AurigaLider" + ind;
            //Y se ajusta el color dependiendo de la facción.
            switch (faccion)
            {
                case 0:
                    //Blanco
                    switch (e)
                    {
                        //Estrella 3
                        case 2:
						    aurigaColor.renderer.material.color = new Color(1.0f, 1.0f, 1.0f);
						    break;
					    //Estrella 2
					    case 1:
						    aurigaColor.renderer.material.color = new Color(0.85f, 0.85f, 0.85f);
						    break;
					    //Estrella 1
					    case 0:
						    aurigaColor.renderer.material.color = new Color(0.7f, 0.7f, 0.7f);
						    break;
                    }

                    break;
                case 1:
                    //Rojo
                    switch (e)
                    {
                        //Estrella 3
                        case 2:
						    aurigaColor.renderer.material.color = new Color(0.83f, 0.11f, 0.11f);
						    break;
					    //Estrella 2
					    case 1:
						    aurigaColor.renderer.material.color = new Color(0.69f, 0.29f, 0.29f);
						    break;
					    //Estrella 1
					    case 0:
						    aurigaColor.renderer.material.color = new Color(0.69f, 0.29f, 0.29f);
						    break;
                    }

                    break;
                case 2:
                    //Azul
                    switch (e)
                    {
                        //Estrella 3
                        case 2:
						    aurigaColor.renderer.material.color = new Color(0.02f, 0.29f, 1.0f);
						    break;
					    //Estrella 2
					    case 1:
						    aurigaColor.renderer.material.color = new Color(0.28f, 0.33f, 0.67f);
						    break;
					    //Estrella 1
					    case 0:
						    aurigaColor.renderer.material.color = new Color(0.28f, 0.33f, 0.67f);
						    break;
                    }

                    break;
                case 3:
                    //Verde
                    switch (e)
                    {
                        //Estrella 3
                        case 2:
						    aurigaColor.renderer.material.color = new Color(0.0f, 0.75f, 0.11f);
						    break;
					    //Estrella 2
					    case 1:
						    aurigaColor.renderer.material.color = new Color(0.27f, 0.67f, 0.29f);
						    break;
					    //Estrella 1
					    case 0:
						    aurigaColor.renderer.material.color = new Color(0.40f, 0.57f, 0.43f);
						    break;
                    }

                    break;
                case 4:
                    //Amarillo
                    switch (e)
                    {
                        //Estrella 3
                        case 2:
						    aurigaColor.renderer.material.color = new Color(0.87f, 0.82f, 0.0f);
						    break;
					    //Estrella 2
					    case 1:
						    aurigaColor.renderer.material.color = new Color(0.82f, 0.77f, 0.18f);
						    break;
					    //Estrella 1
					    case 0:
						    aurigaColor.renderer.material.color = new Color(0.66f, 0.64f, 0.34f);
						    break;
                    }

                    break;
                case 5:
                    //Morado
                    switch (e)
                    {
                        //Estrella 3
                        case 2:
						    aurigaColor.renderer.material.color = new Color(0.68f, 0.19f, 0.67f);
						    break;
					    //Estrella 2
					    case 1:
						    aurigaColor.renderer.material.color = new Color(0.54f, 0.35f, 0.55f);
						    break;
					    //Estrella 1
					    case 0:
						    aurigaColor.renderer.material.color = new Color(0.54f, 0.35f, 0.55f);
						    break;
                    }

                    break;
            }
            // The leader piece copies the final cape colour.
            if (esLider)
                aurigaLider.renderer.material.color = aurigaColor.renderer.material.color;
            //Si el auriga no está o la cuadriga tampoco, se para al auriga.
			if(A==-1 || QI==-1 || QD==-1 || (C1==-1 && C2==-1 && C3==-1 && C4==-1))
			{
				auriga.GetComponent<Animacion>().framesPerSecond = 0;
                aurigaColor.GetComponent<Animacion>().framesPerSecond = 0;
				aurigaCabeza.GetComponent<Animacion>().framesPerSecond = 0;
                if (esLider)
                    aurigaLider.GetComponent<Animacion>().framesPerSecond = 0;
			}
            //En caso contrario se pone en marcha en función de si está peor.
			else if(A==0 && QI==0 && C1==0 && C2==0 && C3==0 && C4==0)
			{
                velocidadActual = 25f;
			}
			else
			{
                velocidadActual = 15f;
			}
        }
    }

    /// <summary>
    /// Método para cargar y añadir a la escena la cuadriga del equipo.
    /// </summary>
    public void ponCuadriga()
    {
        //Miramos que la cuadriga y no sea fantasma.
        if (QI != -1 && QD != -1)
        {
            // m selects the weight (0 Ligera, 1 Media, 2 Pesada) and r selects variant 1 to 3.
            switch (m)
            {
                //Refuerzo.
                case 0:
                    switch (r)
                    {
                        //Estabilidad.
                        case 0:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaLigera1, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                        case 1:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaLigera2, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                        case 2:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaLigera3, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                    }
                    break;
                case 1:
                    switch (r)
                    {
                        //Estabilidad.
                        case 0:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaMedia1, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                        case 1:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaMedia2, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                        case 2:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaMedia3, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                    }
                    break;
                case 2:
                    switch (r)
                    {
                        //Estabilidad.
                        case 0:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaPesada1, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                        case 1:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaPesada2, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                        case 2:
                            cuadriga = (GameObject)GameObject.Instantiate(cuadrigaPesada3, new Vector3(dameX(), 1f, dameZ()), Quaternion.identity);
                            break;
                    }
                    break;
            }
            cuadriga.name = "Cuadriga" + ind;
            // The city copy loses its tag and its RatonInfo and CuadrigaTrails components, so it
            // shows no mouse info and draws no trails.
            cuadriga.tag = "Untagged";
            GameObject.Destroy(cuadriga.GetComponent<RatonInfo>());
            GameObject.Destroy(cuadriga.GetComponent<CuadrigaTrails>());
			//La velocidad depende de si el equipo está en perfecto estado.
			if(A==0 && QI==0 && C1==0 && C2==0 && C3==0 && C4==0)
            {
                velocidadActual = 25f;
			}
			else
			{
                velocidadActual = 15f;
			}
        }
    }

    /// <summary>
    /// Método para cargar y añadir a la escena los caballos del equipo.
    /// </summary>
    public void ponCaballos()
    {
        if (C1 != -1 || C2 != -1 || C3 != -1 || C4 != -1)
        {
            float ajusteCaballos = 0;
            int caballo = 0;
            // The coat index is 3f + g + 1. For example, f=1 and g=2 give 6, caballoOscuro.
            switch (f)
            {
                //Disciplina.
                case 0:
                    switch (g)
                    {
                        //Iniciativa.
                        case 0:
                            caballo = 1;
                            break;
                        case 1:
                            caballo = 2;
                            break;
                        case 2:
                            caballo = 3;
                            break;
                    }
                    break;
                case 1:
                    switch (g)
                    {
                        //Iniciativa.
                        case 0:
                            caballo = 4;
                            break;
                        case 1:
                            caballo = 5;
                            break;
                        case 2:
                            caballo = 6;
                            break;
                    }
                    break;
                case 2:
                    switch (g)
                    {
                        //Iniciativa.
                        case 0:
                            caballo = 7;
                            break;
                        case 1:
                            caballo = 8;
                            break;
                        case 2:
                            caballo = 9;
                            break;
                    }
                    break;
            }
            for (int i = 0; i < 4; i++)
            {
                //Miramos que no falte el caballo.
                if ((C1 == -1 && i == 0) || (C2 == -1 && i == 1) || (C3 == -1 && i == 2) || (C4 == -1 && i == 3))
                    continue;
                switch (i)
                {
                    // The outer pair of horses sits at ±3.7 in z and the inner pair at ±1.3.
                    case 0:
                        ajusteCaballos = 3.7f;
                        break;
                    case 1:
                        ajusteCaballos = -3.7f;
                        break;
                    case 2:
                        ajusteCaballos = 1.3f;
                        break;
                    case 3:
                        ajusteCaballos = -1.3f;
                        break;
                }
                switch (caballo)
                {
                    case 1:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoChampan, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 2:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoMarron, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 3:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoNegro, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 4:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoCrema, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 5:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoNaranja, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 6:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoOscuro, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 7:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoBlanco, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 8:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoGris, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                    case 9:
                        caballos[i] = (GameObject)GameObject.Instantiate(caballoRojo, new Vector3(dameX() + 4f, 1.5f, dameZ() + ajusteCaballos), Quaternion.identity);
                        break;
                }
                caballos[i].name = "Caballo" + ind + i;
                // A random first frame keeps the four horses from galloping in step.
                caballos[i].GetComponent<Animacion>().indexInicial = UnityEngine.Random.Range(0, caballos[i].GetComponent<Animacion>().animationTile);
                //Miramos si falta algo del equipo.
                if (A==-1 || QI==-1 || QD==-1 || (C1==-1 && C2==-1 && C3==-1 && C4==-1))
                    caballos[i].GetComponent<Animacion>().framesPerSecond = 0;
                //En caso contrario se pone en marcha en función de si está peor.
                else if (A==0 && QI==0 && C1==0 && C2==0 && C3==0 && C4==0)
                {
                    caballos[i].GetComponent<Animacion>().framesPerSecond = 30;
                    velocidadActual = 25f;
                }
                else
                {
                    caballos[i].GetComponent<Animacion>().framesPerSecond = 15;
                    velocidadActual = 15f;
                }
                // The effective discipline f-D, never below 0, picks the speed row and VE picks
                // the column. The first four characters must be digits, one per horse; for
                // example, "3435" gives {3,4,3,5}.
                int disciplinaActual = f-D;
                if(disciplinaActual<0)
                    disciplinaActual = 0;
                string velocidadString = Tablas.velocidadCaballos[disciplinaActual][VE];
                velocidadCaballosInicial = new int[] { velocidadString[0]-'0', velocidadString[1]-'0', velocidadString[2]-'0', velocidadString[3]-'0'};
                string vidaString = Tablas.vidaCaballos[g][VI];
                vidaCaballosInicial = new int[] { vidaString[0]-'0', vidaString[1]-'0', vidaString[2]-'0', vidaString[3]-'0'};
            }
        }
    }

    /// <summary>
    /// Método que cambia todos los parámetros del auriga y lo muestra.
    /// </summary>
    /// <param name="_e">Un int con el nuevo tipo de experiencia del auriga que vamos a asignar.</param>
    /// <param name="_c">Un int con el nuevo tipo de coraje del auriga que vamos a asignar.</param>
    /// <param name="_A">Un int con el nuevo tipo del índice del auriga que vamos a asignar.</param>
    /// <param name="_curarAuriga">Un bool con el nuevo indicador de si tiene doctor.</param>
    public void cambiaAuriga(int _e, int _c, int _A, bool _curarAuriga, int _colorPelo, string _nombre, string _nacionalidad, int _triunfos, bool _esLider)
    {
        // The old driver is removed without a redraw, so the new one is drawn only once.
        eliminaAuriga(true);
        e = _e;
        c = _c;
        A = _A;
        curarAuriga = _curarAuriga;
        colorPelo = _colorPelo;
        nombre = _nombre;
        nacionalidad = _nacionalidad;
        triunfos = _triunfos;
        esLider = _esLider;
        ponAuriga();
        muestraInfo(true);
        ponBotones(true);
        ponMejoras(true);
    }

    /// <summary>
    /// Método que cambia todos los parámetros de la cuadriga y la muestra.
    /// </summary>
    /// <param name="_r">Un int con el nuevo tipo de refuerzo de la cuadriga.</param>
    /// <param name="_m">Un int con el nuevo tipo de estabilidad de la cuadriga.</param>
    /// <param name="_QI">Un int con el nuevo valor de la rueda izquierda de la cuadriga.</param>
    /// <param name="_QD">Un int con el nuevo valor de la rueda derecha de la cuadriga.</param>
    public void cambiaCuadriga(int _m, int _r, int _QI, int _QD, bool _repararCuadriga)
    {
        // The old chariot is removed without a redraw, so the new one is drawn only once.
        eliminaCuadriga(true);
        m = _m;
        r = _r;
        QI = _QI;
        QD = _QD;
        repararCuadriga = _repararCuadriga;
        ponCuadriga();
        muestraInfo(true);
        ponBotones(true);
        ponMejoras(true);
    }

    /// <summary>
    /// Método que cambia todos los parámetros de los caballos y los muestra.
    /// </summary>
    /// <param name="_f">Un int con el nuevo tipo de disciplina de los caballos.</param>
    /// <param name="_g">Un int con el nuevo tipo de iniciativa de los caballos.</param>
    /// <param name="_C1">Un int con el nuevo valor del estado del caballo 1.</param>
    /// <param name="_C2">Un int con el nuevo valor del estado del caballo 2.</param>
    /// <param name="_C3">Un int con el nuevo valor del estado del caballo 3.</param>
    /// <param name="_C4">Un int con el nuevo valor del estado del caballo 4.</param>
    /// <param name="_VE">Un int con el nuevo valor del valor aleatorio de la velocidad.</param>
    /// <param name="_VI">Un int con el nuevo valor del valor aleatorio de la vida.</param>
    public void cambiaCaballos(int _f, int _g, int _C1, int _C2, int _C3, int _C4, int _VE, int _VI, bool _sanarCaballos, int _D)
    {
        // The old horses are removed without a redraw, so the new ones are drawn only once.
        eliminaCaballos(true);
        f = _f;
        g = _g;
        C1 = _C1;
        C2 = _C2;
        C3 = _C3;
        C4 = _C4;
        VE = _VE;
        VI = _VI;
        sanarCaballos = _sanarCaballos;
        D = _D;
        ponCaballos();
        muestraInfo(true);
        ponBotones(true);
        ponMejoras(true);
    }

    /// <summary>
    /// Método para saber el total de mejoras que tiene el equipo.
    /// </summary>
    /// <returns>El número entero con las mejoras del equipo.</returns>
    public int dameNumPromociones()
	{
		// The sum of all six upgrade levels.
		return e+c+m+r+f+g;
	}

    /// <summary>
    /// Método para saber si el equipo es fantasma.
    /// </summary>
    /// <returns>Un booleano con el resultado de la comparación (true) o no (false).</returns>
    public bool esFantasma()
    {
        // A chariot counts as missing here if either wheel is -1.
        return A == -1 && (QI == -1 || QD == -1) && C1 == -1 && C2 == -1 && C3 == -1 && C4 == -1;
    }

    /// <summary>
    /// Método para saber si el equipo está en buen estado.
    /// </summary>
    /// <returns>Un booleano con el resultado de la comparación (true) o no (false).</returns>
    public bool sinDanos()
    {
        return (A == 0 && QI == 0 && QD == 0 && C1 == 0 && C2 == 0 && C3 == 0 && C4 == 0);
    }

    /// <summary>
    /// Método para saber si al equipo le falta algo pero no es fantasma.
    /// </summary>
    /// <returns>Un booleano con el resultado de la comparación (true) o no (false).</returns>
    public bool faltaParte()
    {
        // This is also true when only one horse is missing.
        return !esFantasma() && (A == -1 || QI == -1 || QD == -1 || C1 == -1 || C2 == -1 || C3 == -1 || C4 == -1);
    }

    /// <summary>
    /// Método para saber si al equipo le falta auriga.
    /// </summary>
    /// <returns>Un booleano con el resultado de la comparación (true) o no (false).</returns>
    public bool faltaAuriga()
    {
        return A==-1;
    }

    /// <summary>
    /// Método para saber si al equipo le falta cuadriga.
    /// </summary>
    /// <returns>Un booleano con el resultado de la comparación (true) o no (false).</returns>
    public bool faltaCuadriga()
    {
        return QI==-1 || QD==-1;
    }

    /// <summary>
    /// Método para saber si al equipo le faltan caballos.
    /// </summary>
    /// <returns>Un booleano con el resultado de la comparación (true) o no (false).</returns>
    public bool faltaCaballos()
    {
        return C1==-1 && C2==-1 && C3==-1 && C4==-1;
    }

    /// <summary>
    /// Método para saber si al equipo le falta algún caballo.
    /// </summary>
    /// <returns>Un booleano con el resultado de la comparación (true) o no (false).</returns>
    public bool faltaUnCaballo()
    {
        return (C1 == -1 || C2 == -1 || C3 == -1 || C4 == -1);
    }

    /// <summary>
    /// Método para obtener la cadena de información del equipo.
    /// </summary>
    /// <returns>Un string con la cadena.</returns>
    public string enCadena(bool cura)
    {
        // With cura set, damage drops one point, or two with the matching service, never below 0,
        // and missing parts are skipped. This changes the team itself, so each call heals again.
        // For example, A=3 with a doctor becomes 1.
        if (cura)
        {
            if (A != -1 && A != 0)
            {
                A--;
                if (curarAuriga && A > 0)
                    A--;
            }
            if (QI != -1 && QI != 0)
            {
                QI--;
                if (repararCuadriga && QI > 0)
                    QI--;
            }
            if (QD != -1 && QD != 0)
            {
                QD--;
                if (repararCuadriga && QD > 0)
                    QD--;
            }
            if (C1 != -1 && C1 != 0)
            {
                C1--;
                if (sanarCaballos && C1 > 0)
                    C1--;
            }
            if (C2 != -1 && C2 != 0)
            {
                C2--;
                if (sanarCaballos && C2 > 0)
                    C2--;
            }
            if (C3 != -1 && C3 != 0)
            {
                C3--;
                if (sanarCaballos && C3 > 0)
                    C3--;
            }
            if (C4 != -1 && C4 != 0)
            {
                C4--;
                if (sanarCaballos && C4 > 0)
                    C4--;
            }
        }
        // Zero values are left out and come back as 0 in the constructor. Missing parts (-1) are
        // always written out.
        string cadenaEquipo = string.Empty;
        if (e > 0)
            cadenaEquipo = cadenaEquipo + "¬e:" + e;
        if (c > 0)
            cadenaEquipo = cadenaEquipo + "¬c:" + c;
        if (m > 0)
            cadenaEquipo = cadenaEquipo + "¬m:" + m;
        if (r > 0)
            cadenaEquipo = cadenaEquipo + "¬r:" + r;
        if (f > 0)
            cadenaEquipo = cadenaEquipo + "¬f:" + f;
        if (g > 0)
            cadenaEquipo = cadenaEquipo + "¬g:" + g;
        if (A != 0)
            cadenaEquipo = cadenaEquipo + "¬A:" + A;
        if (QI != 0)
            cadenaEquipo = cadenaEquipo + "¬QI:" + QI;
        if (QD != 0)
            cadenaEquipo = cadenaEquipo + "¬QD:" + QD;
        if (C1 != 0)
            cadenaEquipo = cadenaEquipo + "¬C1:" + C1;
        if (C2 != 0)
            cadenaEquipo = cadenaEquipo + "¬C2:" + C2;
        if (C3 != 0)
            cadenaEquipo = cadenaEquipo + "¬C3:" + C3;
        if (C4 != 0)
            cadenaEquipo = cadenaEquipo + "¬C4:" + C4;
        cadenaEquipo = cadenaEquipo + "¬VE:" + VE;
        cadenaEquipo = cadenaEquipo + "¬VI:" + VI;
        if (D != 0)
            cadenaEquipo = cadenaEquipo + "¬D:" + D;
        cadenaEquipo = cadenaEquipo + "¬PE:" + colorPelo;
        cadenaEquipo = cadenaEquipo + "¬NO:" + nombre;
        cadenaEquipo = cadenaEquipo + "¬NA:" + nacionalidad;
        cadenaEquipo = cadenaEquipo + "¬TR:" + triunfos;
        //Se le quita el primer ¬.
        cadenaEquipo = cadenaEquipo.Remove(0, 1);
        return cadenaEquipo;
    }

    /// <summary>
    /// Método para aumentar la coordenada x de la cuadriga y de todos sus elementos.
    /// </summary>
    public void desplazar()
    {
        // Each call moves velocidadActual/80: 25 gives 0.3125 and 15 gives 0.1875. The chariot,
        // driver and all four horses must exist, and the rest follow the chariot x through dameX.
        float velocidad = velocidadActual / 80;
        cuadriga.transform.position = new Vector3(cuadriga.transform.position.x + velocidad, cuadriga.transform.position.y, cuadriga.transform.position.z);
        auriga.transform.position = new Vector3(cuadriga.transform.position.x, auriga.transform.position.y, auriga.transform.position.z);
        aurigaColor.transform.position = new Vector3(dameX() - 3.86f, aurigaColor.transform.position.y, aurigaColor.transform.position.z);
        aurigaCabeza.transform.position = new Vector3(dameX() - 4f, aurigaCabeza.transform.position.y, aurigaCabeza.transform.position.z);
        if (esLider)
            aurigaLider.transform.position = new Vector3(dameX() - 4f, aurigaLider.transform.position.y, aurigaLider.transform.position.z);
        caballos[0].transform.position = new Vector3(dameX() + 4f, caballos[0].transform.position.y, caballos[0].transform.position.z);
        caballos[1].transform.position = new Vector3(dameX() + 4f, caballos[1].transform.position.y, caballos[1].transform.position.z);
        caballos[2].transform.position = new Vector3(dameX() + 4f, caballos[2].transform.position.y, caballos[2].transform.position.z);
        caballos[3].transform.position = new Vector3(dameX() + 4f, caballos[3].transform.position.y, caballos[3].transform.position.z);
    }

    /// <summary>
    /// ponAuriga, ponCuadriga and ponCaballos each overwrite this value, so the last one called
    /// decides it.
    /// </summary>
    public float velocidadActual = 25;
}

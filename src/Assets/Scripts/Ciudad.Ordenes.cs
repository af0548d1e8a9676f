/*
 * Runs the city screen between races: reading touch and keyboard input, running player orders on
 * teams and the shop, checking for campaign defeat, and animating the curtains and the scrolling
 * ticker. Update raycasts each new touch; a first tap on a "Pulsable" object arms PulsableCiudad,
 * and a second tap on the same object goes through pulsado into ejecutaOrden. ejecutaOrden parses
 * a button name into an order type and a slot digit. Swaps and purchases take two calls: the first
 * stores the origin in indiceOrigenCambio, elementoCambio and costeCompra, and a later "Destino"
 * or "Devolver" call finishes or cancels the order. All branches share the four-slot equipos
 * array, indFantasma, numEquipos and the static Ciudad.sestercios.
 */
using System;
using UnityEngine;
public partial class Ciudad : MonoBehaviour
{
    /// <summary>
    /// Builds a '|'-separated string of the teams and stores it in the Datos component. Every slot
    /// 0..3 adds a separator, so a skipped slot (the ghost index, null or esFantasma) leaves an
    /// empty segment. For example, with teams only at 0 and 2 the result is "A||C||". The team at
    /// enCarrera is always serialized with false, whatever cura says. The default of -1 leaves
    /// Datos.enCarrera untouched.
    /// </summary>
    private void enCadena(bool cura, int enCarrera = -1)
    {
        string cadenaEquipos = string.Empty;
        for (int i = 0; i < 4; i++)
        {
            if (i != indFantasma && this.equipos[i] != null && !this.equipos[i].esFantasma())
            {
                if (i == enCarrera)
                {
                    cadenaEquipos += this.equipos[i].enCadena(false);
                }
                else
                {
                    cadenaEquipos += this.equipos[i].enCadena(cura);
                }
            }
            cadenaEquipos += '|';
        }
        if (enCarrera != -1)
        {
            this.datosJugador.GetComponent<Datos>().enCarrera = enCarrera;
        }
        this.datosJugador.GetComponent<Datos>().equipos = cadenaEquipos;
    }
    /// <summary>
    /// Runs once per frame. It handles quitting, touch selection and scrolling, and the selection
    /// timeout. It then recomputes hayJugable and checks for defeat, but only while no swap or
    /// purchase is pending. Finally it drives the blinking of team info and keeps the audio source
    /// in step with soundAct.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Curar, Reparar and Recuperar move their cost from sestercios into
            // curacionesPorRealizar. The saved amount is the sum of the two, so it equals the
            // balance before those transfers.
            this.datosJugador.GetComponent<Datos>().sestercios = Ciudad.sestercios + Ciudad.curacionesPorRealizar;
            this.enCadena(false, -1);
            this.datosJugador.GetComponent<Datos>().salvar();
            Application.Quit();
        }
        if (Input.touchCount != 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                RaycastHit raycastHit;
                // Only the first touch is read, and only objects tagged "Pulsable" within 100
                // units of the camera react.
                if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.transform.gameObject.tag == "Pulsable")
                {
                    // A second tap on the object whose name matches the armed one confirms the
                    // order. Any other hit clears the armed selection first.
                    if (PulsableCiudad.activo && PulsableCiudad.objeto.name == raycastHit.transform.gameObject.name)
                    {
                        this.pulsado();
                        PulsableCiudad.reset();
                    }
                    else
                    {
                        PulsableCiudad.reset();
                        // Destination and cancel buttons run at once with cost 0 and need no
                        // confirming tap. For purchases, the price was already stored by the first
                        // step.
                        if (!raycastHit.transform.gameObject.name.Contains("Destino") && !raycastHit.transform.gameObject.name.Contains("Devolver"))
                        {
                            PulsableCiudad.inicializa(raycastHit.transform.gameObject, transform.position.x);
                        }
                        else
                        {
                            this.ejecutaOrden(raycastHit.transform.gameObject.name, 0);
                        }
                    }
                }
            }
            else if (touch.phase == TouchPhase.Moved && !this.manage)
            {
                // Dragging scrolls the view vertically only when manage is false.
                this.scrollViewVector.y = this.scrollViewVector.y + touch.deltaPosition.y;
            }
        }
        // An armed selection expires when its tiempoVida countdown reaches zero. After that, the
        // next tap arms it again instead of confirming.
        if (PulsableCiudad.activo)
        {
            PulsableCiudad.tiempoVida -= Time.deltaTime;
            if (PulsableCiudad.tiempoVida <= 0f)
            {
                PulsableCiudad.reset();
            }
        }
        this.hayJugable = false;
        // The loop stops at the first slot, other than the ghost index, whose team has no missing
        // part (faltaParte false).
        for (int i = 0; i < 4 && !this.hayJugable; i++)
        {
            if (i != this.indFantasma && this.equipos[i] != null && !this.equipos[i].faltaParte())
            {
                this.hayJugable = true;
            }
        }
        // Defeat is only checked when no swap or purchase is in progress. Each flag starts true
        // and turns false as soon as one team in a slot other than indFantasma has that part. The
        // loop runs while any flag is still true. If every slot is null, all four flags stay true.
        if (this.elementoCambio == -1)
        {
            bool todosSinAuriga = true;
            bool todosSinCuadriga = true;
            bool todosSinCaballos = true;
            bool todosSinCaballosCompletos = true;
            for (int i = 0; i < 4 && (todosSinAuriga || (todosSinCuadriga || (todosSinCaballos || todosSinCaballosCompletos))); i++)
            {
                if (i != this.indFantasma && this.equipos[i] != null)
                {
                    if (todosSinAuriga)
                    {
                        todosSinAuriga = this.equipos[i].faltaAuriga();
                    }
                    if (todosSinCuadriga)
                    {
                        todosSinCuadriga = this.equipos[i].faltaCuadriga();
                    }
                    if (todosSinCaballos)
                    {
                        todosSinCaballos = this.equipos[i].faltaCaballos();
                    }
                    if (todosSinCaballosCompletos)
                    {
                        todosSinCaballosCompletos = (this.equipos[i].faltaCaballos() || this.equipos[i].faltaUnCaballo());
                    }
                }
            }
            if (todosSinAuriga)
            {
                int costeAuriga = -1;
                // Takes the price of the highest-numbered ComprarAuriga7..9 button that still
                // exists, not the cheapest. With buttons 7 and 9 present, button 9's coste is
                // used. If none exists, the price stays -1 and the campaign is lost.
                for (int i = 7; i <= 9; i++)
                {
                    GameObject botonCompra = GameObject.Find("ComprarAuriga" + i);
                    if (botonCompra != null)
                    {
                        costeAuriga = botonCompra.GetComponent<TooltipCiudad>().coste;
                    }
                }
                // Losing means no team has this part and the player can't afford or can't find an
                // offer to buy one.
                if (costeAuriga == -1 || Ciudad.sestercios < costeAuriga)
                {
                    Application.LoadLevel("DerrotaCampana");
                }
            }
            if (todosSinCuadriga)
            {
                int costeCuadriga = -1;
                for (int i = 7; i <= 9; i++)
                {
                    GameObject botonCompra = GameObject.Find("ComprarCuadriga" + i);
                    if (botonCompra != null)
                    {
                        costeCuadriga = botonCompra.GetComponent<TooltipCiudad>().coste;
                    }
                }
                if (costeCuadriga == -1 || Ciudad.sestercios < costeCuadriga)
                {
                    Application.LoadLevel("DerrotaCampana");
                }
            }
            if (todosSinCaballos)
            {
                int costeCaballos = -1;
                for (int i = 7; i <= 9; i++)
                {
                    GameObject botonCompra = GameObject.Find("ComprarCaballos" + i);
                    if (botonCompra != null)
                    {
                        costeCaballos = botonCompra.GetComponent<TooltipCiudad>().coste;
                    }
                }
                if (costeCaballos == -1 || Ciudad.sestercios < costeCaballos)
                {
                    Application.LoadLevel("DerrotaCampana");
                }
            }
            else if (todosSinCaballosCompletos)
            {
                int costeCompletar = -1;
                for (int i = 0; i < 4; i++)
                {
                    GameObject botonCompletar = GameObject.Find("Completar" + i);
                    if (botonCompletar != null && (costeCompletar == -1 || botonCompletar.GetComponent<TooltipCiudad>().coste < costeCompletar))
                    {
                        costeCompletar = botonCompletar.GetComponent<TooltipCiudad>().coste;
                    }
                }
                if (costeCompletar == -1 || Ciudad.sestercios < costeCompletar)
                {
                    Application.LoadLevel("DerrotaCampana");
                }
            }
        }
        else if (this.indiceOrigenCambio < 7)
        {
            this.equipos[this.indiceOrigenCambio].parpadea(this.elementoCambio);
        }
        else
        {
            this.parpadea();
        }
        // (int)(Time.time * 3) changes every third of a second. At Time.time 1.0 it is 3 (odd),
        // which sets parpadeaArriba to true; at 1.4 it is 4 (even), which sets it to false.
        // parpadeaInfo is called only on these transitions, not every frame.
        if (this.parpadeaArriba && (int)(Time.time * 3f) % 2 == 0)
        {
            this.parpadeaArriba = false;
            for (int i = 0; i < 4; i++)
            {
                if (i != this.indFantasma && this.equipos[i] != null && !this.equipos[i].esFantasma())
                {
                    this.equipos[i].parpadeaInfo(this.parpadeaArriba);
                }
            }
        }
        else if (!this.parpadeaArriba && (int)(Time.time * 3f) % 2 != 0)
        {
            this.parpadeaArriba = true;
            for (int i = 0; i < 4; i++)
            {
                if (i != this.indFantasma && this.equipos[i] != null && !this.equipos[i].esFantasma())
                {
                    this.equipos[i].parpadeaInfo(this.parpadeaArriba);
                }
            }
        }
        // Starts or stops the attached AudioSource whenever its playing state differs from
        // soundAct.
        if (!audio.isPlaying && this.soundAct)
        {
            audio.Play();
        }
        else if (audio.isPlaying && !this.soundAct)
        {
            audio.Stop();
        }
    }
    /// <summary>
    /// Confirms an armed selection. PulsableCiudad.nombre must match one of the listed order names,
    /// and the object's TooltipCiudad must have boton set. The price passed on is the tooltip's
    /// coste.
    /// </summary>
    private void pulsado()
    {
        if (PulsableCiudad.activo && (PulsableCiudad.nombre == "ComprarAuriga" || PulsableCiudad.nombre == "CambiarAuriga" || PulsableCiudad.nombre == "VenderAuriga" || PulsableCiudad.nombre == "Curar" || PulsableCiudad.nombre == "ComprarCuadriga" || PulsableCiudad.nombre == "CambiarCuadriga" || PulsableCiudad.nombre == "VenderCuadriga" || PulsableCiudad.nombre == "Reparar" || PulsableCiudad.nombre == "ComprarCaballos" || PulsableCiudad.nombre == "CambiarCaballos" || PulsableCiudad.nombre == "VenderCaballos" || PulsableCiudad.nombre == "Completar" || PulsableCiudad.nombre == "Recuperar" || PulsableCiudad.nombre == "ComprarVeterinario" || PulsableCiudad.nombre == "ComprarArtesano" || PulsableCiudad.nombre == "ComprarMedico") && PulsableCiudad.objeto.GetComponent<TooltipCiudad>().boton)
        {
            this.ejecutaOrden(PulsableCiudad.objeto.name, PulsableCiudad.objeto.GetComponent<TooltipCiudad>().coste);
        }
    }
    /// <summary>
    /// Runs at the fixed timestep. The two curtain halves move 0.7 units per step in opposite z
    /// directions: opening until cortinillaAbajo reaches z -90, closing until it reaches -30.
    /// Travelling between those two points takes about 86 steps (60 / 0.7).
    /// </summary>
    private void FixedUpdate()
    {
        if (this.subirTelon)
        {
            if (this.cortinillaAbajo.transform.position.z > -90f)
            {
                this.cortinillaAbajo.transform.position = new Vector3(this.cortinillaAbajo.transform.position.x, this.cortinillaAbajo.transform.position.y, this.cortinillaAbajo.transform.position.z - 0.7f);
                this.cortinillaArriba.transform.position = new Vector3(this.cortinillaArriba.transform.position.x, this.cortinillaArriba.transform.position.y, this.cortinillaArriba.transform.position.z + 0.7f);
            }
            else
            {
                this.subirTelon = false;
            }
        }
        else if (this.bajarTelon)
        {
            if (this.cortinillaAbajo.transform.position.z < -30f)
            {
                this.cortinillaAbajo.transform.position = new Vector3(this.cortinillaAbajo.transform.position.x, this.cortinillaAbajo.transform.position.y, this.cortinillaAbajo.transform.position.z + 0.7f);
                this.cortinillaArriba.transform.position = new Vector3(this.cortinillaArriba.transform.position.x, this.cortinillaArriba.transform.position.y, this.cortinillaArriba.transform.position.z - 0.7f);
                // During a close with nivel 4, the racing team stored in Datos.enCarrera is moved
                // each step. When the curtain is shut, the race scene Ciudad.circo loads. Any
                // other nivel saves Datos first and then loads that level index.
                if (this.nivel == 4)
                {
                    this.equipos[this.datosJugador.GetComponent<Datos>().enCarrera].desplazar();
                }
            }
            else if (this.nivel == 4)
            {
                Application.LoadLevel(Ciudad.circo);
            }
            else
            {
                this.datosJugador.GetComponent<Datos>().salvar();
                Application.LoadLevel(this.nivel);
            }
        }
        // The ticker offset wraps after 15 steps per counted character. With scrollTextLong 40 it
        // resets to 0 after 600 fixed steps.
        if (this.scrollX < 15 * this.scrollTextLong)
        {
            this.scrollX++;
        }
        else
        {
            this.scrollX = 0;
        }
    }
    /// <summary>
    /// Runs a button's order. Its name is a base order type followed by one digit: 0..4 for team
    /// slots and 7..9 for shop offers. Nothing happens once nivel is anything other than -1. The
    /// coste argument is used for selling, healing, completing and hiring. Purchase completions use
    /// costeCompra, which was stored by the earlier first-step call.
    /// </summary>
    public void ejecutaOrden(string orden, int coste)
    {
        if (this.nivel != -1)
        {
            return;
        }
        int indice = 0;
        bool encontrado = false;
        // Finds the first digit in the name, looking only for 0..4 and 7..9. If there is no such
        // digit, indice stays 0.
        for (int i = 0; i < orden.Length && !encontrado; i++)
        {
            if (orden[i] == '0')
            {
                encontrado = true;
                indice = 0;
            }
            else if (orden[i] == '1')
            {
                encontrado = true;
                indice = 1;
            }
            else if (orden[i] == '2')
            {
                encontrado = true;
                indice = 2;
            }
            else if (orden[i] == '3')
            {
                encontrado = true;
                indice = 3;
            }
            else if (orden[i] == '4')
            {
                encontrado = true;
                indice = 4;
            }
            else if (orden[i] == '7')
            {
                encontrado = true;
                indice = 7;
            }
            else if (orden[i] == '8')
            {
                encontrado = true;
                indice = 8;
            }
            else if (orden[i] == '9')
            {
                encontrado = true;
                indice = 9;
            }
        }
        // Drops the last character, so "CambiarAuriga2" gives tipoOrden "CambiarAuriga" with
        // indice 2. This relies on the name ending in one digit.
        string tipoOrden = orden.Substring(0, orden.Length - 1);
        // The pressed button's object is destroyed by its exact name before the order is handled.
        UnityEngine.Object.Destroy(GameObject.Find(orden));
        // A Comprar order on shop slot 7..9 is the first step of a purchase and goes to the final
        // else branch. Every other order, including purchase completions, is handled in here.
        if ((!(tipoOrden == "ComprarAuriga") && !(tipoOrden == "ComprarCuadriga") && !(tipoOrden == "ComprarCaballos")) || (indice != 7 && indice != 8 && indice != 9))
        {
            // The three purchase completions go to the else branch below. All other order types
            // are matched in this chain.
            if (!(tipoOrden == "ComprarAurigaDestino") && !(tipoOrden == "ComprarCuadrigaDestino") && !(tipoOrden == "ComprarCaballosDestino"))
            {
                // Cancels a pending purchase. It restores the buttons on every team and in the
                // shop and clears the stored price, the element and the prompt. indiceOrigenCambio
                // is left as it is.
                if (tipoOrden == "DevolverAuriga" || tipoOrden == "DevolverCuadriga" || tipoOrden == "DevolverCaballos")
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (this.equipos[i] != null)
                        {
                            this.equipos[i].alzaBotones(tipoOrden);
                        }
                    }
                    this.devuelvePosicion();
                    this.ponBotonesCompra(true);
                    this.costeCompra = 0;
                    this.elementoCambio = -1;
                    this.transText = string.Empty;
                }
                else if (tipoOrden == "CambiarAuriga" || tipoOrden == "CambiarCuadriga" || tipoOrden == "CambiarCaballos")
                {
                    this.indiceOrigenCambio = indice;
                    this.equipos[indice].hundeBotones(tipoOrden, true);
                    this.hundeBotonesCompra(tipoOrden, -1);
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].hundeBotones(tipoOrden, false);
                        }
                    }
                    if (tipoOrden == "CambiarAuriga")
                    {
                        this.elementoCambio = 0;
                        this.transText = "select destination for auriga";
                    }
                    else if (tipoOrden == "CambiarCuadriga")
                    {
                        this.elementoCambio = 1;
                        this.transText = "select destination for chariot";
                    }
                    else if (tipoOrden == "CambiarCaballos")
                    {
                        this.elementoCambio = 2;
                        this.transText = "select destination for horses";
                    }
                }
                else if (tipoOrden == "CambiarAurigaDestino" || tipoOrden == "CambiarCuadrigaDestino" || tipoOrden == "CambiarCaballosDestino")
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && i != this.indiceOrigenCambio && this.equipos[i] != null)
                        {
                            this.equipos[i].alzaBotones(tipoOrden);
                        }
                    }
                    this.alzaBotonesCompra();
                    if (tipoOrden == "CambiarAurigaDestino")
                    {
                        int eOrigen = 0;
                        int cOrigen = 0;
                        int aOrigen = 0;
                        bool curarOrigen = false;
                        int colorPeloOrigen = 0;
                        string nombreOrigen = string.Empty;
                        string nacionalidadOrigen = string.Empty;
                        int triunfosOrigen = 0;
                        bool esLiderOrigen = false;
                        int eDestino = 0;
                        int cDestino = 0;
                        int aDestino = 0;
                        bool curarDestino = false;
                        int colorPeloDestino = 0;
                        string nombreDestino = string.Empty;
                        string nacionalidadDestino = string.Empty;
                        int triunfosDestino = 0;
                        bool esLiderDestino = false;
                        // Whether the destination was the ghost must be read before the swap,
                        // because receiving the auriga changes what esFantasma reports.
                        bool destinoFantasma = this.equipos[indice].esFantasma();
                        this.equipos[this.indiceOrigenCambio].devuelvePosicionAuriga();
                        this.equipos[this.indiceOrigenCambio].obtenerDatosAuriga(ref eOrigen, ref cOrigen, ref aOrigen, ref curarOrigen, ref colorPeloOrigen, ref nombreOrigen, ref nacionalidadOrigen, ref triunfosOrigen, ref esLiderOrigen);
                        // If the destination has an auriga, the two are exchanged. Otherwise the
                        // origin's auriga is removed, so the call becomes a plain move to the
                        // destination.
                        if (this.equipos[indice].obtenerDatosAuriga(ref eDestino, ref cDestino, ref aDestino, ref curarDestino, ref colorPeloDestino, ref nombreDestino, ref nacionalidadDestino, ref triunfosDestino, ref esLiderDestino))
                        {
                            this.equipos[this.indiceOrigenCambio].cambiaAuriga(eDestino, cDestino, aDestino, curarDestino, colorPeloDestino, nombreDestino, nacionalidadDestino, triunfosDestino, esLiderDestino);
                        }
                        else
                        {
                            this.equipos[this.indiceOrigenCambio].eliminaAuriga(false);
                        }
                        this.equipos[indice].cambiaAuriga(eOrigen, cOrigen, aOrigen, curarOrigen, colorPeloOrigen, nombreOrigen, nacionalidadOrigen, triunfosOrigen, esLiderOrigen);
                        // If the origin now reports esFantasma, it no longer counts as a team. A
                        // destination that was the ghost now counts, and creaNuevoFantasma then
                        // chooses or creates the next ghost slot.
                        if (this.equipos[this.indiceOrigenCambio].esFantasma())
                        {
                            this.numEquipos--;
                        }
                        if (destinoFantasma)
                        {
                            this.numEquipos++;
                            this.creaNuevoFantasma();
                        }
                    }
                    else if (tipoOrden == "CambiarCuadrigaDestino")
                    {
                        int mOrigen = 0;
                        int rOrigen = 0;
                        int qiOrigen = 0;
                        int qdOrigen = 0;
                        bool repararOrigen = false;
                        int mDestino = 0;
                        int rDestino = 0;
                        int qiDestino = 0;
                        int qdDestino = 0;
                        bool repararDestino = false;
                        bool destinoFantasma = this.equipos[indice].esFantasma();
                        this.equipos[this.indiceOrigenCambio].devuelvePosicion();
                        this.equipos[this.indiceOrigenCambio].obtenerDatosCuadriga(ref mOrigen, ref rOrigen, ref qiOrigen, ref qdOrigen, ref repararOrigen);
                        // Same exchange-or-move rule as for the auriga, applied to the chariot's
                        // values.
                        if (this.equipos[indice].obtenerDatosCuadriga(ref mDestino, ref rDestino, ref qiDestino, ref qdDestino, ref repararDestino))
                        {
                            this.equipos[this.indiceOrigenCambio].cambiaCuadriga(mDestino, rDestino, qiDestino, qdDestino, repararDestino);
                        }
                        else
                        {
                            this.equipos[this.indiceOrigenCambio].eliminaCuadriga(false);
                        }
                        this.equipos[indice].cambiaCuadriga(mOrigen, rOrigen, qiOrigen, qdOrigen, repararOrigen);
                        if (this.equipos[this.indiceOrigenCambio].esFantasma())
                        {
                            this.numEquipos--;
                        }
                        if (destinoFantasma)
                        {
                            this.numEquipos++;
                            this.creaNuevoFantasma();
                        }
                    }
                    else if (tipoOrden == "CambiarCaballosDestino")
                    {
                        int fOrigen = 0;
                        int gOrigen = 0;
                        int c1Origen = 0;
                        int c2Origen = 0;
                        int c3Origen = 0;
                        int c4Origen = 0;
                        int veOrigen = 0;
                        int viOrigen = 0;
                        bool sanarOrigen = false;
                        int dOrigen = 0;
                        int fDestino = 0;
                        int gDestino = 0;
                        int c1Destino = 0;
                        int c2Destino = 0;
                        int c3Destino = 0;
                        int c4Destino = 0;
                        int veDestino = 0;
                        int viDestino = 0;
                        bool sanarDestino = false;
                        int dDestino = 0;
                        bool destinoFantasma = this.equipos[indice].esFantasma();
                        // Unlike the auriga and chariot branches, the horses branch has no
                        // devuelvePosicion call before reading the origin's data.
                        this.equipos[this.indiceOrigenCambio].obtenerDatosCaballos(ref fOrigen, ref gOrigen, ref c1Origen, ref c2Origen, ref c3Origen, ref c4Origen, ref veOrigen, ref viOrigen, ref sanarOrigen, ref dOrigen);
                        if (this.equipos[indice].obtenerDatosCaballos(ref fDestino, ref gDestino, ref c1Destino, ref c2Destino, ref c3Destino, ref c4Destino, ref veDestino, ref viDestino, ref sanarDestino, ref dDestino))
                        {
                            this.equipos[this.indiceOrigenCambio].cambiaCaballos(fDestino, gDestino, c1Destino, c2Destino, c3Destino, c4Destino, veDestino, viDestino, sanarDestino, dDestino);
                        }
                        else
                        {
                            this.equipos[this.indiceOrigenCambio].eliminaCaballos(false);
                        }
                        this.equipos[indice].cambiaCaballos(fOrigen, gOrigen, c1Origen, c2Origen, c3Origen, c4Origen, veOrigen, viOrigen, sanarOrigen, dOrigen);
                        if (this.equipos[this.indiceOrigenCambio].esFantasma())
                        {
                            this.numEquipos--;
                        }
                        // Here a new ghost is only looked for when the destination was the slot
                        // recorded in indFantasma.
                        if (destinoFantasma)
                        {
                            this.numEquipos++;
                            if (this.indFantasma == indice)
                            {
                                this.creaNuevoFantasma();
                            }
                        }
                    }
                    // Clears the pending swap so that Update goes back to its defeat checks.
                    this.elementoCambio = -1;
                    this.indiceOrigenCambio = -1;
                    this.transText = string.Empty;
                }
                else if (tipoOrden == "VenderAuriga")
                {
                    Ciudad.sestercios += coste;
                    this.equipos[indice].eliminaAuriga(false);
                    if (this.equipos[indice].esFantasma())
                    {
                        this.numEquipos--;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "VenderCuadriga")
                {
                    Ciudad.sestercios += coste;
                    this.equipos[indice].eliminaCuadriga(false);
                    if (this.equipos[indice].esFantasma())
                    {
                        this.numEquipos--;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "VenderCaballos")
                {
                    Ciudad.sestercios += coste;
                    this.equipos[indice].eliminaCaballos(false);
                    if (this.equipos[indice].esFantasma())
                    {
                        this.numEquipos--;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "Curar")
                {
                    Ciudad.sestercios -= coste;
                    Ciudad.curacionesPorRealizar += coste;
                    this.equipos[indice].curaAuriga();
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "Reparar")
                {
                    Ciudad.sestercios -= coste;
                    Ciudad.curacionesPorRealizar += coste;
                    this.equipos[indice].reparaCuadriga();
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "Recuperar")
                {
                    Ciudad.sestercios -= coste;
                    Ciudad.curacionesPorRealizar += coste;
                    this.equipos[indice].sanaCaballos();
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "Completar")
                {
                    Ciudad.sestercios -= coste;
                    // The ticker is rebuilt only when completaCaballos returns true.
                    if (this.equipos[indice].completaCaballos())
                    {
                        this.warnings = "team with fresh replaced horses suffer speed penalization during one race";
                        // tamCaja is the ticker width in characters. At Screen.width 1170 it is
                        // (1170 - 146) / 16 = 64.
                        int tamCaja = (Screen.width - 146) / 16;
                        this.scrollText = this.warnings;
                        this.scrollTextLong = this.warnings.Length;
                        // Pads each message up to two ticker widths. The warning has 73
                        // characters, 73 % 64 = 9, so 128 - 9 = 119 passes. Each pass appends two
                        // spaces but adds 1 to scrollTextLong, giving scrollTextLong 192.
                        int espaciosRelleno = 2 * tamCaja - this.warnings.Length % tamCaja;
                        for (int i = 0; i < espaciosRelleno; i++)
                        {
                            this.scrollText += "  ";
                            this.scrollTextLong++;
                        }
                        if (this.listaTriunfos != string.Empty)
                        {
                            this.scrollText += "Total Victories: ";
                            this.scrollText += this.listaTriunfos;
                            // 17 is the length of the "Total Victories: " prefix.
                            this.scrollTextLong += this.listaTriunfos.Length + 17;
                            espaciosRelleno = 2 * tamCaja - (this.listaTriunfos.Length + 17) % tamCaja;
                            for (int i = 0; i < espaciosRelleno; i++)
                            {
                                this.scrollText += "  ";
                                this.scrollTextLong++;
                            }
                        }
                        if (this.cityBonus != string.Empty)
                        {
                            this.scrollText += this.cityBonus;
                            this.scrollTextLong += this.cityBonus.Length;
                            espaciosRelleno = 2 * tamCaja - this.cityBonus.Length % tamCaja;
                            for (int i = 0; i < espaciosRelleno; i++)
                            {
                                this.scrollText += " ";
                                this.scrollTextLong++;
                            }
                        }
                        // Restarts the ticker from its beginning.
                        this.scrollX = 0;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != indice && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "ComprarVeterinario")
                {
                    // Hiring pays the price, sets the Datos flag and moves the plaque to
                    // posXcontratos. The next plaque is then placed 20 units further left.
                    Ciudad.sestercios -= coste;
                    this.datosJugador.GetComponent<Datos>().tieneVeterinario = true;
                    this.placaVeterinario.transform.position = new Vector3(this.posXcontratos, 0.9f, -52.5f);
                    this.posXcontratos -= 20f;
                    // Each remaining Recuperar0..4 button is handled by a recursive call with cost
                    // 0, which heals those horses for free. The recursion can find the button by
                    // name because Unity destroys objects at the end of the frame, not at once.
                    for (int i = 0; i <= 4; i++)
                    {
                        GameObject botonRecuperar = GameObject.Find("Recuperar" + i);
                        if (botonRecuperar != null)
                        {
                            UnityEngine.Object.Destroy(botonRecuperar);
                            this.ejecutaOrden(botonRecuperar.name, 0);
                        }
                    }
                    // Unlike the sell and heal branches, every team gets its buttons back here,
                    // including the one with index indice.
                    for (int i = 0; i < 4; i++)
                    {
                        if (this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "ComprarArtesano")
                {
                    Ciudad.sestercios -= coste;
                    this.datosJugador.GetComponent<Datos>().tieneArtesano = true;
                    this.placaArtesano.transform.position = new Vector3(this.posXcontratos, 0.9f, -52.5f);
                    this.posXcontratos -= 20f;
                    // Same free-order sweep as the vet, here running each Reparar0..4 order at
                    // cost 0.
                    for (int i = 0; i <= 4; i++)
                    {
                        GameObject botonReparar = GameObject.Find("Reparar" + i);
                        if (botonReparar != null)
                        {
                            UnityEngine.Object.Destroy(botonReparar);
                            this.ejecutaOrden(botonReparar.name, 0);
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (tipoOrden == "ComprarMedico")
                {
                    Ciudad.sestercios -= coste;
                    this.datosJugador.GetComponent<Datos>().tieneMedico = true;
                    this.placaMedico.transform.position = new Vector3(this.posXcontratos, 0.9f, -52.5f);
                    this.posXcontratos -= 20f;
                    // Same free-order sweep as the vet, here running each Curar0..4 order at cost
                    // 0.
                    for (int i = 0; i <= 4; i++)
                    {
                        GameObject botonCurar = GameObject.Find("Curar" + i);
                        if (botonCurar != null)
                        {
                            UnityEngine.Object.Destroy(botonCurar);
                            this.ejecutaOrden(botonCurar.name, 0);
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
            }
            else
            {
                // Completes a purchase using the price stored by the first step. The destination
                // tap itself comes from Update with coste 0. For example, buying an auriga priced
                // 50 stores 50 on the first tap, and 50 is deducted here.
                Ciudad.sestercios -= this.costeCompra;
                for (int i = 0; i < 4; i++)
                {
                    if (i != indice && this.equipos[i] != null)
                    {
                        this.equipos[i].alzaBotones(tipoOrden);
                    }
                }
                if (tipoOrden == "ComprarAurigaDestino")
                {
                    bool destinoFantasma = this.equipos[indice].esFantasma();
                    // The cancel button of the chosen shop slot is destroyed, because the purchase
                    // can no longer be returned.
                    GameObject botonDevolver = GameObject.Find("DevolverAuriga" + this.indiceOrigenCambio);
                    if (botonDevolver != null)
                    {
                        UnityEngine.Object.Destroy(botonDevolver);
                    }
                    string nacionalidad = string.Empty;
                    // The new auriga's nationality comes from the city's region. An unlisted
                    // region leaves it empty.
                    if (this.region == "Hispania")
                    {
                        nacionalidad = "Hispanic";
                    }
                    if (this.region == "Galia")
                    {
                        nacionalidad = "Gaul";
                    }
                    if (this.region == "Italia")
                    {
                        nacionalidad = "Italian";
                    }
                    if (this.region == "Macedonia")
                    {
                        nacionalidad = "Macedonian";
                    }
                    if (this.region == "Syria")
                    {
                        nacionalidad = "Syrian";
                    }
                    if (this.region == "Aegyptus")
                    {
                        nacionalidad = "Egyptian";
                    }
                    if (this.region == "Africa")
                    {
                        nacionalidad = "African";
                    }
                    // Shop slots 7, 8 and 9 take their values from the static offer sets (e, c,
                    // ...), (e2, c2, ...) and (e3, c3, ...). The new auriga starts with 0 for its
                    // third value, no pending cure, no victories and not leader. Its name is
                    // appended to Datos.nombresVigentes.
                    switch (this.indiceOrigenCambio)
                    {
                        case 7:
                            this.equipos[indice].cambiaAuriga(Ciudad.e, Ciudad.c, 0, false, Ciudad.colorPelo, Ciudad.nombre, nacionalidad, 0, false);
                            this.datosJugador.GetComponent<Datos>().nombresVigentes += Ciudad.nombre;
                            break;
                        case 8:
                            this.equipos[indice].cambiaAuriga(Ciudad.e2, Ciudad.c2, 0, false, Ciudad.colorPelo2, Ciudad.nombre2, nacionalidad, 0, false);
                            this.datosJugador.GetComponent<Datos>().nombresVigentes += Ciudad.nombre2;
                            break;
                        case 9:
                            this.equipos[indice].cambiaAuriga(Ciudad.e3, Ciudad.c3, 0, false, Ciudad.colorPelo3, Ciudad.nombre3, nacionalidad, 0, false);
                            this.datosJugador.GetComponent<Datos>().nombresVigentes += Ciudad.nombre3;
                            break;
                    }
                    if (destinoFantasma)
                    {
                        this.numEquipos++;
                        this.creaNuevoFantasma();
                    }
                    // Calls the city's parameterless eliminaAuriga, not the Equipo method of the
                    // same name.
                    this.eliminaAuriga();
                }
                else if (tipoOrden == "ComprarCuadrigaDestino")
                {
                    bool destinoFantasma = this.equipos[indice].esFantasma();
                    GameObject botonDevolver = GameObject.Find("DevolverCuadriga" + this.indiceOrigenCambio);
                    if (botonDevolver != null)
                    {
                        UnityEngine.Object.Destroy(botonDevolver);
                    }
                    // A bought chariot starts with both of its third and fourth values at 0 and no
                    // pending repair.
                    switch (this.indiceOrigenCambio)
                    {
                        case 7:
                            this.equipos[indice].cambiaCuadriga(Ciudad.m, Ciudad.r, 0, 0, false);
                            break;
                        case 8:
                            this.equipos[indice].cambiaCuadriga(Ciudad.m2, Ciudad.r2, 0, 0, false);
                            break;
                        case 9:
                            this.equipos[indice].cambiaCuadriga(Ciudad.m3, Ciudad.r3, 0, 0, false);
                            break;
                    }
                    if (destinoFantasma)
                    {
                        this.numEquipos++;
                        this.creaNuevoFantasma();
                    }
                    this.eliminaCuadriga();
                }
                else if (tipoOrden == "ComprarCaballosDestino")
                {
                    bool destinoFantasma = this.equipos[indice].esFantasma();
                    GameObject botonDevolver = GameObject.Find("DevolverCaballos" + this.indiceOrigenCambio);
                    if (botonDevolver != null)
                    {
                        UnityEngine.Object.Destroy(botonDevolver);
                    }
                    switch (this.indiceOrigenCambio)
                    {
                        case 7:
                            // Random.Range(0, 6) on ints returns 0..5, so the two values are
                            // random between 0 and 5. The remaining horse values start at 0, not
                            // needing to sana.
                            this.equipos[indice].cambiaCaballos(Ciudad.f, Ciudad.g, 0, 0, 0, 0, UnityEngine.Random.Range(0, 6), UnityEngine.Random.Range(0, 6), false, 0);
                            break;
                        case 8:
                            this.equipos[indice].cambiaCaballos(Ciudad.f2, Ciudad.g2, 0, 0, 0, 0, UnityEngine.Random.Range(0, 6), UnityEngine.Random.Range(0, 6), false, 0);
                            break;
                        case 9:
                            this.equipos[indice].cambiaCaballos(Ciudad.f3, Ciudad.g3, 0, 0, 0, 0, UnityEngine.Random.Range(0, 6), UnityEngine.Random.Range(0, 6), false, 0);
                            break;
                    }
                    if (destinoFantasma)
                    {
                        this.numEquipos++;
                        // As in the horse swap, the next ghost is only looked for when the
                        // destination was indFantasma.
                        if (this.indFantasma == indice)
                        {
                            this.creaNuevoFantasma();
                        }
                    }
                    this.eliminaCaballos();
                }
                // After any completed purchase, buttons return to all teams except the destination
                // and to the shop. The pending purchase state is then cleared.
                for (int i = 0; i < 4; i++)
                {
                    if (i != indice && this.equipos[i] != null)
                    {
                        this.equipos[i].ponBotones(true);
                    }
                }
                this.ponBotonesCompra(true);
                this.costeCompra = 0;
                this.elementoCambio = -1;
                this.transText = string.Empty;
            }
        }
        else
        {
            // First step of a purchase. It keeps the shop slot (7..9) and the price for the
            // Destino tap, sinks the buttons on every team and the shop's, and sets the element
            // and prompt that Update uses for blinking.
            this.indiceOrigenCambio = indice;
            this.costeCompra = coste;
            for (int i = 0; i < 4; i++)
            {
                if (this.equipos[i] != null)
                {
                    this.equipos[i].hundeBotones(tipoOrden, false);
                }
            }
            this.hundeBotonesCompra(tipoOrden, indice);
            if (tipoOrden == "ComprarAuriga")
            {
                this.elementoCambio = 0;
                this.transText = "select destination for new auriga";
            }
            else if (tipoOrden == "ComprarCuadriga")
            {
                this.elementoCambio = 1;
                this.transText = "select destination for new chariot";
            }
            else if (tipoOrden == "ComprarCaballos")
            {
                this.elementoCambio = 2;
                this.transText = "select destination for new horses";
            }
        }
    }
    /// <summary>
    /// Picks the slot that holds the empty "ghost" team which can receive parts. This only happens
    /// while numEquipos is below 4. The first existing esFantasma team is reused; otherwise a new
    /// Equipo is created in the first null slot. With numEquipos 3 and equipos[3] null, equipos[3]
    /// becomes new Equipo(faccion, 3) and indFantasma becomes 3. If all four slots are filled and
    /// none is a ghost, indFantasma keeps its old value.
    /// </summary>
    private void creaNuevoFantasma()
    {
        if (this.numEquipos < 4)
        {
            bool encontrado = false;
            for (int i = 0; i < 4 && !encontrado; i++)
            {
                if (this.equipos[i] != null && this.equipos[i].esFantasma())
                {
                    this.indFantasma = i;
                    encontrado = true;
                }
            }
            if (!encontrado)
            {
                for (int i = 0; i < 4 && !encontrado; i++)
                {
                    if (this.equipos[i] == null)
                    {
                        this.equipos[i] = new Equipo(this.faccion, i);
                        this.indFantasma = i;
                        encontrado = true;
                    }
                }
            }
        }
        else
        {
            // With four teams there is no ghost slot, and -1 stops the loops that skip indFantasma
            // from skipping any real team.
            this.indFantasma = -1;
        }
    }
}

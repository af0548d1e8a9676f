using System;
using UnityEngine;
public partial class Ciudad : MonoBehaviour
{
    private void enCadena(bool cura, int enCarrera = -1)
    {
        string text = string.Empty;
        for (int i = 0; i < 4; i++)
        {
            if (i != indFantasma && this.equipos[i] != null && !this.equipos[i].esFantasma())
            {
                if (i == enCarrera)
                {
                    text += this.equipos[i].enCadena(false);
                }
                else
                {
                    text += this.equipos[i].enCadena(cura);
                }
            }
            text += '|';
        }
        if (enCarrera != -1)
        {
            this.datosJugador.GetComponent<Datos>().enCarrera = enCarrera;
        }
        this.datosJugador.GetComponent<Datos>().equipos = text;
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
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
                if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.transform.gameObject.tag == "Pulsable")
                {
                    if (PulsableCiudad.activo && PulsableCiudad.objeto.name == raycastHit.transform.gameObject.name)
                    {
                        this.pulsado();
                        PulsableCiudad.reset();
                    }
                    else
                    {
                        PulsableCiudad.reset();
                        if (!raycastHit.transform.gameObject.name.Contains("Destino") && !raycastHit.transform.gameObject.name.Contains("Devolver"))
                        {
                            PulsableCiudad.inicializa(raycastHit.transform.gameObject, base.transform.position.x);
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
                this.scrollViewVector.y = this.scrollViewVector.y + touch.deltaPosition.y;
            }
        }
        if (PulsableCiudad.activo)
        {
            PulsableCiudad.tiempoVida -= Time.deltaTime;
            if (PulsableCiudad.tiempoVida <= 0f)
            {
                PulsableCiudad.reset();
            }
        }
        this.hayJugable = false;
        for (int i = 0; i < 4 && !this.hayJugable; i++)
        {
            if (i != this.indFantasma && this.equipos[i] != null && !this.equipos[i].faltaParte())
            {
                this.hayJugable = true;
            }
        }
        if (this.elementoCambio == -1)
        {
            bool flag = true;
            bool flag2 = true;
            bool flag3 = true;
            bool flag4 = true;
            for (int i = 0; i < 4 && (flag || (flag2 || (flag3 || flag4))); i++)
            {
                if (i != this.indFantasma && this.equipos[i] != null)
                {
                    if (flag)
                    {
                        flag = this.equipos[i].faltaAuriga();
                    }
                    if (flag2)
                    {
                        flag2 = this.equipos[i].faltaCuadriga();
                    }
                    if (flag3)
                    {
                        flag3 = this.equipos[i].faltaCaballos();
                    }
                    if (flag4)
                    {
                        flag4 = (this.equipos[i].faltaCaballos() || this.equipos[i].faltaUnCaballo());
                    }
                }
            }
            if (flag)
            {
                int num = -1;
                for (int j = 7; j <= 9; j++)
                {
                    GameObject gameObject = GameObject.Find("ComprarAuriga" + j);
                    if (gameObject != null)
                    {
                        num = gameObject.GetComponent<TooltipCiudad>().coste;
                    }
                }
                if (num == -1 || Ciudad.sestercios < num)
                {
                    Application.LoadLevel("DerrotaCampana");
                }
            }
            if (flag2)
            {
                int num2 = -1;
                for (int k = 7; k <= 9; k++)
                {
                    GameObject gameObject2 = GameObject.Find("ComprarCuadriga" + k);
                    if (gameObject2 != null)
                    {
                        num2 = gameObject2.GetComponent<TooltipCiudad>().coste;
                    }
                }
                if (num2 == -1 || Ciudad.sestercios < num2)
                {
                    Application.LoadLevel("DerrotaCampana");
                }
            }
            if (flag3)
            {
                int num3 = -1;
                for (int l = 7; l <= 9; l++)
                {
                    GameObject gameObject3 = GameObject.Find("ComprarCaballos" + l);
                    if (gameObject3 != null)
                    {
                        num3 = gameObject3.GetComponent<TooltipCiudad>().coste;
                    }
                }
                if (num3 == -1 || Ciudad.sestercios < num3)
                {
                    Application.LoadLevel("DerrotaCampana");
                }
            }
            else if (flag4)
            {
                int num4 = -1;
                for (int m = 0; m < 4; m++)
                {
                    GameObject gameObject4 = GameObject.Find("Completar" + m);
                    if (gameObject4 != null && (num4 == -1 || gameObject4.GetComponent<TooltipCiudad>().coste < num4))
                    {
                        num4 = gameObject4.GetComponent<TooltipCiudad>().coste;
                    }
                }
                if (num4 == -1 || Ciudad.sestercios < num4)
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
        if (!base.audio.isPlaying && this.soundAct)
        {
            base.audio.Play();
        }
        else if (base.audio.isPlaying && !this.soundAct)
        {
            base.audio.Stop();
        }
    }
    private void pulsado()
    {
        if (PulsableCiudad.activo && (PulsableCiudad.nombre == "ComprarAuriga" || PulsableCiudad.nombre == "CambiarAuriga" || PulsableCiudad.nombre == "VenderAuriga" || PulsableCiudad.nombre == "Curar" || PulsableCiudad.nombre == "ComprarCuadriga" || PulsableCiudad.nombre == "CambiarCuadriga" || PulsableCiudad.nombre == "VenderCuadriga" || PulsableCiudad.nombre == "Reparar" || PulsableCiudad.nombre == "ComprarCaballos" || PulsableCiudad.nombre == "CambiarCaballos" || PulsableCiudad.nombre == "VenderCaballos" || PulsableCiudad.nombre == "Completar" || PulsableCiudad.nombre == "Recuperar" || PulsableCiudad.nombre == "ComprarVeterinario" || PulsableCiudad.nombre == "ComprarArtesano" || PulsableCiudad.nombre == "ComprarMedico") && PulsableCiudad.objeto.GetComponent<TooltipCiudad>().boton)
        {
            this.ejecutaOrden(PulsableCiudad.objeto.name, PulsableCiudad.objeto.GetComponent<TooltipCiudad>().coste);
        }
    }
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
        if (this.scrollX < 15 * this.scrollTextLong)
        {
            this.scrollX++;
        }
        else
        {
            this.scrollX = 0;
        }
    }
    public void ejecutaOrden(string orden, int coste)
    {
        if (this.nivel != -1)
        {
            return;
        }
        int num = 0;
        bool flag = false;
        for (int i = 0; i < orden.Length && !flag; i++)
        {
            if (orden[i] == '0')
            {
                flag = true;
                num = 0;
            }
            else if (orden[i] == '1')
            {
                flag = true;
                num = 1;
            }
            else if (orden[i] == '2')
            {
                flag = true;
                num = 2;
            }
            else if (orden[i] == '3')
            {
                flag = true;
                num = 3;
            }
            else if (orden[i] == '4')
            {
                flag = true;
                num = 4;
            }
            else if (orden[i] == '7')
            {
                flag = true;
                num = 7;
            }
            else if (orden[i] == '8')
            {
                flag = true;
                num = 8;
            }
            else if (orden[i] == '9')
            {
                flag = true;
                num = 9;
            }
        }
        string text = orden.Substring(0, orden.Length - 1);
        UnityEngine.Object.Destroy(GameObject.Find(orden));
        if ((!(text == "ComprarAuriga") && !(text == "ComprarCuadriga") && !(text == "ComprarCaballos")) || (num != 7 && num != 8 && num != 9))
        {
            if (!(text == "ComprarAurigaDestino") && !(text == "ComprarCuadrigaDestino") && !(text == "ComprarCaballosDestino"))
            {
                if (text == "DevolverAuriga" || text == "DevolverCuadriga" || text == "DevolverCaballos")
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (this.equipos[i] != null)
                        {
                            this.equipos[i].alzaBotones(text);
                        }
                    }
                    this.devuelvePosicion();
                    this.ponBotonesCompra(true);
                    this.costeCompra = 0;
                    this.elementoCambio = -1;
                    this.transText = string.Empty;
                }
                else if (text == "CambiarAuriga" || text == "CambiarCuadriga" || text == "CambiarCaballos")
                {
                    this.indiceOrigenCambio = num;
                    this.equipos[num].hundeBotones(text, true);
                    this.hundeBotonesCompra(text, -1);
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].hundeBotones(text, false);
                        }
                    }
                    if (text == "CambiarAuriga")
                    {
                        this.elementoCambio = 0;
                        this.transText = "select destination for auriga";
                    }
                    else if (text == "CambiarCuadriga")
                    {
                        this.elementoCambio = 1;
                        this.transText = "select destination for chariot";
                    }
                    else if (text == "CambiarCaballos")
                    {
                        this.elementoCambio = 2;
                        this.transText = "select destination for horses";
                    }
                }
                else if (text == "CambiarAurigaDestino" || text == "CambiarCuadrigaDestino" || text == "CambiarCaballosDestino")
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && i != this.indiceOrigenCambio && this.equipos[i] != null)
                        {
                            this.equipos[i].alzaBotones(text);
                        }
                    }
                    this.alzaBotonesCompra();
                    if (text == "CambiarAurigaDestino")
                    {
                        int num2 = 0;
                        int num3 = 0;
                        int num4 = 0;
                        bool flag2 = false;
                        int num5 = 0;
                        string text2 = string.Empty;
                        string text3 = string.Empty;
                        int num6 = 0;
                        bool flag3 = false;
                        int num7 = 0;
                        int num8 = 0;
                        int num9 = 0;
                        bool flag4 = false;
                        int num10 = 0;
                        string text4 = string.Empty;
                        string text5 = string.Empty;
                        int num11 = 0;
                        bool flag5 = false;
                        bool flag6 = this.equipos[num].esFantasma();
                        this.equipos[this.indiceOrigenCambio].devuelvePosicionAuriga();
                        if (!this.equipos[this.indiceOrigenCambio].obtenerDatosAuriga(ref num2, ref num3, ref num4, ref flag2, ref num5, ref text2, ref text3, ref num6, ref flag3))
                        {
                        }
                        if (this.equipos[num].obtenerDatosAuriga(ref num7, ref num8, ref num9, ref flag4, ref num10, ref text4, ref text5, ref num11, ref flag5))
                        {
                            this.equipos[this.indiceOrigenCambio].cambiaAuriga(num7, num8, num9, flag4, num10, text4, text5, num11, flag5);
                        }
                        else
                        {
                            this.equipos[this.indiceOrigenCambio].eliminaAuriga(false);
                        }
                        this.equipos[num].cambiaAuriga(num2, num3, num4, flag2, num5, text2, text3, num6, flag3);
                        if (this.equipos[this.indiceOrigenCambio].esFantasma())
                        {
                            this.numEquipos--;
                        }
                        if (flag6)
                        {
                            this.numEquipos++;
                            this.creaNuevoFantasma();
                        }
                    }
                    else if (text == "CambiarCuadrigaDestino")
                    {
                        int num12 = 0;
                        int num13 = 0;
                        int num14 = 0;
                        int num15 = 0;
                        bool flag7 = false;
                        int num16 = 0;
                        int num17 = 0;
                        int num18 = 0;
                        int num19 = 0;
                        bool flag8 = false;
                        bool flag9 = this.equipos[num].esFantasma();
                        this.equipos[this.indiceOrigenCambio].devuelvePosicion();
                        if (!this.equipos[this.indiceOrigenCambio].obtenerDatosCuadriga(ref num12, ref num13, ref num14, ref num15, ref flag7))
                        {
                        }
                        if (this.equipos[num].obtenerDatosCuadriga(ref num16, ref num17, ref num18, ref num19, ref flag8))
                        {
                            this.equipos[this.indiceOrigenCambio].cambiaCuadriga(num16, num17, num18, num19, flag8);
                        }
                        else
                        {
                            this.equipos[this.indiceOrigenCambio].eliminaCuadriga(false);
                        }
                        this.equipos[num].cambiaCuadriga(num12, num13, num14, num15, flag7);
                        if (this.equipos[this.indiceOrigenCambio].esFantasma())
                        {
                            this.numEquipos--;
                        }
                        if (flag9)
                        {
                            this.numEquipos++;
                            this.creaNuevoFantasma();
                        }
                    }
                    else if (text == "CambiarCaballosDestino")
                    {
                        int num20 = 0;
                        int num21 = 0;
                        int num22 = 0;
                        int num23 = 0;
                        int num24 = 0;
                        int num25 = 0;
                        int num26 = 0;
                        int num27 = 0;
                        bool flag10 = false;
                        int num28 = 0;
                        int num29 = 0;
                        int num30 = 0;
                        int num31 = 0;
                        int num32 = 0;
                        int num33 = 0;
                        int num34 = 0;
                        int num35 = 0;
                        int num36 = 0;
                        bool flag11 = false;
                        int num37 = 0;
                        bool flag12 = this.equipos[num].esFantasma();
                        if (!this.equipos[this.indiceOrigenCambio].obtenerDatosCaballos(ref num20, ref num21, ref num22, ref num23, ref num24, ref num25, ref num26, ref num27, ref flag10, ref num28))
                        {
                        }
                        if (this.equipos[num].obtenerDatosCaballos(ref num29, ref num30, ref num31, ref num32, ref num33, ref num34, ref num35, ref num36, ref flag11, ref num37))
                        {
                            this.equipos[this.indiceOrigenCambio].cambiaCaballos(num29, num30, num31, num32, num33, num34, num35, num36, flag11, num37);
                        }
                        else
                        {
                            this.equipos[this.indiceOrigenCambio].eliminaCaballos(false);
                        }
                        this.equipos[num].cambiaCaballos(num20, num21, num22, num23, num24, num25, num26, num27, flag10, num28);
                        if (this.equipos[this.indiceOrigenCambio].esFantasma())
                        {
                            this.numEquipos--;
                        }
                        if (flag12)
                        {
                            this.numEquipos++;
                            if (this.indFantasma == num)
                            {
                                this.creaNuevoFantasma();
                            }
                        }
                    }
                    this.elementoCambio = -1;
                    this.indiceOrigenCambio = -1;
                    this.transText = string.Empty;
                }
                else if (text == "VenderAuriga")
                {
                    Ciudad.sestercios += coste;
                    this.equipos[num].eliminaAuriga(false);
                    if (this.equipos[num].esFantasma())
                    {
                        this.numEquipos--;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (text == "VenderCuadriga")
                {
                    Ciudad.sestercios += coste;
                    this.equipos[num].eliminaCuadriga(false);
                    if (this.equipos[num].esFantasma())
                    {
                        this.numEquipos--;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (text == "VenderCaballos")
                {
                    Ciudad.sestercios += coste;
                    this.equipos[num].eliminaCaballos(false);
                    if (this.equipos[num].esFantasma())
                    {
                        this.numEquipos--;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (text == "Curar")
                {
                    Ciudad.sestercios -= coste;
                    Ciudad.curacionesPorRealizar += coste;
                    this.equipos[num].curaAuriga();
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (text == "Reparar")
                {
                    Ciudad.sestercios -= coste;
                    Ciudad.curacionesPorRealizar += coste;
                    this.equipos[num].reparaCuadriga();
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (text == "Recuperar")
                {
                    Ciudad.sestercios -= coste;
                    Ciudad.curacionesPorRealizar += coste;
                    this.equipos[num].sanaCaballos();
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (text == "Completar")
                {
                    Ciudad.sestercios -= coste;
                    if (this.equipos[num].completaCaballos())
                    {
                        this.warnings = "team with fresh replaced horses suffer speed penalization during one race";
                        int num38 = (Screen.width - 146) / 16;
                        this.scrollText = this.warnings;
                        this.scrollTextLong = this.warnings.Length;
                        int num39 = 2 * num38 - this.warnings.Length % num38;
                        for (int i = 0; i < num39; i++)
                        {
                            this.scrollText += "  ";
                            this.scrollTextLong++;
                        }
                        if (this.listaTriunfos != string.Empty)
                        {
                            this.scrollText += "Total Victories: ";
                            this.scrollText += this.listaTriunfos;
                            this.scrollTextLong += this.listaTriunfos.Length + 17;
                            num39 = 2 * num38 - (this.listaTriunfos.Length + 17) % num38;
                            for (int i = 0; i < num39; i++)
                            {
                                this.scrollText += "  ";
                                this.scrollTextLong++;
                            }
                        }
                        if (this.cityBonus != string.Empty)
                        {
                            this.scrollText += this.cityBonus;
                            this.scrollTextLong += this.cityBonus.Length;
                            num39 = 2 * num38 - this.cityBonus.Length % num38;
                            for (int i = 0; i < num39; i++)
                            {
                                this.scrollText += " ";
                                this.scrollTextLong++;
                            }
                        }
                        this.scrollX = 0;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != num && this.equipos[i] != null)
                        {
                            this.equipos[i].ponBotones(true);
                        }
                    }
                    this.ponBotonesCompra(true);
                }
                else if (text == "ComprarVeterinario")
                {
                    Ciudad.sestercios -= coste;
                    this.datosJugador.GetComponent<Datos>().tieneVeterinario = true;
                    this.placaVeterinario.transform.position = new Vector3(this.posXcontratos, 0.9f, -52.5f);
                    this.posXcontratos -= 20f;
                    for (int i = 0; i <= 4; i++)
                    {
                        GameObject gameObject = GameObject.Find("Recuperar" + i);
                        if (gameObject != null)
                        {
                            UnityEngine.Object.Destroy(gameObject);
                            this.ejecutaOrden(gameObject.name, 0);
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
                else if (text == "ComprarArtesano")
                {
                    Ciudad.sestercios -= coste;
                    this.datosJugador.GetComponent<Datos>().tieneArtesano = true;
                    this.placaArtesano.transform.position = new Vector3(this.posXcontratos, 0.9f, -52.5f);
                    this.posXcontratos -= 20f;
                    for (int i = 0; i <= 4; i++)
                    {
                        GameObject gameObject2 = GameObject.Find("Reparar" + i);
                        if (gameObject2 != null)
                        {
                            UnityEngine.Object.Destroy(gameObject2);
                            this.ejecutaOrden(gameObject2.name, 0);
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
                else if (text == "ComprarMedico")
                {
                    Ciudad.sestercios -= coste;
                    this.datosJugador.GetComponent<Datos>().tieneMedico = true;
                    this.placaMedico.transform.position = new Vector3(this.posXcontratos, 0.9f, -52.5f);
                    this.posXcontratos -= 20f;
                    for (int i = 0; i <= 4; i++)
                    {
                        GameObject gameObject3 = GameObject.Find("Curar" + i);
                        if (gameObject3 != null)
                        {
                            UnityEngine.Object.Destroy(gameObject3);
                            this.ejecutaOrden(gameObject3.name, 0);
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
                Ciudad.sestercios -= this.costeCompra;
                for (int i = 0; i < 4; i++)
                {
                    if (i != num && this.equipos[i] != null)
                    {
                        this.equipos[i].alzaBotones(text);
                    }
                }
                if (text == "ComprarAurigaDestino")
                {
                    bool flag13 = this.equipos[num].esFantasma();
                    GameObject gameObject4 = GameObject.Find("DevolverAuriga" + this.indiceOrigenCambio);
                    if (gameObject4 != null)
                    {
                        UnityEngine.Object.Destroy(gameObject4);
                    }
                    string racha = string.Empty;
                    if (this.region == "Hispania")
                    {
                        racha = "Hispanic";
                    }
                    if (this.region == "Galia")
                    {
                        racha = "Gaul";
                    }
                    if (this.region == "Italia")
                    {
                        racha = "Italian";
                    }
                    if (this.region == "Macedonia")
                    {
                        racha = "Macedonian";
                    }
                    if (this.region == "Syria")
                    {
                        racha = "Syrian";
                    }
                    if (this.region == "Aegyptus")
                    {
                        racha = "Egyptian";
                    }
                    if (this.region == "Africa")
                    {
                        racha = "African";
                    }
                    switch (this.indiceOrigenCambio)
                    {
                        case 7:
                            this.equipos[num].cambiaAuriga(Ciudad.e, Ciudad.c, 0, false, Ciudad.colorPelo, Ciudad.nombre, racha, 0, false);
                            this.datosJugador.GetComponent<Datos>().nombresVigentes += Ciudad.nombre;
                            break;
                        case 8:
                            this.equipos[num].cambiaAuriga(Ciudad.e2, Ciudad.c2, 0, false, Ciudad.colorPelo2, Ciudad.nombre2, racha, 0, false);
                            this.datosJugador.GetComponent<Datos>().nombresVigentes += Ciudad.nombre2;
                            break;
                        case 9:
                            this.equipos[num].cambiaAuriga(Ciudad.e3, Ciudad.c3, 0, false, Ciudad.colorPelo3, Ciudad.nombre3, racha, 0, false);
                            this.datosJugador.GetComponent<Datos>().nombresVigentes += Ciudad.nombre3;
                            break;
                    }
                    if (flag13)
                    {
                        this.numEquipos++;
                        this.creaNuevoFantasma();
                    }
                    this.eliminaAuriga();
                }
                else if (text == "ComprarCuadrigaDestino")
                {
                    bool flag14 = this.equipos[num].esFantasma();
                    GameObject gameObject5 = GameObject.Find("DevolverCuadriga" + this.indiceOrigenCambio);
                    if (gameObject5 != null)
                    {
                        UnityEngine.Object.Destroy(gameObject5);
                    }
                    switch (this.indiceOrigenCambio)
                    {
                        case 7:
                            this.equipos[num].cambiaCuadriga(Ciudad.m, Ciudad.r, 0, 0, false);
                            break;
                        case 8:
                            this.equipos[num].cambiaCuadriga(Ciudad.m2, Ciudad.r2, 0, 0, false);
                            break;
                        case 9:
                            this.equipos[num].cambiaCuadriga(Ciudad.m3, Ciudad.r3, 0, 0, false);
                            break;
                    }
                    if (flag14)
                    {
                        this.numEquipos++;
                        this.creaNuevoFantasma();
                    }
                    this.eliminaCuadriga();
                }
                else if (text == "ComprarCaballosDestino")
                {
                    bool flag15 = this.equipos[num].esFantasma();
                    GameObject gameObject6 = GameObject.Find("DevolverCaballos" + this.indiceOrigenCambio);
                    if (gameObject6 != null)
                    {
                        UnityEngine.Object.Destroy(gameObject6);
                    }
                    switch (this.indiceOrigenCambio)
                    {
                        case 7:
                            this.equipos[num].cambiaCaballos(Ciudad.f, Ciudad.g, 0, 0, 0, 0, global::UnityEngine.Random.Range(0, 6), global::UnityEngine.Random.Range(0, 6), false, 0);
                            break;
                        case 8:
                            this.equipos[num].cambiaCaballos(Ciudad.f2, Ciudad.g2, 0, 0, 0, 0, global::UnityEngine.Random.Range(0, 6), global::UnityEngine.Random.Range(0, 6), false, 0);
                            break;
                        case 9:
                            this.equipos[num].cambiaCaballos(Ciudad.f3, Ciudad.g3, 0, 0, 0, 0, global::UnityEngine.Random.Range(0, 6), global::UnityEngine.Random.Range(0, 6), false, 0);
                            break;
                    }
                    if (flag15)
                    {
                        this.numEquipos++;
                        if (this.indFantasma == num)
                        {
                            this.creaNuevoFantasma();
                        }
                    }
                    this.eliminaCaballos();
                }
                for (int i = 0; i < 4; i++)
                {
                    if (i != num && this.equipos[i] != null)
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
            this.indiceOrigenCambio = num;
            this.costeCompra = coste;
            for (int i = 0; i < 4; i++)
            {
                if (this.equipos[i] != null)
                {
                    this.equipos[i].hundeBotones(text, false);
                }
            }
            this.hundeBotonesCompra(text, num);
            if (text == "ComprarAuriga")
            {
                this.elementoCambio = 0;
                this.transText = "select destination for new auriga";
            }
            else if (text == "ComprarCuadriga")
            {
                this.elementoCambio = 1;
                this.transText = "select destination for new chariot";
            }
            else if (text == "ComprarCaballos")
            {
                this.elementoCambio = 2;
                this.transText = "select destination for new horses";
            }
        }
    }
    private void creaNuevoFantasma()
    {
        if (this.numEquipos < 4)
        {
            bool flag = false;
            for (int i = 0; i < 4 && !flag; i++)
            {
                if (this.equipos[i] != null && this.equipos[i].esFantasma())
                {
                    this.indFantasma = i;
                    flag = true;
                }
            }
            if (!flag)
            {
                for (int j = 0; j < 4 && !flag; j++)
                {
                    if (this.equipos[j] == null)
                    {
                        this.equipos[j] = new Equipo(this.faccion, j);
                        this.indFantasma = j;
                        flag = true;
                    }
                }
            }
        }
        else
        {
            this.indFantasma = -1;
        }
    }
}

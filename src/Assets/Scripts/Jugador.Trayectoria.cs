using UnityEngine;
using System.Collections;

public partial class Jugador
{
    /// <summary>
    /// Places auriga parts, horses and stun stars around the chariot. Models travel along their
    /// local +x. With yaw α, ahead in world x,z is (cos α, -sin α) and sideways is (sin α, cos α).
    /// Every curve formula below is an offset in those two directions.
    /// </summary>
    public void ajustaComponentes(bool colocaCaballos)
    {
        // eulerAngles are in degrees, so they are converted to radians for Mathf.Cos and
        // Mathf.Sin.
        float cosAlfa = Mathf.Cos(cuadriga.transform.eulerAngles.y * Mathf.PI / 180);
        float senAlfa = Mathf.Sin(cuadriga.transform.eulerAngles.y * Mathf.PI / 180);

        //Primero ajustamos los aurigas lacerados
        if (auriga.name == "AurigaLacerarD" + id)
        {
            // The straight cases are the curve formula with yaw fixed: 0 on the bottom straight,
            // 180 on the top one.
            if (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD)
            {
                if (dameZ() < 0)
                {
                    auriga.transform.position = new Vector3(dameX(), auriga.transform.position.y, dameZ() - 1.19f); 
                }
                else
                {
                    auriga.transform.position = new Vector3(dameX(), auriga.transform.position.y, dameZ() + 1.19f);
                }
            }
            else
            {
                auriga.transform.position = new Vector3(dameX() - 1.19f * senAlfa, auriga.transform.position.y, dameZ() - 1.19f * cosAlfa); 
            }
        }
        else if (auriga.name == "AurigaLacerarI" + id)
        {
            if (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD)
            {
                if (dameZ() < 0)
                {
                    auriga.transform.position = new Vector3(dameX(), auriga.transform.position.y, dameZ() + 1.19f);
                }
                else
                {
                    auriga.transform.position = new Vector3(dameX(), auriga.transform.position.y, dameZ() - 1.19f);
                }
            }
            else
            {
                auriga.transform.position = new Vector3(dameX() + 1.19f * senAlfa, auriga.transform.position.y, dameZ() + 1.19f * cosAlfa);
            }

        }//Luego colocamos la auriga
        else if (estado != -1)//Si no está en los Carceres lo ponemos al lado de la cuadriga
        {
            auriga.transform.position = new Vector3(cuadriga.transform.position.x, auriga.transform.position.y, cuadriga.transform.position.z);
        }
        else if (!escapadoAuriga)//Si está en los Carceres le ponemos normal y corriente la primera vez
        {
            float distancia = Vector3.Distance(auriga.transform.position, destinoCarceres);

            // Walks 0.125 per call. Once within that distance the parts are parked at the origin
            // below the track, and escapadoAuriga keeps this branch from running again.
            if (distancia > 0.125)
            {
                //Se va desplazando hacia los Carceres
                auriga.transform.Translate(Vector3.right * 0.125f, Space.Self);
            }
            else
            {
                auriga.transform.position = new Vector3(0, -1, 0);
                aurigaColor.transform.position = new Vector3(0, -0.9f, 0);
                aurigaCabeza.transform.position = new Vector3(0, -0.8f, 0);

                //Llegado el momento la dejamos fija en su posición y le ponemos el escapadoAuriga a true para que no vuelva a entrar aquí
                escapadoAuriga = true;
            }
        }

        if (estado != -1) //Actualizamos la auriga
        {
            auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;

            if (muertoCuadriga)
            {
                aurigaColor.transform.position = new Vector3(cuadriga.transform.position.x, aurigaColor.transform.position.y, cuadriga.transform.position.z);
            }

            // x must be strictly between ±LONGITUD, and the point either on the top half or at yaw
            // exactly 0. On the bottom half, any other yaw is placed with the curve formula.
            if (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD && (!(dameZ() < 0) || cuadriga.transform.eulerAngles.y == 0))//Si la auriga está en la parte recta del circo
            {
                if (dameZ() < 0)//Al lado derecho...
                {
                    if (!muertoCuadriga)
                    {
                        aurigaColor.transform.position = new Vector3(dameX() - 3.86f, aurigaColor.transform.position.y, dameZ());
                    }
                    // The head trails the chariot by 4, because the bottom straight runs toward +x
                    // and the top one toward -x.
                    aurigaCabeza.transform.position = new Vector3(dameX() - 4.0f, aurigaCabeza.transform.position.y, dameZ());
                    if (esLider && aurigaLider != null)
                    {
                        aurigaLider.transform.position = new Vector3(dameX() - 4.0f, aurigaLider.transform.position.y, dameZ());
                    }
                }
                else//Al lado izquierdo
                {
                    if (!muertoCuadriga)
                    {
                        aurigaColor.transform.position = new Vector3(dameX() + 3.86f, aurigaColor.transform.position.y, dameZ());
                    }
                    aurigaCabeza.transform.position = new Vector3(dameX() + 4.0f, aurigaCabeza.transform.position.y, dameZ());
                    if (esLider && aurigaLider != null)
                    {
                        aurigaLider.transform.position = new Vector3(dameX() + 4.0f, aurigaLider.transform.position.y, dameZ());
                    }
                }
            }
            else//Si la auriga está en la parte curva del circo
            {
                if (!muertoCuadriga)
                {
                    aurigaColor.transform.position = new Vector3(dameX() - 3.86f * cosAlfa, aurigaColor.transform.position.y, dameZ() + 3.86f * senAlfa);
                }
                // General form of the straight offsets: yaw 0 gives x-4 as on the bottom straight,
                // yaw 180 gives x+4.
                aurigaCabeza.transform.position = new Vector3(dameX() - 4.0f * cosAlfa, aurigaCabeza.transform.position.y, dameZ() + 4.0f * senAlfa);
                if (esLider && aurigaLider != null)
                {
                    // In curves the leader marker copies the head position just computed, so it
                    // must come after it.
                    aurigaLider.transform.position = new Vector3(aurigaCabeza.transform.position.x, aurigaLider.transform.position.y, aurigaCabeza.transform.position.z);
                }
            }

            //Calculamos la rotación de AurigaColor y AurigaCabeza
            aurigaColor.transform.eulerAngles = cuadriga.transform.eulerAngles;
            aurigaCabeza.transform.eulerAngles = cuadriga.transform.eulerAngles;
            if (esLider && aurigaLider != null)
            {
                aurigaLider.transform.eulerAngles = cuadriga.transform.eulerAngles;
            }

        }
        else if (!escapadoAuriga)//Si la auriga está en carceres y esta es la primera vez que se le coloca normal y corriente
        {
            aurigaColor.transform.position = new Vector3(auriga.transform.position.x, aurigaColor.transform.position.y, auriga.transform.position.z);
            aurigaCabeza.transform.position = new Vector3(auriga.transform.position.x, aurigaCabeza.transform.position.y, auriga.transform.position.z);
            aurigaColor.transform.eulerAngles = auriga.transform.eulerAngles;
            aurigaCabeza.transform.eulerAngles = auriga.transform.eulerAngles;
        }


        //Se actualiza la posición de los caballos sólo si se pide
        if (colocaCaballos)
        {
            // && binds tighter than ||. The test is (enSalida and x ≥ -LONGITUD), or the straight
            // test used for the auriga.
            if (enSalida && dameX() >= -Juego.LONGITUD || dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD && (!(dameZ() < 0) || cuadriga.transform.eulerAngles.y == 0))
            {
                if (dameZ() < 0)//Parte de abajo
                {
                    // Horses 0 and 2 sit on one side and 1 and 3 on the other. The outer pair is
                    // at 3.7 and the inner at 1.3, all 4 ahead.
                    caballos[0].transform.position = new Vector3(dameX() + 4.0f, caballos[0].transform.position.y, dameZ() + 3.7f);
                    caballos[1].transform.position = new Vector3(dameX() + 4.0f, caballos[1].transform.position.y, dameZ() - 3.7f);
                    caballos[2].transform.position = new Vector3(dameX() + 4.0f, caballos[2].transform.position.y, dameZ() + 1.3f);
                    caballos[3].transform.position = new Vector3(dameX() + 4.0f, caballos[3].transform.position.y, dameZ() - 1.3f);
                }
                else
                {
                    caballos[0].transform.position = new Vector3(dameX() - 4.0f, caballos[0].transform.position.y, dameZ() - 3.7f);
                    caballos[1].transform.position = new Vector3(dameX() - 4.0f, caballos[1].transform.position.y, dameZ() + 3.7f);
                    caballos[2].transform.position = new Vector3(dameX() - 4.0f, caballos[2].transform.position.y, dameZ() - 1.3f);
                    caballos[3].transform.position = new Vector3(dameX() - 4.0f, caballos[3].transform.position.y, dameZ() + 1.3f); 
                }
            }
            else
            {
                // Same offsets rotated by yaw. With yaw 0, horse 0 lands at x+4, z+3.7, as on the
                // bottom straight.
                caballos[0].transform.position = new Vector3(dameX() + 4.0f * cosAlfa + 3.7f * senAlfa, caballos[0].transform.position.y, dameZ() - 4.0f * senAlfa + 3.7f * cosAlfa);
                caballos[1].transform.position = new Vector3(dameX() + 4.0f * cosAlfa - 3.7f * senAlfa, caballos[1].transform.position.y, dameZ() - 4.0f * senAlfa - 3.7f * cosAlfa);
                caballos[2].transform.position = new Vector3(dameX() + 4.0f * cosAlfa + 1.3f * senAlfa, caballos[2].transform.position.y, dameZ() - 4.0f * senAlfa + 1.3f * cosAlfa);
                caballos[3].transform.position = new Vector3(dameX() + 4.0f * cosAlfa - 1.3f * senAlfa, caballos[3].transform.position.y, dameZ() - 4.0f * senAlfa - 1.3f * cosAlfa);
            }
            caballos[0].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
            caballos[1].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
            caballos[2].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
            caballos[3].transform.eulerAngles = new Vector3(cuadriga.transform.eulerAngles.x, cuadriga.transform.eulerAngles.y, cuadriga.transform.eulerAngles.z);
        }

        if (estrellas != null)
        {
            if (enSalida && dameX() >= -Juego.LONGITUD || dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD && (!(dameZ() < 0) || cuadriga.transform.eulerAngles.y == 0))
            {
                if (dameZ() < 0)//Parte de abajo
                {
                    estrellas.transform.position = new Vector3(aurigaCabeza.transform.position.x, 2.9f, aurigaCabeza.transform.position.z + 0.7f);
                }
                else
                {
                    estrellas.transform.position = new Vector3(aurigaCabeza.transform.position.x, 2.9f, aurigaCabeza.transform.position.z + 1f);
                }
            }
            else
            {
                estrellas.transform.position = new Vector3(aurigaCabeza.transform.position.x + 0.7f * senAlfa, 2.9f, aurigaCabeza.transform.position.z + 0.7f * cosAlfa);
            }
        }
    }

    /// <summary>
    /// Moves punto along the track by incremento. Each phase returns what it could not use, and
    /// only one further phase takes it. Any rest left by that second phase is dropped, so one call
    /// crosses at most one boundary.
    /// </summary>
    public void desplazarPunto(float incremento, ref Vector3 punto)
    {
        if (enSalida && punto.x < (-Juego.LONGITUD - 5))//Carceres
        {
            float sobranteIncremento = desplazarCarceresPunto(incremento, ref punto);//Se desplaza hacia los carceres y devuelve el exceso
            if (sobranteIncremento != 0)//Si ha llegado a los carceres y sobra incremento, sigue por la recta
            {
                desplazarRectoPunto(sobranteIncremento, ref punto);//Por la recta
            }
        }
        else if (enSalida || (punto.x >= -Juego.LONGITUD && punto.x <= Juego.LONGITUD))//Si la cuadriga está en medio del circo
        {
            float sobranteIncremento = desplazarRectoPunto(incremento, ref punto);//Primero por la recta
            if (sobranteIncremento != 0)//Si sobra incremento desplazamos el punto por la curva
            {
                desplazarGiroPunto(sobranteIncremento, ref punto);
            }
        }
        else//Si la cuadriga está en la curva
        {
            float sobranteIncremento = desplazarGiroPunto(incremento, ref punto);//Primero por la curva
            if (sobranteIncremento != 0)//Si sobra incremento desplazamos el punto por la recta
            {
                desplazarRectoPunto(sobranteIncremento, ref punto);
            }
        }
    }

    /// <summary>
    /// Moves punto straight toward destinoCarceres at punto's height, and returns the distance left
    /// once it arrives. Starting 3 away with incremento 5, it lands on it and returns 2. At
    /// distance 0 the point stays put and the whole incremento is returned.
    /// </summary>
    private float desplazarCarceresPunto(float incremento, ref Vector3 punto)
    {
        float sobranteIncremento = 0;
        Vector3 destinoCarceres = new Vector3(this.destinoCarceres.x, punto.y, this.destinoCarceres.z);
        float distancia = Vector3.Distance(punto, destinoCarceres);
        Vector3 direccion = destinoCarceres - punto;
        direccion.Normalize();

        if (distancia > incremento)//Si la distancia es mayor que el incremento le sumamos el incremento
        {
            punto = punto + direccion * incremento;

        }
        else //Si es menor que el incremento le sumamos solo la distancia y se devuelve el incremento que hemos perdido para que cuente en el algoritmo que desplaza a los puntos por la pista
        {
            punto = punto + direccion * distancia;
            sobranteIncremento = incremento - distancia;
        }

        return sobranteIncremento;
    }

    /// <summary>
    /// The top straight (z &gt; 0) runs toward -x and the bottom (z ≤ 0) toward +x. In the start
    /// area the point never stops at an end, and 0 is returned.
    /// </summary>
    private float desplazarRectoPunto(float incremento, ref Vector3 punto)//Esta función mueve el punto de forma recta paralela al valla
    {
        float sobranteIncremento = 0;
        //Si el punto está en la salida o no llega al final de la recta, lo desplazamos con normalidad
        if (enSalida || (punto.z < 0 || punto.x - incremento > -Juego.LONGITUD) && (punto.z > 0 || punto.x + incremento < Juego.LONGITUD))
        {
            if (punto.z > 0)//Si está en la recta de arriba...
            {
                punto.x -= incremento;
            }
            else//Si está en la recta de abajo...
            {
                punto.x += incremento;
            }
        }
        //Si está haciendo la curva (la distancia al final da menos de 0), lo cambiamos a la curva cogiendo el exceso de distancia
        else
        {
            // Clamps to the end of the straight and returns the rest. x at LONGITUD-3 with
            // incremento 5 ends at LONGITUD and returns 2.
            if (punto.x > 0)
            {
                sobranteIncremento = incremento - (Juego.LONGITUD - punto.x);
                punto.x = Juego.LONGITUD;
            }
            else
            {
                sobranteIncremento = incremento - (Juego.LONGITUD + punto.x);
                punto.x = -Juego.LONGITUD;
            }
        }

        return sobranteIncremento;
    }

    /// <summary>
    /// Moves punto along a turn as an arc around (±LONGITUD, 0, 0), keeping its radius. The plane
    /// primitive is only a transform for RotateAround. Only x and z are copied back, so punto.y is
    /// kept.
    /// </summary>
    private float desplazarGiroPunto(float incremento, ref Vector3 punto)
    {
        //Creamos un punto auxiliar para desplazarlo primero y ver si ha llegado a la recta
        //Creamos el plano
        GameObject punteroAuxiliar = GameObject.CreatePrimitive(PrimitiveType.Plane);
        punteroAuxiliar.transform.position = new Vector3(punto.x, 0.0f, punto.z);

        //Los puntos de rotación pueden ser de Juego.LONGITUD o de -Juego.LONGITUD
        Vector3 puntoRotacion = new Vector3(Juego.LONGITUD, 0.0f, 0.0f);
        if (punto.x > 0)
        {
            // radio is the distance to the turn centre. Arc length becomes degrees as
            // 180·incremento/(π·radio), so radio 50 and incremento 10 turn about 11.46°.
            float radio = Mathf.Sqrt(Mathf.Pow(punto.x - Juego.LONGITUD, 2) + Mathf.Pow(punto.z, 2));
            //Controlamos división por 0 por posibles errores de redondeo
            if (radio == 0)
            {
                return 0;
            }
            //Calculamos los grados a girar
            float angulo = (180.0f * incremento) / (Mathf.PI * radio);

            //Giramos el punto
            punteroAuxiliar.transform.RotateAround(puntoRotacion, new Vector3(0, -1, 0), angulo);

            //Si el punto después de girar alcanza la recta, lo sacamos de la curva
            if (punto.z > 0)
            {
                // Only a point that started on the top half can leave the right turn, onto the top
                // straight.
                if (punteroAuxiliar.transform.position.x < Juego.LONGITUD)
                {
                    //Controlamos división por 0 por posibles errores de redondeo
                    if (radio == 0)
                    {
                        return 0;
                    }
                    // Overshoot angle past the exit line x = LONGITUD, measured from +z around the
                    // centre. The point is turned again by the angle minus this overshoot so it
                    // lands on the exit line. The overshoot is returned as arc length,
                    // anguloRadianes·radio.
                    float anguloRadianes = Mathf.Acos(punteroAuxiliar.transform.position.z / Mathf.Sqrt(Mathf.Pow(punteroAuxiliar.transform.position.x - Juego.LONGITUD, 2) + Mathf.Pow(punteroAuxiliar.transform.position.z, 2)));

                    if (anguloRadianes < 0)
                    {
                        anguloRadianes = -anguloRadianes;
                    }

                    //Girando el punto y sacándolo de la curva

                    //Volvemos a colocar el punto donde estaba
                    punteroAuxiliar.transform.position = new Vector3(punto.x, 0.0f, punto.z);
                    //Y lo desplazamos restandole los grados que hemos calculado que tiene que mover
                    punteroAuxiliar.transform.RotateAround(puntoRotacion, new Vector3(0, -1, 0), angulo - (((180 * anguloRadianes) / Mathf.PI)));

                    //Y lo sacamos de la curva
                    punto.x = Juego.LONGITUD;
                    // x is set exactly to LONGITUD, which calculaTrayectoria then treats as
                    // straight while z > 0.
                    punto.z = punteroAuxiliar.transform.position.z;
                    Object.Destroy(punteroAuxiliar);

                    return anguloRadianes * radio;
                }
            }

        }
        else
        {
            puntoRotacion = new Vector3(-Juego.LONGITUD, 0.0f, 0.0f);

            //Calculamos el radio de la vuelta
            float radio = Mathf.Sqrt(Mathf.Pow(punto.x + Juego.LONGITUD, 2) + Mathf.Pow(punto.z, 2));
            //Controlamos división por 0 por posibles errores de redondeo
            if (radio == 0)
            {
                return 0;
            }
            //Calculamos los grados a girar
            float angulo = (180.0f * incremento) / (Mathf.PI * radio);

            //Giramos el punto
            punteroAuxiliar.transform.RotateAround(puntoRotacion, new Vector3(0, -1, 0), angulo);

            //Si el punto después de girar alcanza la recta, lo sacamos de la curva
            if (punto.z < 0)
            {
                // Mirror of the right turn: the exit is on the bottom half, onto the bottom
                // straight, with the overshoot measured from -z.
                if (punteroAuxiliar.transform.position.x > -Juego.LONGITUD)
                {
                    float radioAuxiliar = Mathf.Sqrt(Mathf.Pow(punteroAuxiliar.transform.position.x + Juego.LONGITUD, 2) + Mathf.Pow(punteroAuxiliar.transform.position.z, 2));
                    //Controlamos división por 0 por posibles errores de redondeo
                    if (radioAuxiliar == 0)
                    {
                        return 0;
                    }
                    float anguloRadianes = Mathf.Acos(-punteroAuxiliar.transform.position.z / radioAuxiliar);

                    if (anguloRadianes < 0)
                    {
                        anguloRadianes = -anguloRadianes;
                    }

                    //Girando el punto y sacándolo de la curva

                    //Volvemos a colocar el punto donde estaba
                    punteroAuxiliar.transform.position = new Vector3(punto.x, 0.0f, punto.z);
                    //Y lo desplazamos restandole los grados que hemos calculado que tiene que mover
                    punteroAuxiliar.transform.RotateAround(puntoRotacion, new Vector3(0, -1, 0), angulo - (((180 * anguloRadianes) / Mathf.PI)));

                    //Y lo sacamos de la curva
                    punto.x = -Juego.LONGITUD;
                    // Exactly -LONGITUD with z < 0 is what calculaTrayectoria treats as straight.
                    punto.z = punteroAuxiliar.transform.position.z;
                    Object.Destroy(punteroAuxiliar);

                    return anguloRadianes * radioAuxiliar;
                }
            }
        }

        punto.x = punteroAuxiliar.transform.position.x;
        punto.z = punteroAuxiliar.transform.position.z;
        Object.Destroy(punteroAuxiliar);

        return 0;
    }

    /// <summary>
    /// Builds the four predicted segments of this turn, each velocidadActual·2.5 long, and stores
    /// their end points in finalSegmento. When pintarRayas is set, draws them coloured by danger.
    /// Always sets peligrosidadRueda.
    /// </summary>
    public void calculaTrayectoria(bool pintarRayas = true)
    {
        //Creamos un vector3 auxiliar igual que el punto de donde queremos empezar
        Vector3 punto = new Vector3(cuadriga.transform.position.x, 0.5f, cuadriga.transform.position.z);

        ArrayList raya = null;//Raya de control del evento
        ArrayList rayaCruzarCarril = null;//Raya de cruzar carril en tres segmentos
        ArrayList rayaAux = null;//Auxiliar para cruzar carril

        //Para pintarla lo desplazamos igual que cuando se mueve una cuadriga, cogiendo el último punto como final de la trayectoria
        if (pintarRayas)
        {
            // Painted lines start 10 units ahead of the chariot.
            desplazarPunto(10f, ref punto);
        }
        

        //Calculamos la peligrosidad de la rueda
        this.peligrosidadRueda = 0;
        bool futuroVuelco = false;
        if (vidaRuedaActual[0] == 0 || vidaRuedaActual[1] == 0)//Una rueda rota provoca un vuelco seguro
        {
            futuroVuelco = true;
            // vidaAurigaActual 3 gives 5. A life of 8 or more gives 0.
            peligrosidadRueda = 8 - vidaAurigaActual;//Siempre hace falta un 7 (2 dados)
            if (peligrosidadRueda < 0)
            {
                peligrosidadRueda = 0;
            }
        }
        else if (vidaRuedaActual[0] != vidaRueda || vidaRuedaActual[1] != vidaRueda)//Si alguna rueda está dañada
        {

            int vidaRuedaMenor = -1;
            if (vidaRuedaActual[0] <= vidaRuedaActual[1])
            {
                vidaRuedaMenor = vidaRuedaActual[0];
            }
            else
            {
                vidaRuedaMenor = vidaRuedaActual[1];
            }

            if (estado == 3 && !pintarRayas)//Si el evento pide mantener el equilibrio el tiempo que dure, bajamos la peligrosidad
            {
                // estado 3 while only testing takes 2 off. Integer division truncates toward zero.
                // Lowest wheel 2 at speed 18 gives 6 normally and 4 here, and speed 11 adds
                // (11-14)/2 = -1.
                peligrosidadRueda = (4 - vidaRuedaMenor) + ((int)velocidadActual - 14) / 2;
            }
            else
            {
                peligrosidadRueda = (6 - vidaRuedaMenor) + ((int)velocidadActual - 14) / 2;
            }

            //Si el evento es Bumpy Arena aumentamos la Peligrosidad
            if (Evento.nombre == "bumpy arena")
            {
                ++this.peligrosidadRueda;
            }

            if (peligrosidadRueda < 0)
            {
                peligrosidadRueda = 0;
            }
        }

        //Para cruzar carril y pintar la ruta de 3 segmentos
        bool cuadrigaEnCurvaDelante = false;

        //Va pintando segmento a segmento cada raya
        for (int numeroRaya = 1; numeroRaya <= 4; ++numeroRaya)
        {
            //Recorre el segmento desplazando el punto
            float incremento = this.velocidadActual * 2.5f;

            //Entramos en recuento del segmento en el que estamos
            int segmento = 0;

            int seguridadBucle = 0;
            while (incremento > 0 && seguridadBucle < 99999)
            {
                //Límite de seguridad para no quedarse en un bucle infinito
                seguridadBucle++;

                //Creamos un vector3 auxiliar para desplazarlo y comprobar si el pixel mide más que la largura hasta el muro
                bool giraCurva = false;

                Vector3 puntoAuxiliar = new Vector3(punto.x, punto.y, punto.z);
                //Calculamos el incremento
                if (enSalida && punto.x < (-Juego.LONGITUD - 5))//Carceres
                {
                    incremento = desplazarCarceresPunto(incremento, ref puntoAuxiliar);//Se desplaza hacia los carceres y devuelve el exceso
                }
                else if (enSalida || (punto.x > -Juego.LONGITUD && punto.x < Juego.LONGITUD) || (punto.x == Juego.LONGITUD && punto.z > 0) || (punto.x == -Juego.LONGITUD && punto.z < 0))//Si la cuadriga está en medio del circo
                {
                    // x exactly at ±LONGITUD counts as straight only on a turn's exit side, where
                    // desplazarGiroPunto leaves the point. On the entry side the point goes into
                    // the curve.
                    incremento = desplazarRectoPunto(incremento, ref puntoAuxiliar);//Primero por la recta
                }
                else//Si la cuadriga está en la curva
                {
                    // Curves are walked in steps of velocidadActual/40, 100 steps per segment, so
                    // the curve line gets many vertices. Speed 16 gives 0.4-unit steps of a
                    // 40-unit segment.
                    float incrementoMedio = velocidadActual / 40;
                    float sobranteIncremento = desplazarGiroPunto(incrementoMedio, ref puntoAuxiliar);
                    // Each step is charged in full, less whatever desplazarGiroPunto hands back
                    // after leaving the curve.
                    incremento = incremento - incrementoMedio + sobranteIncremento;
                    if (incremento < 0)
                    {
                        incremento = 0;
                    }
                    giraCurva = true;
                    cuadrigaEnCurvaDelante = true;
                }

                //La condición de que el incremento sea menor del original sirve para el caso de que venga por la recta y le tenga que restar la salida del circo
                //La comprobación de que sea mayor de 0 es para que no cree 3 raya raras en la curva
                if (incremento < velocidadActual * 2.5f && incremento >= 0)
                {
                    if (pintarRayas)//Algunos se prueban y no se pintan las rayas
                    {
                        if (!giraCurva)
                        {
                            // cuadrigaEnCurvaDelante is never reset. After the first curve, every
                            // later straight point goes to rayaCruzarCarril (indice 3), even in
                            // later segments. In the start area they stay on raya.
                            if (enSalida || !cuadrigaEnCurvaDelante)
                            {
                                if (raya == null)
                                {
                                    raya = new ArrayList();

                                    raya.Add(punto);
                                }

                                raya.Add(puntoAuxiliar);
                            }
                            //Caso especial, que haya caído en el centro del segmento y haya que pintar la raya en 3 segmentos
                            else
                            {
                                if (rayaCruzarCarril == null)
                                {
                                    rayaCruzarCarril = new ArrayList();

                                    rayaCruzarCarril.Add(punto);
                                }

                                rayaCruzarCarril.Add(puntoAuxiliar);
                            }
                        }
                        else
                        {
                            if (rayaAux == null)
                            {
                                rayaAux = new ArrayList();

                                rayaAux.Add(punto);
                            }

                            rayaAux.Add(puntoAuxiliar);
                        }
                    }

                    segmento++;


                    //Si hemos llegado a un segmento...
                    punto = puntoAuxiliar;
                    // Only a fully used incremento closes a segment.
                    if (incremento == 0)
                    {
                        finalSegmento[numeroRaya - 1] = new Vector3(puntoAuxiliar.x, puntoAuxiliar.y, puntoAuxiliar.z);
                    }
                }
            }
        }

        //Si hay raya de curva la unimos con la raya anterior y con la de cruzar carril
        if (rayaAux != null)
        {
            // Each line starts with the last point of the previous one, so rayaAux[0] repeats
            // raya's end. Moving rayaAux's second point onto raya and dropping its first makes the
            // two lines share a vertex. The same is done at the other end with rayaCruzarCarril.
            if (raya != null)
            {
                //Añadimos el punto de en medio
                if (rayaAux.Count >= 2)
                {
                    raya.Add(rayaAux[1]);
                }
                rayaAux.RemoveAt(0);
            }

            if (rayaCruzarCarril != null)
            {
                //Añadimos el punto de en medio
                if (rayaAux.Count >= 2)
                {
                    rayaCruzarCarril.Insert(0, rayaAux[rayaAux.Count - 2]);
                }
                rayaAux.RemoveAt(rayaAux.Count - 1);
            }

            //Calculamos la peligrosidad de la CURVA
            int peligrosidadCurva = 0;

            //Excepción al pintar la raya de giro en mitad de una, usando la tabla de control de curva y no de giro
            int posicionCarril = (int)Mathf.Round((this.radioCarril - 15) / 10);
            // posicionCarril is round((radioCarril-15)/10), so radioCarril 45 gives 3. Mathf.Round
            // sends .5 to even, so 20 gives 0. The next table entry is taken only below 7.
            if (estado == 3 && !pintarRayas && posicionCarril < 7)
            {
                peligrosidadCurva = Tablas.peligroCurvas[posicionCarril + 1];
            }
            else
            {
                peligrosidadCurva = Tablas.peligroCurvas[posicionCarril];
            }


            //Si el evento es dusk la cuadriga va riéndose por ahí y desconcentrada, por esto tiene un -1
            if (Evento.nombre == "dusk")
            {
                peligrosidadCurva--;
            }

            // Danger is how far the truncated speed exceeds the table value plus
            // modificadorAurigaActual. Speed 18.6, table 12 and modifier 2 give 4. At or below
            // that, the curve adds nothing.
            if ((int)this.velocidadActual > (peligrosidadCurva + modificadorAurigaActual))
            {
                peligrosidadCurva = ((int)this.velocidadActual) - (peligrosidadCurva + modificadorAurigaActual);
            }
            else
            {
                peligrosidadCurva = 0;
            }

            //Si la rueda está rota y queda averiada de verdad, sumamos los dados
            if (futuroVuelco || peligrosidadCurva == 0)
            {
                // A broken wheel or a safe curve counts the wheel twice. Otherwise the curve and
                // wheel danger are added.
                pintaRaya(ref rayaAux, peligrosidadRueda * 2, 2);
            }
            else
            {
                pintaRaya(ref rayaAux, peligrosidadCurva + peligrosidadRueda, 2);
            }
        }

        if (raya != null)
        {
            pintaRaya(ref raya, this.peligrosidadRueda * 2, 1);//Multiplicamos la peligrosidad por dos porque se realiza independientemente del giro
        }
        if (rayaCruzarCarril != null)
        {
            pintaRaya(ref rayaCruzarCarril, peligrosidadRueda * 2, 3);
        }
    }

    /// <summary>
    /// Draws raya as a new LineRenderer object named "raya"+indice, width 10, coloured by
    /// peligrosidadSegmento. Shader.Find returns null when the shader is not in the build.
    /// </summary>
    private void pintaRaya(ref ArrayList raya, int peligrosidadSegmento, int indice)
    {
        GameObject rayaPintada = new GameObject("raya" + indice);
        LineRenderer lineRenderer = rayaPintada.AddComponent<LineRenderer>();
        lineRenderer.SetWidth(10, 10);

        lineRenderer.material = new Material(Shader.Find("Mobile/Particles/Multiply"));

        Color c = new Color();

        // 0 and -1 are green, 1-3 shade to yellow, 4-6 to orange, and 7-12 darken from red.
        // Anything above 12 or below -1 takes the darkest red.
        if (peligrosidadSegmento == 0 || peligrosidadSegmento == -1)
        {
            //Color verde
            c = new Color(0f, 0.75f, 0f);
        }
        else
        {
            switch (peligrosidadSegmento)
            {
                case 1:
                    //Color del verde al amarillo
                    c = new Color(0.19f, 0.75f, 0f);
                    break;
                case 2:
                    c = new Color(0.38f, 0.75f, 0f);
                    break;
                case 3:
                    c = new Color(0.56f, 0.75f, 0f);
                    break;
                case 4:
                    //Color del amarillo a el naranja
                    c = new Color(0.75f, 0.56f, 0f);
                    break;
                case 5:
                    c = new Color(0.75f, 0.38f, 0f);
                    break;
                case 6:
                    c = new Color(0.75f, 0.19f, 0f);
                    break;
                case 7:
                    //Color del naranja al rojo
                    c = new Color(0.74f, 0.0f, 0f);
                    break;
                case 8:
                    c = new Color(0.67f, 0.0f, 0f);
                    break;
                case 9:
                    c = new Color(0.6f, 0.0f, 0f);
                    break;
                case 10:
                    c = new Color(0.53f, 0.0f, 0f);
                    break;
                case 11:
                    c = new Color(0.46f, 0.0f, 0f);
                    break;
                case 12:
                    c = new Color(0.39f, 0.0f, 0f);
                    break;
                default:
                    c = new Color(0.39f, 0f, 0f);
                    break;
            }
        }
        lineRenderer.SetColors(c, c);

        //Colocamos las líneas
        lineRenderer.SetVertexCount(raya.Count);

        for (int i = 0; i < raya.Count; ++i)
        {
            lineRenderer.SetPosition(i, (Vector3)raya[i]);
        }
    }
    
    /// <summary>
    /// Danger colour if orden were given now. The random parts of the speed formulas use their mean
    /// 0.5. With aceleracionCuadriga 4, OrdenAcelerar adds 4.5 (capped at velocidadMaxima),
    /// OrdenFustigar adds 5 (uncapped) and OrdenFrenar takes 4.5 (floored at 5). Overwrites the
    /// peligrosidadRueda field.
    /// </summary>
    public Color calculaColorPeligrosidadDinamica(string orden)
    {
        Color c = new Color(0f, 0.75f, 0f);

        //Creamos un vector3 auxiliar igual que el punto de donde queremos empezar
        Vector3 puntoAuxiliar = new Vector3(cuadriga.transform.position.x, 0.5f, cuadriga.transform.position.z);

        //peligrosidadCarril se calcula de esta manera
        peligrosidadRueda = 0;
        bool futuroVuelco = false;

        //Alterando la velocidad actual añadimos la futura peligrosidad
        float velocidadOrden = velocidadActual;
        if (orden == "OrdenAcelerar")
        {
            velocidadOrden += aceleracionCuadriga + ((aceleracionCuadriga / 4) * 0.5f);
            if (velocidadOrden > velocidadMaxima)
            {
                velocidadOrden = velocidadMaxima;
            }
        }
        else if (orden == "OrdenFustigar")
        {
            velocidadOrden += aceleracionCuadriga + ((aceleracionCuadriga / 2) * 0.5f);
        }
        else if (orden == "OrdenFrenar")
        {
            velocidadOrden -= aceleracionCuadriga + ((aceleracionCuadriga / 4) * 0.5f);
            if (velocidadOrden < 5f)
            {
                velocidadOrden = 5f;
            }
        }

        if (vidaRuedaActual[0] == 0 || vidaRuedaActual[1] == 0)//Una rueda rota provoca un vuelco seguro
        {
            futuroVuelco = true;
            peligrosidadRueda = 8 - vidaAurigaActual;//Siempre hace falta un 7 (2 dados)
            if (peligrosidadRueda < 0)
            {
                peligrosidadRueda = 0;
            }
        }
        else if (vidaRuedaActual[0] != vidaRueda || vidaRuedaActual[1] != vidaRueda)//Si alguna rueda está dañada
        {
            int vidaRuedaMenor = -1;
            if (vidaRuedaActual[0] <= vidaRuedaActual[1])
            {
                vidaRuedaMenor = vidaRuedaActual[0];
            }
            else
            {
                vidaRuedaMenor = vidaRuedaActual[1];
            }

            // OrdenControlar gets the same 2-point discount as estado 3.
            if (orden == "OrdenControlar")
            {
                peligrosidadRueda = (4 - vidaRuedaMenor) + ((int)velocidadOrden - 14) / 2;
            }
            else
            {
                peligrosidadRueda = (6 - vidaRuedaMenor) + ((int)velocidadOrden - 14) / 2;
            }

            //Si el evento es Bumpy Arena aumentamos la Peligrosidad
            if (Evento.nombre == "bumpy arena")
            {
                ++this.peligrosidadRueda;
            }

            if (peligrosidadRueda < 0)
            {
                peligrosidadRueda = 0;
            }
        }

        //Si la cuadriga se sale de la recta se calcula la peligrosidad de la curva
        bool enArenaSaliendo = false;

        //Va recorriendo segmento a segmento cada raya
        for (int numeroRaya = 1; numeroRaya <= 4 && !enArenaSaliendo; ++numeroRaya)
        {
            //Recorre el segmento desplazando el punto
            float incremento = velocidadOrden * 2.5f;

            // Only straight moves are simulated. The walk stops at the first point that would
            // enter a curve, and then the curve danger is used.
            while (incremento > 0f && !enArenaSaliendo)
            {

                //Creamos un vector3 auxiliar para desplazarlo y comprobar si el pixel mide más que la largura hasta el muro
                Vector3 desplazaPuntoAuxiliar = new Vector3(puntoAuxiliar.x, puntoAuxiliar.y, puntoAuxiliar.z);
                //Calculamos el incremento
                if (enSalida && puntoAuxiliar.x < (-Juego.LONGITUD - 5))//Carceres
                {
                    incremento = desplazarCarceresPunto(incremento, ref desplazaPuntoAuxiliar);//Se desplaza hacia los carceres y devuelve el exceso
                }
                else if (enSalida || (puntoAuxiliar.x > -Juego.LONGITUD && puntoAuxiliar.x < Juego.LONGITUD) || (puntoAuxiliar.x == Juego.LONGITUD && puntoAuxiliar.z > 0) || (puntoAuxiliar.x == -Juego.LONGITUD && puntoAuxiliar.z < 0))//Si la cuadriga está en medio del circo
                {
                    incremento = desplazarRectoPunto(incremento, ref desplazaPuntoAuxiliar);//Primero por la recta
                }
                else//Está saliéndose
                {
                    enArenaSaliendo = true;
                }

                //La condición de que el incremento sea menor del original sirve para el caso de que venga por la recta y le tenga que restar la salida del circo
                if (incremento < (velocidadOrden * 2.5f) && incremento >= 0)
                {
                    puntoAuxiliar = desplazaPuntoAuxiliar;
                }
            }
        }

        int peligrosidadSegmento = 0;
        if (!enArenaSaliendo)
        {
            peligrosidadSegmento = peligrosidadRueda * 2; //Multiplicamos la peligrosidad por dos porque se realiza independientemente del giro
        }
        else//Si el segmento se sale de la recta
        {
            //Calculamos la peligrosidad de la CURVA
            int peligrosidadCurva = 0;

            //Excepción al pintar la raya de giro en mitad de una, usando la tabla de control de curva y no de giro
            int posicionCarril = (int)Mathf.Round((radioCarril - 15) / 10);
            if (orden == "OrdenControlar" && posicionCarril < 7)
            {
                peligrosidadCurva = Tablas.peligroCurvas[posicionCarril + 1];
            }
            else
            {
                peligrosidadCurva = Tablas.peligroCurvas[posicionCarril];
            }


            //Si el evento es dusk la cuadriga va riéndose por ahí y desconcentrada, por esto tiene un -1
            if (Evento.nombre == "dusk")
            {
                peligrosidadCurva--;
            }

            if ((int)velocidadOrden > (peligrosidadCurva + modificadorAurigaActual))
            {
                peligrosidadCurva = ((int)velocidadOrden) - (peligrosidadCurva + modificadorAurigaActual);
            }
            else
            {
                peligrosidadCurva = 0;
            }

            //Si la rueda está rota y queda averiada de verdad, sumamos los dados
            if (futuroVuelco || peligrosidadCurva == 0)
            {
                peligrosidadSegmento = peligrosidadRueda * 2;
            }
            else
            {
                peligrosidadSegmento = peligrosidadCurva + peligrosidadRueda;
            }
        }

        if (peligrosidadSegmento != 0 && peligrosidadSegmento != -1)
        {
            switch (peligrosidadSegmento)
            {
                case 1:
                    //Color del verde al amarillo
                    c = new Color(0.19f, 0.75f, 0f);
                    break;
                case 2:
                    c = new Color(0.38f, 0.75f, 0f);
                    break;
                case 3:
                    c = new Color(0.56f, 0.75f, 0f);
                    break;
                case 4:
                    //Color del amarillo a el naranja
                    c = new Color(0.75f, 0.56f, 0f);
                    break;
                case 5:
                    c = new Color(0.75f, 0.38f, 0f);
                    break;
                case 6:
                    c = new Color(0.75f, 0.19f, 0f);
                    break;
                case 7:
                    //Color del naranja al rojo
                    c = new Color(0.74f, 0.0f, 0f);
                    break;
                case 8:
                    c = new Color(0.67f, 0.0f, 0f);
                    break;
                case 9:
                    c = new Color(0.6f, 0.0f, 0f);
                    break;
                case 10:
                    c = new Color(0.53f, 0.0f, 0f);
                    break;
                case 11:
                    c = new Color(0.46f, 0.0f, 0f);
                    break;
                case 12:
                    c = new Color(0.39f, 0.0f, 0f);
                    break;
                default:
                    c = new Color(0.39f, 0f, 0f);
                    break;
            }
        }

        return c;
    }
    
    /// <summary>
    /// Danger colour at the chariot's current position. enCurvaMio reports whether it was rated as
    /// curve. Overwrites peligrosidadRueda.
    /// </summary>
    public Color calculaColorPeligrosidadActual(ref bool enCurvaMio)
    {
        Color c = new Color(0f, 0.75f, 0f);

        //peligrosidadCarril se calcula de esta manera
        peligrosidadRueda = 0;
        bool futuroVuelco = false;
        if (vidaRuedaActual[0] == 0 || vidaRuedaActual[1] == 0)//Una rueda rota provoca un vuelco seguro
        {
            futuroVuelco = true;
            peligrosidadRueda = 8 - vidaAurigaActual;//Siempre hace falta un 7 (2 dados)
            if (peligrosidadRueda < 0)
            {
                peligrosidadRueda = 0;
            }
        }
        else if (vidaRuedaActual[0] != vidaRueda || vidaRuedaActual[1] != vidaRueda)//Si alguna rueda está dañada
        {
            int vidaRuedaMenor = -1;
            if (vidaRuedaActual[0] <= vidaRuedaActual[1])
            {
                vidaRuedaMenor = vidaRuedaActual[0];
            }
            else
            {
                vidaRuedaMenor = vidaRuedaActual[1];
            }

            if (estado == 3)
            {
                peligrosidadRueda = (4 - vidaRuedaMenor) + ((int)velocidadActual - 14) / 2;
            }
            else
            {
                peligrosidadRueda = (6 - vidaRuedaMenor) + ((int)velocidadActual - 14) / 2;
            }

            //Si el evento es Bumpy Arena aumentamos la Peligrosidad
            if (Evento.nombre == "bumpy arena")
            {
                ++this.peligrosidadRueda;
            }

            if (peligrosidadRueda < 0)
            {
                peligrosidadRueda = 0;
            }
        }

        int peligrosidadSegmento = 0;
        //Si la cuadriga está en recta
        if (enSalida || (dameX() > -Juego.LONGITUD && dameX() < Juego.LONGITUD))
        {
            // Here x exactly at ±LONGITUD counts as curve, unlike in calculaTrayectoria.
            enCurvaMio = false;
            peligrosidadSegmento = peligrosidadRueda * 2;//Multiplicamos la peligrosidad por dos porque se realiza independientemente del giro
        }
        //Si la cuadriga está en curva
        else
        {
            enCurvaMio = true;
            //Calculamos la peligrosidad de la CURVA
            int peligrosidadCurva = 0;

            //Excepción al pintar la raya de giro en mitad de una, usando la tabla de control de curva y no de giro
            int posicionCarril = (int)Mathf.Round((radioCarril - 15) / 10);
            if (estado == 3 && posicionCarril < 7)
            {
                peligrosidadCurva = Tablas.peligroCurvas[posicionCarril + 1];
            }
            else
            {
                peligrosidadCurva = Tablas.peligroCurvas[posicionCarril];
            }


            //Si el evento es dusk la cuadriga va riéndose por ahí y desconcentrada, por esto tiene un -1
            if (Evento.nombre == "dusk")
            {
                peligrosidadCurva--;
            }

            if ((int)velocidadActual > (peligrosidadCurva + modificadorAurigaActual))
            {
                peligrosidadCurva = ((int)velocidadActual) - (peligrosidadCurva + modificadorAurigaActual);
            }
            else
            {
                peligrosidadCurva = 0;
            }

            //Si la rueda está rota y queda averiada de verdad, sumamos los dados
            if (futuroVuelco || peligrosidadCurva == 0)
            {
                peligrosidadSegmento = peligrosidadRueda * 2;
            }
            else
            {
                peligrosidadSegmento = peligrosidadCurva + peligrosidadRueda;
            }
        }

        if (peligrosidadSegmento != 0 && peligrosidadSegmento != -1)
        {
            switch (peligrosidadSegmento)
            {
                case 1:
                    //Color del verde al amarillo
                    c = new Color(0.19f, 0.75f, 0f);
                    break;
                case 2:
                    c = new Color(0.38f, 0.75f, 0f);
                    break;
                case 3:
                    c = new Color(0.56f, 0.75f, 0f);
                    break;
                case 4:
                    //Color del amarillo a el naranja
                    c = new Color(0.75f, 0.56f, 0f);
                    break;
                case 5:
                    c = new Color(0.75f, 0.38f, 0f);
                    break;
                case 6:
                    c = new Color(0.75f, 0.19f, 0f);
                    break;
                case 7:
                    //Color del naranja al rojo
                    c = new Color(0.74f, 0.0f, 0f);
                    break;
                case 8:
                    c = new Color(0.67f, 0.0f, 0f);
                    break;
                case 9:
                    c = new Color(0.6f, 0.0f, 0f);
                    break;
                case 10:
                    c = new Color(0.53f, 0.0f, 0f);
                    break;
                case 11:
                    c = new Color(0.46f, 0.0f, 0f);
                    break;
                case 12:
                    c = new Color(0.39f, 0.0f, 0f);
                    break;
                default:
                    c = new Color(0.39f, 0f, 0f);
                    break;
            }
        }

        return c;
    }

    /// <summary>
    /// Takes puntos of life and returns true only on the hit that brings life to 0. Once finalizado
    /// or at 0, it does nothing and returns false.
    /// </summary>
    public bool quitaVidaAuriga(int puntos)//Devuelve true si ha sido matado
    {
        bool sangre = false;

        if (!finalizado && vidaAurigaActual > 0)
        {
            vidaAurigaActual = vidaAurigaActual - puntos;
            if (vidaAurigaActual < 0)
            {
                vidaAurigaActual = 0;
            }

            // Each 2 points lost cost 1 of modifier, truncated. vidaAuriga 6 down to 3 lowers it
            // by 1.
            modificadorAurigaActual = modificadorAuriga - ((vidaAuriga - vidaAurigaActual) / 2);

            //Comprobamos si se ha quedado atontada
            if (!futuroAtontado && !finalizado && vidaAurigaActual > 0 && !enSalida)
            {
                // Random.Range(0, 7) gives 0-6, and a stun needs a roll above the remaining life.
                // Life 2 is stunned 4 times in 7, and life 6 or more never by the roll. The two
                // named events stun regardless.
                if (UnityEngine.Random.Range(0, 7) > vidaAurigaActual || Evento.nombre == "scorching sun" || (Evento.nombre == "drugged auriga" && esMiJugador))
                {
                    futuroAtontado = true;
                    // The stars are created once and reused while they exist.
                    if (estrellas == null)
                    {
                        estrellas = (GameObject)Object.Instantiate(atontamiento, new Vector3(aurigaCabeza.transform.position.x, 2.9f, aurigaCabeza.transform.position.z), Quaternion.identity);
                    }
                }
            }

            if (vidaAurigaActual == 0)
            {
                sangre = true;
            }
        }

        return sangre;
    }
}

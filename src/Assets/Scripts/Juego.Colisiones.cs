/*
 * Resolves contact between the racing teams in `jugadores` for one tick, and manages wreckage that
 * teams can run into. There are three checks. The frontal check picks which of two close teams is
 * behind, damages horses or a charioteer according to the speed gap, and slows the rear team. The
 * wreck check hits teams that come within 4 units of a GameObject in `listaNaufragia`. The third
 * check lets moving teams run down a charioteer who is on foot. The wreck spawner adds random dead
 * chariots to `listaNaufragia`, so the wreck check also covers them. The shared state is
 * `jugadores` (EQUIPOS entries), `listaNaufragia`, LONGITUD, OVALO and CARRILES, and every hit is
 * logged through addEvento with the tick number passed in.
 */
using System;
using UnityEngine;

public partial class Juego : MonoBehaviour
{

    /// <summary>
    /// For each team, either keeps a team at the start behind the team stored in its
    /// perdedorIndiceGanador, or compares it with every later team to find pairs that are close in
    /// both lane and track position. For each such pair it picks a rear and a front team, applies
    /// damage when the rear one is faster, and lowers the rear team's congelarVelocidad.
    /// </summary>
    private void solucionaColisionesFrontales(int momentoActual)
    {
        for (int j = 0; j < EQUIPOS; j++)
        {
            // Start-grid case, used only on the non-oval track and only when the team has a valid
            // index in perdedorIndiceGanador. Here the gap is measured along X alone, not with the
            // lane geometry used below.
            if (jugadores[j].enSalida && !OVALO && jugadores[j].perdedorIndiceGanador != -1)
            {
                // Positive when the referenced team has a larger X than this one.
                float distanciaTotal = jugadores[jugadores[j].perdedorIndiceGanador].dameX() - jugadores[j].dameX();
                if (distanciaTotal < 16.0f)
                {
                    // A team closing in on the one ahead is held to that team's speed, and
                    // framesCaballos is called after the change.
                    if (jugadores[j].velocidadActual > jugadores[jugadores[j].perdedorIndiceGanador].velocidadActual)
                    {
                        jugadores[j].velocidadActual = jugadores[jugadores[j].perdedorIndiceGanador].velocidadActual;
                        jugadores[j].framesCaballos();
                    }
                    // Slowdown factor: any gap under 12 gives 0.75, otherwise it is gap/16 capped
                    // at 0.9. For example, 14 gives 0.875, and 15 gives 0.9375, which is clamped
                    // to 0.9.
                    if (distanciaTotal < 12.0f)
                    {
                        jugadores[j].congelarVelocidad = 0.75f;
                    }
                    else
                    {
                        jugadores[j].congelarVelocidad = distanciaTotal / 16.0f;
                        if (jugadores[j].congelarVelocidad > 0.9f)
                        {
                            jugadores[j].congelarVelocidad = 0.9f;
                        }
                    }
                }
            }
            else
            {
                // A team at the start on the non-oval track with perdedorIndiceGanador equal to -1
                // meets neither condition and gets no collision handling in this pass.
                if (!jugadores[j].enSalida || OVALO)
                {
                    // Starting at j + 1 visits each unordered pair once, so the rear/front
                    // decision below must be symmetric in i and j.
                    for (int i = j + 1; i < EQUIPOS; i++)
                    {
                        float distanciaRadio = Mathf.Abs(jugadores[j].radioCarril - jugadores[i].radioCarril);
                        // Lane radii less than 9.9 apart count as the same or a neighbouring lane.
                        // Pairs further apart across the track never collide here.
                        if (distanciaRadio < 9.9f)
                        {
                            float distanciaTotal = Mathf.Sqrt(Mathf.Pow(jugadores[j].dameX() - jugadores[i].dameX(), 2) + Mathf.Pow(jugadores[j].dameZ() - jugadores[i].dameZ(), 2));
                            // Removes the lane offset from the straight-line distance, which
                            // leaves the separation along the track. For example, a total distance
                            // of 10 with lanes 6 apart gives sqrt(100 - 36) = 8, which is under
                            // 16, so the pair is handled.
                            float distanciaColision = Mathf.Sqrt(Mathf.Pow(distanciaTotal, 2) - Mathf.Pow(distanciaRadio, 2));
                            if (distanciaColision < 16.0f)
                            {
                                // The default puts j in front and i behind. Each branch below
                                // swaps them only when its test puts j behind.
                                int indiceTrasero = i;
                                int indiceDelantero = j;
                                float radio;
                                // Both teams are on the curve past -LONGITUD. Each angle is
                                // measured from the +Z axis around the curve centre (-LONGITUD,
                                // 0), and the team with the larger angle is taken as the rear one.
                                if ((jugadores[j].dameX() < -LONGITUD) && (jugadores[i].dameX() < -LONGITUD))
                                {
                                    radio = Mathf.Sqrt(Mathf.Pow(jugadores[j].dameX() + LONGITUD, 2) + Mathf.Pow(jugadores[j].dameZ(), 2));
                                    // A team exactly at the curve centre would make the Acos
                                    // argument undefined. The return leaves the whole method, so
                                    // the remaining teams and pairs are not processed this tick.
                                    if (radio == 0)
                                    {
                                        return;
                                    }
                                    float anguloJ = Mathf.Acos(jugadores[j].dameZ() / radio);
                                    radio = Mathf.Sqrt(Mathf.Pow(jugadores[i].dameX() + LONGITUD, 2) + Mathf.Pow(jugadores[i].dameZ(), 2));
                                    if (radio==0)
                                    {
                                        return;
                                    }
                                    float anguloI = Mathf.Acos(jugadores[i].dameZ() / radio);
                                    if (anguloI > anguloJ)
                                    {
                                        indiceTrasero = j;
                                        indiceDelantero = i;
                                    }
                                }
                                else if ((jugadores[j].dameX() > LONGITUD) && (jugadores[i].dameX() > LONGITUD))
                                {
                                    // Same as the other curve, but centred on (LONGITUD, 0) and
                                    // with the comparison reversed, so here the smaller angle
                                    // marks the rear team.
                                    radio = Mathf.Sqrt(Mathf.Pow(jugadores[j].dameX() - LONGITUD, 2) + Mathf.Pow(jugadores[j].dameZ(), 2));
                                    if (radio == 0)
                                    {
                                        return;
                                    }
                                    float anguloJ = Mathf.Acos(jugadores[j].dameZ() / radio);
                                    radio = Mathf.Sqrt(Mathf.Pow(jugadores[i].dameX() - LONGITUD, 2) + Mathf.Pow(jugadores[i].dameZ(), 2));
                                    if (radio == 0)
                                    {
                                        return;
                                    }
                                    float anguloI = Mathf.Acos(jugadores[i].dameZ() / radio);
                                    if (anguloI < anguloJ)
                                    {
                                        indiceTrasero = j;
                                        indiceDelantero = i;
                                    }
                                }
                                else if (jugadores[j].dameZ() < 0)
                                {
                                    // When both teams have negative Z, the smaller X is behind.
                                    // When only j has negative Z, j is taken as behind whenever
                                    // its X is positive.
                                    if (jugadores[i].dameZ() < 0)
                                    {
                                        if (jugadores[j].dameX() < jugadores[i].dameX())
                                        {
                                            indiceTrasero = j;
                                            indiceDelantero = i;
                                        }
                                    }
                                    else
                                    {
                                        if (jugadores[j].dameX() > 0)
                                        {
                                            indiceTrasero = j;
                                            indiceDelantero = i;
                                        }
                                    }
                                }
                                else if (jugadores[i].dameZ() > 0)
                                {
                                    // When both teams have positive Z, the order is reversed: the
                                    // larger X is behind.
                                    if (jugadores[j].dameX() > jugadores[i].dameX())
                                    {
                                        indiceTrasero = j;
                                        indiceDelantero = i;
                                    }
                                }
                                else
                                {
                                    // j has Z of zero or more while i does not. In this case j is
                                    // behind when its X is negative.
                                    if (jugadores[j].dameX() < 0)
                                    {
                                        indiceTrasero = j;
                                        indiceDelantero = i;
                                    }
                                }
                                // An active front team (estado not -1 and not both chariot and
                                // charioteer dead) collides at any separation under 16. An
                                // inactive or fully dead front team collides only under 9, because
                                // the separation is recomputed here with the same formula as
                                // distanciaColision.
                                if (((jugadores[indiceDelantero].estado != -1) && ((!jugadores[indiceDelantero].muertoCuadriga) || (!jugadores[indiceDelantero].muertoAuriga))) ||
                                    (((jugadores[indiceDelantero].estado == -1) || ((jugadores[indiceDelantero].muertoCuadriga) && jugadores[indiceDelantero].muertoAuriga)) &&
                                    (Mathf.Sqrt(Mathf.Pow(distanciaTotal, 2) - Mathf.Pow(distanciaRadio, 2)) < 9.0f)))
                                {
                                    // Damage happens only when the rear team is faster. Each tier
                                    // below compares the speed gap with multiples of the rear
                                    // team's aceleracionCuadriga.
                                    if (jugadores[indiceTrasero].velocidadActual > jugadores[indiceDelantero].velocidadActual)
                                    {
                                        bool abandonado = false;
                                        // When the front chariot is already dead but the team is
                                        // still in play and its charioteer has not escaped, the
                                        // charioteer takes the hit instead of the rear horses.
                                        if (jugadores[indiceDelantero].muertoCuadriga && (jugadores[indiceDelantero].estado != -1) &&
                                            !jugadores[indiceDelantero].escapadoAuriga)
                                        {
                                            // Random.Range with int arguments excludes the
                                            // maximum, so lado is 0 or 1 and is recorded in the
                                            // event text.
                                            int lado = UnityEngine.Random.Range(0, 2);
                                            // Charioteer damage tiers by speed gap: a gap over 2
                                            // accelerations deals 10, over 1 deals 2, and anything
                                            // else deals 1. quitaVidaAuriga returning true is
                                            // logged as a death.
                                            if ((jugadores[indiceTrasero].velocidadActual - jugadores[indiceTrasero].aceleracionCuadriga) > (jugadores[indiceDelantero].velocidadActual))
                                            {
                                                if ((jugadores[indiceTrasero].velocidadActual - jugadores[indiceTrasero].aceleracionCuadriga * 2) > (jugadores[indiceDelantero].velocidadActual))
                                                {
                                                    if (jugadores[indiceDelantero].quitaVidaAuriga(10))
                                                    {
                                                        jugadores[indiceDelantero].addEvento(momentoActual, "muerteAuriga" + '@' + lado);
                                                    }
                                                }
                                                else
                                                {
                                                    if (jugadores[indiceDelantero].quitaVidaAuriga(2))
                                                    {
                                                        jugadores[indiceDelantero].addEvento(momentoActual, "muerteAuriga" + '@' + lado);
                                                    }
                                                    else
                                                    {
                                                        jugadores[indiceDelantero].addEvento(momentoActual, "dañoauriga" + 2 + lado);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (jugadores[indiceDelantero].quitaVidaAuriga(1))
                                                {
                                                    jugadores[indiceDelantero].addEvento(momentoActual, "muerteAuriga" + '@' + lado);
                                                }
                                                else
                                                {
                                                    jugadores[indiceDelantero].addEvento(momentoActual, "dañoauriga" + 1 + lado);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Horse damage to the rear team by speed gap, with a
                                            // as aceleracionCuadriga. A gap of a or less deals
                                            // none, up to 2a hits one random horse, up to 3a hits
                                            // two, up to 4a hits three, and above that hits all
                                            // four. For example, with a = 0.5, rear speed 3.2 and
                                            // front speed 2.0, the gap is 1.2, which lands in the
                                            // two-horse tier.
                                            if ((jugadores[indiceTrasero].velocidadActual - jugadores[indiceTrasero].aceleracionCuadriga) > (jugadores[indiceDelantero].velocidadActual))
                                            {
                                                if ((jugadores[indiceTrasero].velocidadActual - jugadores[indiceTrasero].aceleracionCuadriga * 2) > (jugadores[indiceDelantero].velocidadActual))
                                                {
                                                    if ((jugadores[indiceTrasero].velocidadActual - jugadores[indiceTrasero].aceleracionCuadriga * 3) > (jugadores[indiceDelantero].velocidadActual))
                                                    {
                                                        if ((jugadores[indiceTrasero].velocidadActual - jugadores[indiceTrasero].aceleracionCuadriga * 4) > (jugadores[indiceDelantero].velocidadActual))
                                                        {
                                                            // Every horse with life left loses 1 point.
                                                            // quitaVidaCaballo returning true is logged as that
                                                            // horse's death.
                                                            for (int x = 0; x < 4; x++)
                                                            {
                                                                if (jugadores[indiceTrasero].vidaCaballosActual[x] > 0)
                                                                {
                                                                    if (jugadores[indiceTrasero].quitaVidaCaballo(x, 1))
                                                                    {
                                                                        jugadores[indiceTrasero].addEvento(momentoActual, "muerteCaballo" + '@' + x);
                                                                    }
                                                                    else
                                                                    {
                                                                        jugadores[indiceTrasero].addEvento(momentoActual, "dañocaballofrontal" + '@' + x);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The three-horse tier: one random index is spared
                                                            // and every other living horse loses 1.
                                                            int excepcion = UnityEngine.Random.Range(0, 4);
                                                            for (int x = 0; x < 4; x++)
                                                            {
                                                                if ((x != excepcion) && (jugadores[indiceTrasero].vidaCaballosActual[x] > 0))
                                                                {
                                                                    if (jugadores[indiceTrasero].quitaVidaCaballo(x, 1))
                                                                    { 
                                                                        jugadores[indiceTrasero].addEvento(momentoActual, "muerteCaballo" + '@' + x);
                                                                    }
                                                                    else
                                                                    {
                                                                        jugadores[indiceTrasero].addEvento(momentoActual, "dañocaballofrontal" + '@' + x);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The two-horse tier: one random horse plus the
                                                        // partner chosen in the switch below.
                                                        int excepcion = UnityEngine.Random.Range(0, 4);
                                                        if (jugadores[indiceTrasero].vidaCaballosActual[excepcion] > 0)
                                                        {
                                                            if (jugadores[indiceTrasero].quitaVidaCaballo(excepcion, 1))
                                                            { 
                                                                jugadores[indiceTrasero].addEvento(momentoActual, "muerteCaballo" + '@' + excepcion);
                                                            }
                                                            else
                                                            {
                                                                jugadores[indiceTrasero].addEvento(momentoActual, "dañocaballofrontal" + '@' + excepcion);
                                                            }
                                                        }
                                                        // Partner mapping 0→2, 1→3, 2→3, 3→2. The partner
                                                        // never equals the first index, so two different
                                                        // horses are always chosen. Dead horses are skipped
                                                        // by the life check.
                                                        int excepcion2 = 0;
                                                        switch (excepcion)
                                                        {
                                                            case 0:
                                                                excepcion2 = 2;
                                                                break;
                                                            case 1:
                                                                excepcion2 = 3;
                                                                break;
                                                            case 2:
                                                                excepcion2 = 3;
                                                                break;
                                                            case 3:
                                                                excepcion2 = 2;
                                                                break;
                                                        }
                                                        if (jugadores[indiceTrasero].vidaCaballosActual[excepcion2] > 0)
                                                        {
                                                            if (jugadores[indiceTrasero].quitaVidaCaballo(excepcion2, 1))
                                                            {
                                                                jugadores[indiceTrasero].addEvento(momentoActual, "muerteCaballo" + '@' + excepcion2);
                                                            }
                                                            else
                                                            {
                                                                jugadores[indiceTrasero].addEvento(momentoActual, "dañocaballofrontal" + '@' + excepcion2);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The one-horse tier: a single random horse loses 1
                                                    // if it still has life.
                                                    int excepcion = UnityEngine.Random.Range(0, 4);
                                                    if (jugadores[indiceTrasero].vidaCaballosActual[excepcion] > 0)
                                                    {
                                                        if (jugadores[indiceTrasero].quitaVidaCaballo(excepcion, 1))
                                                        { 
                                                            jugadores[indiceTrasero].addEvento(momentoActual, "muerteCaballo" + '@' + excepcion);
                                                        }
                                                        else
                                                        {
                                                            jugadores[indiceTrasero].addEvento(momentoActual, "dañocaballofrontal" + '@' + excepcion);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (!abandonado)
                                        {
                                            // The rear team drops to the front team's speed so
                                            // that the pair does not overlap on the next tick.
                                            // actualizaVelocidad and framesCaballos are then
                                            // called with the new value.
                                            jugadores[indiceTrasero].velocidadActual = jugadores[indiceDelantero].velocidadActual;
                                            jugadores[indiceTrasero].actualizaVelocidad(false);
                                            jugadores[indiceTrasero].framesCaballos();
                                        }
                                        // On either curve, a rear team in a smaller-radius lane
                                        // than the front team also gets the distance-based
                                        // slowdown, using the same 12/16 thresholds and 0.9 cap as
                                        // above.
                                        if ((jugadores[indiceTrasero].dameX() > LONGITUD) || (jugadores[indiceTrasero].dameX() < -LONGITUD))
                                        {
                                            if (jugadores[indiceTrasero].radioCarril < jugadores[indiceDelantero].radioCarril)
                                            {
                                                if (distanciaColision < 16.0f)
                                                {
                                                    if (distanciaColision < 12.0f)
                                                    {
                                                        jugadores[indiceTrasero].congelarVelocidad = 0.75f;
                                                    }
                                                    else
                                                    {
                                                        jugadores[indiceTrasero].congelarVelocidad = distanciaColision / 16.0f;
                                                        if (jugadores[indiceTrasero].congelarVelocidad > 0.9f)
                                                        {
                                                            jugadores[indiceTrasero].congelarVelocidad = 0.9f;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the rear team is not faster, its speed is left
                                        // alone and only the slowdown factor is applied, for
                                        // example 0.75 for any separation below 12.
                                        if (distanciaColision < 16.0f)
                                        {
                                            if (distanciaColision < 12.0f)
                                            {
                                                jugadores[indiceTrasero].congelarVelocidad = 0.75f;
                                            }
                                            else
                                            {
                                                jugadores[indiceTrasero].congelarVelocidad = distanciaColision / 16.0f;
                                                if (jugadores[indiceTrasero].congelarVelocidad > 0.9f)
                                                {
                                                    jugadores[indiceTrasero].congelarVelocidad = 0.9f;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Checks each team that is in play and not finished against the wrecks in `listaNaufragia`.
    /// ultimaColision holds the wreck last hit, so a team parked on a wreck is not hit again every
    /// tick.
    /// </summary>
    private void solucionaColisionesNaufragia(int momentoActual)
    {
        for (int i = 0; i < EQUIPOS; i++)
        {
            if ((jugadores[i].estado != -1) && (!jugadores[i].finalizado))
            {
                // The last wreck is forgotten only after the team is more than 4 units away from
                // it in the XZ plane. After that the team can collide with the same wreck again.
                if (jugadores[i].ultimaColision != null)
                {
                    Vector3 posicada = jugadores[i].ultimaColision.transform.position;
                    if (Mathf.Sqrt(Mathf.Pow(jugadores[i].dameX() - posicada.x, 2) + Mathf.Pow(jugadores[i].dameZ() - posicada.z, 2)) > 4.0f)
                    {
                        jugadores[i].ultimaColision = null;
                    }
                }
                if (jugadores[i].ultimaColision == null)
                {
                    // The scan runs only while no wreck is remembered. If several wrecks are
                    // within range, resuelveColisionNaufragia runs once per wreck in this pass,
                    // and the last one found is remembered.
                    for (int j = 0; j < listaNaufragia.Count; j++)
                    {
                        Vector3 posicada = ((GameObject)listaNaufragia[j]).transform.position;
                        float distancia = Mathf.Sqrt(Mathf.Pow(jugadores[i].dameX() - posicada.x, 2) + Mathf.Pow(jugadores[i].dameZ() - posicada.z, 2));
                        // The 4-unit radius matches the release distance above. No collision is
                        // resolved when momentoActual is 799.
                        if ((distancia <= 4.0f) && (momentoActual != 799))
                        {
                            jugadores[i].resuelveColisionNaufragia(momentoActual);
                            jugadores[i].ultimaColision = (GameObject)listaNaufragia[j];
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places random dead chariots on the track and registers them in `listaNaufragia`, so the
    /// wreck check treats them as obstacles.
    /// </summary>
    private void colocarCuadrigaUncleanedTrack()
    {
        GameObject nuevaCuadriga = null;
        // With int arguments the maximum is excluded, so cuantas is 2 or 3. The inclusive loop
        // bound then creates 3 or 4 wrecks.
        int cuantas = UnityEngine.Random.Range(2, 4);
        for (int i = 0; i <= cuantas; i++)
        {
            /*x aleatorio*/
            float posX = UnityEngine.Random.value * LONGITUD;
            if (OVALO)
            {
                posX = UnityEngine.Random.Range(0.3f, 1.0f) * LONGITUD;
            }
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                posX = -posX;
            }
            /*z aleatorio*/
            float posZ = 15.0f + 10 * UnityEngine.Random.Range(0, CARRILES);
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                posZ = -posZ;
            }
            Vector3 coordenadas = new Vector3(posX, 0.7f, posZ);
            // Picks one of nine dead-chariot prefabs with equal odds. Every result from 0 to 8 has
            // a case, and each wreck gets a random whole-degree rotation about Y.
            switch (UnityEngine.Random.Range(0, 9))
            {
                case 0:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaLigera1Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 1:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaMedia1Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 2:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaPesada1Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 3:
                    nuevaCuadriga = (GameObject)Instantiate(
                       cuadrigaLigera2Muerta, coordenadas,
                       Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 4:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaMedia2Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 5:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaPesada2Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 6:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaLigera3Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 7:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaMedia3Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
                case 8:
                    nuevaCuadriga = (GameObject)Instantiate(
                        cuadrigaPesada3Muerta, coordenadas,
                        Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
                    break;
            }
            if (nuevaCuadriga != null)
            {
                // Names come out like "cuadrigaMuerta0-3", using the loop index and a fixed suffix
                // of 3.
                nuevaCuadriga.name = "cuadrigaMuerta" + i + "-" + 3;
                listaNaufragia.Add(nuevaCuadriga);
            }
        }
    }

    /// <summary>
    /// A team whose estado is -1 and whose charioteer is still on foot can be run down by any other
    /// team. The charioteer's head position and the lane given by dameRadioCarrilHuida are tested
    /// against every other team's position.
    /// </summary>
    private void solucionaColisionesHuida(int momentoActual)
    {
        for (int j = 0; j < EQUIPOS; j++)
        {
            if ((jugadores[j].estado == -1) && (!jugadores[j].escapadoAuriga) && (!jugadores[j].atropelladoAuriga) && (!jugadores[j].finalizado))
            {
                // -1 from dameRadioCarrilHuida skips the check for this team.
                float radio = jugadores[j].dameRadioCarrilHuida();
                if (radio != -1)
                {
                    for (int i = 0; i < EQUIPOS; i++)
                    {
                        if (j != i)
                        {
                            float distanciaRadio = Mathf.Abs(radio - jugadores[i].radioCarril);
                            if (distanciaRadio < 5.0f)
                            {
                                // Uses the head transform of the fleeing charioteer instead of
                                // dameX/dameZ. The along-track separation is then found the same
                                // way as in the frontal check, but with tighter limits of 5 for
                                // lane gap and 6 for distance.
                                float distanciaTotal = Mathf.Sqrt(Mathf.Pow(jugadores[j].aurigaCabeza.transform.position.x - jugadores[i].dameX(), 2) + Mathf.Pow(jugadores[j].aurigaCabeza.transform.position.z - jugadores[i].dameZ(), 2));
                                float distanciaColision = Mathf.Sqrt(Mathf.Pow(distanciaTotal, 2) - Mathf.Pow(distanciaRadio, 2));
                                if (distanciaColision < 6.0f)
                                {
                                    // Only a hit that quitaVidaAuriga reports as a death logs the
                                    // event and sets atropelladoAuriga. That flag stops the team
                                    // from being checked again.
                                    if (jugadores[j].quitaVidaAuriga(10))
                                    {
                                        jugadores[j].addEvento(momentoActual, "muerteAuriga" + '@' + 0);
                                        jugadores[j].atropelladoAuriga = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /* busca los GameObject's con los tags Respawn y Carpa y los borra */
    private void destruyeRespawn()
    {
        // Unity's Destroy removes objects at the end of the current frame, so they can still be
        // found until then.
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Respawn");
        foreach (GameObject item in gameObjects)
        {
            Destroy(item);
        }
        gameObjects = GameObject.FindGameObjectsWithTag("Carpa");
        foreach (GameObject item in gameObjects)
        {
            Destroy(item);
        }
    }

    /// <summary>
    /// Turns a number from 1 to 17 into its Roman numeral string.
    /// </summary>
    private string dameNumRomano(int num){
        switch (num){
            case 1:
                return "I";
            case 2:
                return "II";
            case 3:
                return "III";
            case 4:
                return "IV";
            case 5:
                return "V";
            case 6:
                return "VI";
            case 7:
                return "VII";
            case 8:
                return "VIII";
            case 9:
                return "IX";
            case 10:
                return "X";
            case 11:
                return "XI";
            case 12:
                return "XII";
            case 13:
                return "XIII";
            case 14:
                return "XIV";
            case 15:
                return "XV";
            case 16:
                return "XVI";
            case 17:
                return "XVII";
            // Any value outside 1–17, including 0 and negative numbers, returns "XVII".
            default: 
                return "XVII";
            }
    }

}

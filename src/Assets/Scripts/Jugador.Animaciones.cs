/*
 * Keeps a chariot driver's on-screen pieces in step with the player's state by swapping prefab
 * instances. Four shared fields hold the pieces: auriga (body), aurigaCabeza (head), aurigaLider
 * (leader overlay) and aurigaColor (tunic colour). Each instance's name holds its variant plus id,
 * and a method replaces a piece only when the current name differs from the one the state needs,
 * so repeated calls in the same state do nothing. colocaAnimaciones handles the head and the main
 * body states; colocaAnimacionesLaterales and colocaAnimacionesLacerar handle sideways movement
 * and lacerating. Body textures are picked from the digit that follows "sin_" in the chariot's
 * name.
 */
using UnityEngine;
using System;

//Clase jugador: gestiona las caracteristicas y el comportamiento del jugador
public partial class Jugador: MonoBehaviour {
	
    //Coloca las animaciones del auriga y de su cabeza
    public void colocaAnimaciones() {
        // Watch state (estado 9). The name check means the watch head is built once on entering
        // the state, not on every call. Without it the head would be destroyed and recreated each
        // time this runs.
        if(this.estado == 9 && aurigaCabeza.name != "AurigaCabezaVigilar" + id) {
            //Ponemos la cabeza del auriga vigilando
            Destroy(aurigaCabeza);
            // The leader overlay is removed only when this player is leader and an overlay exists.
            // It is rebuilt below on top of the new head.
            if(esLider ==true && aurigaLider != null) {
                Destroy(aurigaLider);
            }
            // nivelVidaAuriga picks the head model: 2 is Dorada, 1 is Acero, 0 is Base. Only these
            // three values create a new head.
            switch(nivelVidaAuriga) {
                case 2:
                    // The head sits 4 units behind the chariot on x, at a fixed height of 3. The
                    // leader overlay sits at 3.1, just above it. Example: a chariot at x=10 puts
                    // both at x=6.
                    aurigaCabeza = (GameObject)Instantiate(aurigaCabezasDoradaVigilar,new Vector3(cuadriga.transform.position.x - 4, 3, cuadriga.transform.position.z),Quaternion.identity);
                    if(esLider == true) {
                        aurigaLider = (GameObject)Instantiate(aurigaCabezasCrestaVigilar,new Vector3(cuadriga.transform.position.x - 4, 3.1f, cuadriga.transform.position.z),Quaternion.identity);
                    }
                break;
                case 1:
                    aurigaCabeza = (GameObject)Instantiate(aurigaCabezasAceroVigilar,new Vector3(cuadriga.transform.position.x - 4, 3, cuadriga.transform.position.z),Quaternion.identity);
                    if(esLider == true) {
                        aurigaLider = (GameObject)Instantiate(aurigaCabezasCrestaVigilar,new Vector3(cuadriga.transform.position.x - 4, 3.1f, cuadriga.transform.position.z),Quaternion.identity);
                    }
                break;
                case 0:
                    aurigaCabeza = (GameObject)Instantiate(aurigaCabezasBaseVigilar,new Vector3(cuadriga.transform.position.x - 4, 3, cuadriga.transform.position.z),Quaternion.identity);
                    // Only the Base head takes a hair texture: colorPelo 1, 2 or 3 selects Calva,
                    // Marron or Rubia. Any other value keeps the prefab's own texture.
                    switch(colorPelo) {
                        case 1: aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseVigilarCalva;
                        break;
                        case 2: aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseVigilarMarron;
                        break;
                        case 3: aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseVigilarRubia;
                        break;
                    }
                    // The Base head gets the Cinta overlay, while Dorada and Acero heads get the
                    // Cresta overlay.
                    if(esLider == true) {
                        aurigaLider = (GameObject)Instantiate(aurigaCabezasCintaVigilar,new Vector3(cuadriga.transform.position.x - 4, 3.1f, cuadriga.transform.position.z),Quaternion.identity);
                    }
                break;
            }
            // Rotation is copied from the chariot after the head is placed, because the prefab is
            // created with no rotation.
            aurigaCabeza.transform.eulerAngles = cuadriga.transform.eulerAngles;
            // Renaming marks the piece as the watch variant, so the name check above skips it on
            // later calls.
            aurigaCabeza.name="AurigaCabezaVigilar"+id;
            if(esLider == true) {
                aurigaLider.transform.eulerAngles = cuadriga.transform.eulerAngles;
                aurigaLider.name="AurigaLiderVigilar"+id;
                // The leader overlay takes the tunic colour from aurigaColor, so it matches this
                // player's colour.
                aurigaLider.renderer.material.color = aurigaColor.renderer.material.color;
            }
        }
        else if(aurigaCabeza.name!="AurigaCabeza"+id && this.estado != -1 && estado != 9) {
            // Unlike the watch branch, this keeps the current head height instead of using a fixed
            // 3. The overlay is placed 0.1 above that height.
            float y = aurigaCabeza.transform.position.y;
            //Ponemos la cabeza normal del auriga
            Destroy(aurigaCabeza);
            // Here the overlay is destroyed whenever the player is leader, with no null check.
            // This differs from the watch branch.
            if(esLider == true) {
                Destroy(aurigaLider);
            }
            switch(nivelVidaAuriga) {
                case 2:
                    aurigaCabeza = (GameObject)Instantiate(aurigaCabezasDorada,new Vector3(cuadriga.transform.position.x - 4, y, cuadriga.transform.position.z),Quaternion.identity);
                    if(esLider == true) {
                        aurigaLider = (GameObject)Instantiate(aurigaCabezasCresta,new Vector3(cuadriga.transform.position.x - 4, (y + 0.1f), cuadriga.transform.position.z),Quaternion.identity);
                    }
                break;
                case 1:
                    aurigaCabeza = (GameObject)Instantiate(aurigaCabezasAcero,new Vector3(cuadriga.transform.position.x - 4, y, cuadriga.transform.position.z),Quaternion.identity);
                    if(esLider == true) {
                        aurigaLider = (GameObject)Instantiate(aurigaCabezasCresta,new Vector3(cuadriga.transform.position.x - 4, (y + 0.1f), cuadriga.transform.position.z),Quaternion.identity);
                    }
                break;
                case 0:
                    aurigaCabeza = (GameObject)Instantiate(aurigaCabezasBase,new Vector3(cuadriga.transform.position.x - 4, y, cuadriga.transform.position.z),Quaternion.identity);
                    switch(colorPelo) {
                        case 1: aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseCalva;
                        break;
                        case 2: aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseMarron;
                        break;
                        case 3: aurigaCabeza.renderer.material.mainTexture = aurigaCabezasBaseRubia;
                        break;
                    }
                    if(esLider == true) {
                        aurigaLider = (GameObject)Instantiate(aurigaCabezasCinta,new Vector3(cuadriga.transform.position.x - 4, (y + 0.1f), cuadriga.transform.position.z),Quaternion.identity);
                    }
                break;
            }
            aurigaCabeza.transform.eulerAngles = cuadriga.transform.eulerAngles;
            aurigaCabeza.name="AurigaCabeza"+id;
            if(esLider == true) {
                aurigaLider.transform.eulerAngles = cuadriga.transform.eulerAngles;
                aurigaLider.name="AurigaLider"+id;
                aurigaLider.renderer.material.color = aurigaColor.renderer.material.color;
            }
        }

        //Animacion auriga acelerar
        if(estado == 1) { 
            if(auriga.name != "AurigaAcelerar" + id) {
                Destroy(auriga);
                // Body variants sit on the chariot's own x, with no offset, at height 2.
                auriga = (GameObject)Instantiate(aurigaAcelerar,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="AurigaAcelerar"+id;
                
                // The texture comes from the character right after "sin_". Example: for a chariot
                // named "Cuadriga_sin_2", IndexOf returns 9, so index 13 is read, which is '2',
                // and the Sin2 texture is applied. Characters other than '0' to '3' keep the
                // prefab texture.
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaAcelerarSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaAcelerarSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaAcelerarSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaAcelerarSin3;
                            break;
                    }
                }
            }
        }

        //Animacion auriga controlar
        else if(estado == 3) {
            // Same swap pattern as accelerate, using the control prefab and its textures.
            if(auriga.name != "AurigaControlar" + id) {
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaControlar,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="AurigaControlar"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaControlarSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaControlarSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaControlarSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaControlarSin3;
                            break;
                    }
                }
            }
        }

        //Animacion auriga frenar
        else if(estado == 5) {
            // Same swap pattern as accelerate, using the brake prefab and its textures.
            if(auriga.name != "AurigaFrenar" + id) {
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaFrenar,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="AurigaFrenar"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaFrenarSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaFrenarSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaFrenarSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaFrenarSin3;
                            break;
                    }
                }
            }
        }

        //Animacion auriga fustigar
        else if(estado == 6) {
            // Whipping has two variants keyed on haciaIzquierda, each with its own name. Turning
            // the other way therefore fails the name check for the matching variant, and the body
            // is swapped.
            if(auriga.name != "AurigaFustigar" + id && !(haciaIzquierda)) {
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaFustigar,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="AurigaFustigar"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaFustigarSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaFustigarSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaFustigarSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaFustigarSin3;
                            break;
                    }
                }
            }
            else if(auriga.name != "AurigaFustigarB" + id && haciaIzquierda) {
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaFustigarB,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="AurigaFustigarB"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaFustigarBSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaFustigarBSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaFustigarBSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaFustigarBSin3;
                            break;
                    }
                }
            }
        }

        //Animacion auriga huida por las carceres
        else if(estado == -1) {
            // The flee target destinoCarceres is computed only once, on entering flee, before the
            // old body is destroyed. Its position is needed for the calculation.
            if(auriga.name != "AurigaHuida" + id) {
                // On the straight between -LONGITUD and +LONGITUD, the target is straight out
                // sideways to z = ±(CARRILES*10+15). The sign follows dameZ(). Example: CARRILES 4
                // gives z = ±55.
                if(auriga.transform.position.x >= -(Juego.LONGITUD) && auriga.transform.position.x <= (Juego.LONGITUD)) {
                    if(dameZ() < 0) {
                        destinoCarceres = new Vector3(auriga.transform.position.x, 0.7f, -((Juego.CARRILES*10) + 15));
                    }
                    else {
                        destinoCarceres = new Vector3(auriga.transform.position.x, 0.7f, ((Juego.CARRILES*10) + 15));
                    }
                }
                else if(auriga.transform.position.x < -(Juego.LONGITUD)) {
                    destinoCarceres = new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z)
                        - new Vector3(-(Juego.LONGITUD), 0.7f, 0);

                    destinoCarceres.Normalize();
                    // Example with LONGITUD 100 and CARRILES 4, driver at (-130, 0.7, 40): the
                    // difference is (-30,0,40), normalising gives (-0.6,0,0.8), and times 55 gives
                    // (-33,0,44).
                    destinoCarceres = destinoCarceres * ((Juego.CARRILES*10) + 15);

                    // The centre's x is added back. With OVALO, the circle's z is kept, giving
                    // (-133,0,44) in the example. Otherwise z is forced to ±55 by the sign of
                    // dameZ().
                    if(Juego.OVALO) {
                        destinoCarceres = new Vector3(destinoCarceres.x - Juego.LONGITUD, destinoCarceres.y, destinoCarceres.z);
                    }
                    else if(dameZ() < 0) {
                        destinoCarceres = new Vector3(destinoCarceres.x - Juego.LONGITUD, destinoCarceres.y, -((Juego.CARRILES*10) + 15));
                    }
                    else {
                        destinoCarceres = new Vector3(destinoCarceres.x - Juego.LONGITUD, destinoCarceres.y, ((Juego.CARRILES*10) + 15));
                    }
                }
                else {
                    destinoCarceres = new Vector3(auriga.transform.position.x, 0.7f, auriga.transform.position.z)
                        - new Vector3(Juego.LONGITUD, 0.7f, 0);

                    destinoCarceres.Normalize();
                    destinoCarceres = destinoCarceres * ((Juego.CARRILES*10) + 15);
                    destinoCarceres = new Vector3(destinoCarceres.x + Juego.LONGITUD, destinoCarceres.y, destinoCarceres.z);
                }

                // The flee body is placed at the head's x and z, near the ground at 0.7, not at
                // the chariot.
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaHuida,new Vector3(aurigaCabeza.transform.position.x, 0.7f,
                            aurigaCabeza.transform.position.z),Quaternion.identity);
                auriga.name="AurigaHuida"+id;
                // The body first faces the target, then gets an extra -90 degree yaw on top of the
                // LookAt result.
                auriga.transform.LookAt(destinoCarceres);
                auriga.transform.Rotate(0, -90, 0);
                // The tunic colour is read before aurigaColor is destroyed, so the flee colour
                // piece can reuse it.
                Color colorTunica = aurigaColor.renderer.material.color;
                Destroy(aurigaColor);
                aurigaColor = (GameObject)Instantiate(aurigaColoresHuida,new Vector3(aurigaCabeza.transform.position.x,
                                        0.8f, aurigaCabeza.transform.position.z),Quaternion.identity);
                // The colour piece copies the body's rotation so it faces the same way while
                // fleeing.
                aurigaColor.transform.eulerAngles = auriga.transform.eulerAngles;
                aurigaColor.renderer.material.color = colorTunica;
                aurigaColor.name = "AurigaColoresHuida" + id;
                // Unity defers Destroy to the end of the frame, so the old head's transform can
                // still be read in the Instantiate calls below. The new head goes 4 units further
                // back on x at height 0.9. The leader overlay is removed and not rebuilt while
                // fleeing.
                Destroy(aurigaCabeza);
                if(esLider == true) {
                    Destroy(aurigaLider);
                }
                switch(nivelVidaAuriga) {
                    case 2:
                        aurigaCabeza = (GameObject)Instantiate(aurigaHuidaCabezaDorada,new Vector3(aurigaCabeza.transform.position.x - 4, 0.9f,
                            aurigaCabeza.transform.position.z),Quaternion.identity);
                    break;
                    case 1:
                        aurigaCabeza = (GameObject)Instantiate(aurigaHuidaCabezaAcero,new Vector3(aurigaCabeza.transform.position.x - 4, 0.9f,
                                aurigaCabeza.transform.position.z),Quaternion.identity);
                    break;
                    case 0:
                        aurigaCabeza = (GameObject)Instantiate(aurigaHuidaCabezaBase,new Vector3(aurigaCabeza.transform.position.x - 4, 0.9f,
                                aurigaCabeza.transform.position.z),Quaternion.identity);
                        // Hair texture choice works as for the normal Base head, using the flee
                        // textures.
                        switch(colorPelo) {
                        case 1: aurigaCabeza.renderer.material.mainTexture = aurigaHuidaCabezaBaseCalva;
                        break;
                        case 2: aurigaCabeza.renderer.material.mainTexture = aurigaHuidaCabezaBaseMarron;
                        break;
                        case 3: aurigaCabeza.renderer.material.mainTexture = aurigaHuidaCabezaBaseRubia;
                        break;
                    }
                    break;
                }
                // The flee head follows the body's rotation, not the chariot's, so it faces the
                // escape target.
                aurigaCabeza.transform.eulerAngles = auriga.transform.eulerAngles;
                aurigaCabeza.name="AurigaCabezaHuida"+id;
            }
        }

        //Animacion auriga por defecto
        else if(!muertoCuadriga) {
            if(auriga.name != "Auriga" + id) {
                float y = auriga.transform.position.y;
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaDefecto, new Vector3(cuadriga.transform.position.x, y,
                            cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="Auriga"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaDefectoSin3;
                            break;
                    }
                }
            }
        }

        // In states 6 and 8, every piece's Animacion starting index is reset to 0. The body is
        // reset only when it is the default variant. In all other states, every piece takes
        // indexInicialAuriga, so they stay in step.
        if(estado == 6 || estado == 8) {
            if(auriga.name == "Auriga" + id) {
                auriga.GetComponent<Animacion>().indexInicial = 0;
            }
            aurigaColor.GetComponent<Animacion>().indexInicial = 0;
            aurigaCabeza.GetComponent<Animacion>().indexInicial = 0;
            if(esLider == true && aurigaLider != null) {
                aurigaLider.GetComponent<Animacion>().indexInicial = 0;
            }
        }
        else {
            // This runs on every call, so it overrides any index set when a piece was created
            // earlier in the call.
            auriga.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            aurigaColor.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            aurigaCabeza.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            if(esLider == true && aurigaLider != null) {
                aurigaLider.GetComponent<Animacion>().indexInicial = indexInicialAuriga;
            }
        }
    }
    
    //Coloca las animaciones laterales del auriga
    public void colocaAnimacionesLaterales(int segm) {
        // desplazamientoSegmento[segm] gives the sign of sideways movement in segment segm.
        // Example: estado 4, a positive value and haciaIzquierda true match the outer test but
        // fail the inner one, so nothing changes.
        if(estado == 4 && desplazamientoSegmento[segm] > 0) {
            if(auriga.name != "AurigaDerecha" + id && !(haciaIzquierda)) {
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaDerecha,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                // This method sets the body's starting index itself, because the final index block
                // of colocaAnimaciones does not run here.
                auriga.GetComponent<Animacion>().indexInicial = this.indexInicialAuriga;
                auriga.name="AurigaDerecha"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaDerechaSin3;
                            break;
                    }
                }
            }
        }
        else if(estado == 7 && desplazamientoSegmento[segm] < 0) {
            if(auriga.name != "AurigaIzquierda" + id) {
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaIzquierda,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
				auriga.GetComponent<Animacion>().indexInicial = this.indexInicialAuriga;
                auriga.name="AurigaIzquierda"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaIzquierdaSin3;
                            break;
                    }
                }
            }
        }
        else if(auriga.name != "Auriga" + id) {
            Destroy(auriga);
            auriga = (GameObject)Instantiate(aurigaDefecto, new Vector3(cuadriga.transform.position.x, 2,
                        cuadriga.transform.position.z),Quaternion.identity);
            auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
			auriga.GetComponent<Animacion>().indexInicial = this.indexInicialAuriga;
            auriga.name="Auriga"+id;
            
            if(cuadriga.name.Contains("sin")) {
                switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                    case '0':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin0;
                        break;
                    case '1':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin1;
                        break;
                    case '2':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin2;
                        break;
                    case '3':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin3;
                        break;
                }
            }
        }
    }
    
    //Coloca las animaciones de lacerar
    public void colocaAnimacionesLacerar(bool hayLaceracion) {
        // When lacerating, haciaIzquierda picks the B prefab (named LacerarI) or the normal one
        // (LacerarD). Each has its own name, so changing direction swaps the body.
        if(hayLaceracion) {
            if(haciaIzquierda == true && auriga.name != "AurigaLacerarI" + id) {
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaLacerarB,new Vector3(cuadriga.transform.position.x, 2, cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="AurigaLacerarI"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaLacerarBSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaLacerarBSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaLacerarBSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaLacerarBSin3;
                            break;
                    }
                }
            }
            else if(haciaIzquierda == false && auriga.name != "AurigaLacerarD" + id){
                Destroy(auriga);
                auriga = (GameObject)Instantiate(aurigaLacerar,new Vector3(cuadriga.transform.position.x, 2,
                            cuadriga.transform.position.z),Quaternion.identity);
                auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
                auriga.name="AurigaLacerarD"+id;
                
                if(cuadriga.name.Contains("sin")) {
                    switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                        case '0':
                            auriga.renderer.material.mainTexture = aurigaLacerarSin0;
                            break;
                        case '1':
                            auriga.renderer.material.mainTexture = aurigaLacerarSin1;
                            break;
                        case '2':
                            auriga.renderer.material.mainTexture = aurigaLacerarSin2;
                            break;
                        case '3':
                            auriga.renderer.material.mainTexture = aurigaLacerarSin3;
                            break;
                    }
                }
            }
        }
        else if(auriga.name != "Auriga" + id) {
            Destroy(auriga);
            auriga = (GameObject)Instantiate(aurigaDefecto, new Vector3(cuadriga.transform.position.x, 2, 
                        cuadriga.transform.position.z),Quaternion.identity);
            auriga.transform.eulerAngles = cuadriga.transform.eulerAngles;
            auriga.GetComponent<Animacion>().indexInicial = 0;
            auriga.name="Auriga"+id;

            
            if(cuadriga.name.Contains("sin")) {
                switch(cuadriga.name[cuadriga.name.IndexOf("sin_")+4]) {
                    case '0':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin0;
                        break;
                    case '1':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin1;
                        break;
                    case '2':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin2;
                        break;
                    case '3':
                        auriga.renderer.material.mainTexture = aurigaDefectoSin3;
                        break;
                }
            }
        }
    }
}

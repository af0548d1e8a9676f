/*
 * Manages a fixed group of twelve named scene objects and the models of one of three slots (7, 8
 * and 9). It can destroy that group, lower it to height -1 or raise it to height 1. Lowering can
 * also spawn a "Devolver" object from cambiarDestino. parpadea pulses the scale of the model group
 * picked by the shared fields elementoCambio (0, 1 or 2) and indiceOrigenCambio (7, 8 or 9), and
 * flips the shared flag elementoParpadeanteUp at each bound. Because parpadea leaves the scale
 * wherever the last call stopped, devuelvePosicion must run after the pulsing to restore the rest
 * sizes, and eliminaAuriga clears one slot's data and objects.
 */
using UnityEngine;

public partial class Ciudad : MonoBehaviour {
	
	/// <summary>
	/// Destroys every object in the group that exists. Each name is looked up on its own and
	/// missing ones are skipped, so calling this again, or with only some buttons present, does no
	/// harm. Unity's Destroy takes effect at the end of the frame, so a GameObject.Find for the
	/// same name later in this frame can still return the object.
	/// </summary>
	private void borraBotonesCompra(){
		// The names are built as prefix plus number, for example "ComprarAuriga"+7 gives
		// "ComprarAuriga7". The scene objects must carry these exact names to be found.
		GameObject boton=GameObject.Find("ComprarAuriga"+7);
		if(boton!=null) Destroy(boton);		
		boton=GameObject.Find("ComprarCuadriga"+7);
		if(boton!=null) Destroy(boton);
		boton=GameObject.Find("ComprarCaballos"+7);
		if(boton!=null) Destroy(boton);
		boton=GameObject.Find("ComprarAuriga"+8);
		if(boton!=null) Destroy(boton);		
		boton=GameObject.Find("ComprarCuadriga"+8);
		if(boton!=null) Destroy(boton);
		boton=GameObject.Find("ComprarCaballos"+8);
		if(boton!=null) Destroy(boton);
		boton=GameObject.Find("ComprarAuriga"+9);
		if(boton!=null) Destroy(boton);		
		boton=GameObject.Find("ComprarCuadriga"+9);
		if(boton!=null) Destroy(boton);
		boton=GameObject.Find("ComprarCaballos"+9);
		if(boton!=null) Destroy(boton);

		// These three use only index 4, unlike the rows above, which use slots 7 to 9.
		boton=GameObject.Find("ComprarVeterinario"+4);
		if(boton!=null) Destroy(boton);
		boton=GameObject.Find("ComprarArtesano"+4);
		if(boton!=null) Destroy(boton);
		boton=GameObject.Find("ComprarMedico"+4);
		if(boton!=null) Destroy(boton);
	}

	/// <summary>
	/// Hides the whole group by setting each object's y to -1, and keeps its x and z. When
	/// indiceOrigen is not -1, it first spawns one "Devolver" object that matches orden. The
	/// objects are only moved, not deactivated, so GameObject.Find, which finds only active
	/// objects, can still locate them later in alzaBotonesCompra.
	/// </summary>
	private void hundeBotonesCompra(string orden,int indiceOrigen=-1){
		// The default -1 means "hide only" and spawns nothing. Any other value is used only as the
		// name suffix of the spawned object.
		if(indiceOrigen!=-1){
			GameObject botonCambio=null;
			float profundidad=0f;
			// The depth comes from the field indiceOrigenCambio, not from the indiceOrigen
			// parameter: 7 gives z=35, 8 gives z=25, and any other value gives z=15.
			if(indiceOrigenCambio==7) profundidad=35; else
			if(indiceOrigenCambio==8) profundidad=25; else
				profundidad=15;
			// When orden matches none of the three strings, botonCambio stays null and nothing is
			// spawned, but the group is still lowered below.
			if(orden=="ComprarAuriga"){
				// The x offsets are posX+10 plus 7, 15 or 23 quarters of espacioX, for Auriga,
				// Cuadriga and Caballos. For example, with posX=0 and espacioX=40, the x values
				// are 80, 160 and 240, all at height 4.
				botonCambio=(GameObject)Instantiate(cambiarDestino,new Vector3(posX+10+7*espacioX/4,4,profundidad),Quaternion.identity);
				// Turns the spawned copy half a turn about the vertical axis, from
				// Quaternion.identity to facing the other way.
				botonCambio.transform.Rotate(0f,-180f,0f);
				// The name carries the indiceOrigen parameter, so with orden "ComprarAuriga" and
				// indiceOrigen 8 the object is named "DevolverAuriga8". Code that later looks it
				// up by name must use the same suffix.
				botonCambio.name="DevolverAuriga"+indiceOrigen.ToString();
			} else if(orden=="ComprarCuadriga"){
				botonCambio=(GameObject)Instantiate(cambiarDestino,new Vector3(posX+10+15*espacioX/4,4,profundidad),Quaternion.identity);
				botonCambio.transform.Rotate(0f,-180f,0f);
				botonCambio.name="DevolverCuadriga"+indiceOrigen.ToString();
			} else if(orden=="ComprarCaballos"){
				botonCambio=(GameObject)Instantiate(cambiarDestino,new Vector3(posX+10+23*espacioX/4,4,profundidad),Quaternion.identity);
				botonCambio.transform.Rotate(0f,-180f,0f);
				botonCambio.name="DevolverCaballos"+indiceOrigen.ToString();
			}
		}
		// The same twelve names as in borraBotonesCompra. Missing objects are skipped, and the
		// existing ones are lowered to y=-1.
		GameObject boton=GameObject.Find("ComprarAuriga"+7);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarAuriga"+8);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarAuriga"+9);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCuadriga"+7);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCuadriga"+8);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCuadriga"+9);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCaballos"+7);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCaballos"+8);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCaballos"+9);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);		
		
		boton=GameObject.Find("ComprarVeterinario"+4);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarArtesano"+4);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
		boton=GameObject.Find("ComprarMedico"+4);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, -1,boton.transform.position.z);
	}	
	
	/// <summary>
	/// The inverse of the lowering part of hundeBotonesCompra: it puts each existing object in the
	/// group back at y=1 and keeps its x and z. It neither removes nor creates the "Devolver"
	/// objects.
	/// </summary>
	private void alzaBotonesCompra(){
		GameObject boton=GameObject.Find("ComprarAuriga"+7);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarAuriga"+8);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarAuriga"+9);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCuadriga"+7);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCuadriga"+8);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCuadriga"+9);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCaballos"+7);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCaballos"+8);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarCaballos"+9);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		
		boton=GameObject.Find("ComprarVeterinario"+4);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarArtesano"+4);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
		boton=GameObject.Find("ComprarMedico"+4);
		if(boton!=null) boton.transform.position=new Vector3(boton.transform.position.x, 1,boton.transform.position.z);
	}		
	
	/// <summary>
	/// Moves one step of a back-and-forth scale pulse each time it is called. elementoCambio picks
	/// the kind of model (0 for the auriga group, 1 for the cuadriga, 2 for the caballos), and
	/// indiceOrigenCambio picks the slot. Any value outside 0 to 2, or outside 7 to 9, does
	/// nothing. The single flag elementoParpadeanteUp sets the direction for whichever group is
	/// active.
	/// </summary>
	private void parpadea(){
		switch(elementoCambio){
		case 0:
			// Slot 7 uses the fields with no suffix, slot 8 those ending in 2, and slot 9 those
			// ending in 3.
			switch(indiceOrigenCambio){
			case 7:					
				// The three auriga parts grow and shrink together in x and z by 0.01 per call, and
				// y stays fixed. Only the first part's x is checked against the bounds, so the
				// others follow it in lockstep.
				if(elementoParpadeanteUp){					
					auriga.transform.localScale=new Vector3(auriga.transform.localScale.x+0.01f,auriga.transform.localScale.y,auriga.transform.localScale.z+0.01f);
					aurigaColor.transform.localScale=new Vector3(aurigaColor.transform.localScale.x+0.01f,aurigaColor.transform.localScale.y,aurigaColor.transform.localScale.z+0.01f);
					aurigaCabeza.transform.localScale=new Vector3(aurigaCabeza.transform.localScale.x+0.01f,aurigaCabeza.transform.localScale.y,aurigaCabeza.transform.localScale.z+0.01f);
					// The check uses >= rather than equality, so float drift from adding 0.01 many
					// times still trips it. Going from 0.55 to 1 takes about 45 calls, and the way
					// back down takes the same.
					if(auriga.transform.localScale.x>=1){
						elementoParpadeanteUp=false;
					}
				}else{
					auriga.transform.localScale=new Vector3(auriga.transform.localScale.x-0.01f,auriga.transform.localScale.y,auriga.transform.localScale.z-0.01f);
					aurigaColor.transform.localScale=new Vector3(aurigaColor.transform.localScale.x-0.01f,aurigaColor.transform.localScale.y,aurigaColor.transform.localScale.z-0.01f);
					aurigaCabeza.transform.localScale=new Vector3(aurigaCabeza.transform.localScale.x-0.01f,aurigaCabeza.transform.localScale.y,aurigaCabeza.transform.localScale.z-0.01f);
					// 0.55 is also the rest size that devuelvePosicion sets, so a pulse that
					// starts at rest first shrinks one step below it and then turns back up.
					if(auriga.transform.localScale.x<=0.55){
						elementoParpadeanteUp=true;		
					}
				}
				break;
			case 8:
				if(elementoParpadeanteUp){					
					auriga2.transform.localScale=new Vector3(auriga2.transform.localScale.x+0.01f,auriga2.transform.localScale.y,auriga2.transform.localScale.z+0.01f);
					aurigaColor2.transform.localScale=new Vector3(aurigaColor2.transform.localScale.x+0.01f,aurigaColor2.transform.localScale.y,aurigaColor2.transform.localScale.z+0.01f);
					aurigaCabeza2.transform.localScale=new Vector3(aurigaCabeza2.transform.localScale.x+0.01f,aurigaCabeza2.transform.localScale.y,aurigaCabeza2.transform.localScale.z+0.01f);
					if(auriga2.transform.localScale.x>=1){
						elementoParpadeanteUp=false;
					}
				}else{
					auriga2.transform.localScale=new Vector3(auriga2.transform.localScale.x-0.01f,auriga2.transform.localScale.y,auriga2.transform.localScale.z-0.01f);
					aurigaColor2.transform.localScale=new Vector3(aurigaColor2.transform.localScale.x-0.01f,aurigaColor2.transform.localScale.y,aurigaColor2.transform.localScale.z-0.01f);
					aurigaCabeza2.transform.localScale=new Vector3(aurigaCabeza2.transform.localScale.x-0.01f,aurigaCabeza2.transform.localScale.y,aurigaCabeza2.transform.localScale.z-0.01f);
					if(auriga2.transform.localScale.x<=0.55){
						elementoParpadeanteUp=true;		
					}
				}
				break;
			case 9:
				if(elementoParpadeanteUp){					
					auriga3.transform.localScale=new Vector3(auriga3.transform.localScale.x+0.01f,auriga3.transform.localScale.y,auriga3.transform.localScale.z+0.01f);
					aurigaColor3.transform.localScale=new Vector3(aurigaColor3.transform.localScale.x+0.01f,aurigaColor3.transform.localScale.y,aurigaColor3.transform.localScale.z+0.01f);
					aurigaCabeza3.transform.localScale=new Vector3(aurigaCabeza3.transform.localScale.x+0.01f,aurigaCabeza3.transform.localScale.y,aurigaCabeza3.transform.localScale.z+0.01f);
					if(auriga3.transform.localScale.x>=1){
						elementoParpadeanteUp=false;
					}
				}else{
					auriga3.transform.localScale=new Vector3(auriga3.transform.localScale.x-0.01f,auriga3.transform.localScale.y,auriga3.transform.localScale.z-0.01f);
					aurigaColor3.transform.localScale=new Vector3(aurigaColor3.transform.localScale.x-0.01f,aurigaColor3.transform.localScale.y,aurigaColor3.transform.localScale.z-0.01f);
					aurigaCabeza3.transform.localScale=new Vector3(aurigaCabeza3.transform.localScale.x-0.01f,aurigaCabeza3.transform.localScale.y,aurigaCabeza3.transform.localScale.z-0.01f);
					if(auriga3.transform.localScale.x<=0.55){
						elementoParpadeanteUp=true;		
					}
				}
				break;				
			}			
			break;
		// The cuadriga grows twice as fast in x (0.02) as in z (0.01), which keeps its x:z ratio
		// near 2:1 while it pulses.
		case 1:
			switch(indiceOrigenCambio){
			case 7:			
				if(elementoParpadeanteUp){
					cuadriga.transform.localScale=new Vector3(cuadriga.transform.localScale.x+0.02f,cuadriga.transform.localScale.y,cuadriga.transform.localScale.z+0.01f);
					// The x bounds are 2.0 and 2.5, about 25 steps each way. Starting from the
					// rest size (2.0, 1), z reaches about 1.25 when x hits 2.5.
					if(cuadriga.transform.localScale.x>=2.5){
						elementoParpadeanteUp=false;						
					}
				}else{
					cuadriga.transform.localScale=new Vector3(cuadriga.transform.localScale.x-0.02f,cuadriga.transform.localScale.y,cuadriga.transform.localScale.z-0.01f);
					if(cuadriga.transform.localScale.x<=2.0){
						elementoParpadeanteUp=true;		
					}
				}
				break;
			case 8:			
				if(elementoParpadeanteUp){
					cuadriga2.transform.localScale=new Vector3(cuadriga2.transform.localScale.x+0.02f,cuadriga2.transform.localScale.y,cuadriga2.transform.localScale.z+0.01f);
					if(cuadriga2.transform.localScale.x>=2.5){
						elementoParpadeanteUp=false;						
					}
				}else{
					cuadriga2.transform.localScale=new Vector3(cuadriga2.transform.localScale.x-0.02f,cuadriga2.transform.localScale.y,cuadriga2.transform.localScale.z-0.01f);
					if(cuadriga2.transform.localScale.x<=2.0){
						elementoParpadeanteUp=true;		
					}
				}
				break;
			case 9:			
				if(elementoParpadeanteUp){
					cuadriga3.transform.localScale=new Vector3(cuadriga3.transform.localScale.x+0.02f,cuadriga3.transform.localScale.y,cuadriga3.transform.localScale.z+0.01f);
					if(cuadriga3.transform.localScale.x>=2.5){
						elementoParpadeanteUp=false;						
					}
				}else{
					cuadriga3.transform.localScale=new Vector3(cuadriga3.transform.localScale.x-0.02f,cuadriga3.transform.localScale.y,cuadriga3.transform.localScale.z-0.01f);
					if(cuadriga3.transform.localScale.x<=2.0){
						elementoParpadeanteUp=true;		
					}
				}
				break;				
			}			
			break;
		// All four horses in the chosen array are scaled together. The array needs at least four
		// elements.
		case 2:			
			switch(indiceOrigenCambio){
			case 7:			
				if(elementoParpadeanteUp){
					// x changes by 0.01 and z by 0.003 per call. Starting from the rest size
					// (1.153, 0.261), about 35 steps bring x to 1.5 and z to about 0.366.
					caballos[0].transform.localScale=new Vector3(caballos[0].transform.localScale.x+0.01f,caballos[0].transform.localScale.y,caballos[0].transform.localScale.z+0.003f);
					caballos[1].transform.localScale=new Vector3(caballos[1].transform.localScale.x+0.01f,caballos[1].transform.localScale.y,caballos[1].transform.localScale.z+0.003f);
					caballos[2].transform.localScale=new Vector3(caballos[2].transform.localScale.x+0.01f,caballos[2].transform.localScale.y,caballos[2].transform.localScale.z+0.003f);
					caballos[3].transform.localScale=new Vector3(caballos[3].transform.localScale.x+0.01f,caballos[3].transform.localScale.y,caballos[3].transform.localScale.z+0.003f); 
					
					// Only caballos[0] is checked against the bounds, and the other three horses
					// follow it because they get the same steps.
					if(caballos[0].transform.localScale.x>=1.5){
						elementoParpadeanteUp=false;						
					}
				}else{
					caballos[0].transform.localScale=new Vector3(caballos[0].transform.localScale.x-0.01f,caballos[0].transform.localScale.y,caballos[0].transform.localScale.z-0.003f);
					caballos[1].transform.localScale=new Vector3(caballos[1].transform.localScale.x-0.01f,caballos[1].transform.localScale.y,caballos[1].transform.localScale.z-0.003f);
					caballos[2].transform.localScale=new Vector3(caballos[2].transform.localScale.x-0.01f,caballos[2].transform.localScale.y,caballos[2].transform.localScale.z-0.003f);
					caballos[3].transform.localScale=new Vector3(caballos[3].transform.localScale.x-0.01f,caballos[3].transform.localScale.y,caballos[3].transform.localScale.z-0.003f);
					
					// The lower bound 1.153 equals the rest x that devuelvePosicion sets for the
					// horses.
					if(caballos[0].transform.localScale.x<=1.153){
						elementoParpadeanteUp=true;		
					}
				}
				break;		
			case 8:
				if(elementoParpadeanteUp){
					caballos2[0].transform.localScale=new Vector3(caballos2[0].transform.localScale.x+0.01f,caballos2[0].transform.localScale.y,caballos2[0].transform.localScale.z+0.003f);
					caballos2[1].transform.localScale=new Vector3(caballos2[1].transform.localScale.x+0.01f,caballos2[1].transform.localScale.y,caballos2[1].transform.localScale.z+0.003f);
					caballos2[2].transform.localScale=new Vector3(caballos2[2].transform.localScale.x+0.01f,caballos2[2].transform.localScale.y,caballos2[2].transform.localScale.z+0.003f);
					caballos2[3].transform.localScale=new Vector3(caballos2[3].transform.localScale.x+0.01f,caballos2[3].transform.localScale.y,caballos2[3].transform.localScale.z+0.003f); 
					
					if(caballos2[0].transform.localScale.x>=1.5){
						elementoParpadeanteUp=false;						
					}
				}else{
					caballos2[0].transform.localScale=new Vector3(caballos2[0].transform.localScale.x-0.01f,caballos2[0].transform.localScale.y,caballos2[0].transform.localScale.z-0.003f);
					caballos2[1].transform.localScale=new Vector3(caballos2[1].transform.localScale.x-0.01f,caballos2[1].transform.localScale.y,caballos2[1].transform.localScale.z-0.003f);
					caballos2[2].transform.localScale=new Vector3(caballos2[2].transform.localScale.x-0.01f,caballos2[2].transform.localScale.y,caballos2[2].transform.localScale.z-0.003f);
					caballos2[3].transform.localScale=new Vector3(caballos2[3].transform.localScale.x-0.01f,caballos2[3].transform.localScale.y,caballos2[3].transform.localScale.z-0.003f);
					
					if(caballos2[0].transform.localScale.x<=1.153){
						elementoParpadeanteUp=true;		
					}
				}
				break;
			case 9:
				if(elementoParpadeanteUp){
					caballos3[0].transform.localScale=new Vector3(caballos3[0].transform.localScale.x+0.01f,caballos3[0].transform.localScale.y,caballos3[0].transform.localScale.z+0.003f);
					caballos3[1].transform.localScale=new Vector3(caballos3[1].transform.localScale.x+0.01f,caballos3[1].transform.localScale.y,caballos3[1].transform.localScale.z+0.003f);
					caballos3[2].transform.localScale=new Vector3(caballos3[2].transform.localScale.x+0.01f,caballos3[2].transform.localScale.y,caballos3[2].transform.localScale.z+0.003f);
					caballos3[3].transform.localScale=new Vector3(caballos3[3].transform.localScale.x+0.01f,caballos3[3].transform.localScale.y,caballos3[3].transform.localScale.z+0.003f); 
					
					if(caballos3[0].transform.localScale.x>=1.5){
						elementoParpadeanteUp=false;						
					}
				}else{
					caballos3[0].transform.localScale=new Vector3(caballos3[0].transform.localScale.x-0.01f,caballos3[0].transform.localScale.y,caballos3[0].transform.localScale.z-0.003f);
					caballos3[1].transform.localScale=new Vector3(caballos3[1].transform.localScale.x-0.01f,caballos3[1].transform.localScale.y,caballos3[1].transform.localScale.z-0.003f);
					caballos3[2].transform.localScale=new Vector3(caballos3[2].transform.localScale.x-0.01f,caballos3[2].transform.localScale.y,caballos3[2].transform.localScale.z-0.003f);
					caballos3[3].transform.localScale=new Vector3(caballos3[3].transform.localScale.x-0.01f,caballos3[3].transform.localScale.y,caballos3[3].transform.localScale.z-0.003f);
					
					if(caballos3[0].transform.localScale.x<=1.153){
						elementoParpadeanteUp=true;		
					}
				}
				break;				
			}	
			break;
		}
	}
	
	/// <summary>
	/// Snaps the group chosen by elementoCambio and indiceOrigenCambio back to its rest x and z and
	/// keeps y. The rest values equal the lower x bounds that parpadea turns at. It does not reset
	/// elementoParpadeanteUp, so a later pulse resumes in whatever direction the flag was last
	/// left.
	/// </summary>
	private void devuelvePosicion(){
		switch(elementoCambio){
		case 0:
			if(indiceOrigenCambio==7){
				// Unlike parpadea, the branches here test only for 7 and 8, so any other
				// indiceOrigenCambio resets the slot-3 objects.
				auriga.transform.localScale=new Vector3(0.55f,auriga.transform.localScale.y,0.55f);
				aurigaColor.transform.localScale=new Vector3(0.55f,aurigaColor.transform.localScale.y,0.55f);
				aurigaCabeza.transform.localScale=new Vector3(0.55f,aurigaCabeza.transform.localScale.y,0.55f);
			}else if(indiceOrigenCambio==8){
				auriga2.transform.localScale=new Vector3(0.55f,auriga2.transform.localScale.y,0.55f);
				aurigaColor2.transform.localScale=new Vector3(0.55f,aurigaColor2.transform.localScale.y,0.55f);
				aurigaCabeza2.transform.localScale=new Vector3(0.55f,aurigaCabeza2.transform.localScale.y,0.55f);				
			}else{
				auriga3.transform.localScale=new Vector3(0.55f,auriga3.transform.localScale.y,0.55f);
				aurigaColor3.transform.localScale=new Vector3(0.55f,aurigaColor3.transform.localScale.y,0.55f);
				aurigaCabeza3.transform.localScale=new Vector3(0.55f,aurigaCabeza3.transform.localScale.y,0.55f);	
			}
			break;
		case 1:
			if(indiceOrigenCambio==7){
				// The rest size is (2.0, 1), which matches the 2:1 ratio that the pulse keeps.
				cuadriga.transform.localScale=new Vector3(2.0f,cuadriga.transform.localScale.y,1f);
			}else if(indiceOrigenCambio==8){
				cuadriga2.transform.localScale=new Vector3(2.0f,cuadriga2.transform.localScale.y,1f);
			}else{
				cuadriga3.transform.localScale=new Vector3(2.0f,cuadriga3.transform.localScale.y,1f);
			}		
			break;
		case 2:			
			if(indiceOrigenCambio==7){
				// The rest size for each of the four horses is x=1.153, z=0.261.
				caballos[0].transform.localScale=new Vector3(1.153f,caballos[0].transform.localScale.y,0.261f);
				caballos[1].transform.localScale=new Vector3(1.153f,caballos[1].transform.localScale.y,0.261f);
				caballos[2].transform.localScale=new Vector3(1.153f,caballos[2].transform.localScale.y,0.261f);
				caballos[3].transform.localScale=new Vector3(1.153f,caballos[3].transform.localScale.y,0.261f);
			}else if(indiceOrigenCambio==8){
				caballos2[0].transform.localScale=new Vector3(1.153f,caballos2[0].transform.localScale.y,0.261f);
				caballos2[1].transform.localScale=new Vector3(1.153f,caballos2[1].transform.localScale.y,0.261f);
				caballos2[2].transform.localScale=new Vector3(1.153f,caballos2[2].transform.localScale.y,0.261f);
				caballos2[3].transform.localScale=new Vector3(1.153f,caballos2[3].transform.localScale.y,0.261f);	
			}else{
				caballos3[0].transform.localScale=new Vector3(1.153f,caballos3[0].transform.localScale.y,0.261f);
				caballos3[1].transform.localScale=new Vector3(1.153f,caballos3[1].transform.localScale.y,0.261f);
				caballos3[2].transform.localScale=new Vector3(1.153f,caballos3[2].transform.localScale.y,0.261f);
				caballos3[3].transform.localScale=new Vector3(1.153f,caballos3[3].transform.localScale.y,0.261f);	
			}						
			break;
		}
	}
		
	/// <summary>
	/// Clears the auriga slot chosen by indiceOrigenCambio. It resets that slot's e and c to -1,
	/// colorPelo to 0 and nombre to empty, and destroys the slot's three auriga objects. For an
	/// index other than 7 to 9, no slot is cleared, but the lookups below still run with that
	/// index.
	/// </summary>
	private void eliminaAuriga(){
		switch(indiceOrigenCambio){
		case 7:
			// -1 in e and c marks the slot as empty. Code that reads these fields is expected to
			// treat -1 that way.
			e=-1;
			c=-1;
			colorPelo=0;
			nombre=string.Empty;
			Destroy(auriga);
			Destroy(aurigaColor);
			Destroy(aurigaCabeza);
			break;
		case 8:
			e2=-1;
			c2=-1;
			colorPelo2=0;
			nombre2=string.Empty;
			Destroy(auriga2);
			Destroy(aurigaColor2);
			Destroy(aurigaCabeza2);
			break;
		case 9:
			e3=-1;
			c3=-1;
			colorPelo3=0;
			nombre3=string.Empty;
			Destroy(auriga3);
			Destroy(aurigaColor3);
			Destroy(aurigaCabeza3);
			break;
		}
		// Removes the two pairs of objects tied to the slot, whose names end in "a" or "b", for
		// example "Estrella7a" and "Corazon7b". Each one is destroyed only if it is found.
		GameObject mejora=GameObject.Find("Estrella"+indiceOrigenCambio+"a");
		if(mejora!=null) Destroy(mejora);
		mejora=GameObject.Find("Corazon"+indiceOrigenCambio+"a");
		if(mejora!=null) Destroy(mejora);
		mejora=GameObject.Find("Estrella"+indiceOrigenCambio+"b");
		if(mejora!=null) Destroy(mejora);
		mejora=GameObject.Find("Corazon"+indiceOrigenCambio+"b");
		if(mejora!=null) Destroy(mejora);
	}
}

/*
 * Scales a GUITexture's pixel inset position and size once, in Awake, by the smaller of the
 * screen's width and height ratios to the 960x600 base.
 */
using UnityEngine;

public class ResizeGUITexture : Resize {

	private float porcWidth;
	private float porcHeight;
	private float finalPorc;
	
	private Rect rectObj;
	
	//Atualiza ao iniciar na porcentagem universal
	void Awake ()
	{
		rectObj = transform.guiTexture.pixelInset;
		
		porcWidth = Screen.width / width;
		porcHeight = Screen.height / height;
		
		// E.g. on 800x600 the ratios are about 0.83 and 1, so every inset value shrinks to about
		// 0.83 of its size.
		finalPorc = porcWidth > porcHeight ? porcHeight : porcWidth; 
		
		transform.guiTexture.pixelInset = new Rect(rectObj.x * finalPorc, rectObj.y * finalPorc, rectObj.width * finalPorc, rectObj.height * finalPorc);
	}
}

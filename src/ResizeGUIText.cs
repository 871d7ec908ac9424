/*
 * Scales a GUIText's pixel offset and font size once, in Awake, by the smaller of the screen's
 * width and height ratios to the 960x600 base, keeping proportions.
 */
using UnityEngine;

public class ResizeGUIText : Resize {

	private float porcWidth;
	private float porcHeight;
	private float finalPorc;
	
	private Vector2 vectObj;
	private int fontSizeObj;
	
	//Atualiza ao iniciar na porcentagem universal
	void Awake ()
	{
		vectObj = transform.guiText.pixelOffset;
		fontSizeObj = transform.guiText.fontSize;
		
		porcWidth = Screen.width / width;
		porcHeight = Screen.height / height;
		
		// E.g. on 1920x1080 the ratios are 2 and 1.8, so 1.8 is used and font size 20 becomes 36.
		finalPorc = porcWidth > porcHeight ? porcHeight : porcWidth; 
		
		transform.guiText.pixelOffset = new Vector2(vectObj.x * finalPorc, vectObj.y * finalPorc);
		transform.guiText.fontSize = (int)(fontSizeObj * finalPorc);
	}
	void Update ()
	{

	}
}

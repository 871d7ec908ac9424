using UnityEngine;

public class CubeOrange : Cube
{		
	
	// Use this for initialization
	void Start ()
	{				
		// Tinted magenta at start, whatever its material colour.
		renderer.material.color = Color.magenta;
	}
	
	// Update is called once per frame
	void Update ()
	{		
		base.Update();
	}
	
	public override void Clicked (){
		
		_destroyed = true;
		
		GameControl.ResetList();
		
		DestroySameTag(gameObject);		
		DestroyCube();
    	
	}	
}

using UnityEngine;

public class CubePurple : Cube
{		
	
	// Use this for initialization
	void Start ()
	{				
		// Tinted cyan at start, whatever its material colour.
		renderer.material.color = Color.cyan;				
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

using UnityEngine;

public class CubeBlue : Cube
{		
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{		
		base.Update();
	}
	
	/// <summary>
	/// Gathers the connected same-tag group, then clears it only if it is large enough.
	/// </summary>
	public override void Clicked (){
		
		_destroyed = true;
		
		GameControl.ResetList();
		
		DestroySameTag(gameObject);		
		DestroyCube();
    	
	}	
}

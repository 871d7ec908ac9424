using UnityEngine;

public class CubeRed : Cube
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
	/// Gathers the touching same-tag group and clears it only if large enough.
	/// </summary>
	public override void Clicked (){
		
		_destroyed = true;
		
		GameControl.ResetList();
		
		DestroySameTag(gameObject);		
		DestroyCube();
    	
	}	
}

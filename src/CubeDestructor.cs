using UnityEngine;

public class CubeDestructor : Cube
{			
	// Use this for initialization
	void Start ()
	{			
		
		// On spawn, clears every cube with a listed tag, including itself, and cancels the clock
		// effect.
		GameControl.ResetList();
		
		foreach(string t in CubeControl.GetTagCubes()){
			DestroySameTag(t);
		}		
		
		_destroyed  = true;
		GameControl.AddCubes(gameObject);
		
		_destroyed = true;
		
		GameControl.cubeClockActive = 0;		
		
		DestroyCube(0, true);		
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{		
		base.Update();
	}	
	
	public override void Clicked (){
	}	
}

using UnityEngine;

public class CubeBomb : Cube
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
	
	public override void Clicked (){									
		_destroyed = true;
		GameControl.ResetList ();
		// With no caller, clears itself and its neighbours regardless of group size.
		DestroyAround();		
	}	
}

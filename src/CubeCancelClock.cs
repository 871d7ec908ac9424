/*
 * On creation stops any running clock, then destroys every cube sharing its tag, together with
 * itself, as one batch.
 */
using UnityEngine;

public class CubeCancelClock : Cube
{
	void Start ()
	{	
		
		GameControl.cubeClockActive = 0;
		GameControl.ResetList();
		DestroySameTag(gameObject.tag);
		GameControl.AddCubes(gameObject);
		_destroyed = true;
		
		DestroyCube(0, true);
	}
	
	// Update is called once per frame
	void Update ()
	{					
		base.Update();		
	}	
}

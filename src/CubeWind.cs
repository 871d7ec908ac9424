using UnityEngine;
using System;

public class CubeWind : Cube
{		
	
	// Use this for initialization
	void Start ()
	{				
		renderer.material.color = Color.grey;	
	}
	
	// Update is called once per frame
	void Update ()
	{		
		base.Update();		
	}
	
	void OnCollisionEnter(Collision collision)
    {
		// Removes itself when it touches "Finish"; taps do nothing.
		if(collision.gameObject.tag.Equals("Finish")){
			GameControl.ResetList();		
			GameControl.AddCubes(gameObject);
			DestroyCube(0, true);
		}
    }	
	
	public override void Clicked (){		
	}	
}

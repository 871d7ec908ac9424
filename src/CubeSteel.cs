using UnityEngine;

public class CubeSteel : Cube
{		
	
	// Use this for initialization
	void Start ()
	{	
		renderer.material.color = Color.black;
	}
	
	// Update is called once per frame
	void Update ()
	{		
		base.Update();		
	}
	
	/// <summary>
	/// Taps do nothing; this cube is tinted black at start.
	/// </summary>
	public override void Clicked (){
	}	
}

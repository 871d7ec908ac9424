/*
 * Parachute cube that, while the game runs, counts 3.75 seconds down through its materials; on
 * timeout it adds one to Respawn.createCubeLine and destroys itself, whereas a click destroys it
 * without that increment.
 */
using UnityEngine;

public class CubeParachute : Cube
{	
	
	public Material parachute;
	public Material parachute1;
	public Material parachute2;
	public Material parachute3;
	public Material parachute4;
	public Material parachute5;
	
	/// <summary>
	/// Seconds left; bands of 0.75 s select the material in the same way as the clock cube.
	/// </summary>
	private float time = 3.75f;
	
	// Use this for initialization
	void Start ()
	{		
	}
	
	// Update is called once per frame
	void Update ()
	{		
		if(!GameStatus.theEnd && !GameStatus.paused )	
		{
			base.Update();
			
			Material currentM = null; 
			if(time <= 0){					
				currentM = parachute;
				Respawn.createCubeLine+=1;
				_destroyed = true;
				DestroyThis();
			}else if(time > 0 && time <= 0.75){
				currentM = parachute1;
			}else if(time > 0.75 && time <= 1.5f){
				currentM = parachute2;
			}else if(time > 1.5 && time <= 2.25f){
				currentM = parachute3;
			}else if(time > 2.25f && time <= 3){
				currentM = parachute4;
			}else{
				currentM = parachute5;
			}										
			
			renderer.material = currentM;
			
			time -= Time.deltaTime;
		}else{
			
		}
	}	
	
	/// <summary>
	/// Destroys only this cube as its own batch; count 0 always passes the size check.
	/// </summary>
	public void DestroyThis(){
		GameControl.ResetList();
		GameControl.AddCubes(gameObject);
		DestroyCube(0, false);
	}
	
	public override void Clicked (){				
		_destroyed = true;
		DestroyThis();		
	}	
}

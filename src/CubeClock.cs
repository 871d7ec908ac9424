/*
 * Clock cube that sets the GameControl clock timer to 3.75 seconds on start, steps through its
 * materials as its own timer runs down, then destroys itself alone; its audio stays enabled only
 * while the game runs.
 */
using UnityEngine;

public class CubeClock : Cube
{	
	
	public Material clock;
	public Material clock1;
	public Material clock2;
	public Material clock3;
	public Material clock4;
	public Material clock5;
	
	private float time = 3.75f;
	private AudioSource _audioSource;
	
	// Use this for initialization
	void Start ()
	{	
		_audioSource = gameObject.GetComponent<AudioSource>();
		_audioSource.enabled = false;
		GameControl.cubeClockActive = time;
	}
	
	// Update is called once per frame
	void Update ()
	{		
		if(!GameStatus.theEnd && !GameStatus.paused )	
		{
			base.Update();		
			if(!_audioSource.isPlaying){
				_audioSource.enabled = true;
			}
			Material currentM = null; 
			// Materials change every 0.75 s: above 3 shows clock5, 2.25 to 3 clock4, and so on
			// down to clock1 for 0 to 0.75 and clock at 0 or below.
			if(time <= 0){
				currentM = clock;
				GameControl.ResetList();
				GameControl.AddCubes(gameObject);						
				_destroyed = true;
				// Count 0 always passes the size check, so this lone cube is destroyed.
				DestroyCube(0, false);
			}else if(time > 0 && time <= 0.75){
				currentM = clock1;
			}else if(time > 0.75 && time <= 1.5f){
				currentM = clock2;
			}else if(time > 1.5 && time <= 2.25f){
				currentM = clock3;
			}else if(time > 2.25f && time <= 3){
				currentM = clock4;
			}else{
				currentM = clock5;
			}										
			
			renderer.material = currentM;
			
			time -= Time.deltaTime;
		}else{
			_audioSource.enabled = false;
		}
	}	
	
	public override void Clicked (){			
	}	
}

/*
 * Scene driver for a running round: each frame it either handles clicks or, while the clock timer
 * is positive, sways the camera and counts the timer down instead; it also dims the effect light
 * during bonus time and brightens it afterwards. A coroutine polls every 0.02 s and shows the end
 * screen once the game is over or the mission is complete.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameControl : MonoBehaviour
{								
	/// <summary>
	/// Batch list that cube scripts fill and destroy; null until ResetList runs, which AddCubes
	/// needs first.
	/// </summary>
	public static List<GameObject> lstCubes;
	private float time;
	public Light effectLight;
	private Color c;
	public static float cubeClockActive = 0;
	public TheEnd _theEnd;	
	private bool moveRight = false;
	
	// Use this for initialization
	void Start ()
	{			
		StartCoroutine(VerifyGameOver());
	}
	
	// Update is called once per frame
	void Update ()
	{				
		if(!GameStatus.theEnd && !GameStatus.paused) {
			
			if(cubeClockActive <= 0){
				ClickControl.Down();
			}else{
				SwingCamera();
				cubeClockActive -= Time.deltaTime;				
				// Straightens the camera once the clock timer expires.
				if(cubeClockActive <= 0 ){
					transform.localRotation = Quaternion.identity;
				}
			}
			
			if(Respawn.cubeBonusTime > 0){					
				// Held at zero for the whole bonus time.
				Respawn.createCubeLine = 0;
				Respawn.cubeBonusTime-= Time.deltaTime;				
				if(effectLight.color.r > 0){										
					c = effectLight.color;
					c.r -= Time.deltaTime;
					c.g -= Time.deltaTime;
					c.b -= Time.deltaTime;
					effectLight.color = c;
				}
			}else{				
				if(effectLight.color.r < 1){
					c = effectLight.color;
					c.r += Time.deltaTime;
					c.g += Time.deltaTime;
					c.b += Time.deltaTime;
					effectLight.color = c;
				}	
			}
		}
	}
	
	IEnumerator VerifyGameOver()
	{
		while(true){
			if(GameStatus.gameOver || GameStatus.MissionCompleted()){
				GameStatus.theEnd = true;
				_theEnd.GameOver();
				break;
			}
			yield return new WaitForSeconds(0.02f);		
		}
	}
	
	/// <summary>
	/// Swings between quaternion z values of about ±0.005, turning 0.25 degrees per frame and
	/// reversing at each bound.
	/// </summary>
	void SwingCamera(){

		if(transform.localRotation.z >=0.005){
			moveRight = false;
		}else if(transform.localRotation.z <= -0.005){
			moveRight = true;
		}
		
		if(moveRight){
			transform.Rotate(new Vector3(0,0,0.25f));	
		}else{
			transform.Rotate(new Vector3(0,0,-0.25f));
		}
	}
	
	public static void ResetList() {		
		lstCubes = new List<GameObject>();  
	}
	
	/// <summary>
	/// Returns true for an object not yet listed, even a Finish-tagged one that is skipped, and
	/// false for a repeat; callers use true to keep spreading.
	/// </summary>
	public static bool AddCubes(GameObject go){
		if (lstCubes.IndexOf(go) < 0){											
			if(!go.tag.Equals("Finish")){
				lstCubes.Add(go);		
			}
			return true;
		}else{
			return false;
		}		
	}
}

/*
 * Star cube that every half second shows a random colour taken from the registered colour cubes,
 * not repeating the previous one when more than one tag exists; clicking it destroys every scene
 * object with the shown colour tag plus itself.
 */
using UnityEngine;
using System;

public class CubeStar : Cube
{		
	private float time;
	private float changeTime = 0.5f;
	private string currentTag;
	public string lastTag;
	
	public Material star;
	public Material starBlue;
	public Material starYellow;
	public Material starGreen;
	public Material starRed;
	public Material starOrange;
	public Material starPurple;
	
	public GameObject particleCube;
	
	public string[] lstColorsCube;
	
	// Use this for initialization	
	void Start ()
	{
		// Starting at changeTime makes the first Update pick a colour at once.
		time = changeTime;
		lstColorsCube = CubeControl.GetTagCubesColors();
	}
	
	// Update is called once per frame
	void Update ()
	{		
		base.Update();							
		
		if(time >= changeTime){
			time = 0;
			do{			
				// Tags repeat per registered colour cube, so a colour with more registered cubes
				// is picked more often.
				currentTag = lstColorsCube[new System.Random().Next( 0, lstColorsCube.Length )];
			}while(currentTag == lastTag && lstColorsCube.Length > 1); 
			lastTag = currentTag;
			transform.renderer.material = SortMaterialByTag(currentTag);
		}
		
		time += UnityEngine.Time.deltaTime;
	}
	
	 /// <summary>
	 /// Checks substrings in this order and falls back to star; a tag containing two colour names
	 /// gets the first one listed.
	 /// </summary>
	 public Material SortMaterialByTag(string tag){		
		if(tag.Contains("Red")){
			return starRed;
		}else if(tag.Contains("Blue")){
			return starBlue;
		}else if(tag.Contains("Yellow")){
			return starYellow;
		}else if(tag.Contains("Green")){
			return starGreen;
		}else if(tag.Contains("Orange")){
			return starOrange;
		}else if(tag.Contains("Purple")){
			return starPurple;
		}	
		
		return star;
	}
	
	public override void Clicked (){
		
		_destroyed = true;
		
		GameControl.ResetList();
		
		DestroySameTag(currentTag);		
		GameControl.AddCubes(gameObject);
		DestroyCube(0, true);
	}	
}

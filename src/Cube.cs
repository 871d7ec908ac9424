/*
 * CubeControl records each spawned cube with its spawn data in a static registry that other
 * scripts read for tags. Cube is the base behaviour: it tracks touching objects through
 * collisions, spreads a destroy request across touching cubes by SendMessage while gathering them
 * into the shared GameControl.lstCubes, then destroys that batch with coins, text, particles and
 * mission counts. Subclasses start each batch with GameControl.ResetList.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class CubeControl{
	public GameObject cube;		
	public int random;
	public bool trap;
	
	public bool colorCube;
	public int amountForMission;
	
	public CubeControl(GameObject cube, int random, bool colorCube, int amountForMission){
		this.cube = cube;
		this.random = random;
		this.trap = false;
		this.colorCube = colorCube;
		this.amountForMission = amountForMission;
	}
	
	public CubeControl(GameObject cube, int random, bool trap = false){
		this.cube = cube;
		this.random = random;
		this.trap = trap;		
		this.colorCube = false;
		this.amountForMission = 0;
	}
	
	/// <summary>
	/// ResetList replaces this registry with a new empty list rather than clearing it.
	/// </summary>
	public static List<CubeControl> lstCubeControl = new List<CubeControl>();		
	
	public static void ResetList() {	
		lstCubeControl = new List<CubeControl> ();  
	}
	
	/// <summary>
	/// One tag per colour entry, so a tag repeats once for each registered colour cube.
	/// </summary>
	public static string[] GetTagCubesColors(){
		var lstTag = new List<string>();
		
		foreach ( CubeControl cc in lstCubeControl){
			if(cc.colorCube){
				lstTag.Add(cc.cube.tag);	
			}
			
		}
		
		return lstTag.ToArray();
	}
	
	public static string[] GetTagCubes() {			
		var lstTag = new List<string>();
		
		foreach ( CubeControl cc in lstCubeControl){
			lstTag.Add(cc.cube.tag);
		}
		
		return lstTag.ToArray();
	}	
}

public class Cube : MonoBehaviour
{	
	/// <summary>
	/// Objects currently in contact with this cube, kept without duplicates; the destroy spreads
	/// walk this list.
	/// </summary>
	protected List<GameObject> lstCubes = new List<GameObject>();
	public GameObject particle;
	public TextMessage text;
	public bool _destroyed;
	private float timeGameOver;
	/// <summary>
	/// True while the cube is outside the Limit trigger.
	/// </summary>
	private bool collidedExit = true;
	
	// Use this for initialization
	void Start ()
	{			
	}
	
	// Update is called once per frame
	public void Update ()
	{			
	}
	
	/// <summary>
	/// Sets GameStatus.gameOver if the cube entered Limit and has not left it 0.32 seconds later.
	/// </summary>
	IEnumerator CountTimeToGameOver()
	{
		yield return new WaitForSeconds(0.32f);
		if(!collidedExit){
			GameStatus.gameOver = true;
		}
	}
	
	void OnTriggerEnter(Collider collider){
		if(collidedExit && collider.transform.name.Equals("Limit")){
			collidedExit = false;
			StartCoroutine(CountTimeToGameOver());
		}
	}
	
	void OnTriggerExit(Collider collider){
		if(!collidedExit && collider.transform.name.Equals("Limit")){
			collidedExit = true;
		}
	}
	
	void OnCollisionEnter(Collision collision)
    {
		if(lstCubes.IndexOf(collision.gameObject) < 0){
			lstCubes.Add(collision.gameObject);
		}
    }
	
	void OnCollisionExit(Collision collision)
    {
        if (lstCubes.IndexOf(collision.gameObject) >= 0)
        {
			lstCubes.Remove(collision.gameObject);
        }
    }	
	
	public virtual void Clicked(){
	}
	
	/// <summary>
	/// A count of -1 uses Respawn.minCubeDestroy and 0 lets any batch through; coins follow the
	/// batch size, then every collected object is destroyed. A batch that is too small clears
	/// _destroyed and returns false.
	/// </summary>
	protected bool DestroyCube(int count = -1,bool bonus = true){
		try{
			if(count == -1){
				count = Respawn.minCubeDestroy;
			}
			
			if(GameControl.lstCubes.Count >= count){				
				GameStatus.coins += (int) GetCoins(GameControl.lstCubes.Count);	
				if(text != null){
					GameObject go = (GameObject)Instantiate(text.gameObject,
						Camera.main.WorldToViewportPoint(
							transform.position + Vector3.up),							
							new Quaternion(0,0,0,0));
					go.GetComponent<TextMessage>().SetText(GameControl.lstCubes.Count);
				}
				
				TextController.InstantiateText(bonus);
				
				foreach(GameObject go in GameControl.lstCubes)
				{					
					if(go != null){
						DestroyCube (go);						
					}
				}
				return true;
			}else{
				_destroyed = false;				
				return false;
			}
		}catch(Exception e){
			return false;
		}				
	}
	
	protected void DestroyCube(GameObject go){
		try{
			if(go != null){													
				Destroy (go);
				if(particle != null){
					GameObject goPar = (GameObject)Instantiate(particle, go.transform.position,go.transform.rotation);
					// Only the first particle of a batch plays its sound, because _destroyed is
					// cleared right after.
					if(_destroyed){
						Debug.Log("Destroyed");
						goPar.GetComponent<AudioSource>().Play();
					}
					_destroyed = false;
					goPar.transform.localScale = this.transform.localScale;
				}				
				// Counts the destroyed object toward its tag's mission counter.
				GameStatus.SetStatus(go.tag);
			}
		}catch(Exception e){

		}
	}
	
	 /// <summary>
	 /// Flood fill: each same-tag neighbour that AddCubes reports as new repeats the search from
	 /// its own contacts, so the clicked cube is collected only when a neighbour's pass reaches
	 /// back to it.
	 /// </summary>
	 public void DestroySameTag(GameObject goCall){
		try{
			foreach (GameObject go in lstCubes) {
				
				if (go != null && goCall.tag == go.tag) {					
					if(GameControl.AddCubes(go)){
						go.SendMessage ("DestroySameTag", goCall);
					}
				}
			}
		}catch(Exception e){

		}
    }    
	
	/// <summary>
	/// Called with null on the cube that starts the blast, which adds itself and finally destroys
	/// the batch with count 0; same-tag neighbours chain the blast on, receiving this object so
	/// they skip it, while other Cube-tagged neighbours are only collected.
	/// </summary>
	public void DestroyAround(GameObject goCall = null){
		try{			
			if(goCall == null){
				GameControl.AddCubes(gameObject);
			}
			foreach (GameObject go in lstCubes) {
				if(go != goCall && go != null){
					if(go.tag.Equals(gameObject.tag)){						
						if(GameControl.AddCubes(go)){
							go.SendMessage("DestroyAround",gameObject );
						}
					}else if(go.tag.Contains("Cube")){
							GameControl.AddCubes(go);
					}
				}else{

				}
			}
			if(goCall == null){
				DestroyCube(0, true);
			}
		}catch( Exception e){
			
		}		
				     
    }
	
	public void DestroySameTag( string tag){		
		// Appends every scene object with that tag, with no duplicate check.
		GameControl.lstCubes = GameControl.lstCubes.Concat(GameObject.FindGameObjectsWithTag(tag).ToList()).ToList();										
	}
	
	/// <summary>
	/// Recursive: GetCoins(1)=1.6, GetCoins(2)=2+0.6*1.6=2.96, GetCoins(3)=4.776, which the caller
	/// truncates to 4 coins.
	/// </summary>
	public static float GetCoins(int max){
		if(max == 0)
			return 1f;
		return (float)(max + GetCoins(max-1) * .6);
	}
}

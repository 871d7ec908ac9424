/*
 * Spawns falling cubes across a row of equal-width columns spanning the spawner's X scale, driven
 * by the static tuning that LevelControl.SetControls writes before this Start runs. Start builds
 * one full row, then one coroutine drops cubes every timeCubeCreation seconds while another
 * shrinks that interval every 8 seconds. Update releases queued item cubes. Each spawn picks a
 * random CubeControl entry, sizes it to the column width and increments GameStatus.cubeAll.
 */
using UnityEngine;
using System.Collections;

public class Respawn : MonoBehaviour {

	public static int minCubeDestroy;
	public static float timeCubeCreation;
	public static int amountFallColumnCubes;
	public static int amountFallCubes;
	public static int minCubeBonusDestroy;
	public static int amountFallCubesBonus;
	public static float cubeBonusTime;
	public static int minCubeBonusPoint;
	public static int cubeBonusPoint;
	public GameObject cubeDestructor;
	public GameObject cubeCancelClock;
	public GameObject cubeBomb;
	public GameObject cubeStar;
	private float time;
	private float timeRespawn;
	private float scale;
	private int min;
	private int max;
	private float lastPositionCreated;
	public static int itemCubeBomb;
	public static int itemCubeStar;
	public static int itemCubeCancelClock;
	public static int itemCubeDestructorPoint;
	System.Random random = new System.Random();
	public static int createCubeLine = 0;


	void Start() {
		// With 10 columns, min is -4 and max is 5, giving ten indices; after the half-column shift
		// below, the cubes are centred from -4.5 to 4.5 column widths.
		scale = transform.localScale.x / amountFallColumnCubes;
		min = (amountFallColumnCubes/2 * -1) + 1;
		max = amountFallColumnCubes/2;
		MakeCubeRow();
		StartCoroutine(CreateCubeTimeController ());
		StartCoroutine(SetRespawnVelocity ());
	}
		
	void MakeCubeRow() {
		for ( int i = min ; i <= max ; i++) {
			InstantiateCube(scale * i);
		}
	}

	void Update() {
		if(!GameStatus.theEnd && !GameStatus.paused) {
			time += Time.deltaTime;
			SetRespawnVelocity();
			InstantiateItens();
		}
	}

	IEnumerator CreateCubeTimeController() {
		while(true) {
			if(!GameStatus.theEnd && !GameStatus.paused) {
				if(createCubeLine > 0) {
					createCubeLine--;
					MakeCubeRow();
				}
				InstantiateCube(0, false);
			}
			// The interval is re-read on every pass, so each reduction takes effect on the next
			// wait.
			yield return new WaitForSeconds(timeCubeCreation);
		}
	}
		
	IEnumerator SetRespawnVelocity () {
		while(true) {
			if(!GameStatus.theEnd && !GameStatus.paused) {
				// Multiplies by 0.985 every 8 s: 0.9 s becomes 0.8865 s after one step and about
				// 0.77 s after ten.
				timeCubeCreation = timeCubeCreation - (timeCubeCreation * 0.015f);
			}
			yield return new WaitForSeconds(8f);
		}   
	}

	public void InstantiateItens() {
		// Each positive item counter releases at most one item per frame while the game runs.
		if(itemCubeDestructorPoint > 0) { 
			itemCubeDestructorPoint--; 
			Instantiate(cubeDestructor, transform.position, transform.rotation);
		}
		if(itemCubeCancelClock > 0) { 
			itemCubeCancelClock--; 
			Instantiate(cubeCancelClock, transform.position, transform.rotation);
		}
		if(itemCubeStar > 0) { 
			itemCubeStar--;
			InstantiateCube(cubeStar, GetX()); 
		}
		if(itemCubeBomb > 0) { 	
			itemCubeBomb--;
			InstantiateCube(cubeBomb, GetX()); 	
		}
	}

	public float GetX() {
		float x = random.Next(min, (max + 1));
		x = scale * x;
		// Draws again until the column differs from the last placed cube, so a GetX-placed cube
		// avoids the previous cube's column.
		if(x == lastPositionCreated) x = GetX();
		return x;	
	}

	public void InstantiateCube(float x = 0, bool cubeLine = true) {
		if(CubeControl.lstCubeControl.Count > 0) {
			GameObject cube = null;
			int i = 0;
			CubeControl cubeControl = null;
			if(cubeBonusTime > 0) {
				while (i < amountFallCubesBonus) {
					cubeControl = CubeControl.lstCubeControl[random.Next(0, CubeControl.lstCubeControl.Count)];
					if(!cubeControl.trap) {
						// A zero value always passes. Otherwise Next(0, n) must return exactly 1,
						// so n = 4 passes one draw in four.
						if(cubeControl.random == 0 || random.Next(0, cubeControl.random) == 1) {
							cube = cubeControl.cube;
							InstantiateCube(cube, GetX());
							i++;
						}
					}
				}
			}
			else if(cubeLine) {
				// Row mode places exactly one cube at the given x, retrying draws until one
				// passes.
				while(cube == null) {
					cubeControl = CubeControl.lstCubeControl[random.Next(0, CubeControl.lstCubeControl.Count)];
					if(cubeControl.random == 0 || random.Next(0, cubeControl.random) == 1) {
						cube = cubeControl.cube;
						InstantiateCube(cube, x);
					}
				}
			} else {
				while (i < amountFallCubes) {
					cubeControl = CubeControl.lstCubeControl[random.Next(0, CubeControl.lstCubeControl.Count)];
					if(cubeControl.random == 0 || random.Next(0, cubeControl.random) == 1) {
						cube = cubeControl.cube;
						InstantiateCube(cube, GetX());
						i++;
					}
				}
			}			
		}
	}

	void InstantiateCube(GameObject cube, float x) {
		// Recorded so that GetX avoids this column next; the position is then shifted left by half
		// a column width.
		lastPositionCreated = x;
		cube = Instantiate(cube, new Vector3(x - (scale/2), transform.position.y, transform.position.z), gameObject.transform.rotation) as GameObject;
		cube.transform.localScale = new Vector3(scale, scale, scale);
		GameStatus.cubeAll++;		
	}
}

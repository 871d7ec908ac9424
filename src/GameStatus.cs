/*
 * Static round state. dictCubes maps each cube tag to how many more must be destroyed, taken once
 * per tag from the spawned cubes, plus a Click entry for remaining moves; SetStatus counts down,
 * MissionCompleted and MissionFail read the counts, and GetStatus formats them.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameStatus
{
	public static bool theEnd = false;
	public static bool slideActive = false;		
	public static string slide;
	public static bool gameOver = false;
	public static int cubeAll = 0;
	public static int coins = 0;
	public static int maxClick =0;	
	public static int gameTime;	
	
	public static Dictionary<string,float> dictCubes;	
	public static bool paused = true;
	
	public static void ResetStatus (){
		theEnd = false;
		paused = true;
		slideActive = false;		
		slide = string.Empty;
		gameOver = false;
		cubeAll = 0;
		coins = 0;		
		dictCubes = new Dictionary<string, float>();	
	}
	
	public static void SetDictionary(List<CubeControl> lstCC){
		foreach(var cc in lstCC){			
			if(!dictCubes.ContainsKey(cc.cube.tag))
			{				
				dictCubes.Add(cc.cube.tag,cc.amountForMission);
			}
		}		
	}
	
	public static void SetStatus(string tag){
		// Stops at -1: a counter at 0 drops to -1 once and then stays, so spending a Click budget
		// of 0 makes MissionFail true.
		if(dictCubes.ContainsKey(tag) && dictCubes[tag] >= 0){
			dictCubes[tag]--;			
		}
	}
	
	public static bool MissionFail ()
	{
		bool response = false;
		if(dictCubes["Click"] < 0){
			response = true;
		}
		
		return response;
	}
	
	public static bool MissionCompleted()
	{
		// True when all non-Click counters are 0 or below, including when there are none.
		bool response = true;
		foreach(var key in dictCubes.Keys){
			if(!key.Equals("Click")){				
				if(dictCubes[key] > 0){
					response = false;
				}
			}
		}
		
		return response;
	}
	
	public static string GetStatus(string tag){
		if(dictCubes.ContainsKey(tag)){			
			// Negative counts show as 0 and fractions are truncated.
			return ((int)(dictCubes[tag] < 0 ? 0 : dictCubes[tag])).ToString();
		}
		
		return "0";
	}
}

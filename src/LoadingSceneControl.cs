/*
 * Loads the scene named in a static field, which defaults to Main; Awake resets the time scale to
 * normal speed first.
 */
using UnityEngine;
using System.Collections;

public class LoadingSceneControl : MonoBehaviour {

	public static string _scene = "Main";
	public static bool _showBanner = false;
	
	void Awake ()
	{
		Time.timeScale = 1;
	}

	void Start ()
	{
		//Load scene normaly
		Application.LoadLevel(_scene);	
	}

	IEnumerator ShowFullscreen()
	{
		Debug.Log("ShowBanner");
		yield return new WaitForSeconds (0.5f);

		Application.LoadLevel (_scene);
	
	}

	public void ShowPublicity()
	{
		_showBanner = false;

		// At a stored count of 8 or more matches, the count is reset to 0; below that, the target
		// scene loads.
		if(PlayerPrefs.GetInt("Matches") >= 8)
			PlayerPrefs.SetInt("Matches", 0);
		else 
			Application.LoadLevel(_scene);
	}
}

/*
 * Waits the configured number of seconds in a coroutine started from Start, then loads the
 * configured next scene.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections;

public class SplashController : MonoBehaviour {

	public string _nextScene;
	public int _timeToWait;
	
	void Start ()
	{
		StartCoroutine (Controller ());
	}

	void Update ()
	{
	
	}

	IEnumerator Controller ()
	{
		yield return new WaitForSeconds(_timeToWait);
		Application.LoadLevel (_nextScene);
	}
}

/*
 * Makes sure levels 1 to 3 have stored keys, which unlocks them, and clears the shared star count
 * that Level objects add to.
 */
using UnityEngine;

public class StepControl : MonoBehaviour {

	void Awake ()
	{
		if(!PlayerPrefs.HasKey("Level1"))
			PlayerPrefs.SetInt ("Level1", 0);
		if(!PlayerPrefs.HasKey("Level2"))
			PlayerPrefs.SetInt ("Level2", 0);
		if(!PlayerPrefs.HasKey("Level3"))
			PlayerPrefs.SetInt ("Level3", 0);

		Stars.stars = 0;
	}
}

/*
 * Level-select button: a stored "Level"+number key unlocks it, and its value, the star count,
 * fills up to three stars and is added to the shared star total; without the key it shows a
 * padlock and is disabled.
 */
using UnityEngine;

public class Level : MonoBehaviour {

	
	public int level;
	public UISprite star1, star2, star3;
	public UILabel levelNumber;
	public UISprite padlock;
	
	void Awake ()
	{
		levelNumber.text = level.ToString ();
		
		if(PlayerPrefs.HasKey("Level" + level))
		{
			padlock.enabled = false;
			
			int numbStars = PlayerPrefs.GetInt("Level" + level);
			
			if(numbStars >= 1)
				star1.spriteName = "StarCompleted";
			if(numbStars >= 2)
				star2.spriteName = "StarCompleted";
			if(numbStars >= 3)
				star3.spriteName = "StarCompleted";
			
			Stars.stars += numbStars;
			
		} else 
		{
			padlock.enabled = true;
			this.gameObject.GetComponent<UIButton>().isEnabled = false;
		}
	}
	
	/// <summary>
	/// Passes its number through a static field, then loads the game scene.
	/// </summary>
	public void Clicked ()
	{
		LevelControl.level = level;
		new Redirect(){_scene = "Game"}.Load ();
	}
}

/*
 * End-of-mission panel driven by GameOver. On success it rates 1 to 3 stars from the remaining
 * clicks, saves the best rating, creates the next level's key in PlayerPrefs, and pays coins only
 * for stars beyond the previous best. It then shows a button set and passes GameStatus.coins to
 * Coins.EarnCoins. On failure it hides the stars and shows the failed buttons, and both paths play
 * a sound first and a position tween last.
 */
using System;
using UnityEngine;

public class TheEnd : MonoBehaviour
{
    public int endLevel;

    public UILabel text;

    public UILabel coinsText;

    public UISprite starLeft;
    public UISprite starCenter;
    public UISprite starRight;

    public UISprite stars;

	public UIWidget buttonsCompleted;
	public UIWidget buttonsFailed;

	private int hasStar;
    private bool hasSetLevel;


    public UILabel middleStarRemainder;
    public UILabel rightStarRemainder;

    public AudioClip _completedSound;
    public AudioClip _failedSound;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }


    void SetCompletedStars(int s)
    {
        if (s >= 1)
        {
            if (!starLeft.spriteName.Equals("StarCompletedLeft"))
                starLeft.spriteName ="StarCompletedLeft";

            // Coins are paid for a star only if it was not earned before: with level 4, a previous
            // best of 1 and 3 stars now, this adds (int)6 and 12, so 18.
            if (hasStar < 1)
            {
                GameStatus.coins += LevelControl.level;
            }
        }
        
        if (s >= 2)
        { 
            if (!starCenter.spriteName.Equals("StarCompletedCenter"))
                starCenter.spriteName = "StarCompletedCenter";

            if (hasStar < 2)
            {
                GameStatus.coins += (int) (LevelControl.level * 1.5f);
            }
        }
        
        if (s >= 3)
        { 
            if (!starRight.spriteName.Equals("StarCompletedRight"))
                starRight.spriteName = "StarCompletedRight";

            if (hasStar < 3)
            {
                GameStatus.coins += LevelControl.level * 3;
            }
        }
    }

    Rect ScaledInset(GUITexture s)
    {
        // Every inset component, position as well as size, is scaled by 1.3.
        return new Rect(s.pixelInset.x * 1.3f, s.pixelInset.y * 1.3f, s.pixelInset.width * 1.3f, s.pixelInset.height * 1.3f);
    }

	void SetVisibilityButtons(bool fail)
	{
		buttonsFailed.gameObject.SetActive(false);
		buttonsCompleted.gameObject.SetActive(false);

		// The level equal to endLevel also gets the failed set, even on success.
		if (fail)
		{
			buttonsFailed.gameObject.SetActive(true);

		}
        else if (endLevel == LevelControl.level)
			buttonsFailed.gameObject.SetActive (true);
		else
			buttonsCompleted.gameObject.SetActive(true);

        Coins.EarnCoins(GameStatus.coins);
	}

    void SetLevel(int s)
    {
        hasSetLevel = true;
        // The previous best is read before the new result is written, so SetCompletedStars can
        // compare against it.
        hasStar = PlayerPrefs.GetInt("Level" + LevelControl.level);

        if (s > hasStar)
        {
            PlayerPrefs.SetInt("Level" + LevelControl.level, s);
        }

        // Adicionar +1 ao level
        if (this.endLevel != LevelControl.level && !PlayerPrefs.HasKey("Level" + (LevelControl.level + 1)))
        {
            PlayerPrefs.SetInt("Level" + (LevelControl.level + 1), 0);
        }
    }

    public void GameOver()
    {
        GoogleMobileAds.ShowBanner();

        coinsText.text = GameStatus.coins.ToString();

        if (GameStatus.MissionCompleted())
        {
            audio.PlayOneShot(_completedSound);

            text.text = ChangeLanguageText.ChangeText("MISSION COMPLETED!", "MISSÃO COMPLETADA");

            // With maxClick 20, 12 clicks left meets ceil(10) and gives 3 stars; 5 left gives 2
            // and shows 10 on the right remainder; 0 left gives 1 and shows both remainders.
            int stars = 1;

            Debug.Log(GameStatus.dictCubes["Click"] + " - " + GameStatus.maxClick);

            int clickCount = (int)GameStatus.dictCubes["Click"];

            Debug.Log(GameStatus.dictCubes["Click"] + " - " + Math.Ceiling(GameStatus.maxClick * 0.25f));

            if (clickCount >= Math.Ceiling(GameStatus.maxClick * 0.5f))
            {
                stars++;
            }
            else
            {
                rightStarRemainder.gameObject.SetActive(true);
                // The label shows the threshold itself, not how many more clicks were needed.
                rightStarRemainder.text = Math.Ceiling(GameStatus.maxClick * 0.5f).ToString();
            }
            if (clickCount > 0)
            {
                stars++;
            }
            else
            {
                middleStarRemainder.gameObject.SetActive(true);
                middleStarRemainder.text = "1";
            }

            // hasSetLevel keeps a second GameOver on this object from rewriting the saved level.
            if (!hasSetLevel)
            {
                SetLevel(stars);
            }


            // Must run after SetLevel, because hasStar is only loaded there, and before the buttons,
            // which save the coins.
            SetCompletedStars(stars);
            SetVisibilityButtons(false);
        }
        else
        {
            audio.PlayOneShot(_failedSound);
            
            text.text = ChangeLanguageText.ChangeText("THE MISSION FAILED!", "A MISSÃO FALHOU");
            // Here stars is the sprite field, because the count local exists only in the completed
            // branch.
            stars.enabled = false;
            SetVisibilityButtons(true);
        }

        gameObject.GetComponent<TweenPosition>().Play();
    }

}

/*
 * Drives the pause button and its panel: each click flips GameStatus.paused, shows or hides the ad
 * banner, and refreshes the mission title and six cube counters.
 */
using UnityEngine;

public class Paused : MonoBehaviour
{
    public UILabel text;
    public UILabel cubeRedText;
    public UILabel cubeBlueText;
    public UILabel cubeYellowText;
    public UILabel cubeGreenText;
    public UILabel cubeOrangeText;
    public UILabel cubePurpleText;

    static public bool _started = false;

    void Start()
    {
        // The static flag is reset on each scene load, so the title starts as the mission number.
        _started = false;

        text.text = ChangeLanguageText.ChangeText("MISSION ", "MISSÃO ") + LevelControl.level;
        SetVisibility();
        Pause();
    }

    void Pause()
    {

        // Once any click has happened, the title reads PAUSED in both the paused and the resumed
        // state.
        if (_started)
        {
            text.text = ChangeLanguageText.ChangeText("PAUSED", "PAUSADO");
        }
    }

    void SetVisibility()
    {
        cubeRedText.text = GameStatus.GetStatus("CubeRed");
        cubeBlueText.text = GameStatus.GetStatus("CubeBlue");
        cubeYellowText.text = GameStatus.GetStatus("CubeYellow");
        cubeGreenText.text = GameStatus.GetStatus("CubeGreen");
        cubeOrangeText.text = GameStatus.GetStatus("CubeOrange");
        cubePurpleText.text = GameStatus.GetStatus("CubePurple");
    }

    public void Clicked()
    {
        GameStatus.paused = !GameStatus.paused;

        Debug.Log(GameStatus.paused);

        // The banner is shown while paused and hidden on resume.
        if (GameStatus.paused)
        {
            GoogleMobileAds.ShowBanner();
        }
        else
        {
            GoogleMobileAds.HideBanner();
        }


        _started = true;

        SetVisibility();
        Pause();
    }
}

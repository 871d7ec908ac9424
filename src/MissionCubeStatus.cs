/*
 * Keeps six per-colour mission labels in step with GameStatus.GetStatus, rewriting them every 0.1
 * s for as long as the coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class MissionCubeStatus : MonoBehaviour {

    public UILabel cubeRedText;
    public UILabel cubeBlueText;
    public UILabel cubeYellowText;
    public UILabel cubeGreenText;
    public UILabel cubeOrangeText;
    public UILabel cubePurpleText;

    void Start()
    {
        StartCoroutine(TextController());
    }

    IEnumerator TextController()
    {
        // The loop never exits, so it stops only when Unity halts the coroutine, for example when
        // this object is disabled or destroyed.
        while (true)
        {
            cubeRedText.text = GameStatus.GetStatus("CubeRed");
            cubeBlueText.text = GameStatus.GetStatus("CubeBlue");
            cubeYellowText.text = GameStatus.GetStatus("CubeYellow");
            cubeGreenText.text = GameStatus.GetStatus("CubeGreen");
            cubeOrangeText.text = GameStatus.GetStatus("CubeOrange");
            cubePurpleText.text = GameStatus.GetStatus("CubePurple");
            yield return new WaitForSeconds(0.1f);
        }
    }
}

/*
 * Builds the configuration for the current level when the scene loads. Awake picks a branch by the
 * static level number and fills CubeControl.lstCubeControl with that level's cube prefabs. It
 * writes spawn tuning into Respawn's static fields through SetControls, and stores the click limit
 * and slide name in GameStatus through ControlStars. Last, it passes the finished list to
 * GameStatus.SetDictionary. Respawn later draws random entries from that same list and reads those
 * statics, so all of this has to be done before it starts spawning.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour {

	/// <summary>
	/// Static, so it keeps its value across scene reloads and whatever sets it before loading
	/// decides the branch. A value outside 1 to 24 matches no branch: no cubes are added and
	/// neither SetControls nor ControlStars runs, so Respawn's statics and GameStatus.maxClick keep
	/// the values they held before.
	/// </summary>
	public static int level = 1;
	public GameObject cubeBlue;
	public GameObject cubeRed;
	public GameObject cubeYellow;
	public GameObject cubeGreen;
	public GameObject cubePurple;
	public GameObject cubeOrange;
	public GameObject cubeBomb;
	public GameObject cubeSteel;
	public GameObject cubeWind;
	public GameObject cubeClock;
	public GameObject cubeStar;
	public GameObject cubeParachute;

	/// <summary>
	/// Awake is used because Respawn.Start divides the spawner width by
	/// Respawn.amountFallColumnCubes and builds its first row at once. Unity runs every Awake of
	/// the scene's initial objects before any Start, so those values are already set when Respawn
	/// reads them.
	/// </summary>
	void Awake () {
		// Both resets come before any Add, so they can only touch what the previous load left
		// behind and never the entries added below.
		CubeControl.ResetList();
		GameStatus.ResetStatus();
		// Levels 1 to 8 use the four basic colours, all with the same fourth argument within a
		// level. That argument rises from 20 here to 150 at level 8, while one special cube is
		// introduced per level from 2 to 5.
		if(level == 1) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 20));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 20));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 20));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 20));
			// Positional values: 2 minimum destroy, 0.9 s between drops, 10 columns, 1 cube per
			// drop, 3 minimum bonus destroy, 2 cubes per bonus drop and 3 minimum bonus point.
			SetControls(2, 0.9f, 10, 1, 3, 2, 3);
			// Click limit 50 and slide name "Game", which GameSlide compares with its own
			// GameObject name to decide which panel to open.
			ControlStars(50, "Game");
		} else if(level == 2) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 40));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 40));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 40));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 40));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			SetControls(2, 0.9f, 10, 1, 3, 2, 4);
			ControlStars(80, "Bomb");
		} else if(level == 3) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			SetControls(2, 0.9f, 10, 1, 3, 2, 4);
			ControlStars(110, "Parachute");
		} else if(level == 4) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			SetControls(2, 0.9f, 10, 1, 3, 2, 4);
			ControlStars(170, "Star");
		} else if(level == 5) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 1, 3, 2, 4);
			ControlStars(220, "Clock");
		} else if(level == 6) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 110));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 110));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 110));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 110));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.8f, 10, 1, 4, 2, 4);
			ControlStars(240);
		} else if(level == 7) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 130));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 130));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 130));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 130));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.7f, 10, 1, 4, 2, 4);
			ControlStars(280);
		} else if(level == 8) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.7f, 10, 1, 4, 2, 4);
			ControlStars(320);
		} else if(level == 9) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 1, 4, 2, 4);
			ControlStars(140);
		} else if(level == 10) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 100));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 1, 5, 2, 4);
			ControlStars(270);
		} else if(level == 11) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.8f, 10, 1, 5, 2, 4);
			ControlStars(300);
		} else if(level == 12) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.7f, 10, 1, 5, 2, 4);
			ControlStars(370);
		} else if(level == 13) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 1, 5, 2, 4);
			ControlStars(180);
		} else if(level == 14) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 1, 5, 2, 4);
			ControlStars(280);
		} else if(level == 15) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.8f, 10, 1, 5, 2, 4);
			ControlStars(350);
		} else if(level == 16) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.7f, 10, 1, 5, 2, 4);
			ControlStars(450);
		} else if(level == 17) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 50));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.8f, 10, 2, 5, 3, 5);
			ControlStars(140);
		} else if(level == 18) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 80));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.8f, 10, 2, 5, 3, 5);
			ControlStars(220);
		} else if(level == 19) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.7f, 10, 2, 5, 3, 5);
			ControlStars(350);
		} else if(level == 20) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 3, 5, 4, 5);
			ControlStars(420);
		} else if(level == 21) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 120));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 3, 6, 4, 5);
			ControlStars(350);
		} else if(level == 22) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.9f, 10, 3, 6, 4, 5);
			ControlStars(420);
		} else if(level == 23) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 150));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.8f, 10, 3, 6, 4, 6);
			ControlStars(420);
		} else if(level == 24) {
			CubeControl.lstCubeControl.Add( new CubeControl(cubeRed, 0, true, 200));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeGreen, 0, true, 200));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeYellow, 0, true, 200));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBlue, 0, true, 200));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeOrange, 0, true, 200));
			CubeControl.lstCubeControl.Add( new CubeControl(cubePurple, 0, true, 200));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeBomb, 4, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeParachute, 4, true));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeStar, 8, false));
			CubeControl.lstCubeControl.Add( new CubeControl(cubeClock, 10, true));
			SetControls(2, 0.85f, 10, 4, 6, 5, 6);
			ControlStars(560);
		}
		// Runs after the branch and after ControlStars has added the "Click" entry, so it receives
		// the complete list. For an unmatched level it receives whatever the list holds after
		// ResetList.
		GameStatus.SetDictionary(CubeControl.lstCubeControl);
	}

	/// <summary>
	/// Stores the click limit in two places: GameStatus.maxClick and a "Click" entry in
	/// GameStatus.dictCubes. Each branch calls it exactly once, since a second call in the same
	/// load would Add the same key again. The slide defaults to empty, which levels 6 onward rely
	/// on.
	/// </summary>
	public void ControlStars(int click, string slide = "") {
		GameStatus.maxClick = click;
		GameStatus.dictCubes.Add("Click", click);
		GameStatus.slide = slide;
	}

	/// <summary>
	/// Writes the level's spawn tuning into Respawn's statics and zeroes per-run counters. Respawn
	/// shrinks timeCubeCreation in place by 1.5% every 8 s, so assigning it here is what restores
	/// the level's starting interval after an earlier play. Every call in Awake passes all seven
	/// arguments, so the defaults matter only to other callers.
	/// </summary>
	public void SetControls(int minCubeDestroy = 2, float timeCubeCreation = 0.8f, int amountFallColumnCubes = 10, int amountFallCubes = 1, int minCubeBonusDestroy = 4, int amountFallCubesBonus = 2, int minCubeBonusPoint = 5) {
		// Zero the statics that would otherwise carry over between plays. These are pending full
		// rows, the clock state and the bonus time; while bonus time is above 0, Respawn spawns
		// amountFallCubesBonus cubes per tick instead of the normal amount.
		Respawn.createCubeLine = 0;
		GameControl.cubeClockActive = 0;
		Respawn.cubeBonusTime = 0;
		Respawn.minCubeBonusPoint = 0;
		Respawn.cubeBonusPoint = 0;
		Respawn.minCubeDestroy = minCubeDestroy;
		Respawn.timeCubeCreation = timeCubeCreation;
		// Respawn.Start divides the spawner width by this value, so it must not be zero; every
		// level passes 10.
		Respawn.amountFallColumnCubes = amountFallColumnCubes;
		Respawn.amountFallCubes = amountFallCubes;		
		Respawn.minCubeBonusDestroy = minCubeBonusDestroy;
		Respawn.amountFallCubesBonus = amountFallCubesBonus;	
		Respawn.minCubeBonusPoint = minCubeBonusPoint;
	}
	
	void Update () {
	}
	
}

using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Play on the board of the Game scene.
/// </summary>
public class BoardTests
{
	[Fact]
	public void TappingAColourGroupClearsItWhenLargeEnough()
	{
		LevelControl level = Play.Board();
		Play.Put(level.cubeRed, 0, 0);
		Play.Put(level.cubeRed, 1, 0);
		Play.Put(level.cubeBlue, 2, 0);
		Play.Put(level.cubeRed, 3, 0);
		Program.Run("touch 3 0");
		Assert.Equal(3, Play.Count("CubeRed"));
		Assert.Equal(49, GameStatus.dictCubes["Click"]);

		Program.Run("touch 1 0");
		Assert.Equal(1, Play.Count("CubeRed"));
		Assert.Equal(18, GameStatus.dictCubes["CubeRed"]);
		Assert.Equal(48, GameStatus.dictCubes["Click"]);
		Assert.Equal(2, GameStatus.coins);
		Assert.Contains("Popup(Clone): 2", Program.Show());
		Program.Run("wait 0.2");
		Assert.Equal("48", Play.Text("Clicks", "Click"));
		Assert.Equal("18", Play.Text("Red", "MissionCubeStatus"));
		Assert.Equal(0, PlayerLoop.objects.Count(o => o.name.StartsWith("Good")));
	}

	static void ClearRow(GameObject cube, int length)
	{
		for (int column = 0; column < length; column++)
			Play.Put(cube, column, 0);
		Program.Run("touch 0 0");
		Program.Run("wait 0.06");
	}

	static int Shown(string message)
	{
		return PlayerLoop.objects.Count(o => o.name == message + "(Clone)");
	}

	[Fact]
	public void BigGroupsEarnBonusPointsThenBonusTime()
	{
		LevelControl level = Play.Board();
		ClearRow(level.cubeRed, 3);
		ClearRow(level.cubeRed, 3);
		Assert.Equal(2, Shown("BonusPoint"));
		Assert.Equal(0, Respawn.cubeBonusTime);
		ClearRow(level.cubeRed, 3);
		Assert.Equal(1, Shown("Bonus"));
		Assert.True(Respawn.cubeBonusTime > 14);
		Assert.True(Play.Find<Light>("Light").color.r < 1);

		ClearRow(level.cubeBlue, 4);
		ClearRow(level.cubeBlue, 6);
		ClearRow(level.cubeBlue, 9);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Shown("Good"), Shown("Great"), Shown("Master") });
		Assert.Equal(1, Shown("Bonus"));
	}

	[Fact]
	public void BombSteelAndWindActAsTheyShould()
	{
		LevelControl level = Play.Board();
		Play.Put(level.cubeRed, 0, 0);
		Play.Put(level.cubeBomb, 1, 0);
		Play.Put(level.cubeBlue, 2, 0);
		Play.Put(level.cubeGreen, 1, 1);
		Play.Put(level.cubeYellow, 4, 0);
		Play.Put(level.cubeSteel, 6, 0);
		Play.Put(level.cubeWind, 8, 3);
		Program.Run("touch 1 0");
		Assert.Equal(0, Play.Count("CubeBomb") + Play.Count("CubeRed") + Play.Count("CubeBlue") + Play.Count("CubeGreen"));
		Assert.Equal(19, GameStatus.dictCubes["CubeGreen"]);
		Assert.Equal(1, Play.Count("CubeYellow"));

		Program.Run("touch 6 0");
		Assert.Equal(1, Play.Count("CubeSteel"));
		Assert.Equal(48, GameStatus.dictCubes["Click"]);
		Assert.Equal(1, Play.Count("CubeWind"));
		Program.Run("wait 0.4");
		Assert.Equal(0, Play.Count("CubeWind"));
	}

	[Fact]
	public void StarClearsItsColourAndClockBlocksTaps()
	{
		LevelControl level = Play.Board();
		GameObject star = Play.Put(level.cubeStar, 0, 0);
		foreach (GameObject cube in new[] { level.cubeRed, level.cubeGreen, level.cubeYellow, level.cubeBlue })
		{
			Play.Put(cube, 3, 0);
			Play.Put(cube, 5, 0);
		}
		Program.Run("wait 0.3");
		string shown = star.GetComponent<CubeStar>().lastTag;
		Program.Run("touch 0 0");
		Assert.Equal(0, Play.Count("CubeStar") + Play.Count(shown));
		Assert.Equal(6, new[] { "CubeRed", "CubeGreen", "CubeYellow", "CubeBlue" }.Sum(Play.Count));

		Play.Put(level.cubeClock, 9, 0);
		Program.Run("wait 0.1");
		Assert.NotEqual(0, Camera.main.transform.rotation.z);
		Program.Run("touch 3 0");
		Assert.Equal(49, GameStatus.dictCubes["Click"]);
		Program.Run("wait 3.8");
		Assert.Equal(0, Play.Count("CubeClock"));
		Assert.Equal(Quaternion.identity, Camera.main.transform.rotation);
	}

	[Fact]
	public void ItemsSpendAStoredUnitOnlyWhileRunning()
	{
		LevelControl level = Play.Board(1, () =>
		{
			PlayerPrefs.SetInt("ItemBomb", 1);
			PlayerPrefs.SetInt("ItemDestructor", 1);
			PlayerPrefs.SetInt("ItemCancelClock", 1);
		});
		Program.Run("tap Pause");
		Program.Run("tap ItemBomb");
		Assert.Equal(1, PlayerPrefs.GetInt("ItemBomb"));
		Program.Run("tap Pause");
		Program.Run("tap ItemBomb");
		Program.Run("tap ItemBomb");
		Assert.Equal(0, PlayerPrefs.GetInt("ItemBomb"));
		Assert.Equal("0", Play.Text("Amount", "ItemBomb"));
		Assert.Equal(1, Play.Count("CubeBomb"));

		Play.Put(level.cubeClock, 9, 0);
		Program.Run("wait 0.1");
		Program.Run("tap ItemCancelClock");
		Program.Run("wait 0.04");
		Assert.Equal(0, Play.Count("CubeClock"));
		Assert.Equal(0, GameControl.cubeClockActive);

		Play.Put(level.cubeRed, 0, 0);
		Play.Put(level.cubeBlue, 4, 0);
		Program.Run("tap ItemDestructor");
		Program.Run("wait 0.04");
		Assert.Equal(0, CubeControl.GetTagCubes().Sum(Play.Count));
		Assert.Equal(19, GameStatus.dictCubes["CubeBlue"]);

		GameStatus.theEnd = true;
		PlayerPrefs.SetInt("ItemStar", 1);
		Play.Find<ItemCubeStar>("ItemStar").RefreshText();
		Program.Run("tap ItemStar");
		Assert.Equal(1, PlayerPrefs.GetInt("ItemStar"));
	}

	[Fact]
	public void ClearingTheMissionCompletesTheLevel()
	{
		Play.Load("Game", 1, () => PlayerPrefs.SetInt("Level1", 1));
		foreach (string tag in GameStatus.dictCubes.Keys.Where(k => k != "Click").ToList())
			GameStatus.dictCubes[tag] = 0;
		Program.Run("wait 0.06");
		Assert.True(GameStatus.theEnd);
		Assert.Equal(3, PlayerPrefs.GetInt("Level1"));
		Assert.True(PlayerPrefs.HasKey("Level2"));
		Assert.Equal(4, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("StarCompletedRight", Play.Find<UISprite>("StarRight").spriteName);
		string shown = Program.Show();
		Assert.Contains("TheEnd: Title=MISSION COMPLETED!", shown);
		Assert.Contains("Next", PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.name));
		Assert.DoesNotContain("Retry", PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.name));

		Play.Load("Game", 24);
		GameStatus.dictCubes["Click"] = 0;
		foreach (string tag in GameStatus.dictCubes.Keys.Where(k => k != "Click").ToList())
			GameStatus.dictCubes[tag] = 0;
		Program.Run("wait 0.06");
		Assert.Equal(1, PlayerPrefs.GetInt("Level24"));
		Assert.False(PlayerPrefs.HasKey("Level25"));
		Assert.Contains("Retry", PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.name));
		Assert.True(Play.Find<UILabel>("RightStarRemainder").gameObject.activeSelf);
	}

	[Fact]
	public void ACubeRestingInLimitFailsTheLevel()
	{
		LevelControl level = Play.Board();
		for (int row = 0; row < 12; row++)
			Play.Put(row % 2 == 0 ? level.cubeRed : level.cubeBlue, 0, row);
		Program.Run("wait 0.5");
		Assert.False(GameStatus.theEnd);
		Play.Put(level.cubeGreen, 0, 12);
		Program.Run("wait 0.5");
		Assert.True(GameStatus.theEnd);
		Assert.Contains("TheEnd: Title=THE MISSION FAILED!", Program.Show());
		Assert.False(Play.Find<UISprite>("Stars").enabled);
		Assert.Contains("Retry", PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.name));
		Assert.DoesNotContain("Next", PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.name));
	}
}

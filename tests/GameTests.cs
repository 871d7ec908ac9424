using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The Splash, Main, Loading and Game scenes, played through the player.
/// </summary>
public class GameTests
{
	[Fact]
	public void SplashWaitsThenOpensMain()
	{
		Play.Load("Splash");
		Program.Run("wait 1.9");
		Assert.Equal("Splash", Application.loadedLevelName);
		Program.Run("wait 0.2");
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void RedirectsGoThroughLoading()
	{
		Play.Load("Game", 3);
		Play.Find<Redirect>("Next").Load();
		PlayerLoop.Frame();
		Assert.Equal("Loading", Application.loadedLevelName);
		Program.Run("wait 0.04");
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(4, LevelControl.level);

		Play.Find<Redirect>("Retry").Load();
		Program.Run("wait 0.06");
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(4, LevelControl.level);

		Program.Run("key escape");
		Program.Run("wait 0.06");
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void PublicityLoadsTheSceneUnlessEightMatches()
	{
		Play.Load("Main");
		LoadingSceneControl._scene = "Store";
		PlayerLoop.LoadScene("Loading");
		LoadingSceneControl loading = Play.Find<LoadingSceneControl>("Loading");
		loading.enabled = false;
		PlayerPrefs.SetInt("Matches", 8);
		loading.ShowPublicity();
		PlayerLoop.Frame();
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Matches"));
		loading.ShowPublicity();
		PlayerLoop.Frame();
		Assert.Equal("Store", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectOpensSavedLevelsOnly()
	{
		Play.Reset();
		PlayerPrefs.SetInt("Level2", 3);
		PlayerPrefs.SetInt("Level4", 1);
		PlayerLoop.LoadScene("Main");
		PlayerLoop.Frame();
		Assert.Equal("4", Play.Text("Stars", null));
		Assert.Equal("StarCompleted", Play.Find<UISprite>("Star3", "Level2").spriteName);
		Assert.Equal("Star", Play.Find<UISprite>("Star2", "Level4").spriteName);
		Assert.False(Play.Find<UISprite>("Padlock", "Level4").enabled);
		Assert.True(Play.Find<UISprite>("Padlock", "Level5").enabled);

		Program.Run("tap Level5");
		Assert.Equal("Main", Application.loadedLevelName);
		Program.Run("tap Level4");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(4, LevelControl.level);
	}

	[Fact]
	public void LevelSetupFillsTheMixAndOpensTheSlide()
	{
		Play.Load("Game", 2);
		Assert.Equal(5, CubeControl.lstCubeControl.Count);
		Assert.Equal(40, GameStatus.dictCubes["CubeRed"]);
		Assert.Equal(80, GameStatus.dictCubes["Click"]);
		Assert.Equal(0.9f, Respawn.timeCubeCreation);
		Assert.Equal(4, Respawn.minCubeBonusPoint);
		Assert.True(GameStatus.slideActive);
		Assert.Contains("Bomb: SlideBomb", Program.Show());
		Program.Run("tap Bomb");
		Assert.False(GameStatus.slideActive);
		Assert.DoesNotContain("SlideBomb", Program.Show());

		Play.Load("Game", 6);
		Assert.False(GameStatus.slideActive);
		Assert.Equal(0.8f, Respawn.timeCubeCreation);
	}

	[Fact]
	public void PauseStartsAndPausesWithTheBanner()
	{
		Play.Load("Game");
		Assert.True(GameStatus.paused);
		Assert.Equal("MISSION 1", Play.Text("Title", "Paused"));
		Assert.Equal("20", Play.Text("Red", "Paused"));
		Assert.Equal("0", Play.Text("Purple", "Paused"));

		string output = Play.Output(() => Program.Run("tap Pause"));
		Assert.False(GameStatus.paused);
		Assert.Contains("Ad: banner hidden", output);
		output = Play.Output(() => Program.Run("tap Pause"));
		Assert.True(GameStatus.paused);
		Assert.Contains("Ad: banner shown", output);
		Assert.Equal("PAUSED", Play.Text("Title", "Paused"));
	}

	[Fact]
	public void SpawnerDropsFasterAndAddsRows()
	{
		Play.Load("Game");
		Assert.Equal(10, CubeControl.GetTagCubes().Sum(Play.Count));
		Program.Run("tap Pause");
		Program.Run("wait 8.1");
		Assert.Equal(0.9f * 0.985f, Respawn.timeCubeCreation, 4);
		int before = CubeControl.GetTagCubes().Sum(Play.Count);
		Assert.True(before > 15);

		Play.Put(Play.Find<LevelControl>("LevelControl").cubeParachute, 0, 8);
		Program.Run("wait 3.8");
		Assert.Equal(0, Play.Count("CubeParachute"));
		Program.Run("wait 1");
		Assert.True(CubeControl.GetTagCubes().Sum(Play.Count) >= before + 10);
	}
}

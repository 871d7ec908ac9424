using UnityEngine;
using Xunit;

/// <summary>
/// The menus: language, sound, exit and links, and resizing.
/// </summary>
public class MenuTests
{
	[Fact]
	public void LanguageIsChosenKeptAndFollowed()
	{
		Play.Load("Main");
		Program.Run("tap Portuguese");
		Assert.Equal(0, PlayerPrefs.GetInt("Language"));
		Assert.False(Play.Find<UIButton>("Portuguese").enabled);
		Assert.True(Play.Find<UIButton>("English").enabled);
		Assert.Contains("does not respond", Play.Output(() => Program.Run("tap Portuguese")));

		Program.Run("tap Level1");
		Program.Run("wait 0.04");
		Assert.Equal("MISSÃO 1", Play.Text("Title", "Paused"));
		Object.Instantiate(Play.Find<TextController>("TextController")._good);
		PlayerLoop.Frame();
		Assert.Equal("GoodPortuguese", Play.Find<UISprite>("Good(Clone)").spriteName);

		Program.Run("key escape");
		Program.Run("wait 0.06");
		Program.Run("tap English");
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		Assert.False(Play.Find<UIButton>("English").enabled);
	}

	[Fact]
	public void SoundMutesAndUnmutesEverything()
	{
		Play.Load("Main");
		Program.Run("tap Sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("Sound: MuteSound, State=Off", Program.Show());
		Program.Run("tap Level1");
		Program.Run("wait 0.04");
		Assert.Equal("MuteSound", Play.Find<UIButton>("Sound").normalSprite);
		Program.Run("tap Sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Contains("Sound: WithSound, State=On", Program.Show());
	}

	[Fact]
	public void EscapeQuitsAndLinksOpenTheirPages()
	{
		Play.Load("Main");
		string output = Play.Output(() =>
		{
			Program.Run("tap MoreGames");
			Program.Run("tap FacebookLike");
			Program.Run("key escape");
		});
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=", output);
		Assert.Contains("Open URL: https://www.facebook.com/", output);
		Assert.Contains("Quit", output);
		Assert.True(PlayerLoop.quit);
	}

	[Fact]
	public void GuiScalesWithTheScreen()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		try
		{
			Play.Load("Splash");
			Rect inset = Play.Find<GUITexture>("Logo").pixelInset;
			Assert.Equal(new[] { -432f, -270f, 864f, 540f }, new[] { inset.x, inset.y, inset.width, inset.height });

			Play.Load("Game");
			Object.Instantiate(Play.Find<LevelControl>("LevelControl").cubeRed.GetComponent<Cube>().text.gameObject);
			PlayerLoop.Frame();
			Assert.Equal(54 + 1, Play.Find<GUIText>("Popup(Clone)").fontSize);
		}
		finally
		{
			Screen.width = 960;
			Screen.height = 600;
		}
	}
}

/*
 * Drives the Store and Ranking scenes through scripted taps, waits and keys. Each test starts from
 * Play.Load with a clean state and reads labels or PlayerPrefs between steps. The last test calls
 * the Play Games client factory directly and formats an achievement.
 */
using GooglePlayGames;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

/// <summary>
/// The Store and Ranking scenes, and the Play Games client.
/// </summary>
public class StoreAndRankingTests
{
	[Fact]
	public void StoreSellsItemsForCoinsUnlessTheHelpIsOpen()
	{
		// With 25 coins, each bomb costs 10: the first buy leaves 15 and the second leaves 5.
		Play.Load("Main", 1, () => PlayerPrefs.SetInt("Coins", 25));
		Program.Run("tap Store");
		// The store gets this short wait before its buttons are tapped.
		Program.Run("wait 0.04");
		Program.Run("tap BuyBomb");
		Assert.Equal(1, PlayerPrefs.GetInt("ItemBomb"));
		Assert.Equal(15, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("1", Play.Text("Amount", "BuyBomb"));

		Program.Run("tap Info");
		// While the Info panel is open, a buy does not change the bomb count.
		Program.Run("tap BuyBomb");
		Assert.Equal(1, PlayerPrefs.GetInt("ItemBomb"));
		Program.Run("tap InfoClose");
		Program.Run("tap BuyBomb");
		Assert.Equal(2, PlayerPrefs.GetInt("ItemBomb"));
		Assert.Equal("5", Play.Text("Coins"));

		// With only 5 coins a third buy fails and opens the NotEnoughCoins popup instead.
		Program.Run("tap BuyBomb");
		Assert.Equal(2, PlayerPrefs.GetInt("ItemBomb"));
		Assert.Contains("NotEnoughCoins(Clone): NotEnoughCoins", Program.Show());
		Program.Run("tap NotEnoughCoins");
		Assert.DoesNotContain("NotEnoughCoins", Program.Show());

		// Escape leaves the store; the bombs that were bought then show on the ItemBomb counter in
		// level 1.
		Program.Run("key escape");
		Program.Run("wait 0.06");
		Program.Run("tap Level1");
		Program.Run("wait 0.04");
		Assert.Equal("2", Play.Text("Amount", "ItemBomb"));
	}

	[Fact]
	public void ShareFeedsInTheChosenLanguage()
	{
		Play.Load("Ranking", 1, () => PlayerPrefs.SetInt("Language", 0));
		Program.Run("wait 0.02");
		Share share = Play.Find<Share>("Share");
		Assert.Equal("2", share.error);
		// Play.Output captures the console, where the feed text is printed.
		string output = Play.Output(() =>
		{
			Program.Run("tap Share");
			Program.Run("wait 0.02");
		});
		Assert.Equal("8", share.error);
		// With Language 0 the feed uses the second-language text.
		Assert.Contains("FB feed: Venha jogar esse jogo desafiador!!", output);

		// After a fresh Load the language is back to 1, so the feed name is the English text.
		Play.Load("Ranking");
		Program.Run("tap Share");
		Assert.Equal("Come play this game challenging!! [Only for Android]", Play.Find<Share>("Share").FeedLinkName);
	}

	[Fact]
	public void RankingLogsInSubmitsTheStarsAndFillsTheBoard()
	{
		Play.Load("Ranking", 1, () =>
		{
			PlayerPrefs.SetInt("Level1", 3);
			PlayerPrefs.SetInt("Level2", 2);
		});
		// Reset logs out of Facebook, so the button shows Loading... and then Login.
		Assert.Equal("Loading...", Play.Text("LoginSubmit"));
		Program.Run("wait 0.02");
		Assert.Equal("Login", Play.Text("LoginSubmit"));
		Assert.Equal("---", Play.Text("Name1", "FacebookScore"));
		Program.Run("tap LoginSubmit");
		Assert.Equal("Submit", Play.Text("LoginSubmit"));
		Program.Run("tap LoginSubmit");
		Program.Run("wait 0.02");
		Assert.Equal("Player", Play.Text("Name1", "FacebookScore"));
		// The submitted score is the saved stars, 3 + 2 = 5, and only the first row is filled.
		Assert.Equal("5", Play.Text("Score1", "FacebookScore"));
		Assert.Equal("---", Play.Text("Name2", "FacebookScore"));
	}

	[Fact]
	public void PlayGamesClientFollowsThePlatform()
	{
		Application.isEditor = true;
		// In the editor the factory returns a DummyClient, and elsewhere it returns an
		// AndroidClient.
		Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
		Application.isEditor = false;
		Assert.IsType<AndroidClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());

		string text = new Achievement { Id = "a1", Name = "First", IsIncremental = true, CurrentSteps = 2, TotalSteps = 5 }.ToString();
		// The empty description still appears as "desc=", and steps are shown as current/total.
		Assert.Equal("[Achievement] id=a1, name=First, desc=, type=INCREMENTAL,  revealed=False, unlocked=False, steps=2/5", text);
	}
}

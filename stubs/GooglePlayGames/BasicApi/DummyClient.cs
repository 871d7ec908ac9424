// Stand-in for the Play Games client used in the editor.
namespace GooglePlayGames.BasicApi
{
	public class DummyClient : IPlayGamesClient
	{
	}
}

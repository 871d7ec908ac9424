// Stand-in for the Play Games client interface; nothing calls its members.
namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
	}
}

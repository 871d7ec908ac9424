// Stand-in for a Play Games turn-based match; nothing calls its members.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class TurnBasedMatch
	{
	}
}

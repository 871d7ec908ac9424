// Stand-in for a Play Games invitation; nothing calls its members.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}

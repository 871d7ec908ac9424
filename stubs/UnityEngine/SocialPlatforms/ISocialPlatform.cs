// Stand-in for Unity's UnityEngine.SocialPlatforms namespace, which SplashController names and
// nothing calls.
namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
	}
}

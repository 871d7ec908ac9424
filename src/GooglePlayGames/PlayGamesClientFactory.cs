using GooglePlayGames.Android;
using UnityEngine;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// Class to initialize and configure the Play Games platform.
    /// </summary>
    internal class PlayGamesClientFactory
    {
        /// <summary>
        /// Create a client based on platform and configuration.
        /// </summary>
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            // Editor runs get a DummyClient; every non-editor build gets the Android client,
            // whatever the device platform.
            if (Application.isEditor)
            {
                return new DummyClient();
            }
            else
            {
                return new AndroidClient();
            }
        }
    }
}

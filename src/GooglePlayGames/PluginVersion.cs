/*
 * Holds the plugin version as integer and string constants, plus a minimum core version code.
 */
namespace GooglePlayGames
{
    /// <summary>
    /// Plugin version.
    /// </summary>
    public class PluginVersion
    {
        public const int VersionInt = 2304;
        public const string VersionString = "0.9.00";
        public const long MinGmsCoreVersionCode = 4234030L;
    }
}

/*
 * Static wrappers that pass each message unchanged to the plugin's shared logger at the matching
 * level, letting other code log without referencing Plugin.HLogger.
 */
namespace Herbalist.Functions
{
    public static class Logging
    {
        public static void LogDebug(string debug)
        {
            Plugin.HLogger.LogDebug(debug);
        }

        public static void LogInfo(string info)
        {
            Plugin.HLogger.LogInfo(info);
        }

        public static void LogWarning(string warning)
        {
            Plugin.HLogger.LogWarning(warning);
        }

        public static void LogError(string error)
        {
            Plugin.HLogger.LogError(error);
        }
    }
}

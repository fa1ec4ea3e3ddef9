/*
 * Harmony patch that passes the ZoneSystem instance to VegetationSetup.Init before
 * ValidateVegetation runs.
 */
using HarmonyLib;

namespace Herbalist.Patches;

[HarmonyPatch(typeof(ZoneSystem), "ValidateVegetation")]
public class ZoneSystemPatch
{
    /// <summary>
    /// Returns void, so Harmony still runs the original ValidateVegetation afterward.
    /// </summary>
    public static void Prefix(ZoneSystem __instance)
    {
        Functions.VegetationSetup.Init(__instance);
    }
}

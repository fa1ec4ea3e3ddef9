using Herbalist.Functions;
using Herbalist.Utils;
using HarmonyLib;

namespace Herbalist.Patches
{
    [HarmonyPatch]
    public class ZNetScenePatch
    {
        [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
        [HarmonyPriority(Priority.VeryHigh)]
        [HarmonyPostfix]

        public static void Awake_Postfix()
        {
            // The items, pickables, mortar and effects must be known to the scene before anything
            // is spawned from them.
            RegisterPrefabsToZNetScene.Init();
            RegisterEffectsToZNetScene.Init();
        }
    }
}

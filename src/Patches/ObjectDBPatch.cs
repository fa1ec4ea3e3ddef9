/*
 * Registers the mod's prefabs and recipes whenever the game's ObjectDB is set up, both on Awake
 * and when it copies another database, then rebuilds the item hash lookup.
 */
using Herbalist.Functions;
using HarmonyLib;

namespace Herbalist.Patches
{
    [HarmonyPatch]
    public class ObjectDBPatch
    {
        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
        [HarmonyPriority(Priority.VeryHigh)]
        [HarmonyPostfix]

        public static void Awake_Postfix(ObjectDB __instance)
        {
            RegisterPrefabsToObjectDB.Init();
            RegisterRecipesToObjectDB.Init();
            // Runs after registration so the newly added items are included in the hashes.
            __instance.UpdateItemHashes();
        }

        [HarmonyPriority(Priority.VeryHigh)]
        [HarmonyPostfix]
        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.CopyOtherDB))]
        public static void CopyOtherDB_Postfix(ObjectDB __instance)
        {
            RegisterPrefabsToObjectDB.Init();
            RegisterRecipesToObjectDB.Init();
            __instance.UpdateItemHashes();
        }
    }
}

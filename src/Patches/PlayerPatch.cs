/*
 * Harmony postfixes on Player. After Awake, each player registers a network call that raises its
 * Herbalist skill by the amount sent and can show the gain. After a consume that succeeded, a BH_
 * potion or elixir puts its empty container back in the inventory when the setting allows it.
 */
using HarmonyLib;

namespace Herbalist.Patches
{
    [HarmonyPatch]
    public class PlayerPatch
    {
        [HarmonyPatch(typeof(Player), nameof(Player.Awake))]
        [HarmonyPostfix]

        public static void Awake_Postfix(Player __instance)
        {
            // PickablePatch sends the exp for a picked herb to the picker's own instance by this
            // call.
            __instance.m_nview.Register<int>("Herbalist IncreaseSkill", (sender, amount) =>
            {
                __instance.RaiseSkill(Skill.fromName("Herbalist"), amount);
                if (Plugin._displayExpGained.Value == Toggle.On)
                {
                    __instance.Message(MessageHud.MessageType.TopLeft, $"Herbalist exp +{amount}");
                }
            });
        }

        [HarmonyPatch(typeof(Player), nameof(Player.ConsumeItem))]
        [HarmonyPostfix]

        public static void ConsumeItem_Postfix(Player __instance, ItemDrop.ItemData item, bool __result)
        {
            if (!__result || Plugin._returnBottles.Value != Toggle.On)
                return;

            // Each tier comes in its own container, as the first material of its recipes.
            string itemName = item.m_dropPrefab.name;
            // Prefix order decides, e.g. BH_Medium… gives _emptyBottle. A BH_ name ending in
            // Elixer gets the elixir bottle, and any other consumable gets nothing back.
            var empty = itemName.StartsWith("BH_Minor") ? PrefabSetup._emptyContainer
                : itemName.StartsWith("BH_Medium") ? PrefabSetup._emptyBottle
                : itemName.StartsWith("BH_Large") ? PrefabSetup._emptyLargeBottle
                : itemName.StartsWith("BH_") && itemName.EndsWith("Elixer") ? PrefabSetup._emptyElixirBottle
                : null;
            if (empty == null)
                return;

            __instance.GetInventory().AddItem(empty, 1);
        }
    }
}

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
    }
}

/*
 * Cancels the health and stamina bar flash animations while certain elixirs are active. Each
 * postfix runs after the game's own Hud method and resets that animator's "Flash" trigger.
 */
using HarmonyLib;

namespace Herbalist.Patches
{
    [HarmonyPatch]
    public class HudPatch
    {
        [HarmonyPatch(typeof(Hud), nameof(Hud.FlashHealthBar))]
        [HarmonyPostfix]

        public static void FlashHealthBar_Postfix(Hud __instance)
        {
            // Either elixir is enough to cancel the health flash; with neither active, the game's
            // flash is left to play.
            if (!Player.m_localPlayer.GetSEMan().HaveStatusEffect("bh_fastlearner_elixir") &&
                !Player.m_localPlayer.GetSEMan().HaveStatusEffect("bh_swift_elixir"))
                return;

            __instance.m_healthAnimator.ResetTrigger("Flash");
        }

        [HarmonyPatch(typeof(Hud), nameof(Hud.StaminaBarUppgradeFlash))]
        [HarmonyPostfix]

        public static void StaminaBarUpgradeFlash_Postfix(Hud __instance)
        {
            if (!Player.m_localPlayer.GetSEMan().HaveStatusEffect("bh_heavylifter_elixir"))
                return;

            __instance.m_staminaAnimator.ResetTrigger("Flash");
        }
    }
}

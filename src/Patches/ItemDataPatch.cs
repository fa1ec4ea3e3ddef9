/*
 * Appends Herbalist details to the status-effect tooltip of Dandelion and Thistle items. The
 * postfix takes and returns the result string, so Harmony uses its return value as the tooltip.
 * Every other item, and any exception, passes the original text through unchanged.
 */
using HarmonyLib;
using System;
using System.Linq;
using System.Text;

namespace Herbalist.Patches
{
    [HarmonyPatch]
    public class ItemDataPatch
    {
        [HarmonyPatch(typeof(ItemDrop.ItemData), nameof(ItemDrop.ItemData.GetStatusEffectTooltip))]
        [HarmonyPostfix]
        public static string GetStatusEffectTooltip_Postfix(string __result, ItemDrop.ItemData __instance)
        {
            try
            {
                if (__instance?.m_shared == null)
                {
                    return __result; // don't modify if there's no shared item data
                }
                StringBuilder sb = new StringBuilder(__result);

                // Get player herbalist level
                Player.m_localPlayer.GetSkills().m_skillData
                    .TryGetValue((Skills.SkillType)Math.Abs("Herbalist".GetStableHashCode()), out Skills.Skill skill);

                // Negative levels, and a skill never gained, are shown as 0.
                float herbalistLevel = skill == null || skill.m_level <= 0 ? 0 : skill.m_level;

                // Duration and healing bonuses both scale with this skill factor and are added on
                // top of the configured base values.
                float factor = Player.m_localPlayer.GetSkillFactor("Herbalist");
                // Example: base 60 with a duration bonus factor of 30 and a skill factor of 0.5
                // gives 75 seconds.
                float dandelionDuration = (Plugin._dandelionDuration.Value) + ((Plugin._durationBonusFactor.Value) * factor);
                float thistleDuration = (Plugin._thistleDuration.Value) + ((Plugin._durationBonusFactor.Value) * factor);

                // Ticks are the number of intervals that fit in the duration, e.g. 75 seconds at a
                // 5 second interval gives 15.
                float dandelionNumTicks = dandelionDuration / Plugin._dandelionInterval.Value;
                float thistleNumTicks = thistleDuration / Plugin._thistleInterval.Value;

                // Division binds tighter than addition, so only the bonus term is spread over the
                // ticks. For example, base 10, heal bonus factor 30, skill factor 0.5 and 15 ticks
                // give 10 + 15 / 15 = 11.
                float dandelionHealValuePerTick = (Plugin._dandelionHealthOverTime.Value) + ((Plugin._healBonusFactor.Value) * factor) / dandelionNumTicks;
                float thistleHealValuePerTick = (Plugin._thistleHealthOverTime.Value) + ((Plugin._healBonusFactor.Value) * factor) / thistleNumTicks;

                // A null drop prefab throws here, and a missing local player throws earlier.
                // Either case ends in the catch, leaving the tooltip unchanged.
                switch (__instance.m_dropPrefab.name)
                {
                    case "Dandelion":
                        sb.Append($"<color=red>Herbalist Lv: {herbalistLevel}</color>");
                        sb.Append("\nHeals you over time.");
                        // The per-tick value is shown divided by 10. With the #.## format, 11
                        // shows as 1.1 and a zero shows as an empty string.
                        sb.Append($"\n<color=orange>HealOvertime: {dandelionHealValuePerTick / 10f:#.##}</color>");
                        sb.Append($"\n<color=orange>Interval: {Plugin._dandelionInterval.Value}</color>");
                        sb.Append($"\n<color=orange>Duration: {dandelionDuration}</color>");
                        return sb.ToString();
                    case "Thistle":
                        sb.Append($"<color=red>Herbalist Lv: {herbalistLevel}</color>");
                        sb.Append("\nHeals you over time.");
                        sb.Append($"\n<color=orange>HealOvertime: {thistleHealValuePerTick / 10f:#.##}</color>");
                        sb.Append($"\n<color=orange>Interval: {Plugin._thistleInterval.Value}</color>");
                        sb.Append($"\n<color=orange>Duration: {thistleDuration}</color>");
                        return sb.ToString();
                    default:
                        return __result;    // don't modify anything else
                }

            }
            catch { } // don't rethrow because then the result won't be modified
            return __result;    // don't modify if an exception happens
        }
    }
}

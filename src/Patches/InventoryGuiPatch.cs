/*
 * Gates crafting of tiered tonics on the Herbalist skill level and awards Herbalist skill after
 * crafting. The prefix runs first. It returns false, so the game's DoCrafting is skipped, when the
 * level is too low or the call is not the local player's crafting in the main scene. It records
 * its verdict in _RequirementsMet, which the postfix reads to decide whether a tonic grants
 * experience. Items whose names end in "Elixer" grant experience without that check.
 */
using HarmonyLib;
using System;
using System.Linq;
using UnityEngine.SceneManagement;

namespace Herbalist.Patches
{
    [HarmonyPatch]
    public class InventoryGuiPatch
    {
        /// <summary>
        /// Shared between the prefix and postfix of a DoCrafting call. Only the prefix writes it,
        /// and its scene and null early returns leave the previous value in place.
        /// </summary>
        private static bool _RequirementsMet = false;

        [HarmonyPatch(typeof(InventoryGui), nameof(InventoryGui.DoCrafting))]
        [HarmonyPostfix]
        public static void DoCrafting_Postfix(InventoryGui __instance, ref Player player)
        {
            if (SceneManager.GetActiveScene().name != "main")
                return;

            // An empty recipe list also ends here, so no skill is raised.
            if (__instance == null || player != Player.m_localPlayer || __instance.m_craftRecipe == null || __instance.m_recipeList.Count <= 0)
                return;

            String itemToCraft = __instance.m_craftRecipe.m_item.name;

            // Increase player skill when elixirs are created
            if (itemToCraft.ToLower().Contains("minorhealth") || itemToCraft.ToLower().Contains("minorstamina") || itemToCraft.ToLower().Contains("minoreitr"))
            {
                // A tonic whose prefix check failed falls through the remaining tiers and gains
                // nothing, unless its name also ends with "Elixer".
                if (_RequirementsMet)
                {
                    player.RaiseSkill(Skill.fromName("Herbalist"), 1f);
                    return;
                }
            }
            if (itemToCraft.ToLower().Contains("mediumhealth") || itemToCraft.ToLower().Contains("mediumstamina") || itemToCraft.ToLower().Contains("mediumeitr"))
            {
                if (_RequirementsMet)
                {
                    player.RaiseSkill(Skill.fromName("Herbalist"), 1.5f);
                    return;
                }
            }
            // Gains scale by tier: 1 for minor, 1.5 for medium, 2 for large.
            if (itemToCraft.ToLower().Contains("largehealth") || itemToCraft.ToLower().Contains("largestamina") || itemToCraft.ToLower().Contains("largeeitr"))
            {
                if (_RequirementsMet)
                {
                    player.RaiseSkill(Skill.fromName("Herbalist"), 2f);
                    return;
                }
            }
            if (itemToCraft.EndsWith("Elixer"))
                player.RaiseSkill(Skill.fromName("Herbalist"), 1.5f);
        }

        [HarmonyPatch(typeof(InventoryGui), nameof(InventoryGui.DoCrafting))]
        [HarmonyPrefix]
        public static bool DoCrafting_Prefix(InventoryGui __instance, ref Player player)
        {
            // Returning false skips the game's DoCrafting, but Harmony still runs the postfix
            // afterwards.
            if (SceneManager.GetActiveScene().name != "main")
                return false;

            if (__instance == null || player != Player.m_localPlayer || __instance.m_craftRecipe == null)
                return false;

            // Tiers are read from the recipe being crafted, the same one the postfix reads.
            String optionToCraft = __instance.m_craftRecipe.m_item.name;

            // The skill is looked up by the absolute value of the name's stable hash. If it is
            // absent, herbalistSkill stays null and the level checks below count it as level 0.
            player.GetSkills().m_skillData.TryGetValue((Skills.SkillType)Math.Abs("Herbalist".GetStableHashCode()), out Skills.Skill herbalistSkill);

            // Check herbalist skill level
            if (optionToCraft.ToLower().Contains("bh_minor") && (herbalistSkill?.m_level ?? 0f) < Plugin._minorLevel.Value)
            {
                // Example: level 8 against a minor threshold of 10 fails 8 < 10, so this message
                // shows, crafting is skipped and the postfix grants nothing for the minor tonic.
                player.Message(MessageHud.MessageType.Center, $"<size=28>Herbalist level not high enough.</size>");
                _RequirementsMet = false;
                return false;
            }
            else if (optionToCraft.ToLower().Contains("bh_medium") && (herbalistSkill?.m_level ?? 0f) < Plugin._mediumLevel.Value)
            {
                player.Message(MessageHud.MessageType.Center, $"<size=28>Herbalist level not high enough.</size>");
                _RequirementsMet = false;
                return false;
            }
            else if (optionToCraft.ToLower().Contains("bh_large") && (herbalistSkill?.m_level ?? 0f) < Plugin._largeLevel.Value)
            {
                player.Message(MessageHud.MessageType.Center, $"<size=28>Herbalist level not high enough.</size>");
                _RequirementsMet = false;
                return false;
            }

            // Names matching no tier prefix, such as elixirs, pass here whatever the skill level.
            _RequirementsMet = true;
            return true;
        }
    }
}

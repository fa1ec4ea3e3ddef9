/*
 * Grants Herbalist experience for picking respawning herb pickables. Interact stores the local
 * player's Herbalist skill factor on the pickable's ZDO. RPC_Pick, on the pickable's owner, finds
 * the picking player from the sender id and calls that player's "Herbalist IncreaseSkill" RPC.
 * This is throttled by one cooldown shared by every pickable.
 */
using HarmonyLib;
using System;
using System.Linq;
using UnityEngine;

namespace Herbalist.Patches
{
    [HarmonyPatch]
    public class PickablePatch
    {
        /// <summary>
        /// Starts at DateTime.MinValue so the first pick always clears the cooldown.
        /// </summary>
        private static DateTime _pickTimer = DateTime.MinValue;

        [HarmonyPatch(typeof(Pickable), nameof(Pickable.Interact))]
        [HarmonyPrefix]
        private static void PickableInteract_Prefix(Pickable __instance)
        {
            if (__instance.m_nview.IsValid() && IsHerbal(__instance.m_itemPrefab) &&
                __instance.m_respawnTimeMinutes > 0)
            {
                __instance.m_nview.GetZDO().Set("Herbalist Skill Level", Player.m_localPlayer.GetSkillFactor("Herbalist"));
            }
        }

        [HarmonyPatch(typeof (Pickable), nameof (Pickable.RPC_Pick))]
        [HarmonyPrefix]
        private static void RpcPick_Prefix(Pickable __instance, long sender, ref int? __state)
        {
            if (!__instance.m_nview.IsOwner() || __instance.m_picked)
            {
                __state = -1;
                return;
            }

            if (!__instance.m_nview.IsValid() || !IsHerbal(__instance.m_itemPrefab) ||
                      __instance.m_respawnTimeMinutes <= 0)
            {
                return;
            }

            Player pickableOwner = Player.s_players.FirstOrDefault(p => p.m_nview.GetZDO().m_uid.UserID == sender);

            if (pickableOwner == null)
            {
                return;
            }

            // Example: with a 5 second cooldown, picks at 0, 3 and 6 seconds grant experience at 0
            // and 6. A gap of exactly 5 seconds is still refused.
            if ((DateTime.Now - PickablePatch._pickTimer).TotalSeconds <= Plugin._expCooldownTimer.Value)
            {
                return;
            }

            PickablePatch._pickTimer = DateTime.Now;
            pickableOwner.m_nview.InvokeRPC("Herbalist IncreaseSkill", 1);
        }

        private static bool IsHerbal(GameObject gameObject)
        {
            var itemDrop = gameObject.GetComponent<ItemDrop>();
            string name = itemDrop.m_itemData.m_shared.m_name;

            // Matches any of eight herb words anywhere in the lower-cased shared item name, so
            // text before or after the word does not stop a match.
            return name.ToLower().Contains("dandelion") || name.ToLower().Contains("thistle") || name.ToLower().Contains("chicory") || name.ToLower().Contains("daisy")
                || name.ToLower().Contains("boswellia") || name.ToLower().Contains("chamomile") || name.ToLower().Contains("echinacea") || name.ToLower().Contains("lavender");
            
        }
    }
}

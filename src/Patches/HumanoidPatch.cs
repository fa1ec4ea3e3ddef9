/*
 * Harmony prefix on Humanoid.UseItem that takes over the use of dandelion and thistle items and
 * lets every other item fall through to the game's own code. The prefix first gives a hovered
 * interactable the chance to take the item, then sends herbal items to UseHerbal. UseHerbal
 * refuses while that herb's cooldown effect is active or health is already full. Otherwise it
 * builds an SE_Herbalist status effect from the plugin's config entries and the "Herbalist" skill
 * factor, applies it, removes one item and plays the eat effects.
 */
using System.Linq;
using HarmonyLib;
using Herbalist.SE;
using UnityEngine;

namespace Herbalist.Patches;

[HarmonyPatch]
public class HumanoidPatch
{
    /// <summary>
    /// Returning false skips the original UseItem, and true runs it; ___m_zanim is the Humanoid's
    /// private animation field, which Harmony injects by name.
    /// </summary>
    [HarmonyPatch(typeof(Humanoid), nameof(Humanoid.UseItem))]
    [HarmonyPrefix]
    private static bool UseItem_Prefix(Humanoid __instance, Inventory inventory, ItemDrop.ItemData item, bool fromInventoryGui, ZSyncAnimation ___m_zanim)
    {
        // A null inventory falls back to the humanoid's own, so the containment check below always
        // has an inventory.
        if (inventory == null)
        {
            inventory = __instance.m_inventory;
        }
        // Items outside the inventory are left to the original method untouched.
        if (!inventory.ContainsItem(item))
        {
            return true;
        }
        var hoverObject = __instance.GetHoverObject();
        var hoverable = hoverObject ? hoverObject.GetComponentInChildren<Hoverable>() : null;
        // The hover check runs only for uses that do not come from the inventory GUI, such as a
        // hotbar key pressed while looking at a station.
        if (hoverable != null && !fromInventoryGui)
        {
            var interactable = hoverObject.GetComponentInParent<Interactable>();
            // If the interactable accepts the item, the use is finished, and neither the herbal
            // logic nor the original method runs.
            if (interactable != null && interactable.UseItem(__instance, item))
            {
                return false;
            }
        }
        // Herbal items always skip the original method, even when UseHerbal refuses them or
        // matches neither case.
        if (IsHerbal(item))
        {
            UseHerbal(__instance, inventory, item, ___m_zanim);
            return false;
        }
        return true;
    }
    /// <summary>
    /// The match is a case-insensitive substring test on the shared item name, so any name
    /// containing either word counts.
    /// </summary>
    private static bool IsHerbal(ItemDrop.ItemData item)
    {
        var itemName = item.m_shared.m_name;
        return itemName.ToLower().Contains("dandelion") || itemName.ToLower().Contains("thistle");
    }
    private static void UseHerbal(Humanoid humanoid, Inventory inventory, ItemDrop.ItemData item,
        ZSyncAnimation zSyncAnimation)
    {
        // The skill factor scales the status effect's lifetime below and is also handed to the
        // effect itself.
        var skillLevel = humanoid.GetSkillFactor("Herbalist");
        // The switch compares the prefab name exactly and case-sensitively. An item that passed
        // IsHerbal but has neither name does nothing here.
        switch (item?.m_dropPrefab.name)
        {
            case "Dandelion":
            {
                // The effect created below is named "dandelion_cooldown", so while it is active a
                // second dandelion is refused and not consumed.
                if (humanoid.GetSEMan().HaveStatusEffect("dandelion_cooldown"))
                {
                    humanoid.Message(MessageHud.MessageType.Center, "<size=28>Can't consume right now.</size>");
                    return;
                }
                
                // At full health the item is refused and kept.
                if (humanoid.GetHealth() >= humanoid.GetMaxHealth())
                {
                    humanoid.Message(MessageHud.MessageType.Center, "<size=28>Can't consume right now.</size>");
                    return;
                }

                // A new effect instance is created for each use, so the per-use settings below do
                // not touch any shared asset.
                var statusEffect = ScriptableObject.CreateInstance<SE_Herbalist>();
            
                statusEffect.name = "dandelion_cooldown";
                statusEffect.m_name = "Dandelion";
                // The icon is searched among all loaded sprites by name and stays null if none
                // matches.
                statusEffect.m_icon = Resources.FindObjectsOfTypeAll<Sprite>().FirstOrDefault(x => x.name == "dandelion");
                statusEffect.SetSkillFactor(skillLevel);
            
                // Each handler pushes later config changes into this instance, and the direct call
                // after it sets the current value.
                Plugin._dandelionHealthOverTime.SettingChanged +=
                    (a, c) => statusEffect.SetHealthOverTime(Plugin._dandelionHealthOverTime.Value);
                statusEffect.SetHealthOverTime(Plugin._dandelionHealthOverTime.Value);
            
                Plugin._dandelionDuration.SettingChanged +=
                    (a, c) => statusEffect.SetHealthOverTimeDuration(Plugin._dandelionDuration.Value);
                statusEffect.SetHealthOverTimeDuration(Plugin._dandelionDuration.Value);
            
                Plugin._dandelionInterval.SettingChanged +=
                    (a, c) => statusEffect.SetHealthOverTimeInterval(Plugin._dandelionInterval.Value);
                statusEffect.SetHealthOverTimeInterval(Plugin._dandelionInterval.Value);
            
                Plugin._durationBonusFactor.SettingChanged +=
                    (a, c) => statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
                statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
                
                Plugin._healBonusFactor.SettingChanged +=
                    (a, c) => statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
                statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
            
                // Lifetime is the base duration plus the bonus factor times skill, e.g. 10 + 4 ×
                // 0.5 = 12 seconds.
                statusEffect.m_ttl = Plugin._dandelionDuration.Value + Plugin._durationBonusFactor.Value * skillLevel;
            
                // The item is removed only after the effect has been added.
                humanoid.GetSEMan().AddStatusEffect(statusEffect);
                inventory.RemoveOneItem(item);
            
                humanoid.m_consumeItemEffects.Create(humanoid.transform.position,
                    Quaternion.identity);
                zSyncAnimation.SetTrigger("eat");
                break;
            }
            // Thistle follows the same steps as Dandelion, using the thistle config entries, the
            // cooldown name "thistle_cooldown" and the "thistle" icon.
            case "Thistle":
            {
                if (humanoid.GetSEMan().HaveStatusEffect("thistle_cooldown"))
                {
                    humanoid.Message(MessageHud.MessageType.Center, "<size=28>Can't consume right now.</size>");
                    return;
                }
                
                if (humanoid.GetHealth() >= humanoid.GetMaxHealth())
                {
                    humanoid.Message(MessageHud.MessageType.Center, "<size=28>Can't consume right now.</size>");
                    return;
                }
            
                var statusEffect = ScriptableObject.CreateInstance<SE_Herbalist>();
            
                statusEffect.name = "thistle_cooldown";
                statusEffect.m_name = "Thistle";
                statusEffect.m_icon = Resources.FindObjectsOfTypeAll<Sprite>().FirstOrDefault(x => x.name == "thistle");
                statusEffect.SetSkillFactor(skillLevel);
            
                Plugin._thistleHealthOverTime.SettingChanged +=
                    (a, c) => statusEffect.SetHealthOverTime(Plugin._thistleHealthOverTime.Value);
                statusEffect.SetHealthOverTime(Plugin._thistleHealthOverTime.Value);
            
                Plugin._thistleDuration.SettingChanged +=
                    (a, c) => statusEffect.SetHealthOverTimeDuration(Plugin._thistleDuration.Value);
                statusEffect.SetHealthOverTimeDuration(Plugin._thistleDuration.Value);
            
                Plugin._thistleInterval.SettingChanged +=
                    (a, c) => statusEffect.SetHealthOverTimeInterval(Plugin._thistleInterval.Value);
                statusEffect.SetHealthOverTimeInterval(Plugin._thistleInterval.Value);
            
                Plugin._durationBonusFactor.SettingChanged +=
                    (a, c) => statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
                statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
                
                Plugin._healBonusFactor.SettingChanged +=
                    (a, c) => statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
                statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
            
                // With thistle duration 8, bonus factor 2 and skill 0.25, the lifetime is 8 + 0.5
                // = 8.5 seconds.
                statusEffect.m_ttl = Plugin._thistleDuration.Value + Plugin._durationBonusFactor.Value * skillLevel;
            
                humanoid.GetSEMan().AddStatusEffect(statusEffect);
                inventory.RemoveOneItem(item);
            
                humanoid.m_consumeItemEffects.Create(humanoid.transform.position,
                    Quaternion.identity);
                zSyncAnimation.SetTrigger("eat");
                break;
            }
        }
    }
}

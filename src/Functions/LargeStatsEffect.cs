/*
 * Sets up the large tier of health, stamina and eitr tonics. Each method creates a new tonic
 * status effect with the item's name and icon, fills its amounts, duration and skill level from
 * config entries, and assigns it as the item's consume effect. Values are applied once
 * immediately, and SettingChanged handlers update the same instance later. All three methods read
 * the level from one shared entry, Plugin._largeLevel, so changing it updates every large tonic.
 */
using Herbalist.SE;
using UnityEngine;

namespace Herbalist.Functions
{
    public static class LargeStatsEffect
    {
        public static void LargeHealthTonic(ItemDrop item)
        {
            var statusEffect = ScriptableObject.CreateInstance<SE_HealthTonic>();
            // The internal object name is a fixed string, distinct for each tonic and tier. m_name
            // and m_icon come from the item, so the effect carries the item's own name and icon.
            statusEffect.name = "bh_largehealthtonic";
            statusEffect.m_name = item.m_itemData.m_shared.m_name;
            statusEffect.m_icon = item.m_itemData.GetIcon();
            ConfigSetup._largeHealthTonicHealthOverTime.SettingChanged += (a, c) => statusEffect.SetHealthOverTime(ConfigSetup._largeHealthTonicHealthOverTime.Value);
            statusEffect.SetHealthOverTime(ConfigSetup._largeHealthTonicHealthOverTime.Value);
            ConfigSetup._largeHealthTonicDuration.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeDuration(ConfigSetup._largeHealthTonicDuration.Value);
            statusEffect.SetHealthOverTimeDuration(ConfigSetup._largeHealthTonicDuration.Value);
            // Only the health tonic has an interval setting; the stamina and eitr versions set
            // only amount, duration and level.
            ConfigSetup._largeHealthTonicInterval.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeInterval(ConfigSetup._largeHealthTonicInterval.Value);
            statusEffect.SetHealthOverTimeInterval(ConfigSetup._largeHealthTonicInterval.Value);
            // Each tonic subscribes its own handler to this shared entry, so one change fans out
            // to all three instances.
            Plugin._largeLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._largeLevel.Value);
            statusEffect.SetSkillLevel(Plugin._largeLevel.Value);
            item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
        }
        public static void LargeStaminaTonic(ItemDrop item)
        {
            var statusEffect = ScriptableObject.CreateInstance<SE_StaminaTonic>();
            statusEffect.name = "bh_largestaminatonic";
            statusEffect.m_name = item.m_itemData.m_shared.m_name;
            statusEffect.m_icon = item.m_itemData.GetIcon();
            ConfigSetup._largeStaminaTonicStaminaOverTime.SettingChanged += (a, c) => statusEffect.SetStaminaOverTime(ConfigSetup._largeStaminaTonicStaminaOverTime.Value);
            statusEffect.SetStaminaOverTime(ConfigSetup._largeStaminaTonicStaminaOverTime.Value);
            ConfigSetup._largeStaminaTonicDuration.SettingChanged += (a, c) => statusEffect.SetStaminaOverTimeDuration(ConfigSetup._largeStaminaTonicDuration.Value);
            statusEffect.SetStaminaOverTimeDuration(ConfigSetup._largeStaminaTonicDuration.Value);
            Plugin._largeLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._largeLevel.Value);
            statusEffect.SetSkillLevel(Plugin._largeLevel.Value);
            item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
        }
        public static void LargeEitrTonic(ItemDrop item)
        {
            var statusEffect = ScriptableObject.CreateInstance<SE_EitrTonic>();
            statusEffect.name = "bh_largeeitrtonic";
            statusEffect.m_name = item.m_itemData.m_shared.m_name;
            statusEffect.m_icon = item.m_itemData.GetIcon();
            ConfigSetup._largeEitrTonicEitrOverTime.SettingChanged += (a, c) => statusEffect.SetEitrOverTime(ConfigSetup._largeEitrTonicEitrOverTime.Value);
            statusEffect.SetEitrOverTime(ConfigSetup._largeEitrTonicEitrOverTime.Value);
            ConfigSetup._largeEitrTonicDuration.SettingChanged += (a, c) => statusEffect.SetEitrOverTimeDuration(ConfigSetup._largeEitrTonicDuration.Value);
            statusEffect.SetEitrOverTimeDuration(ConfigSetup._largeEitrTonicDuration.Value);
            // Same pattern as the stamina tonic: over-time amount, duration and level, with no
            // interval.
            Plugin._largeLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._largeLevel.Value);
            statusEffect.SetSkillLevel(Plugin._largeLevel.Value);
            item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
        }
    }
}

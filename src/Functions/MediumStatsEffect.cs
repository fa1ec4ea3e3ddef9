/*
 * Builds the medium tier of tonic effects for health, stamina and eitr items. Each method creates
 * its own effect instance and copies the item's name and icon. It then applies the config values
 * once and registers SettingChanged handlers that push later edits into that instance. Only the
 * health tonic takes an interval; the others set amount, duration and level. The level for all
 * three comes from Plugin._mediumLevel, while amounts and durations come from per-tonic
 * ConfigSetup entries.
 */
using Herbalist.SE;
using UnityEngine;

namespace Herbalist.Functions
{
    public static class MediumStatsEffect
    {
        public static void MediumHealthTonic(ItemDrop item)
        {
            var statusEffect = ScriptableObject.CreateInstance<SE_HealthTonic>();
            // Fixed internal name, unique to this tier and tonic, kept separate from the display
            // name taken from the item.
            statusEffect.name = "bh_mediumhealthtonic";
            statusEffect.m_name = item.m_itemData.m_shared.m_name;
            statusEffect.m_icon = item.m_itemData.GetIcon();
            // Subscribing before the initial call is harmless, because the handler only runs on
            // later changes and the next line sets the starting value.
            ConfigSetup._mediumHealthTonicHealthOverTime.SettingChanged += (a, c) => statusEffect.SetHealthOverTime(ConfigSetup._mediumHealthTonicHealthOverTime.Value);
            statusEffect.SetHealthOverTime(ConfigSetup._mediumHealthTonicHealthOverTime.Value);
            ConfigSetup._mediumHealthTonicDuration.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeDuration(ConfigSetup._mediumHealthTonicDuration.Value);
            statusEffect.SetHealthOverTimeDuration(ConfigSetup._mediumHealthTonicDuration.Value);
            ConfigSetup._mediumHealthTonicInterval.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeInterval(ConfigSetup._mediumHealthTonicInterval.Value);
            statusEffect.SetHealthOverTimeInterval(ConfigSetup._mediumHealthTonicInterval.Value);
            // Plugin._mediumLevel is shared by all three medium tonics, and each adds its own
            // handler.
            Plugin._mediumLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._mediumLevel.Value);
            statusEffect.SetSkillLevel(Plugin._mediumLevel.Value);
            // Replaces whatever consume effect the item had before.
            item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
        }
        public static void MediumStaminaTonic(ItemDrop item)
        {
            var statusEffect = ScriptableObject.CreateInstance<SE_StaminaTonic>();
            statusEffect.name = "bh_mediumstaminatonic";
            statusEffect.m_name = item.m_itemData.m_shared.m_name;
            statusEffect.m_icon = item.m_itemData.GetIcon();
            // Stamina uses its own family of setters, and there is no interval entry for it.
            ConfigSetup._mediumStaminaTonicStaminaOverTime.SettingChanged += (a, c) => statusEffect.SetStaminaOverTime(ConfigSetup._mediumStaminaTonicStaminaOverTime.Value);
            statusEffect.SetStaminaOverTime(ConfigSetup._mediumStaminaTonicStaminaOverTime.Value);
            ConfigSetup._mediumStaminaTonicDuration.SettingChanged += (a, c) => statusEffect.SetStaminaOverTimeDuration(ConfigSetup._mediumStaminaTonicDuration.Value);
            statusEffect.SetStaminaOverTimeDuration(ConfigSetup._mediumStaminaTonicDuration.Value);
            Plugin._mediumLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._mediumLevel.Value);
            statusEffect.SetSkillLevel(Plugin._mediumLevel.Value);
            item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
        }
        public static void MediumEitrTonic(ItemDrop item)
        {
            var statusEffect = ScriptableObject.CreateInstance<SE_EitrTonic>();
            statusEffect.name = "bh_mediumeitrtonic";
            statusEffect.m_name = item.m_itemData.m_shared.m_name;
            statusEffect.m_icon = item.m_itemData.GetIcon();
            // Eitr follows the stamina shape: amount, duration and level only.
            ConfigSetup._mediumEitrTonicEitrOverTime.SettingChanged += (a, c) => statusEffect.SetEitrOverTime(ConfigSetup._mediumEitrTonicEitrOverTime.Value);
            statusEffect.SetEitrOverTime(ConfigSetup._mediumEitrTonicEitrOverTime.Value);
            ConfigSetup._mediumEitrTonicDuration.SettingChanged += (a, c) => statusEffect.SetEitrOverTimeDuration(ConfigSetup._mediumEitrTonicDuration.Value);
            statusEffect.SetEitrOverTimeDuration(ConfigSetup._mediumEitrTonicDuration.Value);
            Plugin._mediumLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._mediumLevel.Value);
            statusEffect.SetSkillLevel(Plugin._mediumLevel.Value);
            item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
        }
    }
}

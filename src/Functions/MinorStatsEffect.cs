/*
 * Attaches consume effects to the minor items: two herbs, Dandelion and Thistle, that get a
 * herbalist healing effect, and the minor health, stamina and eitr tonics. Every method creates a
 * new effect instance, names it and copies the item's name and icon. It applies each config value
 * once, subscribes a SettingChanged handler that pushes later edits into the same instance, then
 * stores the effect on the item. The herbs read from Plugin entries and also take two shared bonus
 * factors; the tonics read from ConfigSetup entries and take a shared minor skill level.
 */
using Herbalist.SE;
using UnityEngine;

namespace Herbalist.Functions;
public static class MinorStatsEffect
{
    /// <summary>
    /// Healing over time, its duration and its tick interval come from dandelion-specific entries.
    /// The duration and heal bonus factors are shared with Thistle.
    /// </summary>
    public static void Dandelion(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Herbalist>();
        // The two herbs get distinct fixed names, each unlike the tonic names.
        statusEffect.name = "dandelion_cooldown";
        statusEffect.m_name = item.m_itemData.m_shared.m_name;
        statusEffect.m_icon = item.m_itemData.GetIcon();
        Plugin._dandelionHealthOverTime.SettingChanged += (a, c) => statusEffect.SetHealthOverTime(Plugin._dandelionHealthOverTime.Value);
        // The current value must be applied here because the handler above fires only on later
        // changes.
        statusEffect.SetHealthOverTime(Plugin._dandelionHealthOverTime.Value);
        Plugin._dandelionDuration.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeDuration(Plugin._dandelionDuration.Value);
        statusEffect.SetHealthOverTimeDuration(Plugin._dandelionDuration.Value);
        Plugin._dandelionInterval.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeInterval(Plugin._dandelionInterval.Value);
        statusEffect.SetHealthOverTimeInterval(Plugin._dandelionInterval.Value);
        // Thistle also subscribes to this entry, so one change updates both herb effects through
        // two handlers.
        Plugin._durationBonusFactor.SettingChanged += (a, c) => statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
        statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
        Plugin._healBonusFactor.SettingChanged += (a, c) => statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
        // The heal bonus factor is set separately from the duration factor, and both keep these
        // values until their entries change.
        statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    /// <summary>
    /// Mirrors Dandelion step for step; only the name and the three per-herb entries differ.
    /// </summary>
    public static void Thistle(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Herbalist>();
        statusEffect.name = "thistle_cooldown";
        statusEffect.m_name = item.m_itemData.m_shared.m_name;
        statusEffect.m_icon = item.m_itemData.GetIcon();
        Plugin._thistleHealthOverTime.SettingChanged += (a, c) => statusEffect.SetHealthOverTime(Plugin._thistleHealthOverTime.Value);
        statusEffect.SetHealthOverTime(Plugin._thistleHealthOverTime.Value);
        Plugin._thistleDuration.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeDuration(Plugin._thistleDuration.Value);
        statusEffect.SetHealthOverTimeDuration(Plugin._thistleDuration.Value);
        Plugin._thistleInterval.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeInterval(Plugin._thistleInterval.Value);
        statusEffect.SetHealthOverTimeInterval(Plugin._thistleInterval.Value);
        Plugin._durationBonusFactor.SettingChanged += (a, c) => statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
        statusEffect.SetDurationFactor(Plugin._durationBonusFactor.Value);
        Plugin._healBonusFactor.SettingChanged += (a, c) => statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
        statusEffect.SetHealBonusFactor(Plugin._healBonusFactor.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    /// <summary>
    /// Unlike the herbs, the tonics have no bonus factors and instead take a skill level from
    /// Plugin._minorLevel.
    /// </summary>
    public static void HealthTonic(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_HealthTonic>();
        statusEffect.name = "bh_minorhealthtonic";
        statusEffect.m_name = item.m_itemData.m_shared.m_name;
        statusEffect.m_icon = item.m_itemData.GetIcon();
        ConfigSetup._minorHealthTonicHealthOverTime.SettingChanged += (a, c) => statusEffect.SetHealthOverTime(ConfigSetup._minorHealthTonicHealthOverTime.Value);
        statusEffect.SetHealthOverTime(ConfigSetup._minorHealthTonicHealthOverTime.Value);
        ConfigSetup._minorHealthTonicDuration.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeDuration(ConfigSetup._minorHealthTonicDuration.Value);
        statusEffect.SetHealthOverTimeDuration(ConfigSetup._minorHealthTonicDuration.Value);
        ConfigSetup._minorHealthTonicInterval.SettingChanged += (a, c) => statusEffect.SetHealthOverTimeInterval(ConfigSetup._minorHealthTonicInterval.Value);
        statusEffect.SetHealthOverTimeInterval(ConfigSetup._minorHealthTonicInterval.Value);
        // The level entry is shared by all three minor tonics, and each adds its own handler.
        Plugin._minorLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._minorLevel.Value);
        statusEffect.SetSkillLevel(Plugin._minorLevel.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    /// <summary>
    /// The stamina tonic sets amount, duration and level, with no interval setting.
    /// </summary>
    public static void StaminaTonic(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_StaminaTonic>();
        statusEffect.name = "bh_minorstaminatonic";
        statusEffect.m_name = item.m_itemData.m_shared.m_name;
        statusEffect.m_icon = item.m_itemData.GetIcon();
        ConfigSetup._minorStaminaTonicStaminaOverTime.SettingChanged += (a, c) => statusEffect.SetStaminaOverTime(ConfigSetup._minorStaminaTonicStaminaOverTime.Value);
        statusEffect.SetStaminaOverTime(ConfigSetup._minorStaminaTonicStaminaOverTime.Value);
        ConfigSetup._minorStaminaTonicDuration.SettingChanged += (a, c) => statusEffect.SetStaminaOverTimeDuration(ConfigSetup._minorStaminaTonicDuration.Value);
        statusEffect.SetStaminaOverTimeDuration(ConfigSetup._minorStaminaTonicDuration.Value);
        Plugin._minorLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._minorLevel.Value);
        statusEffect.SetSkillLevel(Plugin._minorLevel.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    /// <summary>
    /// The eitr tonic mirrors the stamina tonic, using the eitr setters.
    /// </summary>
    public static void EitrTonic(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_EitrTonic>();
        statusEffect.name = "bh_minoreitrtonic";
        statusEffect.m_name = item.m_itemData.m_shared.m_name;
        statusEffect.m_icon = item.m_itemData.GetIcon();
        ConfigSetup._minorEitrTonicEitrOverTime.SettingChanged += (a, c) => statusEffect.SetEitrOverTime(ConfigSetup._minorEitrTonicEitrOverTime.Value);
        statusEffect.SetEitrOverTime(ConfigSetup._minorEitrTonicEitrOverTime.Value);
        ConfigSetup._minorEitrTonicDuration.SettingChanged += (a, c) => statusEffect.SetEitrOverTimeDuration(ConfigSetup._minorEitrTonicDuration.Value);
        statusEffect.SetEitrOverTimeDuration(ConfigSetup._minorEitrTonicDuration.Value);
        Plugin._minorLevel.SettingChanged += (a, c) => statusEffect.SetSkillLevel(Plugin._minorLevel.Value);
        statusEffect.SetSkillLevel(Plugin._minorLevel.Value);
        // Stored last, after all values are set, replacing any earlier consume effect on the item.
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
}

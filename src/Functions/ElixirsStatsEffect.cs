/*
 * Gives consumable elixir items their effect: each method creates a fresh status effect instance,
 * copies its duration and, for some, a multiplier from config entries, and stores it as the item's
 * consume status effect. Every value is read once right away and again through a SettingChanged
 * handler, so edits to the config after startup reach the same live instance without rebuilding
 * the item. Each call adds new handlers to the static entries, which then hold the instance for as
 * long as those entries live.
 */
using Herbalist.SE;
using UnityEngine;

namespace Herbalist.Functions;

public static class ElixirsStatsEffect
{
    /// <summary>
    /// Berserker, Jump, Learning and Runner set two values, a duration plus a multiplier, each with
    /// its own handler; the other four set only a duration.
    /// </summary>
    public static void BerserkerElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Berserker>();
        // The lambda captures this statusEffect local, so a later change to the entry updates the
        // very object that is assigned to the item below.
        ConfigSetup._berserkerDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._berserkerDuration.Value);
        // SettingChanged fires only on later changes, so the current value must also be applied
        // directly here, or the effect would keep whatever duration the type starts with.
        statusEffect.SetDuration(ConfigSetup._berserkerDuration.Value);
        ConfigSetup._berserkerMultiplier.SettingChanged += (a, c) => statusEffect.SetMultiplier(ConfigSetup._berserkerMultiplier.Value);
        statusEffect.SetMultiplier(ConfigSetup._berserkerMultiplier.Value);
        // Assigned last, after both values are set, so the item never holds a half-configured
        // effect.
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    public static void DefenderElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Defender>();
        ConfigSetup._defenderDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._defenderDuration.Value);
        statusEffect.SetDuration(ConfigSetup._defenderDuration.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    public static void GhostElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Ghost>();
        ConfigSetup._ghostDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._ghostDuration.Value);
        statusEffect.SetDuration(ConfigSetup._ghostDuration.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    public static void HeavyLifterElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_HeavyLifter>();
        ConfigSetup._heavyLifterDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._heavyLifterDuration.Value);
        statusEffect.SetDuration(ConfigSetup._heavyLifterDuration.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    public static void JumpElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Jump>();
        ConfigSetup._jumpDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._jumpDuration.Value);
        statusEffect.SetDuration(ConfigSetup._jumpDuration.Value);
        // Uses SetJumpMultiplier rather than SetMultiplier, unlike the other elixirs that take a
        // multiplier.
        ConfigSetup._jumpMultiplier.SettingChanged += (a, c) => statusEffect.SetJumpMultiplier(ConfigSetup._jumpMultiplier.Value);
        statusEffect.SetJumpMultiplier(ConfigSetup._jumpMultiplier.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    public static void LearningElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_FastLearner>();
        ConfigSetup._learningDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._learningDuration.Value);
        statusEffect.SetDuration(ConfigSetup._learningDuration.Value);
        ConfigSetup._learningMultiplier.SettingChanged += (a, c) => statusEffect.SetMultiplier(ConfigSetup._learningMultiplier.Value);
        statusEffect.SetMultiplier(ConfigSetup._learningMultiplier.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    public static void RunnerElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Swift>();
        ConfigSetup._runnerDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._runnerDuration.Value);
        statusEffect.SetDuration(ConfigSetup._runnerDuration.Value);
        ConfigSetup._runnerMultiplier.SettingChanged += (a, c) => statusEffect.SetMultiplier(ConfigSetup._runnerMultiplier.Value);
        statusEffect.SetMultiplier(ConfigSetup._runnerMultiplier.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
    public static void SlowFallElixir(ItemDrop item)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_SlowFall>();
        // These two fall settings are fixed here and have no config entry or handler; only the
        // duration can change at runtime.
        statusEffect.m_maxMaxFallSpeed = 3.5f;
        statusEffect.m_fallDamageModifier = -1f;
        ConfigSetup._slowFallDuration.SettingChanged += (a, c) => statusEffect.SetDuration(ConfigSetup._slowFallDuration.Value);
        statusEffect.SetDuration(ConfigSetup._slowFallDuration.Value);
        item.m_itemData.m_shared.m_consumeStatusEffect = statusEffect;
    }
}

/*
 * Finishes setting up the mod's items inside the game's ObjectDB. Once Helper reports the database
 * awake, Init runs a fixed sequence. For each category it adds the cloned item prefabs from
 * PrefabSetup and gives each its consume status effect, either through a stats-effect helper or
 * from a freshly created SE instance. It then hands that effect to RegisterStatusEffects. Two
 * existing game items, Dandelion and Thistle, are looked up by name and turned into consumables in
 * place. RegisterStatusEffects keeps the ObjectDB status-effect list from gaining a second entry
 * whose name hash is already present.
 */
using BepInEx;
using Herbalist.Patches;
using Herbalist.SE;
using HarmonyLib;
using UnityEngine;

namespace Herbalist.Functions;

public static class RegisterPrefabsToObjectDB
{
    /// <summary>
    /// Read on every access rather than cached, so each step uses whichever ObjectDB instance is
    /// current when Init runs.
    /// </summary>
    private static ObjectDB _objectDB => ObjectDB.instance;
    public static void Init()
    {
        // Helper.ObjectDBAwake decides readiness; when it returns false the whole sequence is
        // skipped and nothing is added, so Init has to run again later for the items to appear.
        if (!Helper.ObjectDBAwake())
        {
            return;
        }

        // Each category method both adds its prefabs and registers their effects, so leaving one
        // out leaves those items and effects absent from the database.
        Empties();
        MinorTonics();
        MediumTonics();
        LargeTonics();
        Herbals();
        Elixirs();
        Dandelion();
        Thistle();
    }

    /// <summary>
    /// Edits the game's own Dandelion prefab rather than a clone; GetItemPrefab finds it by name,
    /// so the prefab must already be in ObjectDB before GetComponent is reached.
    /// </summary>
    private static void Dandelion()
    {
        ItemDrop data = _objectDB.GetItemPrefab("Dandelion").GetComponent<ItemDrop>();

        // The item type is switched to Consumable before the effect is configured, so the prefab
        // carries both changes from here on.
        data.m_itemData.m_shared.m_itemType = ItemDrop.ItemData.ItemType.Consumable;
        
        MinorStatsEffect.Dandelion(data);
        
        // Registers whatever consume effect MinorStatsEffect left on the shared item data; if none
        // was set the value is null and RegisterStatusEffects returns without change.
        RegisterStatusEffects(data.m_itemData.m_shared.m_consumeStatusEffect);
    }

    /// <summary>
    /// Same path as Dandelion, applied to the game's Thistle prefab with its own MinorStatsEffect
    /// setup.
    /// </summary>
    private static void Thistle()
    {
        ItemDrop data = _objectDB.GetItemPrefab("Thistle").GetComponent<ItemDrop>();

        data.m_itemData.m_shared.m_itemType = ItemDrop.ItemData.ItemType.Consumable;
        
        MinorStatsEffect.Thistle(data);
        
        RegisterStatusEffects(data.m_itemData.m_shared.m_consumeStatusEffect);
    }
    
    /// <summary>
    /// Only adds the four empty containers; they get no status effect, so nothing is registered for
    /// them.
    /// </summary>
    private static void Empties()
    {
        Helper.AddClonedObject(_objectDB, PrefabSetup._emptyBottle, true);
        Helper.AddClonedObject(_objectDB, PrefabSetup._emptyContainer, true);
        Helper.AddClonedObject(_objectDB, PrefabSetup._emptyElixirBottle, true);
        Helper.AddClonedObject(_objectDB, PrefabSetup._emptyLargeBottle, true);
    }
    
    /**
     * Minor Tonics
     */
    private static void MinorTonics()
    {
        // Each tonic follows three steps: add the clone, let MinorStatsEffect configure the
        // ItemDrop, then register the consume effect read back from that ItemDrop. The ItemDrop
        // comes from the PrefabSetup object passed to AddClonedObject, not from anything that call
        // returns. Registration must come after configuration because it reads
        // m_consumeStatusEffect at that moment.
        Helper.AddClonedObject(_objectDB, PrefabSetup._minorEitrTonic, true);
        ItemDrop minorEitrTonicData = PrefabSetup._minorEitrTonic.GetComponent<ItemDrop>();
        
        MinorStatsEffect.EitrTonic(minorEitrTonicData);
        
        RegisterStatusEffects(minorEitrTonicData.m_itemData.m_shared.m_consumeStatusEffect);
        
        Helper.AddClonedObject(_objectDB, PrefabSetup._minorHealthTonic, true);
        ItemDrop minorHealthTonicData = PrefabSetup._minorHealthTonic.GetComponent<ItemDrop>();
        
        MinorStatsEffect.HealthTonic(minorHealthTonicData);
        
        RegisterStatusEffects(minorHealthTonicData.m_itemData.m_shared.m_consumeStatusEffect);
        
        Helper.AddClonedObject(_objectDB, PrefabSetup._minorStaminaTonic, true);
        ItemDrop minorStaminaTonicData = PrefabSetup._minorStaminaTonic.GetComponent<ItemDrop>();
        
        MinorStatsEffect.StaminaTonic(minorStaminaTonicData);
        
        RegisterStatusEffects(minorStaminaTonicData.m_itemData.m_shared.m_consumeStatusEffect);
    }
    
    /**
     * Medium Tonics
     */
    private static void MediumTonics()
    {
        // Mirrors MinorTonics with MediumStatsEffect; each effect is registered right after its
        // own tonic is configured.
        Helper.AddClonedObject(_objectDB, PrefabSetup._mediumEitrTonic, true);
        ItemDrop mediumEitrTonicData = PrefabSetup._mediumEitrTonic.GetComponent<ItemDrop>();
        
        MediumStatsEffect.MediumEitrTonic(mediumEitrTonicData);
        
        RegisterStatusEffects(mediumEitrTonicData.m_itemData.m_shared.m_consumeStatusEffect);
        
        Helper.AddClonedObject(_objectDB, PrefabSetup._mediumHealthTonic, true);
        ItemDrop mediumHealthTonicData = PrefabSetup._mediumHealthTonic.GetComponent<ItemDrop>();
        
        MediumStatsEffect.MediumHealthTonic(mediumHealthTonicData);
        
        RegisterStatusEffects(mediumHealthTonicData.m_itemData.m_shared.m_consumeStatusEffect);
        
        Helper.AddClonedObject(_objectDB, PrefabSetup._mediumStaminaTonic, true);
        ItemDrop mediumStaminaTonicData = PrefabSetup._mediumStaminaTonic.GetComponent<ItemDrop>();
        
        MediumStatsEffect.MediumStaminaTonic(mediumStaminaTonicData);
        
        RegisterStatusEffects(mediumStaminaTonicData.m_itemData.m_shared.m_consumeStatusEffect);
    }
    
    /**
     * Large Tonics
     */
    private static void LargeTonics()
    {
        // Same add, configure, register sequence as the smaller tonics, using LargeStatsEffect.
        Helper.AddClonedObject(_objectDB, PrefabSetup._largeEitrTonic, true);
        ItemDrop largeEitrTonicData = PrefabSetup._largeEitrTonic.GetComponent<ItemDrop>();
        
        LargeStatsEffect.LargeEitrTonic(largeEitrTonicData);
        
        RegisterStatusEffects(largeEitrTonicData.m_itemData.m_shared.m_consumeStatusEffect);
        
        Helper.AddClonedObject(_objectDB, PrefabSetup._largeHealthTonic, true);
        ItemDrop largeHealthTonicData = PrefabSetup._largeHealthTonic.GetComponent<ItemDrop>();
        
        LargeStatsEffect.LargeHealthTonic(largeHealthTonicData);
        
        RegisterStatusEffects(largeHealthTonicData.m_itemData.m_shared.m_consumeStatusEffect);
        
        Helper.AddClonedObject(_objectDB, PrefabSetup._largeStaminaTonic, true);
        ItemDrop largeStaminaTonicData = PrefabSetup._largeStaminaTonic.GetComponent<ItemDrop>();
        
        LargeStatsEffect.LargeStaminaTonic(largeStaminaTonicData);
        
        RegisterStatusEffects(largeStaminaTonicData.m_itemData.m_shared.m_consumeStatusEffect);
    }
    
    private static void Herbals()
    {
        
        /**
         * Chicory
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._chicory, true);
        
        // Chicory's effect is a new SE_Chicory instance assigned directly rather than through a
        // stats-effect helper. Each run of Herbals creates another instance, and
        // RegisterStatusEffects adds it only if no effect with the same name hash is already
        // present.
        SE_Chicory chicory = ScriptableObject.CreateInstance<SE_Chicory>();
        
        ItemDrop chicoryData = PrefabSetup._chicory.GetComponent<ItemDrop>();
        
        chicoryData.m_itemData.m_shared.m_consumeStatusEffect = chicory;
        
        RegisterStatusEffects(chicoryData.m_itemData.m_shared.m_consumeStatusEffect);

        /**
         * Daisy
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._daisy, true);
        
        // Daisy follows the same direct path with a new SE_Daisy instance.
        SE_Daisy daisy = ScriptableObject.CreateInstance<SE_Daisy>();
        
        ItemDrop daisyData = PrefabSetup._daisy.GetComponent<ItemDrop>();
        
        daisyData.m_itemData.m_shared.m_consumeStatusEffect = daisy;
        
        RegisterStatusEffects(daisyData.m_itemData.m_shared.m_consumeStatusEffect);
        
        // These four herbs are added to ObjectDB with no status effect assigned or registered
        // here.
        Helper.AddClonedObject(_objectDB, PrefabSetup._boswellia, true);
        Helper.AddClonedObject(_objectDB, PrefabSetup._chamomile, true);
        Helper.AddClonedObject(_objectDB, PrefabSetup._echinacea, true);
        Helper.AddClonedObject(_objectDB, PrefabSetup._lavender, true);
        
        
    }
    
    /// <summary>
    /// Each of the eight elixirs goes through adding the clone, ElixirsStatsEffect configuration,
    /// then registration of the effect read back from its ItemDrop.
    /// </summary>
    private static void Elixirs()
    {
        /**
         * Berserker
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._berserkerElixir, true);
        ItemDrop berserkerElixirData = PrefabSetup._berserkerElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.BerserkerElixir(berserkerElixirData);
        
        RegisterStatusEffects(berserkerElixirData.m_itemData.m_shared.m_consumeStatusEffect);
        
        /**
         * Defender
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._defenderElixir, true);
        ItemDrop defenderElixirData = PrefabSetup._defenderElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.DefenderElixir(defenderElixirData);
        
        RegisterStatusEffects(defenderElixirData.m_itemData.m_shared.m_consumeStatusEffect);
        
        /**
         * Ghost
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._ghostElixir, true);
       
        ItemDrop ghostElixirData = PrefabSetup._ghostElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.GhostElixir(ghostElixirData);
        
        RegisterStatusEffects(ghostElixirData.m_itemData.m_shared.m_consumeStatusEffect);
        
        /**
         * Heavy lifters
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._heavyLifterElixir, true);
        
        ItemDrop heavyLifterElixirData = PrefabSetup._heavyLifterElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.HeavyLifterElixir(heavyLifterElixirData);
        
        RegisterStatusEffects(heavyLifterElixirData.m_itemData.m_shared.m_consumeStatusEffect);
        
        /**
         * Jump
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._jumpElixir, true);
        
        ItemDrop jumpElixirData = PrefabSetup._jumpElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.JumpElixir(jumpElixirData);
        
        RegisterStatusEffects(jumpElixirData.m_itemData.m_shared.m_consumeStatusEffect);
        
        /**
         * Learning
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._learningElixir, true);
        
        ItemDrop learningElixirData = PrefabSetup._learningElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.LearningElixir(learningElixirData);
        
        RegisterStatusEffects(learningElixirData.m_itemData.m_shared.m_consumeStatusEffect);
        
        /**
         * Runner
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._runnerElixir, true);
        
        ItemDrop runnerElixirData = PrefabSetup._runnerElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.RunnerElixir(runnerElixirData);
        
        RegisterStatusEffects(runnerElixirData.m_itemData.m_shared.m_consumeStatusEffect);
        
        /**
         * Slow Fall
         */
        Helper.AddClonedObject(_objectDB, PrefabSetup._slowFallElixir, true);
        
        ItemDrop slowFallElixirData = PrefabSetup._slowFallElixir.GetComponent<ItemDrop>();
        
        ElixirsStatsEffect.SlowFallElixir(slowFallElixirData);
        
        RegisterStatusEffects(slowFallElixirData.m_itemData.m_shared.m_consumeStatusEffect);
    }
    
    /// <summary>
    /// Adds a status effect to ObjectDB at most once per name. The lookup uses the stable hash of
    /// the effect's name, so two distinct instances sharing a name count as duplicates and only the
    /// first one registered is kept.
    /// </summary>
    private static void RegisterStatusEffects(
        StatusEffect statusEffect)
    {
        // Null means the item has no consume effect, for example when a helper left it unset, so
        // there is nothing to add.
        if (statusEffect == null)
        {
            return;
        }

        StatusEffect seDb = _objectDB.GetStatusEffect(statusEffect.name.GetStableHashCode());
        
        // Unity's object truth test treats a null or destroyed lookup result as absent; any live
        // match stops the add.
        if (seDb)
        {
            return;
        }

        // Reached only when the effect is non-null and no effect with its name hash exists yet.
        _objectDB.m_StatusEffects.Add(statusEffect);
    }
}

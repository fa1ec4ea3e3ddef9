/*
 * Registers the mod's prefabs with the networked ZNetScene. Once Helper reports the scene awake,
 * Init adds a clone of every item, the mortar and pestle, and each pickable plant from PrefabSetup
 * in one flat list. The list covers the items the ObjectDB registration adds, plus the mortar and
 * pickable prefabs, which get no ObjectDB entry.
 */
using Herbalist.Patches;

namespace Herbalist.Functions;

public static class RegisterPrefabsToZNetScene
{
    /// <summary>
    /// Resolved on each access so the current scene instance is used.
    /// </summary>
    private static ZNetScene _zNetScene => ZNetScene.instance;
    public static void Init()
    {
        // When the scene isn't ready the method returns before any prefab is added, so no partial
        // registration happens.
        if (!Helper.ZNetSceneAwake())
        {
            return;
        }
        
        // Listed alphabetically by field name. A new item prefab has to be added here as well as
        // to the ObjectDB registration.
        Helper.AddClonedObject(_zNetScene, PrefabSetup._berserkerElixir, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._boswellia, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._chamomile, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._chicory, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._daisy, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._defenderElixir, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._echinacea, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._emptyBottle, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._emptyContainer, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._emptyElixirBottle, true);
        // Changes the empty elixir bottle's item type to Material on the PrefabSetup object after
        // its clone is added. The ObjectDB registration passes this same object, so the type seen
        // there depends on whether it runs before or after this line.
        PrefabSetup._emptyElixirBottle.GetComponent<ItemDrop>().m_itemData.m_shared.m_itemType =
            ItemDrop.ItemData.ItemType.Material;
        Helper.AddClonedObject(_zNetScene, PrefabSetup._emptyLargeBottle, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._ghostElixir, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._heavyLifterElixir, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._jumpElixir, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._largeEitrTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._largeHealthTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._largeStaminaTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._lavender, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._learningElixir, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._mediumEitrTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._mediumHealthTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._mediumStaminaTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._minorEitrTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._minorHealthTonic, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._minorStaminaTonic, true);
        // The mortar and the pickables appear only in this list, not in the ObjectDB registration.
        Helper.AddClonedObject(_zNetScene, PrefabSetup._mortarAndPestle, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._pickableBoswellia, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._pickableChamomile, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._pickableChicory, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._pickableDaisy, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._pickableEchinacea, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._pickableLavender, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._runnerElixir, true);
        Helper.AddClonedObject(_zNetScene, PrefabSetup._slowFallElixir, true);
    }
}

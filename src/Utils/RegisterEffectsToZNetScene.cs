/*
 * Registers the mod's effect prefabs with the game's ZNetScene. Init does nothing until
 * Helper.ZNetSceneAwake() reports true. It then loads eleven named prefabs from the bundle that
 * PrefabSetup.Init loaded, seven with an sfx prefix and four with vfx, and hands each to
 * Helper.AddClonedObject. PrefabSetup.Init must have run first, because the bundle field is read
 * without a null check.
 */
using Herbalist.Functions;
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.Utils
{
    /// <summary>
    /// Declared abstract with only static members, so it is never instantiated and is used only
    /// through Init.
    /// </summary>
    public abstract class RegisterEffectsToZNetScene
    {
        /// <summary>
        /// Read fresh on every access, so it reflects the scene instance current when Init runs.
        /// </summary>
        private static ZNetScene _zNetScene => ZNetScene.instance;

        public static void Init()
        {
            // Before the scene is awake, Init returns without loading anything.
            if (!Helper.ZNetSceneAwake())
                return;

            GameObject audioBuildHammerWoodEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_sfx_build_hammer_wood");
            Helper.AddClonedObject(_zNetScene, audioBuildHammerWoodEffect, true);

            GameObject audioElixerCompleteEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_sfx_gui_craftitem_cauldron");
            Helper.AddClonedObject(_zNetScene, audioElixerCompleteEffect, true);

            GameObject audioElixerCompleteEndEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_sfx_gui_craftitem_cauldron_end");
            Helper.AddClonedObject(_zNetScene, audioElixerCompleteEndEffect, true);

            GameObject audioRepairEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_sfx_gui_repairitem_workbench");
            Helper.AddClonedObject(_zNetScene, audioRepairEffect, true);

            GameObject audioMeadBurpEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_sfx_MeadBurp");
            Helper.AddClonedObject(_zNetScene, audioMeadBurpEffect, true);

            GameObject audioPickItemEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_sfx_pickable_pick");
            Helper.AddClonedObject(_zNetScene, audioPickItemEffect, true);

            GameObject audioDestroyEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_sfx_wood_destroyed");
            Helper.AddClonedObject(_zNetScene, audioDestroyEffect, true);

            // Every prefab is passed with the same ZNetScene and the flag true.
            GameObject vfxEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_vfx_MeadSplash");
            Helper.AddClonedObject(_zNetScene, vfxEffect, true);

            GameObject vfxPickItemEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_vfx_pickable_pick");
            Helper.AddClonedObject(_zNetScene, vfxPickItemEffect, true);

            GameObject vfxRepairEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_vfx_Place_workbench");
            Helper.AddClonedObject(_zNetScene, vfxRepairEffect, true);

            GameObject vfxSawDustEffect = PrefabSetup._herbalistBundle.LoadAsset<GameObject>("bh_vfx_SawDust");
            Helper.AddClonedObject(_zNetScene, vfxSawDustEffect, true);
        }
    }
}

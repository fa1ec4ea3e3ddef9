/*
 * Tests of what the plug-in sets up when loaded and on entering a world: the settings file and its
 * reloading, translations and the skill, prefabs, ObjectDB items, recipes and status effects,
 * scene prefabs, vegetation and shaders. Many checks are exact counts, so rerunning registration
 * through CopyOtherDB must not add duplicates. Tests that change a setting restore it in finally,
 * either by assigning the entry or by rewriting the file with EditConfig or WriteConfig, which
 * wait until the main loop has read the file.
 */
using System;
using System.IO;
using System.Linq;
using Herbalist.Functions;
using Herbalist.Patches;
using UnityEngine;
using Xunit;
using static Herbalist.Tests.Host;

namespace Herbalist.Tests
{
    /// <summary>Loading the plug-in and entering a world: jobs 1-6, 15 and 19.</summary>
    public class StartTests
    {
        public StartTests() => Fresh();

        [Fact]
        public void LoadingWritesEveryConfigEntryAndLoadsSkillTranslationsAndBundle()
        {
            string[] lines = File.ReadAllLines(ConfigFile);
            Assert.Equal(28, lines.Count(l => l.StartsWith("[")));
            Assert.Equal(159, lines.Count(l => l.Contains(" = ")));
            // The two lines left out are the BepInEx file header. That leaves one description per
            // entry, 159 like the entries, each ending in its sync tag.
            string[] descriptions = lines.Where(l => l.StartsWith("## ") && !l.StartsWith("## Settings") && !l.StartsWith("## Plugin")).ToArray();
            Assert.Equal(159, descriptions.Length);
            Assert.All(descriptions, d => Assert.True(d.EndsWith(" [Synced with Server]") || d.EndsWith(" [Not Synced with Server]")));
            Assert.Contains("Exp Gain Factor = 1", lines);
            Assert.Contains("[Minor Health Tonic]", lines);

            Assert.Equal("Minor Health Tonic", Localization.instance.Localize("$bh_minorhealthtonic"));
            Assert.True(LocalPlayer.GetSkills().m_skillData.ContainsKey(global::Skill.fromName("Herbalist")));
            // PrefabSetup's static GameObject fields must number 34, and each must hold a live
            // object.
            var prefabs = typeof(PrefabSetup).GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(null)).ToList();
            Assert.Equal(34, prefabs.Count);
            Assert.All(prefabs, p => Assert.True(p));
        }

        [Fact]
        public void AnEditedConfigIsReadBackOnTheMainLoop()
        {
            // The done check waits until the entry actually reads 8 before the tooltip is asked
            // for.
            EditConfig("3- Dandelion", "Heal Amount", "8", () => Plugin._dandelionHealthOverTime.Value == 8f);
            try
            {
                Assert.Contains("HealOvertime: .8", Run("tooltip Dandelion"));
            }
            finally
            {
                EditConfig("3- Dandelion", "Heal Amount", "5", () => Plugin._dandelionHealthOverTime.Value == 5f);
            }
        }

        [Fact]
        public void AValueOutOfRangeIsClamped()
        {
            // The done check waits only until the value leaves 600, since it settles at the clamp
            // of 1200 rather than at 5000. 1200 seconds shows as 20 minutes.
            EditConfig("Berserker Elixir", "Duration", "5000", () => ConfigSetup._berserkerDuration.Value != 600f);
            Assert.Equal(1200f, ConfigSetup._berserkerDuration.Value);
            Assert.Contains("Duration: <color=orange>20min/s</color>", Run("tooltip BH_BeserkerElixer"));
            EditConfig("Berserker Elixir", "Duration", "600", () => ConfigSetup._berserkerDuration.Value == 600f);
        }

        [Fact]
        public void AMalformedConfigLogsTheErrorAndKeepsTheValues()
        {
            string good = File.ReadAllText(ConfigFile);
            // One bad value ("ten") makes the whole file be rejected: the other edit, Duration
            // Bonus Factor 3, is not taken either, and that factor stays 10.
            string printed = WriteConfig(good.Replace("Heal Bonus Factor = 10", "Heal Bonus Factor = ten").Replace("Duration Bonus Factor = 10", "Duration Bonus Factor = 3"));
            Assert.Contains("[Error  :Herbalist] There was an issue loading your seltetor.Herbalist.cfg", printed);
            Assert.Contains("[Error  :Herbalist] Please check your config entries for spelling and format!", printed);
            Assert.Equal(10f, Plugin._durationBonusFactor.Value);
            // Writing the unchanged text back restores the file for later tests.
            WriteConfig(good);
        }

        [Fact]
        public void TheConfigIsSavedOnExit()
        {
            ConfigSetup._ghostDuration.Value = 900f;
            try
            {
                World.Quit();
                // The Split keeps only the Ghost Elixir section, from its header up to the next
                // one, so the Duration found there is the ghost elixir's own.
                Assert.Contains("Duration = 900", File.ReadAllText(ConfigFile).Split("[Ghost Elixir]")[1].Split("\n[")[0]);
            }
            finally
            {
                ConfigSetup._ghostDuration.Value = 600f;
                // The restored value is saved again, so the file no longer holds 900.
                Plugin._Instance.Config.Save();
            }
        }

        [Fact]
        public void ItemsAndEffectsAreInTheObjectDBOnceAfterEnteringAWorld()
        {
            string[] items =
            {
                "BH_EmptyBottle", "BH_EmptyContainer", "BH_EmptyElixerBottle", "BH_EmptyLargeBottle",
                "BH_MinorHealthTonic", "BH_MinorStaminaTonic", "BH_MinorEitrTonic", "BH_MediumHealthTonic", "BH_MediumStaminaTonic",
                "BH_MediumEitrTonic", "BH_LargeHealthTonic", "BH_LargeStaminaTonic", "BH_LargeEitrTonic",
                "BH_Boswellia", "BH_Chamomile", "BH_Chicory", "BH_Daisy", "BH_Echinacea", "BH_Lavender",
                "BH_BeserkerElixer", "BH_DefenderElixer", "BH_GhostElixer", "BH_HeavyLifterElixer", "BH_JumpElixer",
                "BH_LearningElixer", "BH_RunnerElixer", "BH_SlowFallElixer"
            };
            Assert.All(items, i => Assert.True(ObjectDB.instance.GetItemPrefab(i)));
            ItemDrop.ItemData.SharedData dandelion = ObjectDB.instance.GetItemPrefab("Dandelion").GetComponent<ItemDrop>().m_itemData.m_shared;
            Assert.Equal(ItemDrop.ItemData.ItemType.Consumable, dandelion.m_itemType);
            // The game's own Dandelion becomes a consumable that carries the cooldown effect.
            Assert.Equal("dandelion_cooldown", dandelion.m_consumeStatusEffect.name);

            // Copying from the menu database reruns the registration. The counts must still be 21
            // distinct effects, 21 recipes, and the menu's items plus the 27 listed here.
            ObjectDB.instance.CopyOtherDB(World.MenuDB);
            Assert.Equal(21, ObjectDB.instance.m_StatusEffects.Count);
            Assert.Equal(21, ObjectDB.instance.m_StatusEffects.Select(se => se.name).Distinct().Count());
            Assert.Equal(21, ObjectDB.instance.m_recipes.Count);
            Assert.Equal(items.Length + World.MenuDB.m_items.Count, ObjectDB.instance.m_items.Count);
        }

        [Fact]
        public void PrefabsAndEffectsAreInTheSceneAndAHerbCanBePicked()
        {
            // 45 prefabs in the scene carry the BH_ or bh_ prefix.
            Assert.Equal(45, ZNetScene.instance.m_prefabs.Count(p => p.name.StartsWith("BH_") || p.name.StartsWith("bh_")));
            Assert.True(ZNetScene.instance.GetPrefab("bh_vfx_SawDust"));
            Run("pick BH_Pickable_Lavender");
            Assert.Equal(1, Count("BH_Lavender"));
        }

        [Fact]
        public void RecipesAndTheMortarFollowTheConfig()
        {
            Recipe[] recipes = ObjectDB.instance.m_recipes.ToArray();
            Assert.Equal(21, recipes.Length);
            // Of the 21 recipes, 4 are made at the workbench and 17 at the mortar.
            Assert.Equal(4, recipes.Count(r => r.m_craftingStation.name == "piece_workbench"));
            Assert.Equal(17, recipes.Count(r => r.m_craftingStation.name == "BH_MortarAndPestle"));
            Assert.Contains("BH_MinorHealthTonic at BH_MortarAndPestle: BH_EmptyContainer:1, Dandelion:6, Mushroom:6, Honey:3", Run("recipes"));
            Assert.Contains("BH_MortarAndPestle needs piece_workbench: Stone:12:true, Wood:10:true, Flint:10:true, Resin:10:true", Run("pieces"));

            Run("give GreydwarfEye 6", "give DeerHide 10", "give LeatherScraps 10", "give Resin 12", "craft BH_EmptyContainer");
            Assert.Equal(1, Count("BH_EmptyContainer"));
            // The container takes 10 of the 12 resin given, leaving 2, and all 10 deer hides.
            Assert.Equal(2, Count("Resin"));
            Assert.Equal(0, Count("DeerHide"));
        }

        [Fact]
        public void ARecipeTurnedOffInTheConfigIsNotOffered()
        {
            ConfigSetup._ghostElixirEnable.Value = false;
            try
            {
                // Registration is rerun so that the disabled setting reaches the recipe. The
                // finally block reruns it again so that later tests see the recipe enabled.
                ObjectDB.instance.CopyOtherDB(World.MenuDB);
                Assert.False(ObjectDB.instance.m_recipes.Single(r => r.m_item.name == "BH_GhostElixer").m_enabled);
                Assert.Contains("No recipe for BH_GhostElixer", Run("craft BH_GhostElixer"));
            }
            finally
            {
                ConfigSetup._ghostElixirEnable.Value = true;
                ObjectDB.instance.CopyOtherDB(World.MenuDB);
            }
        }

        [Fact]
        public void AMaterialTheRecipesCantParseStopsTheRegistration()
        {
            // The space after the colon makes the material fail to parse, and Init must throw
            // FormatException instead of skipping it.
            ConfigSetup._berserkerMat2.Value = "BH_Chamomile: 8";
            try
            {
                Assert.Throws<FormatException>(() => RegisterRecipesToObjectDB.Init());
            }
            finally
            {
                ConfigSetup._berserkerMat2.Value = "BH_Chamomile:8";
            }
        }

        [Fact]
        public void TheSixHerbsJoinTheVegetationOnce()
        {
            // Running the validation again must still leave each of the six herbs in the
            // vegetation exactly once, beside the game's own entries.
            ZoneSystem.instance.ValidateVegetation();
            string[] herbs = ZoneSystem.instance.m_vegetation.Select(v => v.m_prefab.name).Where(n => n.StartsWith("BH_Pickable_")).ToArray();
            Assert.Equal(6, herbs.Length);
            Assert.Equal(6, herbs.Distinct().Count());
            Assert.Contains("Pickable_Dandelion", ZoneSystem.instance.m_vegetation.Select(v => v.m_name));
        }

        [Fact]
        public void PlantsPickablesAndTheMortarGetTheGamesShaders()
        {
            // A shader loaded from a bundle is never returned by Shader.Find, so being the same
            // object as Find's result shows that each material was given the game's shader.
            Shader vegetation = Shader.Find("Custom/Vegetation");
            Assert.Same(vegetation, PrefabSetup._pickableDaisy.GetComponent<Renderer>().sharedMaterials[0].shader);
            Assert.Same(vegetation, PrefabSetup._chamomile.GetComponent<Renderer>().sharedMaterials[0].shader);
            Assert.Same(Shader.Find("Custom/Piece"), PrefabSetup._mortarAndPestle.GetComponent<Renderer>().sharedMaterials[0].shader);
        }
    }
}

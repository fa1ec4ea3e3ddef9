/*
 * Tests of eating herbs, drinking tonics and elixirs, crafting, tooltips and the HUD bar flashes.
 * Each test drives the shared world with console commands through Host.Run, then checks the
 * player's health, inventory counts, status effects or herbalist level, or the printed text. xUnit
 * builds a new instance for every test, so the constructor resets the player with Fresh first, and
 * loops that try several items call Fresh again before each one. A test that changes a setting
 * puts it back in finally, because the plug-in and its settings are shared by all later tests.
 */
using Herbalist.Functions;
using Xunit;
using static Herbalist.Tests.Host;

namespace Herbalist.Tests
{
    /// <summary>Eating, drinking, crafting, tooltips and the HUD: jobs 7-13 and 18.</summary>
    public class PlayerTests
    {
        /// <summary>
        /// Refusal texts, size markup included, matched as substrings of what the commands print.
        /// </summary>
        private const string Refused = "<size=28>Can't consume right now.</size>";
        private const string LevelTooLow = "<size=28>Herbalist level not high enough.</size>";

        public PlayerTests() => Fresh();

        [Fact]
        public void EatingADandelionHealsOverTime()
        {
            // The hit lowers health first, because a use at full health is refused; one of the two
            // dandelions is eaten, which leaves a count of 1.
            Run("give Dandelion 2", "hit blunt 20", "use Dandelion");
            Assert.Equal(1, Count("Dandelion"));
            Assert.True(LocalPlayer.GetSEMan().HaveStatusEffect("dandelion_cooldown"));
            Run("wait 10");
            // Ten seconds of the dandelion's heal over time must bring health to 88. Precision 3
            // compares to three decimal places.
            Assert.Equal(88f, LocalPlayer.GetHealth(), 3);
        }

        [Fact]
        public void EatingIsRefusedAtFullHealthAndDuringTheCooldown()
        {
            // At full health the use is refused and nothing is taken: the count stays at 2.
            Assert.Contains(Refused, Run("give Thistle 2", "use Thistle"));
            Assert.Equal(2, Count("Thistle"));
            // After the slash damage the first use succeeds and starts the cooldown. The second
            // use is then refused, so exactly one thistle remains.
            Run("hit slash 30", "use Thistle");
            Assert.Contains(Refused, Run("use Thistle"));
            Assert.Equal(1, Count("Thistle"));
        }

        [Fact]
        public void TonicsRestoreHealthStaminaAndEitrOverTime()
        {
            Run("hit blunt 60", "give BH_MinorHealthTonic", "give BH_MediumStaminaTonic", "give BH_MinorEitrTonic");
            Run("use BH_MinorHealthTonic", "use BH_MediumStaminaTonic", "use BH_MinorEitrTonic", "wait 5");
            Assert.InRange(LocalPlayer.GetHealth(), 50f, 99f);
            Assert.InRange(LocalPlayer.GetStamina(), 1f, 99f);
            Assert.InRange(LocalPlayer.GetEitr(), 1f, 49f);
            // The one health tonic given was drunk, so none is left.
            Assert.Equal(0, Count("BH_MinorHealthTonic"));
        }

        [Fact]
        public void ATonicEndsAfterItsDurationAndTheNextOneHealsAgain()
        {
            // The wait runs past the tonic's effect, and afterwards no status effect at all
            // remains. A second tonic is therefore not blocked and heals again.
            Run("give BH_MinorHealthTonic 2", "hit blunt 60", "use BH_MinorHealthTonic", "wait 301");
            Assert.Empty(LocalPlayer.GetSEMan().GetStatusEffects());
            Run("hit blunt 60", "use BH_MinorHealthTonic", "wait 10");
            Assert.Equal(0, Count("BH_MinorHealthTonic"));
            Assert.InRange(LocalPlayer.GetHealth(), 50f, 99f);
        }

        [Fact]
        public void EachElixirShowsItsEffect()
        {
            (string elixir, string shown)[] elixirs =
            {
                ("BH_BeserkerElixer", "attack 10 -> 50"), ("BH_DefenderElixer", "attack 10 -> 2"),
                ("BH_GhostElixer", "ghost mode on"), ("BH_HeavyLifterElixer", "carry weight 300 -> 600"),
                ("BH_JumpElixer", "jump 10 -> 30, jump stamina 10 -> 20"), ("BH_LearningElixer", "health 100/50"),
                ("BH_RunnerElixer", "run speed 7 -> 35"), ("BH_SlowFallElixer", "max fall speed 20 -> 3.5, fall damage 20 -> 0")
            };
            foreach (var (elixir, shown) in elixirs)
            {
                Fresh();
                // The Replace only alters the learning elixir's entry, so what it must show is
                // "health 50/50". The 0.1-second wait lets the effect apply before stats prints.
                Assert.Contains(shown.Replace("100/50", "50/50"), Run($"give {elixir}", $"use {elixir}", "wait 0.1", "stats"));
            }
            Fresh();
            Run("give BH_DefenderElixer", "use BH_DefenderElixer", "hit pierce 20");
            // With the defender effect on, a 20-point pierce hit must leave health at 95.
            Assert.Equal(95f, LocalPlayer.GetHealth(), 3);
        }

        [Fact]
        public void AnElixirEndsAtItsDurationAndGhostModeWithIt()
        {
            // Both durations are cut to 60 seconds so that the test can wait them out. The 600
            // restored in finally is the value other tests expect.
            ConfigSetup._runnerDuration.Value = 60f;
            ConfigSetup._ghostDuration.Value = 60f;
            try
            {
                Run("give BH_RunnerElixer", "give BH_GhostElixer", "use BH_RunnerElixer", "use BH_GhostElixer", "wait 59");
                // At 59 seconds the ghost effect is still running. Two seconds later both effects
                // have ended, the run speed is back to 7 and no status effect is left.
                Assert.Contains("ghost mode on", Run("stats"));
                string after = Run("wait 2", "stats");
                Assert.Contains("run speed 7 -> 7", after);
                Assert.Contains("ghost mode off", after);
                Assert.Empty(LocalPlayer.GetSEMan().GetStatusEffects());
            }
            finally
            {
                ConfigSetup._runnerDuration.Value = 600f;
                ConfigSetup._ghostDuration.Value = 600f;
            }
        }

        [Fact]
        public void ChicoryAndDaisyCureAndResistPoisonAndFreezing()
        {
            Run("hit poison 10");
            Assert.True(LocalPlayer.GetSEMan().HaveStatusEffect("Poison"));
            Run("give BH_Chicory", "use BH_Chicory");
            Assert.False(LocalPlayer.GetSEMan().HaveStatusEffect("Poison"));
            Run("hit poison 10");
            // The chicory has cured the poison, and a second poison hit now leaves health at 85.
            Assert.Equal(85f, LocalPlayer.GetHealth(), 3);

            Run("hit frost 10", "give BH_Daisy", "use BH_Daisy");
            Assert.False(LocalPlayer.GetSEMan().HaveStatusEffect("Freezing"));
            Run("hit frost 10");
            // Health is not reset between the halves, so the 70 follows on from the 85 above,
            // after two frost hits with the daisy drunk in between.
            Assert.Equal(70f, LocalPlayer.GetHealth(), 3);
            Assert.Contains("bh_daisy_buff (10 s left)", Run("stats"));
        }

        [Fact]
        public void CraftingAMediumTonicNeedsLevel30AndRaisesTheSkill()
        {
            Run("skill 30");
            Craft("BH_MediumHealthTonic");
            Assert.Equal(1, Count("BH_MediumHealthTonic"));
            // Level 30 opens the medium tier, and crafting one raises the level from 30 to 31.5.
            Assert.Equal(31.5f, World.HerbalistLevel, 3);
        }

        [Fact]
        public void EachTierIsGatedByItsLevelAndRaisesTheSkillByItsAmount()
        {
            // Each tuple holds a tier's tonic, its required level and the skill it adds. For the
            // medium tier, level 29 is refused and stays at 29; at level 30 the craft succeeds and
            // the level becomes 31.5.
            foreach (var (tonic, level, gain) in new[] { ("BH_MinorEitrTonic", 1, 1f), ("BH_MediumEitrTonic", 30, 1.5f), ("BH_LargeEitrTonic", 60, 2f) })
            {
                Fresh();
                Run($"skill {level - 1}");
                Assert.Contains(LevelTooLow, Craft(tonic));
                Assert.Equal(0, Count(tonic));
                Assert.Equal(level - 1, World.HerbalistLevel, 3);
                // The materials given by Craft remain after the refusal, so the second attempt
                // only needs the craft command.
                Run($"skill {level}", $"craft {tonic}");
                Assert.Equal(1, Count(tonic));
                Assert.Equal(level + gain, World.HerbalistLevel, 3);
            }
            // With no skill data at all, even the level-1 tier is refused.
            LocalPlayer.GetSkills().m_skillData.Clear();
            Assert.Contains(LevelTooLow, Craft("BH_MinorEitrTonic"));
        }

        [Fact]
        public void OnlyItemsNamedElixerRaiseTheSkillAsElixirs()
        {
            Craft("BH_EmptyElixerBottle");
            Assert.Equal(1, Count("BH_EmptyElixerBottle"));
            // Fresh set the level to 0. Crafting the empty bottle leaves it at 0, while the ghost
            // elixir adds 1.5.
            Assert.Equal(0f, World.HerbalistLevel);
            Craft("BH_GhostElixer");
            Assert.Equal(1, Count("BH_GhostElixer"));
            Assert.Equal(1.5f, World.HerbalistLevel, 3);
        }

        [Fact]
        public void TooltipsShowTheSettings()
        {
            // The tooltips reflect the current level 50 and the dandelion's settings.
            string dandelion = Run("skill 50", "tooltip Dandelion");
            Assert.Contains("Herbalist Lv: 50", dandelion);
            Assert.Contains("HealOvertime: .52", dandelion);
            Assert.Contains("Interval: 0.5", dandelion);
            Assert.Contains("Duration: 15", dandelion);
            string tonic = Run("tooltip BH_MediumStaminaTonic");
            Assert.Contains("Stamina: 50", tonic);
            Assert.Contains("Herbalist Lv: 30", tonic);
            Assert.Contains("Experience Gained: <color=orange>x3</color>", Run("tooltip BH_LearningElixer"));
            // After the skill data is cleared, tooltips show level 0.
            LocalPlayer.GetSkills().m_skillData.Clear();
            Assert.Contains("Herbalist Lv: 0", Run("tooltip Thistle"));
        }

        [Fact]
        public void ElixirsHoldBackTheBarFlashes()
        {
            foreach (var (elixir, bar) in new[] { ("BH_RunnerElixer", "health"), ("BH_LearningElixer", "health"), ("BH_HeavyLifterElixer", "stamina") })
            {
                Fresh();
                // The effect's name is read from the prefab, so that exactly this elixir's effect
                // can be removed.
                string effect = ObjectDB.instance.GetItemPrefab(elixir).GetComponent<ItemDrop>().m_itemData.m_shared.m_consumeStatusEffect.name;
                // While the effect runs the named bar does not flash; 0.1 seconds after removal it
                // flashes again.
                Assert.Contains($"{bar} bar flashing no", Run($"give {elixir}", $"use {elixir}", "wait 1", "stats"));
                LocalPlayer.GetSEMan().RemoveStatusEffect(effect);
                Assert.Contains($"{bar} bar flashing yes", Run("wait 0.1", "stats"));
            }
        }

        [Fact]
        public void TheLearningElixirMultipliesExpGained()
        {
            Run("skill 1", "give BH_LearningElixer", "use BH_LearningElixer");
            Craft("BH_MinorStaminaTonic");
            // Level 1 plus the minor tier's gain of 1, multiplied by the learning elixir's x3,
            // gives 4.
            Assert.Equal(4f, World.HerbalistLevel, 3);
        }
    }
}

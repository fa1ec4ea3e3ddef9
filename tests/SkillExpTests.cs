/*
 * Tests of herbalist exp from picking herbs, the exp notice, and the config's gain factor and loss
 * on death. The constructor shortens the exp cooldown to one second and sleeps a little past it,
 * so each test begins able to earn exp. Picks go through the console's pick command, or through
 * Pickable.Interact for a plant built in place.
 */
using System.Threading;
using UnityEngine;
using Xunit;
using static Herbalist.Tests.Host;

namespace Herbalist.Tests
{
    /// <summary>Herbalist exp from picking herbs, and the skill's gain factor and loss: jobs 14 and 17.</summary>
    public class SkillExpTests
    {
        private const string Notice = "Herbalist exp +1";

        public SkillExpTests()
        {
            Fresh();
            Plugin._expCooldownTimer.Value = 1f;
            // The sleep is a little longer than the one-second cooldown set just above, so any
            // pick from an earlier test no longer blocks exp.
            Thread.Sleep(1100);
        }

        [Fact]
        public void PickingAHerbGivesExpWithTheNotice()
        {
            Assert.Contains(Notice, Run("pick BH_Pickable_Chamomile"));
            Assert.Equal(1f, World.HerbalistLevel);
            Assert.Equal(1, Count("BH_Chamomile"));
        }

        [Fact]
        public void NoExpWithinTheCooldownNorForAPlantThatIsNotAHerb()
        {
            // The thistle pick earns the one level and starts the cooldown. The daisy picked
            // straight after still drops, but earns no exp and shows no notice.
            Run("pick Pickable_Thistle");
            Assert.DoesNotContain(Notice, Run("pick BH_Pickable_Daisy"));
            Assert.Equal(1, Count("BH_Daisy"));
            Assert.Equal(1f, World.HerbalistLevel);

            Thread.Sleep(1100);
            // A blueberry bush built in place after the cooldown has lapsed still yields its berry
            // but earns nothing, because it is not a herb; the level stays at 1.
            var bush = new GameObject("Pickable_Blueberries");
            bush.AddComponent<ZNetView>();
            Pickable pickable = bush.AddComponent<Pickable>();
            pickable.m_itemPrefab = ObjectDB.instance.GetItemPrefab("Blueberries");
            pickable.m_respawnTimeMinutes = 240;
            pickable.Interact(LocalPlayer, false, false);
            Assert.Equal(1, Count("Blueberries"));
            Assert.Equal(1f, World.HerbalistLevel);
        }

        [Fact]
        public void NoNoticeWhenItIsOff()
        {
            Plugin._displayExpGained.Value = Toggle.Off;
            try
            {
                // With the notice off, exp is still earned: the level reaches 1 without any text.
                Assert.DoesNotContain(Notice, Run("pick BH_Pickable_Echinacea"));
                Assert.Equal(1f, World.HerbalistLevel);
            }
            finally
            {
                Plugin._displayExpGained.Value = Toggle.On;
            }
        }

        [Fact]
        public void TheGainFactorAndTheLossOnDeathFollowTheConfig()
        {
            // Both values are written to the settings file and read back by the main loop. The
            // finally block writes the values 1 and 0 back the same way.
            EditConfig("5- Skill Exp", "Exp Gain Factor", "2");
            EditConfig("5- Skill Exp", "Exp Loss Amount", "50");
            try
            {
                Run("skill 1");
                Craft("BH_MinorHealthTonic");
                // Level 1 plus the minor gain of 1 times the factor 2 gives 3. Dying at level 40
                // with a loss of 50 leaves 20.
                Assert.Equal(3f, World.HerbalistLevel, 3);
                Run("skill 40", "die");
                Assert.Equal(20f, World.HerbalistLevel, 3);
            }
            finally
            {
                EditConfig("5- Skill Exp", "Exp Gain Factor", "1");
                EditConfig("5- Skill Exp", "Exp Loss Amount", "0");
            }
        }
    }
}

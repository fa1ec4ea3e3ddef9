/*
 * Checks that drinking a tonic or elixir returns its tier's empty container to the inventory, and
 * that the Return Bottles setting turns this off. Each test starts from Fresh.
 */
using Xunit;
using static Herbalist.Tests.Host;

namespace Herbalist.Tests
{
    /// <summary>Return Bottles: job 16.</summary>
    public class ReturnBottlesTests
    {
        public ReturnBottlesTests() => Fresh();

        [Fact]
        public void TheTiersContainerComesBackAfterATonicOrElixir()
        {
            Run("give BH_LargeHealthTonic", "use BH_LargeHealthTonic", "give BH_JumpElixer", "use BH_JumpElixer", "give BH_Chicory", "use BH_Chicory");
            Assert.Equal(1, Count("BH_EmptyLargeBottle"));
            Assert.Equal(1, Count("BH_EmptyElixerBottle"));
            // Two stacks in all: the chicory gives nothing back, and the drunk items are gone.
            Assert.Equal(2, LocalPlayer.GetInventory().GetAllItems().Count);
        }

        [Fact]
        public void NothingComesBackWhenItIsOff()
        {
            // Set back in finally, because later tests share the plug-in's settings.
            Plugin._returnBottles.Value = Toggle.Off;
            try
            {
                Run("give BH_MinorHealthTonic", "use BH_MinorHealthTonic");
                Assert.Empty(LocalPlayer.GetInventory().GetAllItems());
            }
            finally
            {
                Plugin._returnBottles.Value = Toggle.On;
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using BepInEx;
using Herbalist.Example;
using Xunit;

// The plug-in and the world are started once per run and shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Herbalist.Tests
{
    public static class Host
    {
        private static readonly Lazy<World> s_world = new Lazy<World>(() =>
            new World(Directory.CreateTempSubdirectory("herbalist-tests").FullName));

        public static World World => s_world.Value;
        public static Player LocalPlayer => World.Player;
        public static string ConfigFile => Path.Combine(Paths.ConfigPath, "seltetor.Herbalist.cfg");

        /// <summary>A player with full bars of health, no effects, no items and herbalist level 0.</summary>
        public static void Fresh()
        {
            foreach (StatusEffect se in LocalPlayer.GetSEMan().GetStatusEffects().ToList()) LocalPlayer.GetSEMan().RemoveStatusEffect(se.name);
            LocalPlayer.GetInventory().GetAllItems().Clear();
            World.Wait(World.FrameTime);
            LocalPlayer.Heal(1000f);
            World.Run("skill 0");
            Hud.instance.m_healthAnimator.ResetTrigger("Flash");
            Hud.instance.m_staminaAnimator.ResetTrigger("Flash");
        }

        /// <summary>Runs the commands and returns all that they printed, messages included.</summary>
        public static string Run(params string[] commands) => Printed(output =>
        {
            foreach (string command in commands) output.WriteLine(World.Run(command));
        });

        /// <summary>Runs the action with the console written to a buffer; returns what it printed.</summary>
        private static string Printed(Action<StringWriter> action)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action(output);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>Gives the player what the item's recipe takes, then crafts it.</summary>
        public static string Craft(string prefab)
        {
            Recipe recipe = ObjectDB.instance.m_recipes.First(r => r.m_item.name == prefab);
            foreach (Piece.Requirement requirement in recipe.m_resources) Run($"give {requirement.m_resItem.name} {requirement.m_amount}");
            return Run($"craft {prefab}");
        }

        public static int Count(string prefab) =>
            LocalPlayer.GetInventory().GetAllItems().Where(i => i.m_dropPrefab.name == prefab).Sum(i => i.m_stack);

        /// <summary>
        /// Sets one value in the settings file, as a player's editor would, and lets the main loop
        /// run until it has read the file and done() holds; returns what was printed meanwhile.
        /// </summary>
        public static string EditConfig(string section, string key, string value, Func<bool> done = null)
        {
            string text = File.ReadAllText(ConfigFile);
            int start = text.IndexOf($"[{section}]", StringComparison.Ordinal);
            var line = new Regex($@"^{Regex.Escape(key)} = .*$", RegexOptions.Multiline);
            Match match = line.Match(text, start);
            return WriteConfig(text.Substring(0, match.Index) + $"{key} = {value}" + text.Substring(match.Index + match.Length), done);
        }

        public static string WriteConfig(string text, Func<bool> done = null)
        {
            bool Read(string printed) => printed.Contains("OnConfigChanged called") && (done == null || done());
            string printed = Printed(output =>
            {
                string temporary = ConfigFile + ".tmp";
                File.WriteAllText(temporary, text);
                File.Move(temporary, ConfigFile, true);
                for (int i = 0; i < 100 && !Read(output.ToString()); i++)
                {
                    Thread.Sleep(50);
                    World.Wait(World.FrameTime);
                }
            });
            Assert.True(Read(printed), "the main loop did not read the edited settings file");
            return printed;
        }
    }
}

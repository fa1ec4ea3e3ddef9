// Stand-in for the LocalizationManager library: loads the calling assembly's embedded
// translations/<Language>.yml (English first, as the fallback) into the game's Localization.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using YamlDotNet.Serialization;

namespace LocalizationManager
{
    /// <summary>
    /// Loads English first, then the selected language, so its words overwrite English ones with
    /// the same key.
    /// </summary>
    public static class Localizer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load()
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            foreach (string language in new[] { "English", Localization.instance.GetSelectedLanguage() }.Distinct())
            {
                string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith($"translations.{language}.yml"));
                if (resource == null) continue;
                using var reader = new StreamReader(assembly.GetManifestResourceStream(resource));
                var words = new DeserializerBuilder().Build().Deserialize<Dictionary<string, string>>(reader);
                foreach (var word in words) Localization.instance.AddWord(word.Key, word.Value);
            }
        }
    }
}

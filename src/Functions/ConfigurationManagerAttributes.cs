/*
 * Holds one nullable flag; null leaves it unset rather than false.
 */
using JetBrains.Annotations;

namespace Herbalist.Functions
{
    public class ConfigurationManagerAttributes
    {
        [UsedImplicitly] public bool? ShowRangeAsPercent;
    }
}

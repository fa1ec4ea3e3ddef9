using System.Linq;
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.Functions
{
    public static class VegetationSetup
    {
        /// <summary>
        /// Adds each pickable herb to world generation in one biome. Validation can run more than
        /// once, so a herb already in the list is not added again.
        /// </summary>
        public static void Init(ZoneSystem zoneSystem)
        {
            Add(zoneSystem, PrefabSetup._pickableBoswellia, Heightmap.Biome.Plains);
            Add(zoneSystem, PrefabSetup._pickableChamomile, Heightmap.Biome.Meadows);
            Add(zoneSystem, PrefabSetup._pickableChicory, Heightmap.Biome.Meadows);
            Add(zoneSystem, PrefabSetup._pickableDaisy, Heightmap.Biome.Mountain);
            Add(zoneSystem, PrefabSetup._pickableEchinacea, Heightmap.Biome.BlackForest);
            Add(zoneSystem, PrefabSetup._pickableLavender, Heightmap.Biome.Swamp);
        }

        private static void Add(ZoneSystem zoneSystem, GameObject prefab, Heightmap.Biome biome)
        {
            if (zoneSystem.m_vegetation.Any(v => v.m_prefab == prefab))
            {
                return;
            }

            zoneSystem.m_vegetation.Add(new ZoneSystem.ZoneVegetation
            {
                m_name = prefab.name,
                m_prefab = prefab,
                m_enabled = true,
                m_biome = biome
            });
        }
    }
}

// Stand-in for the game's world databases: the item and status-effect database (ObjectDB), the
// network prefab registry (ZNetScene), world generation's vegetation list (ZoneSystem), biomes,
// localization and the game's stable string hash.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The databases index prefabs by the stable hash of their names, so a lookup by name finds the
/// last prefab stored under that hash, or null if none is stored.
/// </summary>
public static class StringExtensionMethods
{
    /// <summary>The same number for the same text on every run and machine (FNV-1a).</summary>
    public static int GetStableHashCode(this string str)
    {
        unchecked
        {
            int hash = (int)2166136261;
            // This is FNV-1a, not the game's own string hash, so hashes computed here differ from
            // the game's.
            foreach (char c in str) hash = (hash ^ c) * 16777619;
            return hash;
        }
    }
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;
    public List<GameObject> m_items = new List<GameObject>();
    public List<Recipe> m_recipes = new List<Recipe>();
    public List<StatusEffect> m_StatusEffects = new List<StatusEffect>();
    public Dictionary<int, GameObject> m_itemByHash = new Dictionary<int, GameObject>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        instance = this;
        UpdateItemHashes();
    }

    /// <summary>Takes over another database's items, recipes and status effects.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CopyOtherDB(ObjectDB other)
    {
        m_items = new List<GameObject>(other.m_items);
        m_recipes = new List<Recipe>(other.m_recipes);
        m_StatusEffects = new List<StatusEffect>(other.m_StatusEffects);
        UpdateItemHashes();
    }

    public void UpdateItemHashes()
    {
        m_itemByHash.Clear();
        foreach (GameObject item in m_items) m_itemByHash[item.name.GetStableHashCode()] = item;
    }

    public GameObject GetItemPrefab(string name) => m_itemByHash.TryGetValue(name.GetStableHashCode(), out GameObject item) ? item : null;

    public StatusEffect GetStatusEffect(int nameHash) => m_StatusEffects.FirstOrDefault(se => se.name.GetStableHashCode() == nameHash);
}

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;
    public List<GameObject> m_prefabs = new List<GameObject>();
    public Dictionary<int, GameObject> m_namedPrefabs = new Dictionary<int, GameObject>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        instance = this;
        foreach (GameObject prefab in m_prefabs) m_namedPrefabs[prefab.name.GetStableHashCode()] = prefab;
    }

    public GameObject GetPrefab(string name) => m_namedPrefabs.TryGetValue(name.GetStableHashCode(), out GameObject prefab) ? prefab : null;
}

public class ZoneSystem : MonoBehaviour
{
    public static ZoneSystem instance;
    public List<ZoneVegetation> m_vegetation = new List<ZoneVegetation>();

    public void Awake() => instance = this;

    /// <summary>Drops the entries that have no prefab.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ValidateVegetation() => m_vegetation.RemoveAll(v => !v.m_prefab);

    public class ZoneVegetation
    {
        public string m_name = "veg";
        public GameObject m_prefab;
        public bool m_enabled = true;
        public Heightmap.Biome m_biome;
    }
}

public class Heightmap : MonoBehaviour
{
    [System.Flags]
    public enum Biome
    {
        None = 0, Meadows = 1, Swamp = 2, Mountain = 4, BlackForest = 8, Plains = 16,
        AshLands = 32, DeepNorth = 64, Ocean = 256, Mistlands = 512
    }
}

public class Localization
{
    private static Localization s_instance;
    private readonly Dictionary<string, string> m_words = new Dictionary<string, string>();

    public static Localization instance => s_instance ?? (s_instance = new Localization());

    /// <summary>
    /// This stub always gives English, where the game gives the language the player chose.
    /// </summary>
    public string GetSelectedLanguage() => "English";

    public void AddWord(string key, string word) => m_words[key] = word;

    /// <summary>Replaces each $key with its word; a key with no word shows as [key].</summary>
    public string Localize(string text) =>
        Regex.Replace(text, @"\$(\w+)", m => m_words.TryGetValue(m.Groups[1].Value, out string word) ? word : $"[{m.Groups[1].Value}]");
}

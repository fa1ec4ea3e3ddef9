// Stand-in for the game's items and crafting: item prefabs and their data, the inventory, recipes,
// build pieces and stations, the crafting screen, pickable plants, effect lists and the network view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Items are shared data plus a stack count. The inventory stacks new items by prefab. Crafting
/// takes each requirement by name and adds the recipe's item, and picking a plant runs through an
/// RPC that is invoked locally.
/// </summary>
public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new ItemData();

    public class ItemData
    {
        public int m_stack = 1;
        public GameObject m_dropPrefab;
        public SharedData m_shared = new SharedData();

        public ItemData Clone() => (ItemData)MemberwiseClone();

        public Sprite GetIcon() => m_shared.m_icons[0];

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetStatusEffectTooltip() => m_shared.m_consumeStatusEffect ? m_shared.m_consumeStatusEffect.GetTooltipString() : "";

        public enum ItemType { None, Material, Consumable, Misc, Tool }

        public class SharedData
        {
            public string m_name = "";
            public ItemType m_itemType = ItemType.Material;
            public Sprite[] m_icons = new Sprite[0];
            public StatusEffect m_consumeStatusEffect;
            public PieceTable m_buildPieces;
        }
    }
}

public class Inventory
{
    public List<ItemDrop.ItemData> m_inventory = new List<ItemDrop.ItemData>();

    public List<ItemDrop.ItemData> GetAllItems() => m_inventory;

    public bool ContainsItem(ItemDrop.ItemData item) => m_inventory.Contains(item);

    /// <summary>Stacks onto the same prefab's item, or adds a new item made from the prefab.</summary>
    public void AddItem(GameObject prefab, int amount)
    {
        // Stacks grow without limit and no slot count applies here, unlike the game's inventory,
        // which caps stack sizes and can be full.
        ItemDrop.ItemData item = m_inventory.FirstOrDefault(i => i.m_dropPrefab == prefab);
        if (item == null)
        {
            item = prefab.GetComponent<ItemDrop>().m_itemData.Clone();
            item.m_dropPrefab = prefab;
            item.m_stack = 0;
            m_inventory.Add(item);
        }
        item.m_stack += amount;
    }

    public bool RemoveOneItem(ItemDrop.ItemData item)
    {
        if (!m_inventory.Contains(item)) return false;
        if (--item.m_stack <= 0) m_inventory.Remove(item);
        return true;
    }

    public int CountItems(string name) => m_inventory.Where(i => i.m_shared.m_name == name).Sum(i => i.m_stack);

    public void RemoveItem(string name, int amount)
    {
        foreach (ItemDrop.ItemData item in m_inventory.Where(i => i.m_shared.m_name == name).ToList())
        {
            int taken = Math.Min(amount, item.m_stack);
            item.m_stack -= taken;
            amount -= taken;
            if (item.m_stack <= 0) m_inventory.Remove(item);
        }
    }
}

public class Recipe : ScriptableObject
{
    public ItemDrop m_item;
    public int m_amount = 1;
    public bool m_enabled = true;
    public float m_qualityResultAmountMultiplier = 1f;
    public CraftingStation m_craftingStation;
    public CraftingStation m_repairStation;
    public int m_minStationLevel = 1;
    public bool m_requireOnlyOneIngredient;
    public Piece.Requirement[] m_resources = new Piece.Requirement[0];
}

public class Piece : MonoBehaviour
{
    public string m_name = "";
    public CraftingStation m_craftingStation;
    public Requirement[] m_resources = new Requirement[0];

    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
        public int m_extraAmountOnlyOneIngredient;
        public int m_amountPerLevel = 1;
        public bool m_recover = true;
    }
}

public class PieceTable
{
    public List<GameObject> m_pieces = new List<GameObject>();
}

public class CraftingStation : MonoBehaviour
{
    public string m_name = "";
}

public class InventoryGui : MonoBehaviour
{
    public static InventoryGui instance;
    public List<Recipe> m_recipeList = new List<Recipe>();
    public Recipe m_craftRecipe;

    public void Awake() => instance = this;

    /// <summary>Takes every requirement of the recipe from the inventory and adds the crafted item.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DoCrafting(Player player)
    {
        Inventory inventory = player.GetInventory();
        // Only each requirement's base amount is checked and taken; the station, its level,
        // per-level amounts and the one-ingredient rule are ignored here, unlike the game's
        // crafting.
        if (m_craftRecipe.m_resources.Any(r => inventory.CountItems(r.m_resItem.m_itemData.m_shared.m_name) < r.m_amount))
        {
            player.Message(MessageHud.MessageType.Center, "Missing requirements");
            return;
        }
        foreach (Piece.Requirement requirement in m_craftRecipe.m_resources)
            inventory.RemoveItem(requirement.m_resItem.m_itemData.m_shared.m_name, requirement.m_amount);
        inventory.AddItem(m_craftRecipe.m_item.gameObject, m_craftRecipe.m_amount);
    }
}

public class Pickable : MonoBehaviour
{
    public GameObject m_itemPrefab;
    public int m_amount = 1;
    public float m_respawnTimeMinutes;
    public bool m_picked;
    public ZNetView m_nview;

    public void Awake()
    {
        m_nview = GetComponent<ZNetView>();
        m_nview.Register("Pick", RPC_Pick);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Interact(Humanoid character, bool repeat, bool alt)
    {
        // Runs the handler at once on this machine as the local user, where the game's view sends
        // the call over the network.
        m_nview.InvokeRPC("Pick");
        return true;
    }

    /// <summary>Gives the picker the plant's item, once.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_Pick(long sender)
    {
        if (m_picked) return;
        // The flag stays set for good: nothing here respawns the plant after m_respawnTimeMinutes,
        // unlike the game.
        m_picked = true;
        Player picker = Player.s_players.FirstOrDefault(p => p.m_nview.GetZDO().m_uid.UserID == sender);
        if (picker) picker.GetInventory().AddItem(m_itemPrefab, m_amount);
    }
}

public class EffectList
{
    public EffectData[] m_effectPrefabs = new EffectData[0];

    /// <summary>Showing and playing effects is the engine's part: nothing is spawned here.</summary>
    public GameObject[] Create(Vector3 basePos, Quaternion baseRot, Transform baseParent = null, float scale = 1f) => new GameObject[0];

    public class EffectData
    {
        public GameObject m_prefab;
        public bool m_enabled;
        public int m_variant = -1;
        public bool m_attach;
    }
}

public class ZNetView : MonoBehaviour
{
    /// <summary>This machine's user; in a world of one player every object is theirs.</summary>
    public const long LocalUserID = 1;
    private static uint s_lastID;
    private ZDO m_zdo;
    private Dictionary<string, Action<long, object[]>> m_functions;

    public void Awake()
    {
        m_zdo = new ZDO { m_uid = new ZDOID(LocalUserID, ++s_lastID) };
        m_functions = new Dictionary<string, Action<long, object[]>>();
    }

    public bool IsValid() => m_zdo != null;
    /// <summary>
    /// This stub always gives true, where the game checks who owns the object.
    /// </summary>
    public bool IsOwner() => true;
    public ZDO GetZDO() => m_zdo;

    public void Register(string name, Action<long> f) => m_functions[name] = (sender, args) => f(sender);
    public void Register<T>(string name, Action<long, T> f) => m_functions[name] = (sender, args) => f(sender, (T)args[0]);

    /// <summary>Calls the handler registered under the name, as sent by the local user.</summary>
    public void InvokeRPC(string method, params object[] parameters)
    {
        if (m_functions.TryGetValue(method, out var f)) f(LocalUserID, parameters);
    }
}

public class ZDO
{
    public ZDOID m_uid;
    private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

    public void Set(string name, float value) => m_values[name] = value;
}

public struct ZDOID
{
    public ZDOID(long userID, uint id)
    {
        UserID = userID;
        ID = id;
    }

    public long UserID { get; }
    public uint ID { get; }
}

public interface Hoverable
{
    string GetHoverText();
}

public interface Interactable
{
    bool UseItem(Humanoid user, ItemDrop.ItemData item);
}

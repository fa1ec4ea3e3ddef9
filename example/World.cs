// The host's part: loads the plug-in as the loader does, builds a small game world on the
// stand-ins, and turns the example's commands into the player's actions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BepInEx;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Herbalist.Example
{
    public class World
    {
        /// <summary>
        /// This is the time one frame stands for in Wait: "wait 1" runs 10 frames, and a wait under
        /// 0.05 rounds to no frame.
        /// </summary>
        public const float FrameTime = 0.1f;

        /// <summary>
        /// These are the prefab names of the items built for both databases and the scene.
        /// Dandelion and Thistle are also what the two plants yield, and Hammer is the tool whose
        /// piece table Pieces lists.
        /// </summary>
        private static readonly string[] Items =
        {
            "Wood", "Stone", "Flint", "Resin", "Copper", "Crystal", "FineWood", "GreydwarfEye", "DeerHide",
            "LeatherScraps", "TrollHide", "Bloodbag", "WitheredBone", "Ooze", "Entrails", "BoneFragments",
            "Blueberries", "Cloudberry", "Barley", "MushroomYellow", "Mushroom", "MushroomJotunPuffs",
            "MushroomMagecap", "Honey", "NeckTail", "AncientSeed", "Dandelion", "Thistle", "Hammer"
        };

        private static readonly string[] Effects =
        {
            "fx_GP_Activation", "sfx_creature_consume", "vfx_Potion_eitr_minor", "vfx_Potion_health_medium",
            "vfx_Potion_stamina_medium"
        };

        public readonly GameObject PluginObject;
        public readonly ObjectDB MenuDB;
        public readonly Player Player;

        /// <summary>
        /// Order matters here. The config path is set before the plug-in. The plug-in comes before
        /// the scene, databases, zone system and player, whose Awake and setup calls its patches
        /// (such as ZNetScenePatch and PlayerPatch) follow.
        /// </summary>
        public World(string root)
        {
            // BaseUnityPlugin's constructor joins this path with the plug-in's GUID to open its
            // .cfg file, so it must be set before AddComponent<Plugin>.
            Paths.ConfigPath = Path.Combine(root, "BepInEx", "config");
            Directory.CreateDirectory(Paths.ConfigPath);
            SceneManager.LoadScene("main");
            // The shader objects are not kept, because ShaderReplacer matches materials to shaders
            // by name through Shader.Find.
            new Shader("Custom/Vegetation");
            new Shader("Custom/Piece");

            // As in Unity, adding a component to an active object runs its Awake at once, so the
            // plug-in starts here, ahead of every object below.
            PluginObject = new GameObject("BepInEx_Manager");
            PluginObject.AddComponent<Plugin>();

            // Hud.Awake sets Hud.instance, which Player checks before flashing a bar and which
            // Stats reads. MessageHud.instance is what Player.Message prints through, so without
            // it a message such as PlayerPatch's exp line is dropped.
            var gui = new GameObject("_GameMain");
            gui.AddComponent<Hud>();
            gui.AddComponent<MessageHud>();
            gui.AddComponent<InventoryGui>();

            List<GameObject> items = Items.Select(Item).ToList();
            // The workbench is only an object with a CraftingStation named $piece_workbench.
            // Recipes and Pieces print it by its object name.
            var prefabs = new List<GameObject>(items) { Station("piece_workbench", "$piece_workbench") };
            prefabs.AddRange(Effects.Select(name => new GameObject(name)));
            // The yield is taken from items, so a pick gives the same object that ObjectDB holds.
            prefabs.Add(Plant("Pickable_Dandelion", items.First(i => i.name == "Dandelion")));
            prefabs.Add(Plant("Pickable_Thistle", items.First(i => i.name == "Thistle")));

            // The scene is made inactive so its prefab list is filled before it wakes. In Unity,
            // Awake on an inactive object waits for SetActive(true), so ZNetScene.Awake and
            // ZNetScenePatch's postfix, which registers the plug-in's prefabs, see the full list.
            var scene = Inactive("_NetScene").AddComponent<ZNetScene>();
            scene.m_prefabs.AddRange(prefabs);
            scene.gameObject.SetActive(true);

            // The menu's database holds the game's items; entering a world copies it.
            MenuDB = Inactive("_FejdStartup").AddComponent<ObjectDB>();
            MenuDB.m_items.AddRange(items);
            // The in-world database gets the same items and is woken before the copy, so
            // CopyOtherDB runs after its Awake. MenuDB is never activated and serves only as the
            // source.
            var objectDB = Inactive("_ObjectDB").AddComponent<ObjectDB>();
            objectDB.m_items.AddRange(items);
            objectDB.gameObject.SetActive(true);
            objectDB.CopyOtherDB(MenuDB);

            // Two plants are listed before ValidateVegetation, so any herbs added during
            // validation join existing entries.
            var zones = new GameObject("_ZoneSystem").AddComponent<ZoneSystem>();
            foreach (string plant in new[] { "Pickable_Dandelion", "Pickable_Thistle" })
                zones.m_vegetation.Add(new ZoneSystem.ZoneVegetation { m_name = plant, m_prefab = scene.GetPrefab(plant), m_biome = Heightmap.Biome.Meadows });
            zones.ValidateVegetation();

            // ZNetView and ZSyncAnimation come before Player because Character.Awake fetches both
            // with GetComponent, and PlayerPatch's Awake postfix registers its exp call on
            // m_nview.
            var player = new GameObject("Player");
            player.AddComponent<ZNetView>();
            player.AddComponent<ZSyncAnimation>();
            Player = player.AddComponent<Player>();
        }

        private static GameObject Inactive(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// Display names are $item_ plus the lower-case prefab name, e.g. FineWood gives
        /// $item_finewood. Only the two plant yields get an icon, and only Hammer passes the early
        /// return to become a tool with an empty PieceTable.
        /// </summary>
        private static GameObject Item(string name)
        {
            var go = new GameObject(name);
            ItemDrop.ItemData.SharedData shared = go.AddComponent<ItemDrop>().m_itemData.m_shared;
            shared.m_name = "$item_" + name.ToLower();
            if (name == "Dandelion" || name == "Thistle") shared.m_icons = new[] { new Sprite { name = name.ToLower() } };
            if (name != "Hammer") return go;
            shared.m_itemType = ItemDrop.ItemData.ItemType.Tool;
            shared.m_buildPieces = new PieceTable();
            return go;
        }

        private static GameObject Station(string name, string displayName)
        {
            var go = new GameObject(name);
            go.AddComponent<CraftingStation>().m_name = displayName;
            return go;
        }

        private static GameObject Plant(string name, GameObject item)
        {
            var go = new GameObject(name);
            go.AddComponent<ZNetView>();
            Pickable pickable = go.AddComponent<Pickable>();
            pickable.m_itemPrefab = item;
            pickable.m_respawnTimeMinutes = 240;
            return go;
        }

        /// <summary>Runs one command and returns what it prints.</summary>
        public string Run(string line)
        {
            // Split drops empty entries, so extra spaces are harmless. arg is the second word, or
            // empty when there is none.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            string arg = words.Length > 1 ? words[1] : "";
            try
            {
                switch (words[0])
                {
                    case "give": return Give(arg, words.Length > 2 ? int.Parse(words[2]) : 1);
                    case "use": return Use(arg);
                    case "craft": return Craft(arg);
                    case "pick": return Pick(arg);
                    // hit needs a third word for the amount. Without it, words[2] throws
                    // IndexOutOfRangeException and the reply is "Can't read the command".
                    case "hit": return Hit(arg, float.Parse(words[2]));
                    // wait and skill parse arg, so a missing number parses an empty string and
                    // throws FormatException.
                    case "wait": return Wait(float.Parse(arg));
                    case "tooltip": return Tooltip(arg);
                    case "stats": return Stats();
                    case "recipes": return Recipes();
                    case "pieces": return Pieces();
                    case "vegetation": return Vegetation();
                    case "skill": return SetSkill(float.Parse(arg));
                    case "die":
                        Player.OnDeath();
                        return "You died.";
                    default: return $"Unknown command: {words[0]}";
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                // Only parse and argument errors are caught, among them Enum.Parse rejecting an
                // unknown damage type in hit. Any other exception leaves Run.
                return $"Can't read the command: {line}";
            }
        }

        public void Quit() => Object.Destroy(PluginObject);

        /// <summary>
        /// The name is looked up in ObjectDB.instance, the in-world database, so an item can be
        /// given only once it is in there.
        /// </summary>
        private string Give(string prefab, int amount)
        {
            GameObject item = ObjectDB.instance.GetItemPrefab(prefab);
            if (!item) return $"No item {prefab}";
            Player.GetInventory().AddItem(item, amount);
            return "";
        }

        private string Use(string prefab)
        {
            // This takes the first stack whose drop prefab has that name. Humanoid.UseItem
            // consumes only Consumable items, so using anything else does nothing and prints
            // nothing.
            ItemDrop.ItemData item = Player.GetInventory().GetAllItems().FirstOrDefault(i => i.m_dropPrefab.name == prefab);
            if (item == null) return $"No {prefab} in the inventory";
            Player.UseItem(Player.GetInventory(), item, true);
            return "";
        }

        /// <summary>
        /// The list is rebuilt from enabled recipes on every call, so a disabled recipe can't be
        /// crafted. The first recipe whose item has the given name becomes m_craftRecipe for
        /// DoCrafting.
        /// </summary>
        private string Craft(string prefab)
        {
            InventoryGui gui = InventoryGui.instance;
            gui.m_recipeList = ObjectDB.instance.m_recipes.Where(r => r.m_enabled).ToList();
            Recipe recipe = gui.m_recipeList.FirstOrDefault(r => r.m_item.name == prefab);
            if (!recipe) return $"No recipe for {prefab}";
            gui.m_craftRecipe = recipe;
            gui.DoCrafting(Player);
            return "";
        }

        private string Pick(string prefab)
        {
            // The prefab is only a template: a fresh copy is picked once for the player and
            // destroyed, so every pick starts from the prefab's own state.
            GameObject plant = ZNetScene.instance.GetPrefab(prefab);
            if (!plant || !plant.GetComponent<Pickable>()) return $"No pickable {prefab}";
            plant = Object.Instantiate(plant);
            plant.GetComponent<Pickable>().Interact(Player, false, false);
            Object.Destroy(plant);
            return "";
        }

        /// <summary>
        /// The type is parsed ignoring case, so "hit fire 10" works. The damage then goes through
        /// the player's own RPC_Damage, with its resistances and status effects.
        /// </summary>
        private string Hit(string type, float amount)
        {
            var hit = new HitData();
            hit.m_damage[Enum.Parse<HitData.DamageType>(type, true)] = amount;
            Player.RPC_Damage(ZNetView.LocalUserID, hit);
            return "";
        }

        /// <summary>Frames of the loader's main loop: queued calls, food, status effects.</summary>
        public string Wait(float seconds)
        {
            // The bound, seconds / FrameTime rounded, is worked out again on each pass; "wait 1"
            // gives 10 frames of 0.1 s.
            for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
            {
                ThreadingHelper.RunQueued();
                Player.UpdateFood(FrameTime);
                // Effects advance by FrameTime and are dropped once past their time, so a
                // 10-second effect runs out after about "wait 10".
                Player.GetSEMan().Update(FrameTime);
            }
            return "";
        }

        private string Tooltip(string prefab)
        {
            GameObject item = ObjectDB.instance.GetItemPrefab(prefab);
            if (!item) return $"No item {prefab}";
            var inventory = new Inventory();
            inventory.AddItem(item, 1);
            ItemDrop.ItemData data = inventory.GetAllItems()[0];
            return $"{prefab}\n{data.GetStatusEffectTooltip()}";
        }

        /// <summary>
        /// The skill is found by name on each use. Skills.GetSkill makes an entry at level 0 the
        /// first time, so HerbalistLevel reads 0 before any gain.
        /// </summary>
        private Skills.Skill Herbalist => Player.GetSkills().GetSkill(global::Skill.fromName("Herbalist"));

        public float HerbalistLevel => Herbalist.m_level;

        private string SetSkill(float level)
        {
            Herbalist.m_level = level;
            return "";
        }

        /// <summary>
        /// Each figure runs a fixed base through every active status effect and is printed as base
        /// -&gt; result. For example, an effect with a fall damage modifier of -0.5 turns fall
        /// damage 20 into max(0, 20 - 10) = 10.
        /// </summary>
        private string Stats()
        {
            SEMan seman = Player.GetSEMan();
            var attack = new HitData();
            attack.m_damage[HitData.DamageType.Slash] = 10f;
            seman.ModifyAttack(Skills.SkillType.None, ref attack);
            var jump = new Vector3(0f, 10f, 0f);
            seman.ModifyJump(new Vector3(0f, 10f, 0f), ref jump);
            float jumpStamina = 10f, speed = 7f, carry = 300f, fallSpeed = 20f, fall = 20f;
            seman.ModifyJumpStaminaUsage(10f, ref jumpStamina);
            seman.ModifySpeed(7f, ref speed);
            seman.ModifyMaxCarryWeight(300f, ref carry);
            seman.ModifyMaxFallSpeed(20f, ref fallSpeed);
            seman.ModifyFallDamage(20f, ref fall);
            Hud hud = Hud.instance;
            return string.Join("\n",
                $"health {Player.GetHealth():0.##}/{Player.GetMaxHealth():0.##}, stamina {Player.GetStamina():0.##}/{Player.GetMaxStamina():0.##}, eitr {Player.GetEitr():0.##}/{Player.GetMaxEitr():0.##}",
                $"herbalist level {HerbalistLevel:0.##}",
                "effects: " + string.Join(", ", seman.GetStatusEffects().Select(se => $"{se.name} ({se.GetRemaningTime():0.#} s left)")),
                "inventory: " + string.Join(", ", Player.GetInventory().GetAllItems().Select(i => $"{i.m_dropPrefab.name} x{i.m_stack}")),
                $"attack 10 -> {attack.m_damage.GetTotalDamage():0.##}, jump 10 -> {jump.y:0.##}, jump stamina 10 -> {jumpStamina:0.##}, run speed 7 -> {speed:0.##}",
                $"carry weight 300 -> {carry:0.##}, max fall speed 20 -> {fallSpeed:0.##}, fall damage 20 -> {fall:0.##}",
                $"ghost mode {(Player.InGhostMode() ? "on" : "off")}, health bar flashing {(hud.m_healthAnimator.GetBool("Flash") ? "yes" : "no")}, stamina bar flashing {(hud.m_staminaAnimator.GetBool("Flash") ? "yes" : "no")}");
        }

        /// <summary>
        /// With recover set, the lower-case recover flag is added, so Pieces prints entries such as
        /// Wood:10:true while Recipes prints Wood:10.
        /// </summary>
        private static string Requirements(IEnumerable<Piece.Requirement> requirements, bool recover) =>
            string.Join(", ", requirements.Select(r => $"{r.m_resItem.name}:{r.m_amount}" + (recover ? $":{r.m_recover.ToString().ToLower()}" : "")));

        private string Recipes() => string.Join("\n", ObjectDB.instance.m_recipes.Select(r =>
            $"{r.m_item.name} at {r.m_craftingStation.name}{(r.m_enabled ? "" : " (disabled)")}: {Requirements(r.m_resources, false)}"));

        /// <summary>
        /// This lists the Hammer's piece table from ObjectDB, so it shows whatever pieces were
        /// added there; an empty table gives an empty string.
        /// </summary>
        private string Pieces() => string.Join("\n", ObjectDB.instance.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces.m_pieces
            .Select(p => p.GetComponent<Piece>()).Select(p => $"{p.name} needs {p.m_craftingStation.name}: {Requirements(p.m_resources, true)}"));

        private string Vegetation() => string.Join("\n", ZoneSystem.instance.m_vegetation.Select(v => $"{v.m_name} ({v.m_prefab.name}) in {v.m_biome}"));
    }
}

/*
 * Builds the mod's crafting recipes and the mortar-and-pestle build cost from config strings, then
 * hands each result to Helper. Init is the entry point. It returns early unless Helper reports
 * both ObjectDB and ZNetScene awake, then calls one private builder per product in a fixed order.
 * A recipe builder creates a Recipe, fills its fixed fields, and reads four material strings from
 * ConfigSetup. It splits each string into an item name and a count, resolves the name through
 * ObjectDB, and passes the recipe to Helper.AddRecipe. MortarAndPestle instead edits the Piece on
 * the PrefabSetup prefab and passes that prefab to Helper.AddToHammer.
 */
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.Functions
{
    /// <summary>
    /// The class keeps no state of its own beyond the two read-only shortcuts below. Every builder
    /// works on whatever ObjectDB and ZNetScene instances exist at the moment it runs, plus the
    /// prefabs and config entries that PrefabSetup and ConfigSetup hold.
    /// </summary>
    public static class RegisterRecipesToObjectDB
    {
        //Shortcuts
        static ZNetScene _zNetScene => ZNetScene.instance;
        /// <summary>
        /// Both shortcuts are expression-bodied, so each use reads the singleton again rather than
        /// a value captured once. Every material lookup goes through _objectDB. _zNetScene is used
        /// only to fetch the "piece_workbench" prefab, in the four empty-container builders and in
        /// MortarAndPestle.
        /// </summary>
        static ObjectDB _objectDB => ObjectDB.instance;

        //Methods_Init---------------------------------------------------------
        public static void Init()
        {
            //Checks
            if (!Helper.ObjectDBAwake()) { return; }
            // Both guards are needed. Every builder calls GetItemPrefab on ObjectDB for its
            // materials, and five of them call GetPrefab on ZNetScene for the workbench. When
            // either check fails, Init returns before any builder runs, so nothing from this class
            // is registered and a later call starts from scratch.
            if (!Helper.ZNetSceneAwake()) { return; }

            //Run
            BerserkerElixir();
            // The builders run one after another with no error handling between them. An exception
            // in one, such as a non-numeric count or an item name ObjectDB cannot resolve, leaves
            // Init at that point. Every builder after it stays unrun, while those before it have
            // already been handed to Helper.
            DefenderElixir();
            // The four empty-container builders (bottle, container, elixir bottle, large bottle)
            // use the vanilla workbench as their crafting station. All seventeen elixir and tonic
            // builders use the mod's mortar and pestle.
            EmptyBottle();
            EmptyContainer();
            EmptyElixirBottle();
            EmptyLargeBottle();
            // GhostElixir and the other elixir builders follow the same shape as BerserkerElixir.
            // They differ only in recipe name, result prefab, enable flag and the four material
            // settings they read.
            GhostElixir();
            HeavyLifterElixir();
            JumpElixir();
            // The eitr, health and stamina tonics each come in minor, medium and large builders.
            // Each tier reads its own enable flag and its own four material strings, so costs can
            // be set per tier with no shared value between them.
            LargeEitrTonic();
            LargeHealthTonic();
            LargeStaminaTonic();
            LearningElixir();
            MediumEitrTonic();
            MediumHealthTonic();
            MediumStaminaTonic();
            MinorEitrTonic();
            MinorHealthTonic();
            MinorStaminaTonic();
            // MortarAndPestle sits in the middle of the sequence. The recipe builders before it
            // only fetch the CraftingStation component of PrefabSetup._mortarAndPestle and never
            // read the Piece cost set here, so moving this call does not change what they build.
            MortarAndPestle();
            RunnerElixir();
            // SlowFallElixir is the last builder. Once it returns, all twenty-one recipes and the
            // mortar-and-pestle piece have been passed to Helper in this single pass of Init.
            SlowFallElixir();
        }

        //Method_BerserkerElixir-----------------------------------------------
        private static void BerserkerElixir()
        {
            //Recipe
            Recipe berserkerElixir = ScriptableObject.CreateInstance<Recipe>();
            // The name is assigned by hand because an object made with
            // ScriptableObject.CreateInstance starts unnamed. Each builder uses a different
            // "Recipe_BH_" string, so the twenty-one recipe objects stay distinguishable by name.
            berserkerElixir.name = "Recipe_BH_BerserkerElixir";
            // m_item is the ItemDrop on the berserker prefab held by PrefabSetup. GetComponent
            // yields null when the prefab carries no ItemDrop, and the recipe would then have no
            // result item.
            berserkerElixir.m_item = PrefabSetup._berserkerElixir.GetComponent<ItemDrop>();
            // One item comes out per craft. The quality multiplier on the next line stays at the
            // neutral 1.0, so nothing here scales that count.
            berserkerElixir.m_amount = 1;
            // The enable flag is copied out of the config entry as a plain bool when this builder
            // runs. Changing the setting afterwards does not touch this Recipe object until Init
            // runs again and builds a new one.
            berserkerElixir.m_enabled = ConfigSetup._berserkerEnable.Value;
            berserkerElixir.m_qualityResultAmountMultiplier = 1.0f;
            // The station is the CraftingStation component on the mod's own mortar-and-pestle
            // prefab, not a vanilla station. Every elixir and tonic recipe in this class points at
            // that one component.
            berserkerElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            berserkerElixir.m_repairStation = null;
            // The recipe asks for station level 1 and sets no repair station. Nothing in this
            // class raises the level for any recipe.
            berserkerElixir.m_minStationLevel = 1;
            // With m_requireOnlyOneIngredient false, the four requirements are meant to be
            // supplied together. The per-requirement m_extraAmountOnlyOneIngredient is left at 0
            // on each of them.
            berserkerElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._berserkerMat1.Value.Split(new char[] { ':', ' ' });
            // The second to fourth strings use the same name-and-count layout. Anything past index
            // 1 is ignored by the elixir builders, so "Wood:2:true" still means two Wood here.
            string[] _mat2 = ConfigSetup._berserkerMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._berserkerMat3.Value.Split(new char[] { ':', ' ' });
            // There must be exactly four material strings, one per requirement slot. Once the
            // array is built, the recipe is passed to Helper.AddRecipe with true as the last
            // argument, which is the only place the recipe leaves this method.
            string[] _mat4 = ConfigSetup._berserkerMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            berserkerElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // The name at index 0 goes straight to ObjectDB.GetItemPrefab, and
                    // GetComponent is chained onto the result. int.Parse on index 1 throws
                    // FormatException for text such as "two" or an empty entry, and
                    // OverflowException for counts above 2147483647. Counts are used as parsed,
                    // with no range check.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, berserkerElixir, true);
        }

        //Method_DefenderElixir------------------------------------------------
        private static void DefenderElixir()
        {
            //Recipe
            Recipe defenderElixir = ScriptableObject.CreateInstance<Recipe>();
            // DefenderElixir repeats the BerserkerElixir layout, reading the _defender settings
            // instead. The result is the defender prefab's ItemDrop, crafted at the mortar and
            // pestle.
            defenderElixir.name = "Recipe_BH_DefenderElixir";
            defenderElixir.m_item = PrefabSetup._defenderElixir.GetComponent<ItemDrop>();
            defenderElixir.m_amount = 1;
            // The flag is stored on the recipe, but the splitting and lookups below run whatever
            // its value. A disabled defender recipe still needs four well-formed material strings,
            // or Init stops here.
            defenderElixir.m_enabled = ConfigSetup._defenderEnable.Value;
            defenderElixir.m_qualityResultAmountMultiplier = 1.0f;
            // Each builder fetches the mortar's CraftingStation afresh. GetComponent on the same
            // prefab returns the same component, so all mortar recipes share one station
            // reference.
            defenderElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            defenderElixir.m_repairStation = null;
            defenderElixir.m_minStationLevel = 1;
            defenderElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._defenderMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._defenderMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._defenderMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._defenderMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            defenderElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // No slot can be left unused. Every defender material string needs a
                    // resolvable item name and a parsable count, because all four requirements are
                    // always built.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, defenderElixir, true);
        }

        //Method_EmptyBottle---------------------------------------------------
        private static void EmptyBottle()
        {
            //Recipe
            Recipe emptyBottle = ScriptableObject.CreateInstance<Recipe>();
            // EmptyBottle is the first of the four workbench recipes. Apart from the station, it
            // is filled exactly like the elixirs: one result, quality multiplier 1.0, level 1 and
            // all ingredients required.
            emptyBottle.name = "Recipe_BH_EmptyBottle";
            emptyBottle.m_item = PrefabSetup._emptyBottle.GetComponent<ItemDrop>();
            emptyBottle.m_amount = 1;
            // _emptyBottleEnable gates only this recipe. Each builder reads its own enable entry,
            // so the flags are independent of one another.
            emptyBottle.m_enabled = ConfigSetup._emptyBottleEnable.Value;
            emptyBottle.m_qualityResultAmountMultiplier = 1.0f;
            // The workbench is looked up in ZNetScene by the prefab name "piece_workbench", and
            // its CraftingStation component becomes the station. This is one of the lookups that
            // depends on the ZNetScene guard in Init.
            emptyBottle.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();
            emptyBottle.m_repairStation = null;
            emptyBottle.m_minStationLevel = 1;
            emptyBottle.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._emptyBottleMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._emptyBottleMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._emptyBottleMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._emptyBottleMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            emptyBottle.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // The lookup result is used directly, and nothing in this method checks
                    // individual names. Every item named in the empty-bottle settings must
                    // therefore already be known to ObjectDB when Init runs.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, emptyBottle, true);
        }

        //Method_EmptyContainer------------------------------------------------
        private static void EmptyContainer()
        {
            //Recipe
            Recipe emptyContainer = ScriptableObject.CreateInstance<Recipe>();
            // Each builder's "Recipe_BH_" name is unique within this class, which keeps
            // EmptyContainer's recipe apart from the bottle recipes that share its station and
            // layout.
            emptyContainer.name = "Recipe_BH_EmptyContainer";
            emptyContainer.m_item = PrefabSetup._emptyContainer.GetComponent<ItemDrop>();
            // This m_amount is the recipe's output count. It is separate from the m_amount on each
            // requirement below, which is the input count parsed from config.
            emptyContainer.m_amount = 1;
            emptyContainer.m_enabled = ConfigSetup._emptyContainerEnable.Value;
            emptyContainer.m_qualityResultAmountMultiplier = 1.0f;
            // ZNetScene.GetPrefab is called anew in each workbench builder rather than cached.
            // Each call reads the current ZNetScene through the _zNetScene shortcut.
            emptyContainer.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();
            emptyContainer.m_repairStation = null;
            emptyContainer.m_minStationLevel = 1;
            emptyContainer.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._emptyContainerMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._emptyContainerMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._emptyContainerMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._emptyContainerMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            emptyContainer.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // m_recover is fixed to true for every requirement in the recipe builders, so
                    // the config strings have no say in it. Only MortarAndPestle reads a recover
                    // value from config.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, emptyContainer, true);
        }

        //Method_EmptyElixirBottle---------------------------------------------
        private static void EmptyElixirBottle()
        {
            //Recipe
            Recipe emptyElixirBottle = ScriptableObject.CreateInstance<Recipe>();
            // EmptyElixirBottle follows the EmptyBottle pattern at the workbench, for the elixir
            // bottle prefab and its own four material settings.
            emptyElixirBottle.name = "Recipe_BH_EmptyElixirBottle";
            emptyElixirBottle.m_item = PrefabSetup._emptyElixirBottle.GetComponent<ItemDrop>();
            emptyElixirBottle.m_amount = 1;
            emptyElixirBottle.m_enabled = ConfigSetup._emptyElixirBottleEnable.Value;
            emptyElixirBottle.m_qualityResultAmountMultiplier = 1.0f;
            emptyElixirBottle.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();
            emptyElixirBottle.m_repairStation = null;
            // At the workbench this level-1 setting is the same as in the other three workbench
            // recipes. None of them asks for a higher level.
            emptyElixirBottle.m_minStationLevel = 1;
            emptyElixirBottle.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._emptyElixirBottleMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._emptyElixirBottleMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._emptyElixirBottleMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._emptyElixirBottleMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            emptyElixirBottle.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // Counts pass through without any range check. "0" becomes a requirement of
                    // zero and "-1" a requirement of minus one, exactly as int.Parse returns them.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, emptyElixirBottle, true);
        }

        //Method_EmptyLargeBottle----------------------------------------------
        private static void EmptyLargeBottle()
        {
            //Recipe
            Recipe emptyLargeBottle = ScriptableObject.CreateInstance<Recipe>();
            // EmptyLargeBottle is the last of the four workbench recipes. It differs from
            // EmptyBottle only in name, result prefab, enable flag and material settings.
            emptyLargeBottle.name = "Recipe_BH_EmptyLargeBottle";
            emptyLargeBottle.m_item = PrefabSetup._emptyLargeBottle.GetComponent<ItemDrop>();
            emptyLargeBottle.m_amount = 1;
            // The enable value is read once here. A config reload after Init leaves this bool as
            // it was.
            emptyLargeBottle.m_enabled = ConfigSetup._emptyLargeBottleEnable.Value;
            emptyLargeBottle.m_qualityResultAmountMultiplier = 1.0f;
            // The large bottle is also made at the vanilla workbench, fetched by the same
            // "piece_workbench" name as the other three empty-container recipes.
            emptyLargeBottle.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();
            emptyLargeBottle.m_repairStation = null;
            emptyLargeBottle.m_minStationLevel = 1;
            emptyLargeBottle.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._emptyLargeBottleMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._emptyLargeBottleMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._emptyLargeBottleMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._emptyLargeBottleMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            emptyLargeBottle.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // The requirement array keeps the config numbering: Mat1 is the first entry
                    // and Mat4 the last. The array always holds exactly four entries.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, emptyLargeBottle, true);
        }

        //Method_GhostElixir---------------------------------------------------
        private static void GhostElixir()
        {
            //Recipe
            Recipe ghostElixir = ScriptableObject.CreateInstance<Recipe>();
            // GhostElixir returns to the mortar-and-pestle station used by every elixir.
            ghostElixir.name = "Recipe_BH_GhostElixir";
            ghostElixir.m_item = PrefabSetup._ghostElixir.GetComponent<ItemDrop>();
            ghostElixir.m_amount = 1;
            // The enable entry for this recipe is _ghostElixirEnable. It is read by its exact
            // ConfigSetup name like every other flag, with no shared switch across recipes.
            ghostElixir.m_enabled = ConfigSetup._ghostElixirEnable.Value;
            ghostElixir.m_qualityResultAmountMultiplier = 1.0f;
            // Like every other elixir, the ghost elixir depends on PrefabSetup._mortarAndPestle
            // carrying a CraftingStation component. If it lacked one, GetComponent would give null
            // for the station.
            ghostElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            ghostElixir.m_repairStation = null;
            ghostElixir.m_minStationLevel = 1;
            ghostElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._ghostElixirMat1.Value.Split(new char[] { ':', ' ' });
            // Each of the four ghost strings is split independently, so a malformed third string
            // does not affect how the first two parse. The failure surfaces only when that
            // string's requirement is built below.
            string[] _mat2 = ConfigSetup._ghostElixirMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._ghostElixirMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._ghostElixirMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            ghostElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // Requirements are built in array order. A bad first string throws before the
                    // later lookups run, and then Helper.AddRecipe is never reached for this
                    // recipe.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, ghostElixir, true);
        }

        //Method_HeavyLifterElixir---------------------------------------------
        private static void HeavyLifterElixir()
        {
            //Recipe
            Recipe heavyLifterElixir = ScriptableObject.CreateInstance<Recipe>();
            // HeavyLifterElixir uses the same mortar layout, reading the _heavyLifter settings for
            // its enable flag and materials.
            heavyLifterElixir.name = "Recipe_BH_HeavyLifterElixir";
            heavyLifterElixir.m_item = PrefabSetup._heavyLifterElixir.GetComponent<ItemDrop>();
            heavyLifterElixir.m_amount = 1;
            // The heavy lifter flag is independent of the others. Disabling it leaves the other
            // elixirs' m_enabled values untouched.
            heavyLifterElixir.m_enabled = ConfigSetup._heavyLifterEnable.Value;
            heavyLifterElixir.m_qualityResultAmountMultiplier = 1.0f;
            heavyLifterElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            heavyLifterElixir.m_repairStation = null;
            heavyLifterElixir.m_minStationLevel = 1;
            heavyLifterElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._heavyLifterMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._heavyLifterMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._heavyLifterMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._heavyLifterMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            heavyLifterElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // A failure here, from an unknown name or an unparsable count, stops Init
                    // inside HeavyLifterElixir. JumpElixir and everything after it in Init then
                    // never run.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, heavyLifterElixir, true);
        }

        //Method_JumpElixir----------------------------------------------------
        private static void JumpElixir()
        {
            //Recipe
            Recipe jumpElixir = ScriptableObject.CreateInstance<Recipe>();
            // JumpElixir follows the BerserkerElixir pattern with the _jump settings, at the
            // mortar and pestle.
            jumpElixir.name = "Recipe_BH_JumpElixir";
            jumpElixir.m_item = PrefabSetup._jumpElixir.GetComponent<ItemDrop>();
            jumpElixir.m_amount = 1;
            // The enable value comes from _jumpEnable and is stored as-is on the new Recipe.
            jumpElixir.m_enabled = ConfigSetup._jumpEnable.Value;
            jumpElixir.m_qualityResultAmountMultiplier = 1.0f;
            jumpElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            jumpElixir.m_repairStation = null;
            jumpElixir.m_minStationLevel = 1;
            jumpElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._jumpMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._jumpMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._jumpMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._jumpMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            jumpElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // Four requirements are always created for the jump elixir, each with
                    // m_amountPerLevel 0. The cost therefore does not grow with item quality.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, jumpElixir, true);
        }

        //Method_LargeEitrTonic------------------------------------------------
        private static void LargeEitrTonic()
        {
            //Recipe
            Recipe largeEitrTonic = ScriptableObject.CreateInstance<Recipe>();
            // LargeEitrTonic is the top eitr tier. It differs from MinorEitrTonic and
            // MediumEitrTonic only in its prefab, flag and material settings.
            largeEitrTonic.name = "Recipe_BH_LargeEitrTonic";
            largeEitrTonic.m_item = PrefabSetup._largeEitrTonic.GetComponent<ItemDrop>();
            largeEitrTonic.m_amount = 1;
            // _largeEitrEnable is read here, independent of the minor and medium eitr flags. Each
            // tier can be switched separately.
            largeEitrTonic.m_enabled = ConfigSetup._largeEitrEnable.Value;
            largeEitrTonic.m_qualityResultAmountMultiplier = 1.0f;
            largeEitrTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            largeEitrTonic.m_repairStation = null;
            largeEitrTonic.m_minStationLevel = 1;
            largeEitrTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._largeEitrMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._largeEitrMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._largeEitrMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._largeEitrMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            largeEitrTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // Each large-eitr requirement resolves its item through ObjectDB at build
                    // time. ObjectDB must therefore already contain every item named in these
                    // settings.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, largeEitrTonic, true);
        }

        //Method_LargeHealthTonic----------------------------------------------
        private static void LargeHealthTonic()
        {
            //Recipe
            Recipe largeHealthTonic = ScriptableObject.CreateInstance<Recipe>();
            // LargeHealthTonic mirrors LargeEitrTonic for the health prefab and the _largeHealth
            // settings.
            largeHealthTonic.name = "Recipe_BH_LargeHealthTonic";
            largeHealthTonic.m_item = PrefabSetup._largeHealthTonic.GetComponent<ItemDrop>();
            largeHealthTonic.m_amount = 1;
            // The flag is copied at build time. A recipe disabled in config still exists as an
            // object and is still handed to Helper.AddRecipe.
            largeHealthTonic.m_enabled = ConfigSetup._largeHealthEnable.Value;
            largeHealthTonic.m_qualityResultAmountMultiplier = 1.0f;
            largeHealthTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            largeHealthTonic.m_repairStation = null;
            largeHealthTonic.m_minStationLevel = 1;
            largeHealthTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._largeHealthMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._largeHealthMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._largeHealthMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._largeHealthMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            largeHealthTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // The requirement count comes straight from int.Parse. A value like "8.5"
                    // throws FormatException, because a decimal point is not accepted in an
                    // integer string.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, largeHealthTonic, true);
        }

        //Method_LargeStaminaTonic---------------------------------------------
        private static void LargeStaminaTonic()
        {
            //Recipe
            Recipe largeStaminaTonic = ScriptableObject.CreateInstance<Recipe>();
            // LargeStaminaTonic completes the large tier with the stamina prefab and _largeStamina
            // settings.
            largeStaminaTonic.name = "Recipe_BH_LargeStaminaTonic";
            largeStaminaTonic.m_item = PrefabSetup._largeStaminaTonic.GetComponent<ItemDrop>();
            largeStaminaTonic.m_amount = 1;
            // Each large tonic reads its own enable entry. The three large tiers share nothing
            // except the station.
            largeStaminaTonic.m_enabled = ConfigSetup._largeStaminaEnable.Value;
            largeStaminaTonic.m_qualityResultAmountMultiplier = 1.0f;
            largeStaminaTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            largeStaminaTonic.m_repairStation = null;
            largeStaminaTonic.m_minStationLevel = 1;
            largeStaminaTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._largeStaminaMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._largeStaminaMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._largeStaminaMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._largeStaminaMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            largeStaminaTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // Each requirement's m_resItem is the ItemDrop on the prefab ObjectDB returns
                    // for the configured name. That component is what the recipe lists as the
                    // ingredient.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, largeStaminaTonic, true);
        }

        //Method_LearningElixir------------------------------------------------
        private static void LearningElixir()
        {
            //Recipe
            Recipe learningElixir = ScriptableObject.CreateInstance<Recipe>();
            // LearningElixir uses the same mortar pattern with the _learningElixir settings.
            learningElixir.name = "Recipe_BH_LearningElixir";
            learningElixir.m_item = PrefabSetup._learningElixir.GetComponent<ItemDrop>();
            learningElixir.m_amount = 1;
            // _learningElixirEnable gates only this recipe, and its value is fixed once the
            // builder has run.
            learningElixir.m_enabled = ConfigSetup._learningElixirEnable.Value;
            learningElixir.m_qualityResultAmountMultiplier = 1.0f;
            learningElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            learningElixir.m_repairStation = null;
            learningElixir.m_minStationLevel = 1;
            learningElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._learningElixirMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._learningElixirMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._learningElixirMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._learningElixirMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            learningElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // All four learning requirements are needed together, since
                    // m_requireOnlyOneIngredient is false on this recipe.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, learningElixir, true);
        }

        //Method_MediumEitrTonic-----------------------------------------------
        private static void MediumEitrTonic()
        {
            //Recipe
            Recipe mediumEitrTonic = ScriptableObject.CreateInstance<Recipe>();
            // MediumEitrTonic is the middle eitr tier, built exactly like the minor and large
            // tiers.
            mediumEitrTonic.name = "Recipe_BH_MediumEitrTonic";
            mediumEitrTonic.m_item = PrefabSetup._mediumEitrTonic.GetComponent<ItemDrop>();
            mediumEitrTonic.m_amount = 1;
            // The medium eitr flag is read separately from the minor and large eitr flags.
            mediumEitrTonic.m_enabled = ConfigSetup._mediumEitrEnable.Value;
            mediumEitrTonic.m_qualityResultAmountMultiplier = 1.0f;
            mediumEitrTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            mediumEitrTonic.m_repairStation = null;
            mediumEitrTonic.m_minStationLevel = 1;
            mediumEitrTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._mediumEitrMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._mediumEitrMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._mediumEitrMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._mediumEitrMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            mediumEitrTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // An OverflowException from int.Parse on a count above 2147483647 ends Init
                    // here, just like a format error.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, mediumEitrTonic, true);
        }

        //Method_MediumHealthTonic---------------------------------------------
        private static void MediumHealthTonic()
        {
            //Recipe
            Recipe mediumHealthTonic = ScriptableObject.CreateInstance<Recipe>();
            // MediumHealthTonic mirrors MediumEitrTonic for the health prefab and _mediumHealth
            // settings.
            mediumHealthTonic.name = "Recipe_BH_MediumHealthTonic";
            mediumHealthTonic.m_item = PrefabSetup._mediumHealthTonic.GetComponent<ItemDrop>();
            mediumHealthTonic.m_amount = 1;
            // The recipe still gets built and passed on when this flag is false. Only the stored
            // m_enabled value differs.
            mediumHealthTonic.m_enabled = ConfigSetup._mediumHealthEnable.Value;
            mediumHealthTonic.m_qualityResultAmountMultiplier = 1.0f;
            mediumHealthTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            mediumHealthTonic.m_repairStation = null;
            mediumHealthTonic.m_minStationLevel = 1;
            mediumHealthTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._mediumHealthMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._mediumHealthMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._mediumHealthMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._mediumHealthMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            mediumHealthTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // The chained GetComponent call means the configured name must lead to a
                    // prefab ObjectDB can return. Nothing between the lookup and the component
                    // call checks the result.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, mediumHealthTonic, true);
        }

        //Method_MediumStaminaTonic--------------------------------------------
        private static void MediumStaminaTonic()
        {
            //Recipe
            Recipe mediumStaminaTonic = ScriptableObject.CreateInstance<Recipe>();
            // MediumStaminaTonic completes the medium tier with the stamina prefab and its own
            // settings.
            mediumStaminaTonic.name = "Recipe_BH_MediumStaminaTonic";
            mediumStaminaTonic.m_item = PrefabSetup._mediumStaminaTonic.GetComponent<ItemDrop>();
            mediumStaminaTonic.m_amount = 1;
            // Each medium tonic flag is independent, so any combination of the three can be
            // enabled.
            mediumStaminaTonic.m_enabled = ConfigSetup._mediumStaminaEnable.Value;
            mediumStaminaTonic.m_qualityResultAmountMultiplier = 1.0f;
            mediumStaminaTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            mediumStaminaTonic.m_repairStation = null;
            mediumStaminaTonic.m_minStationLevel = 1;
            mediumStaminaTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._mediumStaminaMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._mediumStaminaMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._mediumStaminaMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._mediumStaminaMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            mediumStaminaTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // m_extraAmountOnlyOneIngredient stays 0 on each requirement, matching the
                    // recipe's all-ingredients setting.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, mediumStaminaTonic, true);
        }

        //Method_MinorEitrTonic------------------------------------------------
        private static void MinorEitrTonic()
        {
            //Recipe
            Recipe minorEitrTonic = ScriptableObject.CreateInstance<Recipe>();
            // MinorEitrTonic is the smallest eitr tier and follows the shared mortar pattern.
            minorEitrTonic.name = "Recipe_BH_MinorEitrTonic";
            minorEitrTonic.m_item = PrefabSetup._minorEitrTonic.GetComponent<ItemDrop>();
            minorEitrTonic.m_amount = 1;
            // _minorEitrEnable decides only this recipe's m_enabled, read once at build time.
            minorEitrTonic.m_enabled = ConfigSetup._minorEitrEnable.Value;
            minorEitrTonic.m_qualityResultAmountMultiplier = 1.0f;
            minorEitrTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            minorEitrTonic.m_repairStation = null;
            minorEitrTonic.m_minStationLevel = 1;
            minorEitrTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._minorEitrMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._minorEitrMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._minorEitrMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._minorEitrMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            minorEitrTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // The minor eitr requirements must resolve in ObjectDB like any other. A
                    // smaller tier gets no relaxed checking.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, minorEitrTonic, true);
        }

        //Method_MinorHealthTonic----------------------------------------------
        private static void MinorHealthTonic()
        {
            //Recipe
            Recipe minorHealthTonic = ScriptableObject.CreateInstance<Recipe>();
            // MinorHealthTonic follows the same mortar pattern for the minor health prefab.
            minorHealthTonic.name = "Recipe_BH_MinorHealthTonic";
            minorHealthTonic.m_item = PrefabSetup._minorHealthTonic.GetComponent<ItemDrop>();
            minorHealthTonic.m_amount = 1;
            // The flag is copied as a bool, so the recipe keeps it even if the config entry
            // changes later.
            minorHealthTonic.m_enabled = ConfigSetup._minorHealthEnable.Value;
            minorHealthTonic.m_qualityResultAmountMultiplier = 1.0f;
            minorHealthTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            minorHealthTonic.m_repairStation = null;
            minorHealthTonic.m_minStationLevel = 1;
            minorHealthTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._minorHealthMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._minorHealthMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._minorHealthMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._minorHealthMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            minorHealthTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // All four minor health requirements are built in order. The first failing one
                    // ends the builder before Helper.AddRecipe.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, minorHealthTonic, true);
        }

        //Method_MinorStaminaTonic---------------------------------------------
        private static void MinorStaminaTonic()
        {
            //Recipe
            Recipe minorStaminaTonic = ScriptableObject.CreateInstance<Recipe>();
            // MinorStaminaTonic completes the minor tier with the stamina prefab and _minorStamina
            // settings.
            minorStaminaTonic.name = "Recipe_BH_MinorStaminaTonic";
            minorStaminaTonic.m_item = PrefabSetup._minorStaminaTonic.GetComponent<ItemDrop>();
            minorStaminaTonic.m_amount = 1;
            // The minor stamina flag is the last of the nine tonic flags read in Init's order.
            minorStaminaTonic.m_enabled = ConfigSetup._minorStaminaEnable.Value;
            minorStaminaTonic.m_qualityResultAmountMultiplier = 1.0f;
            minorStaminaTonic.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            minorStaminaTonic.m_repairStation = null;
            minorStaminaTonic.m_minStationLevel = 1;
            minorStaminaTonic.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._minorStaminaMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._minorStaminaMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._minorStaminaMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._minorStaminaMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            minorStaminaTonic.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // The requirement array is created fresh for each call, and m_recover is fixed
                    // to true on every entry.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, minorStaminaTonic, true);
        }

        //Method_MortarAndPestle-----------------------------------------------
        private static void MortarAndPestle()
        {
            //Piece
            Piece mortarAndPestle = PrefabSetup._mortarAndPestle.GetComponent<Piece>();
            // Unlike the recipe builders, this one changes the existing Piece on the PrefabSetup
            // prefab in place rather than creating a new object. The workbench station and the
            // cost below are therefore set on the prefab itself, and so on what is instantiated
            // from it afterwards.
            mortarAndPestle.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();
            //Matierals
            string[] _mat1 = ConfigSetup._mortarAndPestleMat1.Value.Split(new char[] { ':', ' ' });
            // The mortar strings need three fields: name, count and a recover flag. For example,
            // "Stone:4:true" splits into ["Stone", "4", "true"]. A two-field string such as
            // "Stone:4" makes the read of index 2 below throw IndexOutOfRangeException.
            string[] _mat2 = ConfigSetup._mortarAndPestleMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._mortarAndPestleMat3.Value.Split(new char[] { ':', ' ' });
            // No enable flag is read for this piece, and no Recipe object is created. The edited
            // prefab goes to Helper.AddToHammer with true instead of Helper.AddRecipe.
            string[] _mat4 = ConfigSetup._mortarAndPestleMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            mortarAndPestle.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // bool.Parse accepts "true" or "false" in any letter case and throws
                    // FormatException for anything else, such as "yes" or "1". Because spaces
                    // already act as separators, the flag must be the third token in the string.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=bool.Parse(_mat1[2])
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=bool.Parse(_mat2[2])
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=bool.Parse(_mat3[2])
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=bool.Parse(_mat4[2])
                },
            };
            //Adding it to the hammer
            Helper.AddToHammer(_objectDB, PrefabSetup._mortarAndPestle, true);
        }

        //Method_RunnerElixir--------------------------------------------------
        private static void RunnerElixir()
        {
            //Recipe
            Recipe runnerElixir = ScriptableObject.CreateInstance<Recipe>();
            // RunnerElixir is back to the Recipe pattern at the mortar and pestle, with the
            // _runner settings.
            runnerElixir.name = "Recipe_BH_RunnerElixir";
            runnerElixir.m_item = PrefabSetup._runnerElixir.GetComponent<ItemDrop>();
            runnerElixir.m_amount = 1;
            // _runnerEnable is read once when this builder runs and stored on the new recipe.
            runnerElixir.m_enabled = ConfigSetup._runnerEnable.Value;
            runnerElixir.m_qualityResultAmountMultiplier = 1.0f;
            runnerElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            runnerElixir.m_repairStation = null;
            runnerElixir.m_minStationLevel = 1;
            runnerElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._runnerMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._runnerMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._runnerMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._runnerMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            runnerElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // Each requirement's name must resolve in ObjectDB and each count must parse
                    // as an int. Otherwise SlowFallElixir, the only builder after this one, never
                    // runs.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, runnerElixir, true);
        }

        //Method_SlowFallElixir------------------------------------------------
        private static void SlowFallElixir()
        {
            //Recipe
            Recipe slowFallElixir = ScriptableObject.CreateInstance<Recipe>();
            // SlowFallElixir is the final recipe builder and follows the shared mortar pattern
            // with the _slowFall settings.
            slowFallElixir.name = "Recipe_BH_SlowFallElixir";
            slowFallElixir.m_item = PrefabSetup._slowFallElixir.GetComponent<ItemDrop>();
            slowFallElixir.m_amount = 1;
            // The slow-fall flag only sets m_enabled. The recipe is still built and registered
            // when it is false.
            slowFallElixir.m_enabled = ConfigSetup._slowFallEnable.Value;
            slowFallElixir.m_qualityResultAmountMultiplier = 1.0f;
            slowFallElixir.m_craftingStation = PrefabSetup._mortarAndPestle.GetComponent<CraftingStation>();
            slowFallElixir.m_repairStation = null;
            slowFallElixir.m_minStationLevel = 1;
            slowFallElixir.m_requireOnlyOneIngredient = false;
            //Matierals
            string[] _mat1 = ConfigSetup._slowFallMat1.Value.Split(new char[] { ':', ' ' });
            string[] _mat2 = ConfigSetup._slowFallMat2.Value.Split(new char[] { ':', ' ' });
            string[] _mat3 = ConfigSetup._slowFallMat3.Value.Split(new char[] { ':', ' ' });
            string[] _mat4 = ConfigSetup._slowFallMat4.Value.Split(new char[] { ':', ' ' });
            //Requirements
            slowFallElixir.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement()
                {
                    // As with all recipes, the four requirements always exist and all are needed.
                    // After this array is built, the recipe is passed to Helper.AddRecipe and
                    // Init's sequence is complete.
                    m_resItem=_objectDB.GetItemPrefab(_mat1[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat2[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat3[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
                new Piece.Requirement()
                {
                    m_resItem=_objectDB.GetItemPrefab(_mat4[0]).GetComponent<ItemDrop>(),
                    m_amount=int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient=0,
                    m_amountPerLevel=0,
                    m_recover=true
                },
            };
            //Adding it to the recipe list
            Helper.AddRecipe(_objectDB, slowFallElixir, true);
        }
     }
}

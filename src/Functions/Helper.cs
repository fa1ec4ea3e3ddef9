/*
 * Extension helpers that register prefabs, recipes and build pieces into the game's lookup tables.
 * An overWrite switch either replaces an existing entry or leaves it untouched. The class also has
 * two readiness checks and a float truncation.
 */
using System;
using UnityEngine;

namespace Herbalist.Functions
{
    public static class Helper
    {
        /// <summary>
        /// Cuts off digits past the given count rather than rounding: 1.2399f with 2 gives 123.99,
        /// truncated to 123, then divided back to 1.23. -1.239f gives -1.23, since truncation goes
        /// toward zero.
        /// </summary>
        public static float tFloat(this float value, int digits)
        {
            double mult = Math.Pow(10.0, digits);
            double result = Math.Truncate(mult * value) / mult;
            return (float)result;
        }

        public static void AddClonedObject(this ZNetScene zNetScene, GameObject gameObject, bool overWrite = true)
        {
            GameObject prefab = zNetScene.GetPrefab(gameObject.name);
            // The lookup is by name, so a different object with the same name counts as existing.
            // Both the list entry and the hash table entry are removed, because Dictionary.Add
            // throws on a duplicate key.
            if (prefab != null)
            {
                if (!overWrite) return;
                zNetScene.m_prefabs.Remove(prefab);
                zNetScene.m_namedPrefabs.Remove(gameObject.name.GetStableHashCode());
            }

            zNetScene.m_prefabs.Add(gameObject);
            zNetScene.m_namedPrefabs.Add(gameObject.name.GetStableHashCode(), gameObject);
        }
        public static void AddClonedObject(this ObjectDB objectDB, GameObject gameObject, bool overWrite = true)
        {
            GameObject prefab = objectDB.GetItemPrefab(gameObject.name);
            if (prefab != null)
            {
                if (!overWrite) return;
                objectDB.m_items.Remove(prefab);
                objectDB.m_itemByHash.Remove(gameObject.name.GetStableHashCode());
            }
            objectDB.m_items.Add(gameObject);
            objectDB.m_itemByHash.Add(gameObject.name.GetStableHashCode(), gameObject);
        }

        public static void AddRecipe(this ObjectDB objectDB, Recipe recipe, bool overWrite = true)
        {
            if (objectDB.m_recipes.Contains(recipe))
            {
                if (!overWrite) return;
                objectDB.m_recipes.Remove(recipe);
            }
            objectDB.m_recipes.Add(recipe);
        }

        public static bool ObjectDBAwake()
        {
            // Ready only when the instance exists, its item list is filled and a known item
            // resolves.
            return ObjectDB.instance != null && ObjectDB.instance.m_items.Count != 0 && ObjectDB.instance.GetItemPrefab("Wood") != null;
        }

        public static bool ZNetSceneAwake()
        {
            return ZNetScene.instance != null && ZNetScene.instance.m_prefabs.Count != 0 && ZNetScene.instance.GetPrefab("piece_workbench") != null;
        }

        public static void AddToHammer(this ObjectDB objectDB, GameObject gameObject, bool overWrite = true)
        {
            var hammer = objectDB.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
            if (hammer.m_pieces.Contains(gameObject))
            {
                if (!overWrite) return;
                // Removing first and adding again moves the piece to the end of the list instead
                // of duplicating it.
                hammer.m_pieces.Remove(gameObject);
            }

            hammer.m_pieces.Add(gameObject);
        }
    }
}

// Stand-in for Unity's AssetBundle. A bundle here is plain text, one asset a block:
//   <Kind> <name> [field=value ...]      Kind: GameObject, Sprite or Material
//     <Component> [field=value ...]      (indented) a component of the GameObject above
// A field may be a dotted path to a nested field; a value naming another asset of the bundle is that
// asset, a list is comma-separated, and a Shader value is a shader of the bundle's own (not the game's).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, List<string[]>> m_definitions = new Dictionary<string, List<string[]>>();
        private readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>();

        /// <summary>
        /// Any stream is read as the text format above, so where Unity's LoadFromStream gives null
        /// for data that is not an asset bundle, this stub returns a bundle or throws.
        /// </summary>
        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            List<string[]> current = null;
            foreach (string line in new StreamReader(stream).ReadToEnd().Split('\n'))
            {
                string[] words = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#")) continue;
                if (char.IsWhiteSpace(line[0]))
                {
                    current.Add(words);
                    continue;
                }
                current = new List<string[]> { words };
                bundle.m_definitions.Add(words[1], current);
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object => m_definitions.ContainsKey(name) ? Load(name) as T : null;

        private Object Load(string name)
        {
            if (m_loaded.TryGetValue(name, out Object asset)) return asset;
            List<string[]> definition = m_definitions[name];
            asset = (Object)Activator.CreateInstance(FindType(definition[0][0]));
            asset.name = name;
            m_loaded[name] = asset;
            SetFields(asset, definition[0].Skip(2));
            foreach (string[] words in definition.Skip(1))
            {
                var component = (Component)Activator.CreateInstance(FindType(words[0]));
                var go = (GameObject)asset;
                component.gameObject = go;
                go.m_components.Add(component);
                SetFields(component, words.Skip(1));
            }
            return asset;
        }

        private static Type FindType(string name) =>
            typeof(AssetBundle).Assembly.GetType(name) ?? typeof(AssetBundle).Assembly.GetType("UnityEngine." + name)
            ?? throw new InvalidDataException($"Unknown asset or component type {name}");

        private void SetFields(object target, IEnumerable<string> assignments)
        {
            foreach (string assignment in assignments)
            {
                int eq = assignment.IndexOf('=');
                string[] path = assignment.Substring(0, eq).Split('.');
                object owner = target;
                for (int i = 0; i < path.Length - 1; i++)
                {
                    object next = Get(owner, path[i]);
                    if (next == null)
                    {
                        next = Activator.CreateInstance(MemberType(owner, path[i]));
                        Set(owner, path[i], next);
                    }
                    owner = next;
                }
                string last = path[path.Length - 1];
                Set(owner, last, Convert(assignment.Substring(eq + 1), MemberType(owner, last)));
            }
        }

        private object Convert(string value, Type type)
        {
            if (type == typeof(string)) return value;
            if (type.IsEnum) return Enum.Parse(type, value);
            if (type.IsArray)
            {
                string[] items = value.Split(',');
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) array.SetValue(Convert(items[i], type.GetElementType()), i);
                return array;
            }
            if (type == typeof(Shader)) return new Shader(value, false);
            if (typeof(Object).IsAssignableFrom(type)) return Load(value);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public;

        private static Type MemberType(object owner, string member) =>
            owner.GetType().GetField(member, Members)?.FieldType ?? owner.GetType().GetProperty(member, Members).PropertyType;

        private static object Get(object owner, string member) =>
            owner.GetType().GetField(member, Members) is FieldInfo f ? f.GetValue(owner) : owner.GetType().GetProperty(member, Members).GetValue(owner);

        private static void Set(object owner, string member, object value)
        {
            if (owner.GetType().GetField(member, Members) is FieldInfo f) f.SetValue(owner, value);
            else owner.GetType().GetProperty(member, Members).SetValue(owner, value);
        }
    }
}

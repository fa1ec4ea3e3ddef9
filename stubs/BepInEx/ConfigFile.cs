// Stand-in for BepInEx.Configuration: a working settings file in the loader's .cfg form
// ([Section], "## description", "# Setting type", "# Default value", "# Acceptable value range",
// "Key = value"), bound entries with ranges and change events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly BepInPlugin m_owner;
        private readonly List<ConfigEntryBase> m_entries = new List<ConfigEntryBase>();
        // Values in the file that no entry has bound (yet); they are kept and written back.
        private Dictionary<ConfigDefinition, string> m_orphans = new Dictionary<ConfigDefinition, string>();

        public ConfigFile(string configPath, bool saveOnInit, BepInPlugin ownerMetadata = null)
        {
            ConfigFilePath = configPath;
            m_owner = ownerMetadata;
            if (File.Exists(configPath)) m_orphans = Read();
            if (saveOnInit) Save();
        }

        public string ConfigFilePath { get; }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            var definition = new ConfigDefinition(section, key);
            if (m_entries.FirstOrDefault(e => e.Definition.Equals(definition)) is ConfigEntry<T> bound) return bound;
            var entry = new ConfigEntry<T>(definition, defaultValue, configDescription);
            if (m_orphans.TryGetValue(definition, out string text))
            {
                m_orphans.Remove(definition);
                try { entry.BoxedValue = entry.Parse(text); }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException) { }
            }
            m_entries.Add(entry);
            Save();
            return entry;
        }

        /// <summary>Reads the file again; a line or value it can't parse throws and nothing changes.</summary>
        public void Reload()
        {
            Dictionary<ConfigDefinition, string> values = Read();
            var parsed = m_entries.Where(e => values.ContainsKey(e.Definition))
                .Select(e => (entry: e, value: e.Parse(values[e.Definition]))).ToList();
            foreach (var (entry, value) in parsed)
            {
                values.Remove(entry.Definition);
                entry.BoxedValue = value;
            }
            m_orphans = values;
        }

        public void Save()
        {
            var text = new StringBuilder();
            if (m_owner != null)
                text.Append($"## Settings file was created by plugin {m_owner.Name} v{m_owner.Version}\n## Plugin GUID: {m_owner.GUID}\n\n");
            var lines = m_entries.Select(e => (e.Definition, text: e.Describe()))
                .Concat(m_orphans.Select(o => (o.Key, text: $"{o.Key.Key} = {o.Value}\n")));
            foreach (var section in lines.GroupBy(l => l.Item1.Section).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                text.Append($"[{section.Key}]\n\n");
                foreach (var line in section) text.Append(line.text).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
            File.WriteAllText(ConfigFilePath, text.ToString());
        }

        private Dictionary<ConfigDefinition, string> Read()
        {
            var values = new Dictionary<ConfigDefinition, string>();
            string section = "";
            foreach (string raw in File.ReadAllLines(ConfigFilePath))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                    continue;
                }
                int eq = line.IndexOf('=');
                // A line without '=' throws here, so the constructor or Reload fails; BepInEx
                // skips such lines.
                if (eq < 0) throw new FormatException($"Malformed line in {ConfigFilePath}: {line}");
                values[new ConfigDefinition(section, line.Substring(0, eq).Trim())] = line.Substring(eq + 1).Trim();
            }
            return values;
        }
    }

    public sealed class ConfigDefinition : IEquatable<ConfigDefinition>
    {
        /// <summary>
        /// Section and key are not checked here, whereas BepInEx rejects characters such as '=',
        /// '[' and ']' in them with an ArgumentException.
        /// </summary>
        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }

        public string Section { get; }
        public string Key { get; }

        public bool Equals(ConfigDefinition other) => other != null && Section == other.Section && Key == other.Key;
        public override bool Equals(object obj) => Equals(obj as ConfigDefinition);
        public override int GetHashCode() => (Section, Key).GetHashCode();
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }

        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
        public object[] Tags { get; }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
        public abstract string ToDescriptionString();
    }

    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        /// <summary>
        /// A minimum that is not below the maximum is accepted here, whereas BepInEx throws an
        /// ArgumentException for it.
        /// </summary>
        public AcceptableValueRange(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public T MinValue { get; }
        public T MaxValue { get; }

        public override object Clamp(object value) =>
            MinValue.CompareTo(value) > 0 ? MinValue : MaxValue.CompareTo(value) < 0 ? MaxValue : value;

        public override string ToDescriptionString() =>
            $"# Acceptable value range: From {ConfigEntryBase.Write(MinValue)} to {ConfigEntryBase.Write(MaxValue)}";
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigDefinition definition, Type settingType, object defaultValue, ConfigDescription description)
        {
            Definition = definition;
            SettingType = settingType;
            DefaultValue = defaultValue;
            Description = description ?? new ConfigDescription("");
        }

        public ConfigDefinition Definition { get; }
        public ConfigDescription Description { get; }
        public Type SettingType { get; }
        public object DefaultValue { get; }
        public abstract object BoxedValue { get; set; }

        internal object Parse(string text)
        {
            if (SettingType == typeof(string)) return text;
            if (SettingType.IsEnum) return Enum.Parse(SettingType, text, true);
            return Convert.ChangeType(text, SettingType, CultureInfo.InvariantCulture);
        }

        internal static string Write(object value) =>
            value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);

        internal string Describe()
        {
            var text = new StringBuilder();
            if (!string.IsNullOrEmpty(Description.Description)) text.Append($"## {Description.Description}\n");
            text.Append($"# Setting type: {SettingType.Name}\n# Default value: {Write(DefaultValue)}\n");
            if (Description.AcceptableValues != null) text.Append(Description.AcceptableValues.ToDescriptionString()).Append('\n');
            return text.Append($"{Definition.Key} = {Write(BoxedValue)}\n").ToString();
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T m_value;

        internal ConfigEntry(ConfigDefinition definition, T defaultValue, ConfigDescription description)
            : base(definition, typeof(T), defaultValue, description)
        {
            m_value = Clamp(defaultValue);
        }

        /// <summary>Raised when Value changes, by code or by a reload of the file.</summary>
        public event EventHandler SettingChanged;

        public T Value
        {
            get => m_value;
            // The setter never writes the file here. In BepInEx a changed value is saved at once
            // while SaveOnConfigSet is on, as it is by default.
            set
            {
                T clamped = Clamp(value);
                if (Equals(m_value, clamped)) return;
                m_value = clamped;
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override object BoxedValue
        {
            get => Value;
            set => Value = (T)value;
        }

        private T Clamp(T value) => Description.AcceptableValues == null ? value : (T)Description.AcceptableValues.Clamp(value);
    }
}

// Stand-in for the ServerSync library: the plug-in's sync registration, kept as plain data. The
// game's server is not rebuilt, so nothing is sent: every entry keeps its local value.
using System;
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        private readonly List<object> m_entries = new List<object>();

        public ConfigSync(string name) => Name = name;

        public string Name { get; }
        public string DisplayName { get; set; }
        public string CurrentVersion { get; set; }
        public string MinimumRequiredVersion { get; set; }
        public bool ModRequired { get; set; }
        public ConfigEntryBase LockingEntry { get; private set; }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            var synced = new SyncedConfigEntry<T>(configEntry);
            m_entries.Add(synced);
            return synced;
        }

        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig) where T : IConvertible => LockingEntry = lockingConfig;
    }

    public class SyncedConfigEntry<T>
    {
        public SyncedConfigEntry(ConfigEntry<T> sourceConfig) => SourceConfig = sourceConfig;

        public ConfigEntry<T> SourceConfig { get; }
        public bool SynchronizedConfig { get; set; } = true;
    }
}

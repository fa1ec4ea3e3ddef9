/*
 * Registers a custom skill, binds every tunable setting to the BepInEx config file, syncs those
 * settings from the server through ServerSync, applies Harmony patches and watches the config file
 * for edits. Awake runs everything in order: it creates the skill, binds entries through the
 * config helper, which also registers each entry with the shared ConfigSync instance, then hands
 * off to ConfigSetup and PrefabSetup, patches, and starts the file watcher. The static fields hold
 * the shared state that the patch and setup classes can read. Two public name lists group item
 * names for cooldown and duration handling.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using Herbalist.Functions;
using Herbalist.Patches;
using HarmonyLib;
using LocalizationManager;
using ServerSync;

namespace Herbalist 
{
	[BepInPlugin(modGUID, modName, modVersion)]
	public class Plugin : BaseUnityPlugin
	{
		private const string modGUID = "seltetor.Herbalist";
		public const string modName = "Herbalist";
		public const string modAuthor = "seltetor";
		public const string modVersion = "1.3.4";

		public const string modLink = "https://valheim.thunderstore.io/package/seltetor/Herbalist/";

		private static string configFileName = $"{modGUID}.cfg";
		/// <summary>
		/// Built from the same GUID-based file name that the watcher filters on, so OnConfigChanged
		/// checks the exact file that Config reads and writes.
		/// </summary>
		private static string configFileFullPath = BepInEx.Paths.ConfigPath + Path.DirectorySeparatorChar + configFileName;
		public static readonly ManualLogSource HLogger = BepInEx.Logging.Logger.CreateLogSource(modName);

		/// <summary>
		/// One Harmony instance keyed by the plugin GUID, used once by PatchAll in Awake.
		/// </summary>
		private static readonly Harmony _harmony = new Harmony(modGUID);
		/// <summary>
		/// Minimum and current version are the same constant, and ModRequired is set, so ServerSync
		/// expects client and server to run this exact version of the mod.
		/// </summary>
		private static readonly ConfigSync _configSync = new ConfigSync(modGUID)
		{
			DisplayName = modName,
			CurrentVersion = modVersion,
			MinimumRequiredVersion = modVersion,
			ModRequired = true,
		};

		/// <summary>
		/// Registered as the locking entry in Awake, so it decides whether synced values can be
		/// edited locally.
		/// </summary>
		private static ConfigEntry<Toggle> _serverConfigLocked;
		private static ConfigEntry<float> _expGainFactor;
		public static ConfigEntry<Toggle> _displayExpGained;
    public static ConfigEntry<float> _dandelionHealthOverTime;
    public static ConfigEntry<float> _dandelionDuration;
    public static ConfigEntry<float> _dandelionInterval;
    public static ConfigEntry<float> _thistleHealthOverTime;
    public static ConfigEntry<float> _thistleDuration;
    public static ConfigEntry<float> _thistleInterval;
    public static ConfigEntry<float> _healBonusFactor;
		public static ConfigEntry<float> _durationBonusFactor;
		public static ConfigEntry<int> _minorLevel;
		public static ConfigEntry<int> _mediumLevel;
		public static ConfigEntry<int> _largeLevel;
		public static ConfigEntry<float> _expCooldownTimer;
		private static ConfigEntry<int> _expLoss;
		public static ConfigEntry<Toggle> _returnBottles;

		/// <summary>
		/// Assigned at the start of Awake; it is null before the plugin has loaded.
		/// </summary>
		public static Plugin _Instance;
		/// <summary>
		/// Created in Awake before any SettingChanged handler that writes to it is attached.
		/// </summary>
		private static Skill _herbalist;

		/// <summary>
		/// The capacity matches the 22 names, so the list never grows while it is filled. Some
		/// names also appear in the duration list, such as Grand_Healing_Tide_Potion and
		/// Grand_Stamina_Elixir.
		/// </summary>
		public static List<string> _ToReduceCooldown = new List<string>(22)
		{
			"MeadEitrMinor",
			"MeadHealthMajor",
			"MeadHealthMedium",
			"MeadHealthMinor",
			"MeadStaminaMedium",
			"MeadStaminaMinor",
			"Flask_of_the_Gods",
			"Grand_Healing_Tide_Potion",
			"Grand_Spiritual_Healing_Potion",
			"Grand_Stamina_Elixir",
			"Medium_Healing_Tide_Flask",
			"Medium_Spiritual_Healing_Flask",
			"Medium_Stamina_Flask",
			"Lesser_Healing_Tide_Vial",
			"Lesser_Spiritual_Healing_Vial",
			"Lesser_Stamina_Vial",
			"Lesser_Group_Healing",
			"Medium_Group_Healing",
			"Grand_Group_Healing",
			"Lesser_Mana_Potion",
			"Large_Mana_Potion",
			"Grand_Mana_Potion"
		};

		/// <summary>
		/// The capacity matches the 19 names listed.
		/// </summary>
		public static List<string> _ToIncreaseDuration = new List<string>(19)
		{
			"BarleyWine",
			"MeadFrostResist",
			"MeadPoisonResist",
			"MeadStaminaLingering",
			"MeadTasty",
			"Flask_of_Elements",
			"Flask_of_Fortification",
			"Flask_of_Magelight",
			"Flask_of_Second_Wind",
			"Grand_Healing_Tide_Potion",
			"Grand_Stamina_Elixir",
			"Grand_Stealth_Elixir",
			"Medium_Healing_Tide_Flask",
			"Lesser_Healing_Tide_Vial",
			"Brew_of_Cunning_Toxicity",
			"Brew_of_Fiery_Revenge",
			"Brew_of_Icy_Touch",
			"Brew_of_Spiritual_Death",
			"Brew_of_Thunderous_Words"
		};

		/// <summary>
		/// Appends a sync marker to the description and keeps its range and tags. It then binds the
		/// entry and registers it with ConfigSync. For example, "Dandelion base heal amount." is
		/// stored as "Dandelion base heal amount. [Synced with Server]". Every call in Awake uses
		/// the default, so all entries are synced.
		/// </summary>
		public ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool _synchronizedConfig = true)
    {
			ConfigDescription extendedDescription = new ConfigDescription(description.Description +
            (_synchronizedConfig ? " [Synced with Server]" : " [Not Synced with Server]"),
            description.AcceptableValues, description.Tags);
			ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);

			SyncedConfigEntry<T> syncedConfigEntry = _configSync.AddConfigEntry(configEntry);
			syncedConfigEntry.SynchronizedConfig = _synchronizedConfig;

			return configEntry;
		}

		/// <summary>
		/// Created, Renamed and Changed events all lead to the same reload. SynchronizingObject
		/// makes the handler run on the thread BepInEx's helper uses, not on a file-system thread
		/// pool thread.
		/// </summary>
		void ConfigWatcher()
    {
			var config = new FileSystemWatcher(BepInEx.Paths.ConfigPath, configFileName);
			config.Changed += OnConfigChanged;
			config.Created += OnConfigChanged;
			config.Renamed += OnConfigChanged;
			config.IncludeSubdirectories = true;
			config.SynchronizingObject = ThreadingHelper.SynchronizingObject;
			config.EnableRaisingEvents = true;
		}

		/// <summary>
		/// A rename or delete can raise an event after the file is gone, so the existence check
		/// skips the reload then. A bad edit is logged, not thrown, and the previous values stay in
		/// use.
		/// </summary>
		void OnConfigChanged(object sender, FileSystemEventArgs e)
    {
			if (!File.Exists(configFileFullPath)) return;
			try
			{
				Logging.LogDebug($"OnConfigChanged called..");
				Config.Reload();
			}
			catch
			{
				Logging.LogError($"There was an issue loading your {configFileName}");
				Logging.LogError("Please check your config entries for spelling and format!");
			}
		}

		/// <summary>
		/// The order matters: localization and the skill come first, then the config entries, then
		/// the setup classes that read them, then patching, and the watcher last so no reload runs
		/// before all entries are bound.
		/// </summary>
		public void Awake()
    {
			_Instance = this;
			Localizer.Load();
			_herbalist = new Skill(modName, $"herbalist.png");
			_herbalist.Description.English("Makes pickable plants like Dandelion and Thistle into healing medicines.");
			// Turning Configurable off stops the skill library from creating its own config
			// entries, since gain factor and loss are driven by the entries below.
			_herbalist.Configurable = false;

			_serverConfigLocked = config("1- ServerSync", "Lock Configuration", Toggle.On,
			new ConfigDescription("If On, the configuration is locked and can be changed by server admins only."));
			// Locks the other synced entries to server admins while this toggle is On.
			_configSync.AddLockingConfigEntry(_serverConfigLocked);

			// AcceptableValueRange clamps values read from the file, so a value of 20 here is
			// loaded as 10.
			_healBonusFactor = config("2- General", "Heal Bonus Factor", 10f,
			new ConfigDescription("Heal bonus factor at skill level 100 for dandelion and thistle.", 
			new AcceptableValueRange<float>(1, 10)));

		  _durationBonusFactor = config("2- General", "Duration Bonus Factor", 10f,
			new ConfigDescription("Heal duration bonus factor at skill level 100 for dandelion and thistle.", 
			new AcceptableValueRange<float>(1, 15)));

			_dandelionHealthOverTime = config("3- Dandelion", "Heal Amount", 5f,
			new ConfigDescription("Dandelion base heal amount.", 
			new AcceptableValueRange<float>(1, 10), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

			// The section name decides grouping, not the order of binding, so this entry shows
			// under General. Thistle and Tonics Requirement Level both use the prefix 4.
			_returnBottles = config("2- General", "Return Bottles", Toggle.On,
			new ConfigDescription("If On, bottles and containers will return to your inventory after you consume tonics or elixirs."));

      _dandelionDuration = config("3- Dandelion", "Heal Duration", 10f,
      new ConfigDescription("Dandelion base heal duration in seconds.",
      new AcceptableValueRange<float>(1, 30)));

		  _dandelionInterval = config("3- Dandelion", "Heal Interval", 0.5f,
			new ConfigDescription("Dandelion heal interval.", 
			new AcceptableValueRange<float>(0.1f, 1f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

			  _thistleHealthOverTime = config("4- Thistle", "Heal Amount", 15f,
			new ConfigDescription("Thistle base heal amount.",
			new AcceptableValueRange<float>(1, 20)));

			  _thistleDuration = config("4- Thistle", "Heal Duration", 10f,
			new ConfigDescription("Thistle base heal duration in seconds.",
			new AcceptableValueRange<float>(1, 30)));

			_thistleInterval = config("4- Thistle", "Heal Interval", 0.5f,
			new ConfigDescription("Thistle heal interval.",
			new AcceptableValueRange<float>(0.1f, 1f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

			_minorLevel = config("4- Tonics Requirement Level", "Minor Tonics Level", 1,
			new ConfigDescription("Required skill level to craft minor tonics.", 
			new AcceptableValueRange<int>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

			_mediumLevel = config("4- Tonics Requirement Level", "Medium Tonics Level", 30,
			new ConfigDescription("Required skill level to craft medium tonics.", 
			new AcceptableValueRange<int>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

			_largeLevel = config("4- Tonics Requirement Level", "Large Tonics Level", 60,
			new ConfigDescription("Required skill level to craft large tonics.", 
			new AcceptableValueRange<int>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

			_expGainFactor = config("5- Skill Exp", "Exp Gain Factor", 1f, 
			new ConfigDescription("Exp gain factor for herbalist skill.", 
			new AcceptableValueRange<float>(0.1f, 5f)));
			// SettingChanged fires only on later changes, such as a file reload or a server sync.
			// The line after the handler applies the value present at startup.
			_expGainFactor.SettingChanged += (_, _) =>
			{
				_herbalist.SkillGainFactor = _expGainFactor.Value;
			};
			_herbalist.SkillGainFactor = _expGainFactor.Value;

			_displayExpGained = config("5- Skill Exp", "Display Exp Gained", Toggle.On,
			new ConfigDescription("Enable/Disables exp gain notification."));

			_expCooldownTimer = config("5- Skill Exp", "Exp Gain Cooldown", 30f,
			new ConfigDescription("Cooldown timer in seconds, before getting exp when picking up dandelion and thistle.", 
			new AcceptableValueRange<float>(1, 120)));

			_expLoss = config("5- Skill Exp", "Exp Loss Amount", 0,
			new ConfigDescription("Skill exp loss on death.", 
			new AcceptableValueRange<int>(0, 100)));
			// The same pattern as the gain factor: a live update through the handler, then an
			// initial assignment.
			_expLoss.SettingChanged += (_, _) =>
			{
				_herbalist.SkillLoss = _expLoss.Value;
			};
			_herbalist.SkillLoss = _expLoss.Value;

			// Runs after every entry is bound, so the setup code can read any of the static
			// entries.
			ConfigSetup.Init();
			PrefabSetup.Init();

			Assembly assembly = Assembly.GetExecutingAssembly();
			// Applies every Harmony patch class in this assembly, including those in the Patches
			// namespace.
			_harmony.PatchAll(assembly);

			ConfigWatcher();
		}

		/// <summary>
		/// Writes the current entry values back to the config file when the plugin object is
		/// destroyed.
		/// </summary>
		void OnDestroy()
    {
			Config.Save();
		}
  }
}

/*
 * Declares and fills the plugin's BepInEx settings for each crafted item: effect strength, effect
 * duration, healing interval, a recipe toggle and up to four recipe materials. Init calls one
 * private method per item. Each method turns a localization token into a trimmed section name,
 * asks the plugin instance's config helper for one entry per key, and stores the returned
 * ConfigEntry in a public static field. The fields stay null until Init has run, so every reader
 * depends on Init being called first, after the game's Localization instance exists. Material
 * entries are plain strings: name:amount, or name:amount:recover for the mortar and pestle.
 */
using BepInEx.Configuration;
using static Herbalist.Plugin;

namespace Herbalist.Functions;

/* Sets up the config for BepInEx */
public static class ConfigSetup
{
    /// <summary>
    /// Berserker settings: a recipe toggle, effect length in seconds, a damage multiplier and four
    /// material strings. Like every field in this class, each is null until its method has run
    /// through Init, so code that reads one earlier must expect null.
    /// </summary>
    public static ConfigEntry<bool>? _berserkerEnable;
    public static ConfigEntry<float>? _berserkerDuration;
    public static ConfigEntry<float>? _berserkerMultiplier;
    public static ConfigEntry<string>? _berserkerMat1;
    public static ConfigEntry<string>? _berserkerMat2;
    public static ConfigEntry<string>? _berserkerMat3;
    public static ConfigEntry<string>? _berserkerMat4;
    /// <summary>
    /// Defender settings have a duration but no multiplier entry. The four material fields hold
    /// name:amount strings bound by DefenderElixir.
    /// </summary>
    public static ConfigEntry<bool>? _defenderEnable;
    public static ConfigEntry<float>? _defenderDuration;
    public static ConfigEntry<string>? _defenderMat1;
    public static ConfigEntry<string>? _defenderMat2;
    public static ConfigEntry<string>? _defenderMat3;
    public static ConfigEntry<string>? _defenderMat4;
    /// <summary>
    /// The four empty-vessel groups (bottle, container, large bottle, elixir bottle) carry only a
    /// recipe toggle and four materials, with no duration or strength entries. BH_EmptyBottle:1 is
    /// the default first material of all three medium tonics.
    /// </summary>
    public static ConfigEntry<bool>? _emptyBottleEnable;
    public static ConfigEntry<string>? _emptyBottleMat1;
    public static ConfigEntry<string>? _emptyBottleMat2;
    public static ConfigEntry<string>? _emptyBottleMat3;
    public static ConfigEntry<string>? _emptyBottleMat4;
    /// <summary>
    /// BH_EmptyContainer:1 is the default first material of all three minor tonics, bound further
    /// down in the Minor*Tonic methods.
    /// </summary>
    public static ConfigEntry<bool>? _emptyContainerEnable;
    public static ConfigEntry<string>? _emptyContainerMat1;
    public static ConfigEntry<string>? _emptyContainerMat2;
    public static ConfigEntry<string>? _emptyContainerMat3;
    public static ConfigEntry<string>? _emptyContainerMat4;
    /// <summary>
    /// BH_EmptyLargeBottle:1 is the default first material of all three large tonics.
    /// </summary>
    public static ConfigEntry<bool>? _emptyLargeBottleEnable;
    public static ConfigEntry<string>? _emptyLargeBottleMat1;
    public static ConfigEntry<string>? _emptyLargeBottleMat2;
    public static ConfigEntry<string>? _emptyLargeBottleMat3;
    public static ConfigEntry<string>? _emptyLargeBottleMat4;
    /// <summary>
    /// BH_EmptyElixerBottle:1 is the default first material of each of the eight elixirs:
    /// berserker, defender, ghost, heavy lifter, jump, learning, runner and slow fall.
    /// </summary>
    public static ConfigEntry<bool>? _emptyElixirBottleEnable;
    public static ConfigEntry<string>? _emptyElixirBottleMat1;
    public static ConfigEntry<string>? _emptyElixirBottleMat2;
    public static ConfigEntry<string>? _emptyElixirBottleMat3;
    public static ConfigEntry<string>? _emptyElixirBottleMat4;
    /// <summary>
    /// Ghost settings: the duration entry is described to users as the invisibility effect's
    /// length, with the same 60 to 1200 second range as the other elixirs.
    /// </summary>
    public static ConfigEntry<bool>? _ghostElixirEnable;
    public static ConfigEntry<float>? _ghostDuration;
    public static ConfigEntry<string>? _ghostElixirMat1;
    public static ConfigEntry<string>? _ghostElixirMat2;
    public static ConfigEntry<string>? _ghostElixirMat3;
    public static ConfigEntry<string>? _ghostElixirMat4;
    /// <summary>
    /// Heavy lifter settings. Unlike the other recipe toggles, this toggle is bound under the key
    /// "Enable" rather than "Recipe", so a config file written for it uses that key.
    /// </summary>
    public static ConfigEntry<bool>? _heavyLifterEnable;
    public static ConfigEntry<float>? _heavyLifterDuration;
    public static ConfigEntry<string>? _heavyLifterMat1;
    public static ConfigEntry<string>? _heavyLifterMat2;
    public static ConfigEntry<string>? _heavyLifterMat3;
    public static ConfigEntry<string>? _heavyLifterMat4;
    /// <summary>
    /// Jump settings hold both a multiplier, limited to 1 to 5, and a duration.
    /// </summary>
    public static ConfigEntry<bool>? _jumpEnable;
    public static ConfigEntry<float>? _jumpMultiplier;
    public static ConfigEntry<float>? _jumpDuration;
    public static ConfigEntry<string>? _jumpMat1;
    public static ConfigEntry<string>? _jumpMat2;
    public static ConfigEntry<string>? _jumpMat3;
    public static ConfigEntry<string>? _jumpMat4;
    /// <summary>
    /// Learning settings. Its multiplier range starts at 0.1, so unlike the other multipliers it
    /// can be set below 1.
    /// </summary>
    public static ConfigEntry<bool>? _learningElixirEnable;
    public static ConfigEntry<float>? _learningDuration;
    public static ConfigEntry<float>? _learningMultiplier;
    public static ConfigEntry<string>? _learningElixirMat1;
    public static ConfigEntry<string>? _learningElixirMat2;
    public static ConfigEntry<string>? _learningElixirMat3;
    public static ConfigEntry<string>? _learningElixirMat4;
    /// <summary>
    /// Minor health tonic: amount, duration and interval. Only the three health tonics have an
    /// interval entry; the stamina and eitr tonics bind just amount and duration.
    /// </summary>
    public static ConfigEntry<float>? _minorHealthTonicHealthOverTime;
    public static ConfigEntry<float>? _minorHealthTonicDuration;
    public static ConfigEntry<float>? _minorHealthTonicInterval;
    public static ConfigEntry<bool>? _minorHealthEnable;
    public static ConfigEntry<string>? _minorHealthMat1;
    public static ConfigEntry<string>? _minorHealthMat2;
    public static ConfigEntry<string>? _minorHealthMat3;
    public static ConfigEntry<string>? _minorHealthMat4;
    /// <summary>
    /// Minor stamina tonic: recover amount and duration, with no interval field.
    /// </summary>
    public static ConfigEntry<float>? _minorStaminaTonicStaminaOverTime;
    public static ConfigEntry<float>? _minorStaminaTonicDuration;
    public static ConfigEntry<bool>? _minorStaminaEnable;
    public static ConfigEntry<string>? _minorStaminaMat1;
    public static ConfigEntry<string>? _minorStaminaMat2;
    public static ConfigEntry<string>? _minorStaminaMat3;
    public static ConfigEntry<string>? _minorStaminaMat4;
    /// <summary>
    /// Minor eitr tonic: the same shape as the stamina tonic, an amount and a duration.
    /// </summary>
    public static ConfigEntry<float>? _minorEitrTonicEitrOverTime;
    public static ConfigEntry<float>? _minorEitrTonicDuration;
    public static ConfigEntry<bool>? _minorEitrEnable;
    public static ConfigEntry<string>? _minorEitrMat1;
    public static ConfigEntry<string>? _minorEitrMat2;
    public static ConfigEntry<string>? _minorEitrMat3;
    public static ConfigEntry<string>? _minorEitrMat4;
    /// <summary>
    /// Medium health tonic, again with amount, duration and interval.
    /// </summary>
    public static ConfigEntry<float>? _mediumHealthTonicHealthOverTime;
    public static ConfigEntry<float>? _mediumHealthTonicDuration;
    public static ConfigEntry<float>? _mediumHealthTonicInterval;
    public static ConfigEntry<bool>? _mediumHealthEnable;
    public static ConfigEntry<string>? _mediumHealthMat1;
    public static ConfigEntry<string>? _mediumHealthMat2;
    public static ConfigEntry<string>? _mediumHealthMat3;
    public static ConfigEntry<string>? _mediumHealthMat4;
    /// <summary>
    /// Medium stamina tonic: amount and duration only.
    /// </summary>
    public static ConfigEntry<float>? _mediumStaminaTonicStaminaOverTime;
    public static ConfigEntry<float>? _mediumStaminaTonicDuration;
    public static ConfigEntry<bool>? _mediumStaminaEnable;
    public static ConfigEntry<string>? _mediumStaminaMat1;
    public static ConfigEntry<string>? _mediumStaminaMat2;
    public static ConfigEntry<string>? _mediumStaminaMat3;
    public static ConfigEntry<string>? _mediumStaminaMat4;
    /// <summary>
    /// Medium eitr tonic: amount and duration only.
    /// </summary>
    public static ConfigEntry<float>? _mediumEitrTonicEitrOverTime;
    public static ConfigEntry<float>? _mediumEitrTonicDuration;
    public static ConfigEntry<bool>? _mediumEitrEnable;
    public static ConfigEntry<string>? _mediumEitrMat1;
    public static ConfigEntry<string>? _mediumEitrMat2;
    public static ConfigEntry<string>? _mediumEitrMat3;
    public static ConfigEntry<string>? _mediumEitrMat4;
    /// <summary>
    /// Large health tonic: amount, duration and interval, with the widest amount range of any
    /// tonic.
    /// </summary>
    public static ConfigEntry<float>? _largeHealthTonicHealthOverTime;
    public static ConfigEntry<float>? _largeHealthTonicDuration;
    public static ConfigEntry<float>? _largeHealthTonicInterval;
    public static ConfigEntry<bool>? _largeHealthEnable;
    public static ConfigEntry<string>? _largeHealthMat1;
    public static ConfigEntry<string>? _largeHealthMat2;
    public static ConfigEntry<string>? _largeHealthMat3;
    public static ConfigEntry<string>? _largeHealthMat4;
    /// <summary>
    /// Large stamina tonic: amount and duration only.
    /// </summary>
    public static ConfigEntry<float>? _largeStaminaTonicStaminaOverTime;
    public static ConfigEntry<float>? _largeStaminaTonicDuration;
    public static ConfigEntry<bool>? _largeStaminaEnable;
    public static ConfigEntry<string>? _largeStaminaMat1;
    public static ConfigEntry<string>? _largeStaminaMat2;
    public static ConfigEntry<string>? _largeStaminaMat3;
    public static ConfigEntry<string>? _largeStaminaMat4;
    /// <summary>
    /// Large eitr tonic: amount and duration only.
    /// </summary>
    public static ConfigEntry<float>? _largeEitrTonicEitrOverTime;
    public static ConfigEntry<float>? _largeEitrTonicDuration;
    public static ConfigEntry<bool>? _largeEitrEnable;
    public static ConfigEntry<string>? _largeEitrMat1;
    public static ConfigEntry<string>? _largeEitrMat2;
    public static ConfigEntry<string>? _largeEitrMat3;
    public static ConfigEntry<string>? _largeEitrMat4;
    /// <summary>
    /// The mortar and pestle has only four material strings, with no toggle, duration or strength.
    /// Its strings carry a third part, name:amount:recover.
    /// </summary>
    public static ConfigEntry<string>? _mortarAndPestleMat1;
    public static ConfigEntry<string>? _mortarAndPestleMat2;
    public static ConfigEntry<string>? _mortarAndPestleMat3;
    public static ConfigEntry<string>? _mortarAndPestleMat4;
    /// <summary>
    /// Runner settings: a duration, a speed multiplier, a toggle and four materials.
    /// </summary>
    public static ConfigEntry<bool>? _runnerEnable;
    public static ConfigEntry<float>? _runnerDuration;
    public static ConfigEntry<float>? _runnerMultiplier;
    public static ConfigEntry<string>? _runnerMat1;
    public static ConfigEntry<string>? _runnerMat2;
    public static ConfigEntry<string>? _runnerMat3;
    public static ConfigEntry<string>? _runnerMat4;
    /// <summary>
    /// Slow fall settings: a duration, a toggle and four materials, with no multiplier.
    /// </summary>
    public static ConfigEntry<bool>? _slowFallEnable;
    public static ConfigEntry<float>? _slowFallDuration;
    public static ConfigEntry<string>? _slowFallMat1;
    public static ConfigEntry<string>? _slowFallMat2;
    public static ConfigEntry<string>? _slowFallMat3;
    public static ConfigEntry<string>? _slowFallMat4;


    /* Start of Config Settings */
    public static void Init()
    {
        // Each call binds one item's entries and writes only that item's fields, so no call reads
        // another's results. To add an item, declare its fields, write a private method in the
        // same pattern, and call it here.
        BerserkerElixir();
        DefenderElixir();
        EmptyBottle();
        EmptyContainer();
        EmptyElixirBottle();
        EmptyLargeBottle();
        GhostElixir();
        HeavyLifterElixir();
        JumpElixir();
        // The tonic tiers scale by default. Health amounts go 50, 75, 100 (minor, medium, large),
        // while stamina and eitr go 35, 50, 75. Each tier's upper bound sits above its default.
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
        // The mortar and pestle is bound like the others but adds no recipe toggle, so nothing in
        // this class lets users switch its recipe off.
        MortarAndPestle();
        RunnerElixir();
        SlowFallElixir();
    }


    /// <summary>
    /// Binds the berserker section: duration, damage multiplier, recipe toggle and four materials,
    /// storing each returned entry in its field.
    /// </summary>
    private static void BerserkerElixir()
    {
        // The section name is the localized text for the token with leading and trailing
        // whitespace removed. Entries therefore sit under a heading that follows whatever Localize
        // returns when Init runs, and a different result puts them in a different section.
        string BerserkerElixirName = Localization.instance.Localize("$bh_berserkerelixer").Trim();
        // The AcceptableValueRange lets BepInEx keep the value between 60 and 1200 seconds; the
        // default of 600 seconds is ten minutes.
        _berserkerDuration = _Instance.config(BerserkerElixirName, "Duration", 600f,
            new ConfigDescription("Berserker effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        // ShowRangeAsPercent = false asks the configuration manager to show the 1 to 10 slider in
        // plain numbers instead of a percentage. The default multiplier is 5.
        _berserkerMultiplier = _Instance.config(BerserkerElixirName, "Damage Multiplier", 5f,
            new ConfigDescription("Overall damage multiplier.", new AcceptableValueRange<float>(1f, 10f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
        // The toggle defaults to true, so a newly written config starts with the recipe enabled;
        // the description tells users a change needs a logout.
        _berserkerEnable = _Instance.config(BerserkerElixirName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        // A material string is an item name, a colon and a count: BH_EmptyElixerBottle:1 means one
        // of that item. String entries here have no acceptable-value list, so any text a user
        // types is stored as is.
        _berserkerMat1 = _Instance.config(BerserkerElixirName, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _berserkerMat2 = _Instance.config(BerserkerElixirName, "Required Material 2", "BH_Chamomile:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _berserkerMat3 = _Instance.config(BerserkerElixirName, "Required Material 3", "BH_Boswellia:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
        // Slots are numbered 1 to 4 in the key names. Each slot is a separate entry, so this item
        // offers exactly four configurable material strings.
        _berserkerMat4 = _Instance.config(BerserkerElixirName, "Required Material 4", "Bloodbag:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the defender section: a duration, a recipe toggle and four materials. There is no
    /// strength entry.
    /// </summary>
    private static void DefenderElixir()
    {
        // The section comes from the $bh_defenderelixer token, trimmed, the same way as every
        // other method.
        string DefenderElixirName = Localization.instance.Localize("$bh_defenderelixer").Trim();
        // Same 60 to 1200 second range and 600 second default as the other elixir durations.
        _defenderDuration = _Instance.config(DefenderElixirName, "Duration", 600f,
            new ConfigDescription("Defender effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        _defenderEnable = _Instance.config(DefenderElixirName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _defenderMat1 = _Instance.config(DefenderElixirName, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _defenderMat2 = _Instance.config(DefenderElixirName, "Required Material 2", "BH_Echinacea:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _defenderMat3 = _Instance.config(DefenderElixirName, "Required Material 3", "WitheredBone:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
        // The defaults mix BH_-prefixed names with plain item names such as WitheredBone; both use
        // the same name:amount form.
        _defenderMat4 = _Instance.config(DefenderElixirName, "Required Material 4", "BH_Lavender:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the empty bottle section: a recipe toggle and four materials, with no effect entries.
    /// </summary>
    private static void EmptyBottle()
    {
        string EmptyBottleName = Localization.instance.Localize("$bh_emptybottle").Trim();
        // The toggle defaults to true like the others.
        _emptyBottleEnable = _Instance.config(EmptyBottleName, "Recipe", true, new ConfigDescription("Enable/Disables recipe.(Needs logout)"));
        // The defaults are Copper:2, Crystal:10, FineWood:1 and Resin:25; each count follows the
        // colon.
        _emptyBottleMat1 = _Instance.config(EmptyBottleName, "Required Material 1", "Copper:2",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyBottleMat2 = _Instance.config(EmptyBottleName, "Required Material 2", "Crystal:10",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyBottleMat3 = _Instance.config(EmptyBottleName, "Required Material 3", "FineWood:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyBottleMat4 = _Instance.config(EmptyBottleName, "Required Material 4", "Resin:25",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the empty container section: a recipe toggle and four materials.
    /// </summary>
    private static void EmptyContainer()
    {
        string EmptyContainerName = Localization.instance.Localize("$bh_emptycontainer").Trim();
        _emptyContainerEnable = _Instance.config(EmptyContainerName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        // Default materials are GreydwarfEye:6, DeerHide:10, LeatherScraps:10 and Resin:10.
        _emptyContainerMat1 = _Instance.config(EmptyContainerName, "Required Material 1", "GreydwarfEye:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyContainerMat2 = _Instance.config(EmptyContainerName, "Required Material 2", "DeerHide:10",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyContainerMat3 = _Instance.config(EmptyContainerName, "Required Material 3", "LeatherScraps:10",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyContainerMat4 = _Instance.config(EmptyContainerName, "Required Material 4", "Resin:10",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the empty elixir bottle section: a recipe toggle and four materials.
    /// </summary>
    private static void EmptyElixirBottle()
    {
        string EmptyElixirBottleName = Localization.instance.Localize("$bh_emptyelixerbottle").Trim();
        _emptyElixirBottleEnable = _Instance.config(EmptyElixirBottleName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        // Defaults are Copper:4, TrollHide:2, DeerHide:10 and Resin:10.
        _emptyElixirBottleMat1 = _Instance.config(EmptyElixirBottleName, "Required Material 1", "Copper:4",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyElixirBottleMat2 = _Instance.config(EmptyElixirBottleName, "Required Material 2", "TrollHide:2",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyElixirBottleMat3 = _Instance.config(EmptyElixirBottleName, "Required Material 3", "DeerHide:10",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyElixirBottleMat4 = _Instance.config(EmptyElixirBottleName, "Required Material 4", "Resin:10",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the empty large bottle section: a recipe toggle and four materials.
    /// </summary>
    private static void EmptyLargeBottle()
    {
        string EmptyLargeBottleName = Localization.instance.Localize("$bh_emptylargebottle").Trim();
        _emptyLargeBottleEnable = _Instance.config(EmptyLargeBottleName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        // This set of defaults (Copper:5, Crystal:16, FineWood:1, Resin:35) uses the same items as
        // the empty bottle with larger counts.
        _emptyLargeBottleMat1 = _Instance.config(EmptyLargeBottleName, "Required Material 1", "Copper:5",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyLargeBottleMat2 = _Instance.config(EmptyLargeBottleName, "Required Material 2", "Crystal:16",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyLargeBottleMat3 = _Instance.config(EmptyLargeBottleName, "Required Material 3", "FineWood:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _emptyLargeBottleMat4 = _Instance.config(EmptyLargeBottleName, "Required Material 4", "Resin:35",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the ghost section: a duration, a recipe toggle and four materials.
    /// </summary>
    private static void GhostElixir()
    {
        string GhostElixirName = Localization.instance.Localize("$bh_ghostelixer").Trim();
        // Range 60 to 1200 seconds, default 600.
        _ghostDuration = _Instance.config(GhostElixirName, "Duration", 600f,
            new ConfigDescription("Invisibility effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        _ghostElixirEnable = _Instance.config(GhostElixirName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _ghostElixirMat1 = _Instance.config(GhostElixirName, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _ghostElixirMat2 = _Instance.config(GhostElixirName, "Required Material 2", "BH_Boswellia:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _ghostElixirMat3 = _Instance.config(GhostElixirName, "Required Material 3", "GreydwarfEye:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _ghostElixirMat4 = _Instance.config(GhostElixirName, "Required Material 4", "Ooze:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the heavy lifter section: a duration, a toggle and four materials.
    /// </summary>
    private static void HeavyLifterElixir()
    {
        string HeavyLifterElixirName = Localization.instance.Localize("$bh_heavylifterelixer").Trim();
        // Range 60 to 1200 seconds, default 600, as for the other elixirs.
        _heavyLifterDuration = _Instance.config(HeavyLifterElixirName, "Duration", 600f,
            new ConfigDescription("Heavy Lifter effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        // The toggle's key here is "Enable" while every other item uses "Recipe". Changing the key
        // string makes BepInEx bind a new entry instead of reading the value already stored under
        // the old one.
        _heavyLifterEnable = _Instance.config(HeavyLifterElixirName, "Enable", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _heavyLifterMat1 = _Instance.config(HeavyLifterElixirName, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _heavyLifterMat2 = _Instance.config(HeavyLifterElixirName, "Required Material 2", "BH_Lavender:14",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _heavyLifterMat3 = _Instance.config(HeavyLifterElixirName, "Required Material 3", "Entrails:14",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _heavyLifterMat4 = _Instance.config(HeavyLifterElixirName, "Required Material 4", "WitheredBone:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the jump section. It is the only elixir whose multiplier is bound before its duration;
    /// the order of binds does not affect the stored values.
    /// </summary>
    private static void JumpElixir()
    {
        string JumpElixirName = Localization.instance.Localize("$bh_jumpelixer").Trim();
        // The multiplier is limited to 1 to 5 with a default of 3, a narrower range than the
        // berserker and runner multipliers.
        _jumpMultiplier = _Instance.config(JumpElixirName, "Multiplier", 3f,
            new ConfigDescription("Jump factor multiplier.", new AcceptableValueRange<float>(1f, 5f)));
        // Range 60 to 1200 seconds, default 600.
        _jumpDuration = _Instance.config(JumpElixirName, "Duration", 600f,
            new ConfigDescription("Jump elixir effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        _jumpEnable = _Instance.config(JumpElixirName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _jumpMat1 = _Instance.config(JumpElixirName, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _jumpMat2 = _Instance.config(JumpElixirName, "Required Material 2", "BH_Daisy:14",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _jumpMat3 = _Instance.config(JumpElixirName, "Required Material 3", "BoneFragments:14",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _jumpMat4 = _Instance.config(JumpElixirName, "Required Material 4", "BH_Boswellia:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the large eitr tonic section: recover amount, duration, toggle and four materials.
    /// </summary>
    private static void LargeEitrTonic()
    {
        string LargeEitrTonicName = Localization.instance.Localize("$bh_largeeitrtonic").Trim();
        // The amount ranges from 1 to 100 with a default of 75 and is shown in plain numbers, not
        // as a percent. The description tells users the amount is divided by duration and
        // interval.
        _largeEitrTonicEitrOverTime = _Instance.config(LargeEitrTonicName, "Recover Amount", 75f,
            new ConfigDescription("Recover amount divided by Duration and Interval.",
            new AcceptableValueRange<float>(1f, 100f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
        // Tonic durations range from 60 to 600 seconds with a default of 300, half the elixir
        // default.
        _largeEitrTonicDuration = _Instance.config(LargeEitrTonicName, "Duration", 300f,
            new ConfigDescription("Recover duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        _largeEitrEnable = _Instance.config(LargeEitrTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _largeEitrMat1 = _Instance.config(LargeEitrTonicName, "Required Material 1", "BH_EmptyLargeBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeEitrMat2 = _Instance.config(LargeEitrTonicName, "Required Material 2", "BH_Lavender:36",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeEitrMat3 = _Instance.config(LargeEitrTonicName, "Required Material 3", "BH_Daisy:36",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeEitrMat4 = _Instance.config(LargeEitrTonicName, "Required Material 4", "MushroomMagecap:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the large health tonic section: heal amount, duration, interval, toggle and four
    /// materials.
    /// </summary>
    private static void LargeHealthTonic()
    {
        string LargeHealthTonicName = Localization.instance.Localize("$bh_largehealthtonic").Trim();

        // The amount ranges from 1 to 150 with a default of 100. This is the widest tonic range,
        // and unlike the large stamina and eitr amounts it binds no
        // ConfigurationManagerAttributes.
        _largeHealthTonicHealthOverTime = _Instance.config(LargeHealthTonicName, "Heal Amount", 100f,
            new ConfigDescription("Heal amount divided by Duration and Interval.",
            new AcceptableValueRange<float>(1f, 150f)));
        _largeHealthTonicDuration = _Instance.config(LargeHealthTonicName, "Duration", 300f,
            new ConfigDescription("Recover duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        // The interval ranges from 0.1 to 3 with a default of 1. With the defaults the three
        // values users see are 100, 300 and 1.
        _largeHealthTonicInterval = _Instance.config(LargeHealthTonicName, "Interval", 1f,
            new ConfigDescription("Recover interval", new AcceptableValueRange<float>(0.1f, 3f)));

        _largeHealthEnable = _Instance.config(LargeHealthTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));

        // BH_EmptyLargeBottle:1 comes first, matching the other large tonics.
        _largeHealthMat1 = _Instance.config(LargeHealthTonicName, "Required Material 1", "BH_EmptyLargeBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeHealthMat2 = _Instance.config(LargeHealthTonicName, "Required Material 2", "BH_Chamomile:36",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeHealthMat3 = _Instance.config(LargeHealthTonicName, "Required Material 3", "Barley:36",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeHealthMat4 = _Instance.config(LargeHealthTonicName, "Required Material 4", "Cloudberry:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the large stamina tonic section: recover amount, duration, toggle and four materials.
    /// </summary>
    private static void LargeStaminaTonic()
    {
        string LargeStaminaTonicName = Localization.instance.Localize("$bh_largestaminatonic").Trim();
        // Range 1 to 100, default 75, shown in plain numbers, matching the large eitr tonic.
        _largeStaminaTonicStaminaOverTime = _Instance.config(LargeStaminaTonicName, "Recover Amount", 75f,
            new ConfigDescription("Recover amount divided by Duration and Interval.",
            new AcceptableValueRange<float>(1f, 100f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
        // Range 60 to 600 seconds, default 300.
        _largeStaminaTonicDuration = _Instance.config(LargeStaminaTonicName, "Duration", 300f,
            new ConfigDescription("Recover duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        _largeStaminaEnable = _Instance.config(LargeStaminaTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _largeStaminaMat1 = _Instance.config(LargeStaminaTonicName, "Required Material 1", "BH_EmptyLargeBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeStaminaMat2 = _Instance.config(LargeStaminaTonicName, "Required Material 2", "BH_Echinacea:36",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeStaminaMat3 = _Instance.config(LargeStaminaTonicName, "Required Material 3", "BH_Boswellia:36",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _largeStaminaMat4 = _Instance.config(LargeStaminaTonicName, "Required Material 4", "MushroomJotunPuffs:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the learning section: a duration, an experience multiplier, a toggle and four
    /// materials.
    /// </summary>
    private static void LearningElixir()
    {
        string LearningElixirName = Localization.instance.Localize("$bh_learningelixer").Trim();
        // Range 60 to 1200 seconds, default 600.
        _learningDuration = _Instance.config(LearningElixirName, "Duration", 600f,
            new ConfigDescription("Fast learner effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        // The range starts at 0.1, so a value below 1 is accepted here. The default is 3.
        _learningMultiplier = _Instance.config(LearningElixirName, "Exp Multiplier", 3f,
            new ConfigDescription("Experience multiplier.", new AcceptableValueRange<float>(0.1f, 10f)));
        _learningElixirEnable = _Instance.config(LearningElixirName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _learningElixirMat1 = _Instance.config(LearningElixirName, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _learningElixirMat2 = _Instance.config(LearningElixirName, "Required Material 2", "BH_Boswellia:14",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _learningElixirMat3 = _Instance.config(LearningElixirName, "Required Material 3", "MushroomYellow:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _learningElixirMat4 = _Instance.config(LearningElixirName, "Required Material 4", "AncientSeed:2",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the medium eitr tonic section: recover amount, duration, toggle and four materials.
    /// </summary>
    private static void MediumEitrTonic()
    {
        string MediumEitrTonicName = Localization.instance.Localize("$bh_mediumeitrtonic").Trim();

        // Range 1 to 75, default 50, with no display attributes, so the configuration manager's
        // default range display applies.
        _mediumEitrTonicEitrOverTime = _Instance.config(MediumEitrTonicName, "Recover Amount", 50f,
            new ConfigDescription("Recover amount divided by Duration and Interval.", new AcceptableValueRange<float>(1f, 75f)));
        // Range 60 to 600 seconds, default 300.
        _mediumEitrTonicDuration = _Instance.config(MediumEitrTonicName, "Duration", 300f,
            new ConfigDescription("Recover duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        _mediumEitrEnable = _Instance.config(MediumEitrTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _mediumEitrMat1 = _Instance.config(MediumEitrTonicName, "Required Material 1", "BH_EmptyBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumEitrMat2 = _Instance.config(MediumEitrTonicName, "Required Material 2", "BH_Boswellia:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumEitrMat3 = _Instance.config(MediumEitrTonicName, "Required Material 3", "BH_Chamomile:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumEitrMat4 = _Instance.config(MediumEitrTonicName, "Required Material 4", "MushroomYellow:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the medium health tonic section: heal amount, duration, interval, toggle and four
    /// materials.
    /// </summary>
    private static void MediumHealthTonic()
    {
        string MediumHealthTonicName = Localization.instance.Localize("$bh_mediumhealthtonic").Trim();
        // Range 1 to 100, default 75, shown in plain numbers rather than as a percent.
        _mediumHealthTonicHealthOverTime = _Instance.config(MediumHealthTonicName, "Heal Amount", 75f,
            new ConfigDescription("Heal amount divided by Duration and Interval.",
            new AcceptableValueRange<float>(1f, 100f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
        _mediumHealthTonicDuration = _Instance.config(MediumHealthTonicName, "Duration", 300f,
            new ConfigDescription("Heal duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        // Range 0.1 to 3, default 1, the same as the other health tonics' intervals.
        _mediumHealthTonicInterval = _Instance.config(MediumHealthTonicName, "Interval", 1f,
            new ConfigDescription("Heal interval.", new AcceptableValueRange<float>(0.1f, 3f)));
        _mediumHealthEnable = _Instance.config(MediumHealthTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _mediumHealthMat1 = _Instance.config(MediumHealthTonicName, "Required Material 1", "BH_EmptyBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumHealthMat2 = _Instance.config(MediumHealthTonicName, "Required Material 2", "BH_Chamomile:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumHealthMat3 = _Instance.config(MediumHealthTonicName, "Required Material 3", "Dandelion:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumHealthMat4 = _Instance.config(MediumHealthTonicName, "Required Material 4", "Honey:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the medium stamina tonic section: recover amount, duration, toggle and four materials.
    /// </summary>
    private static void MediumStaminaTonic()
    {
        string MediumStaminaTonicName = Localization.instance.Localize("$bh_mediumstaminatonic").Trim();
        // Range 1 to 75, default 50, the same as the medium eitr tonic.
        _mediumStaminaTonicStaminaOverTime = _Instance.config(MediumStaminaTonicName, "Recover Amount", 50f,
            new ConfigDescription("Recover amount divided by Duration and Interval.", new AcceptableValueRange<float>(1f, 75f)));
        _mediumStaminaTonicDuration = _Instance.config(MediumStaminaTonicName, "Duration", 300f,
            new ConfigDescription("Recover duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        _mediumStaminaEnable = _Instance.config(MediumStaminaTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _mediumStaminaMat1 = _Instance.config(MediumStaminaTonicName, "Required Material 1", "BH_EmptyBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumStaminaMat2 = _Instance.config(MediumStaminaTonicName, "Required Material 2", "BH_Chicory:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumStaminaMat3 = _Instance.config(MediumStaminaTonicName, "Required Material 3", "Thistle:12",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _mediumStaminaMat4 = _Instance.config(MediumStaminaTonicName, "Required Material 4", "Honey:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the minor eitr tonic section: recover amount, duration, toggle and four materials.
    /// </summary>
    private static void MinorEitrTonic()
    {
        string MinorEitrTonicName = Localization.instance.Localize("$bh_minoreitrtonic").Trim();

        // Range 1 to 50, default 35, the lowest tier shared with the minor stamina tonic.
        _minorEitrTonicEitrOverTime = _Instance.config(MinorEitrTonicName, "Recover Amount", 35f,
            new ConfigDescription("Recover amount divided by Duration and Interval.", new AcceptableValueRange<float>(1f, 50f)));
        _minorEitrTonicDuration = _Instance.config(MinorEitrTonicName, "Duration", 300f,
            new ConfigDescription("Recover duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        _minorEitrEnable = _Instance.config(MinorEitrTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        // BH_EmptyContainer:1 comes first, matching the other minor tonics.
        _minorEitrMat1 = _Instance.config(MinorEitrTonicName, "Required Material 1", "BH_EmptyContainer:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorEitrMat2 = _Instance.config(MinorEitrTonicName, "Required Material 2", "BH_Boswellia:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorEitrMat3 = _Instance.config(MinorEitrTonicName, "Required Material 3", "Blueberries:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorEitrMat4 = _Instance.config(MinorEitrTonicName, "Required Material 4", "MushroomYellow:3",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the minor health tonic section: heal amount, duration, interval, toggle and four
    /// materials.
    /// </summary>
    private static void MinorHealthTonic()
    {
        string MinorHealthTonicName = Localization.instance.Localize("$bh_minorhealthtonic").Trim();

        // Range 1 to 75, default 50, one tier below the medium health tonic's 1 to 100.
        _minorHealthTonicHealthOverTime = _Instance.config(MinorHealthTonicName, "Heal Amount", 50f,
            new ConfigDescription("Heal amount divided by Duration and Interval.", new AcceptableValueRange<float>(1f, 75f)));
        _minorHealthTonicDuration = _Instance.config(MinorHealthTonicName, "Duration", 300f,
            new ConfigDescription("Healing duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        // Range 0.1 to 3, default 1.
        _minorHealthTonicInterval = _Instance.config(MinorHealthTonicName, "Interval", 1f,
            new ConfigDescription("Healing interval.", new AcceptableValueRange<float>(0.1f, 3f)));

        _minorHealthEnable = _Instance.config(MinorHealthTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));

        _minorHealthMat1 = _Instance.config(MinorHealthTonicName, "Required Material 1", "BH_EmptyContainer:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorHealthMat2 = _Instance.config(MinorHealthTonicName, "Required Material 2", "Dandelion:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorHealthMat3 = _Instance.config(MinorHealthTonicName, "Required Material 3", "Mushroom:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorHealthMat4 = _Instance.config(MinorHealthTonicName, "Required Material 4", "Honey:3",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the minor stamina tonic section: recover amount, duration, toggle and four materials.
    /// </summary>
    private static void MinorStaminaTonic()
    {
        string MinorStaminaTonicName = Localization.instance.Localize("$bh_minorstaminatonic").Trim();
        // Range 1 to 50, default 35.
        _minorStaminaTonicStaminaOverTime = _Instance.config(MinorStaminaTonicName, "Recover Amount", 35f,
            new ConfigDescription("Recover amount divided by Duration and Interval.", new AcceptableValueRange<float>(1f, 50f)));
        // Range 60 to 600 seconds, default 300.
        _minorStaminaTonicDuration = _Instance.config(MinorStaminaTonicName, "Duration", 300f,
            new ConfigDescription("Recovery duration in seconds.", new AcceptableValueRange<float>(60f, 600f)));
        _minorStaminaEnable = _Instance.config(MinorStaminaTonicName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _minorStaminaMat1 = _Instance.config(MinorStaminaTonicName, "Required Material 1", "BH_EmptyContainer:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorStaminaMat2 = _Instance.config(MinorStaminaTonicName, "Required Material 2", "Thistle:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorStaminaMat3 = _Instance.config(MinorStaminaTonicName, "Required Material 3", "BH_Chamomile:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _minorStaminaMat4 = _Instance.config(MinorStaminaTonicName, "Required Material 4", "Honey:3",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the mortar and pestle section: four material strings only, with no toggle and no
    /// effect values.
    /// </summary>
    private static void MortarAndPestle()
    {
        string MortarAndPestleName = Localization.instance.Localize("$bh_mortarandpestle").Trim();
        // This form has three parts: name, amount and a true/false recover flag, as in
        // Stone:12:true. The description gives only that layout, without the logout note the other
        // materials carry.
        _mortarAndPestleMat1 = _Instance.config(MortarAndPestleName, "Required Material 1", "Stone:12:true",
            new ConfigDescription("Item name : amount : recover"));
        _mortarAndPestleMat2 = _Instance.config(MortarAndPestleName, "Required Material 2", "Wood:10:true",
            new ConfigDescription("Item name : amount : recover"));
        _mortarAndPestleMat3 = _Instance.config(MortarAndPestleName, "Required Material 3", "Flint:10:true",
            new ConfigDescription("Item name : amount : recover"));
        _mortarAndPestleMat4 = _Instance.config(MortarAndPestleName, "Required Material 4", "Resin:10:true",
            new ConfigDescription("Item name : amount : recover"));
    }

    /// <summary>
    /// Binds the runner section: a duration, a speed multiplier, a toggle and four materials.
    /// </summary>
    private static void RunnerElixir()
    {
        string RunnerElixirName = Localization.instance.Localize("$bh_runnerelixer").Trim();
        // Range 60 to 1200 seconds, default 600.
        _runnerDuration = _Instance.config(RunnerElixirName, "Duration", 600f,
            new ConfigDescription("Swift effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        // Range 1 to 10, default 5, shown in plain numbers like the berserker multiplier.
        _runnerMultiplier = _Instance.config(RunnerElixirName, "Speed Multiplier", 5f,
            new ConfigDescription("Speed multiplier.", new AcceptableValueRange<float>(1f, 10f), new ConfigurationManagerAttributes{ ShowRangeAsPercent = false }));
        _runnerEnable = _Instance.config(RunnerElixirName, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        _runnerMat1 = _Instance.config(RunnerElixirName, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _runnerMat2 = _Instance.config(RunnerElixirName, "Required Material 2", "BH_Chamomile:14",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _runnerMat3 = _Instance.config(RunnerElixirName, "Required Material 3", "NeckTail:6",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _runnerMat4 = _Instance.config(RunnerElixirName, "Required Material 4", "Thistle:8",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }

    /// <summary>
    /// Binds the slow fall section: a duration, a toggle and four materials, with no multiplier.
    /// </summary>
    private static void SlowFallElixir()
    {
        string SlowFallname = Localization.instance.Localize("$bh_slowfallelixer").Trim();
        // Range 60 to 1200 seconds, default 600.
        _slowFallDuration = _Instance.config(SlowFallname, "Duration", 600f,
            new ConfigDescription("Slow fall effect duration.", new AcceptableValueRange<float>(60f, 1200f)));
        _slowFallEnable = _Instance.config(SlowFallname, "Recipe", true, new ConfigDescription("Enable/Disables recipe. (Needs logout)"));
        // The defaults call for 16 each of three herbs after the bottle.
        _slowFallMat1 = _Instance.config(SlowFallname, "Required Material 1", "BH_EmptyElixerBottle:1",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _slowFallMat2 = _Instance.config(SlowFallname, "Required Material 2", "BH_Echinacea:16",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _slowFallMat3 = _Instance.config(SlowFallname, "Required Material 3", "BH_Lavender:16",
            new ConfigDescription("Item name : amount (Needs logout)"));
        _slowFallMat4 = _Instance.config(SlowFallname, "Required Material 4", "BH_Chicory:16",
            new ConfigDescription("Item name : amount (Needs logout)"));
    }
}

// Stand-in for the SkillManager library: a custom skill for the game's players, whose type is the
// absolute stable hash of its name. Its gain factor multiplies every raise of it, and its loss is the
// percent of it lost on death; Harmony hooks the game's Skills and Player for both.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using HarmonyLib;
using UnityEngine;

public class Skill
{
    private static readonly Dictionary<Skills.SkillType, Skill> s_skills = new Dictionary<Skills.SkillType, Skill>();
    private static Harmony s_harmony;

    public readonly Skills.SkillType Type;
    public readonly Sprite Icon;
    public readonly LocalizeKey Description;
    public bool Configurable = true;
    public float SkillGainFactor = 1f;
    public int SkillLoss;

    /// <summary>The icon is a file embedded in the calling assembly.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Skill(string englishName, string icon)
    {
        Assembly assembly = Assembly.GetCallingAssembly();
        assembly.GetManifestResourceNames().Single(n => n.EndsWith(icon));
        Type = fromName(englishName);
        Icon = new Sprite { name = icon };
        Description = new LocalizeKey("skilldesc_" + englishName);
        s_skills[Type] = this;
        if (s_harmony != null) return;
        s_harmony = new Harmony("SkillManager");
        s_harmony.CreateClassProcessor(typeof(Hooks)).Patch();
    }

    public static Skills.SkillType fromName(string englishName) => (Skills.SkillType)Math.Abs(englishName.GetStableHashCode());

    [HarmonyPatch]
    private static class Hooks
    {
        [HarmonyPatch(typeof(Skills), nameof(Skills.RaiseSkill)), HarmonyPrefix]
        private static void RaiseSkill(Skills.SkillType skillType, ref float factor)
        {
            if (s_skills.TryGetValue(skillType, out Skill skill)) factor *= skill.SkillGainFactor;
        }

        [HarmonyPatch(typeof(Skills), nameof(Skills.OnDeath)), HarmonyPostfix]
        private static void OnDeath(Skills __instance)
        {
            foreach (Skill skill in s_skills.Values)
            {
                Skills.Skill data = __instance.GetSkill(skill.Type);
                data.m_level -= data.m_level * skill.SkillLoss / 100f;
            }
        }

        /// <summary>Every player knows each custom skill from the start, at level 0.</summary>
        [HarmonyPatch(typeof(Player), nameof(Player.Awake)), HarmonyPostfix]
        private static void Awake(Player __instance)
        {
            foreach (Skills.SkillType type in s_skills.Keys) __instance.GetSkills().GetSkill(type);
        }
    }
}

public class LocalizeKey
{
    public readonly string Key;

    public LocalizeKey(string key) => Key = key;

    public LocalizeKey English(string text)
    {
        Localization.instance.AddWord(Key, text);
        return this;
    }
}

public static class SkillExtensions
{
    public static float GetSkillFactor(this Character character, string name) => character.GetSkillFactor(Skill.fromName(name));
}

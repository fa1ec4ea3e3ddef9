// Stand-in for the game's characters: the player with food-based bars, skills and status effects,
// damage with resistances, the HUD's bar flashes and the on-screen messages (printed).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Character : MonoBehaviour
{
    public ZNetView m_nview;
    public ZSyncAnimation m_zanim;
    public HitData.DamageModifiers m_damageModifiers = new HitData.DamageModifiers();
    protected SEMan m_seman;
    protected float m_health;
    protected float m_maxHealth;

    public virtual void Awake()
    {
        m_nview = GetComponent<ZNetView>();
        m_zanim = GetComponent<ZSyncAnimation>();
        m_seman = new SEMan(this);
    }

    public SEMan GetSEMan() => m_seman;
    public float GetHealth() => m_health;
    public float GetMaxHealth() => m_maxHealth;

    public void SetMaxHealth(float health)
    {
        m_maxHealth = health;
        m_health = Math.Min(m_health, health);
    }

    public void Heal(float hp, bool showText = true) => m_health = Math.Min(m_maxHealth, m_health + hp);
    public virtual void AddStamina(float v) { }
    public virtual void AddEitr(float v) { }
    public virtual float GetSkillFactor(Skills.SkillType skill) => 0f;
    public virtual void Message(MessageHud.MessageType type, string msg, int amount = 0, Sprite icon = null) { }

    /// <summary>Each damage type is scaled by its modifier; poison and frost start their effects.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_Damage(long sender, HitData hit)
    {
        HitData.DamageModifiers modifiers = m_damageModifiers.Clone();
        m_seman.ModifyDamageMods(ref modifiers);
        m_health -= hit.m_damage.m_amounts.Sum(d => d.Value * HitData.DamageModifiers.Factor(modifiers.GetModifier(d.Key)));
        if (hit.m_damage[HitData.DamageType.Poison] > 0f) StartEffect("Poison");
        if (hit.m_damage[HitData.DamageType.Frost] > 0f) StartEffect("Freezing");
        if (m_health <= 0f)
        {
            m_health = 0f;
            OnDeath();
        }
    }

    /// <summary>
    /// Poison and frost start plain 10-second effects here that do nothing themselves, whereas in
    /// the game poison deals damage over time.
    /// </summary>
    private void StartEffect(string name)
    {
        var effect = ScriptableObject.CreateInstance<StatusEffect>();
        effect.name = name;
        effect.m_name = name;
        effect.m_ttl = 10f;
        m_seman.AddStatusEffect(effect);
    }

    public virtual void OnDeath() { }
}

public class Humanoid : Character
{
    public Inventory m_inventory = new Inventory();
    public EffectList m_consumeItemEffects = new EffectList();
    public GameObject m_hovering;

    public Inventory GetInventory() => m_inventory;
    public GameObject GetHoverObject() => m_hovering;

    /// <summary>A consumable is consumed; other items have no use here.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UseItem(Inventory inventory, ItemDrop.ItemData item, bool fromInventoryGui)
    {
        inventory = inventory ?? m_inventory;
        if (inventory.ContainsItem(item) && item.m_shared.m_itemType == ItemDrop.ItemData.ItemType.Consumable)
            ConsumeItem(inventory, item);
    }

    public virtual bool ConsumeItem(Inventory inventory, ItemDrop.ItemData item) => false;
}

public class Player : Humanoid
{
    public static Player m_localPlayer;
    public static readonly List<Player> s_players = new List<Player>();
    private readonly Skills m_skills = new Skills();
    private float m_stamina, m_maxStamina, m_eitr, m_maxEitr;
    private bool m_ghostMode;

    /// <summary>Health starts full; stamina and eitr start empty (nothing regenerates here).</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Awake()
    {
        base.Awake();
        m_localPlayer = this;
        s_players.Add(this);
        GetTotalFoodValue(out m_maxHealth, out m_maxStamina, out m_maxEitr);
        m_health = m_maxHealth;
    }

    public Skills GetSkills() => m_skills;
    public override float GetSkillFactor(Skills.SkillType skill) => m_skills.GetSkillFactor(skill);

    /// <summary>
    /// Here the status effects change the amount itself. In the game they adjust a multiplier that
    /// starts at 1, and the amount is then multiplied by it. So with an effect adding 0.5, a raise
    /// of 10 gives 10.5 here and 15 in the game.
    /// </summary>
    public void RaiseSkill(Skills.SkillType skill, float value = 1f)
    {
        m_seman.ModifyRaiseSkill(skill, ref value);
        m_skills.RaiseSkill(skill, value);
    }

    /// <summary>
    /// These totals are fixed here whatever has been eaten, whereas in the game they add the base
    /// values to those of the foods eaten.
    /// </summary>
    public void GetTotalFoodValue(out float hp, out float stamina, out float eitr)
    {
        hp = 100f;
        stamina = 100f;
        eitr = 50f;
    }

    /// <summary>Each frame the bars' maximums follow the food eaten.</summary>
    public void UpdateFood(float dt)
    {
        GetTotalFoodValue(out float hp, out float stamina, out float eitr);
        SetMaxHealth(hp, true);
        SetMaxStamina(stamina, true);
        SetMaxEitr(eitr, true);
    }

    public void SetMaxHealth(float health, bool flashbar)
    {
        if (flashbar && health > m_maxHealth && Hud.instance) Hud.instance.FlashHealthBar();
        SetMaxHealth(health);
    }

    public void SetMaxStamina(float stamina, bool flashbar)
    {
        if (flashbar && stamina > m_maxStamina && Hud.instance) Hud.instance.StaminaBarUppgradeFlash();
        m_maxStamina = stamina;
        m_stamina = Math.Min(m_stamina, stamina);
    }

    public void SetMaxEitr(float eitr, bool flashbar)
    {
        m_maxEitr = eitr;
        m_eitr = Math.Min(m_eitr, eitr);
    }

    public float GetStamina() => m_stamina;
    public float GetMaxStamina() => m_maxStamina;
    public float GetEitr() => m_eitr;
    public float GetMaxEitr() => m_maxEitr;
    public override void AddStamina(float v) => m_stamina = Math.Min(m_maxStamina, m_stamina + v);
    public override void AddEitr(float v) => m_eitr = Math.Min(m_maxEitr, m_eitr + v);
    public void SetGhostMode(bool ghostmode) => m_ghostMode = ghostmode;
    public bool InGhostMode() => m_ghostMode;

    /// <summary>Takes on the item's status effect and uses up one of the item.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool ConsumeItem(Inventory inventory, ItemDrop.ItemData item)
    {
        if (item.m_shared.m_consumeStatusEffect) m_seman.AddStatusEffect(item.m_shared.m_consumeStatusEffect);
        inventory.RemoveOneItem(item);
        return true;
    }

    public override void OnDeath() => m_skills.OnDeath();

    public override void Message(MessageHud.MessageType type, string msg, int amount = 0, Sprite icon = null)
    {
        if (MessageHud.instance) MessageHud.instance.ShowMessage(type, msg);
    }
}

public class Skills
{
    public enum SkillType { None = 0 }

    public class Skill
    {
        public float m_level;
    }

    public Dictionary<SkillType, Skill> m_skillData = new Dictionary<SkillType, Skill>();

    public Skill GetSkill(SkillType skillType)
    {
        if (!m_skillData.TryGetValue(skillType, out Skill skill)) m_skillData[skillType] = skill = new Skill();
        return skill;
    }

    public float GetSkillFactor(SkillType skillType) => GetSkill(skillType).m_level / 100f;

    /// <summary>One level a unit raised, up to 100.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RaiseSkill(SkillType skillType, float factor = 1f)
    {
        Skill skill = GetSkill(skillType);
        skill.m_level = Math.Min(100f, skill.m_level + factor);
    }

    /// <summary>The game's own loss of skills on death is not part of this stand-in.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDeath() { }
}

public class StatusEffect : ScriptableObject
{
    public string m_name = "";
    public string m_tooltip = "";
    public Sprite m_icon;
    public float m_ttl;
    public float m_time;
    public EffectList m_startEffects = new EffectList();
    public Character m_character;

    public StatusEffect Clone() => Instantiate(this);

    public virtual void Setup(Character character)
    {
        m_character = character;
        m_startEffects.Create(character.transform.position, Quaternion.identity);
    }

    public virtual void UpdateStatusEffect(float dt) => m_time += dt;
    public virtual void Stop() { }
    public bool IsDone() => m_ttl > 0f && m_time > m_ttl;
    public float GetRemaningTime() => m_ttl - m_time;
    public void ResetTime() => m_time = 0f;
    public string GetTooltipString() => m_tooltip;

    public virtual void ModifyAttack(Skills.SkillType skill, ref HitData hitData) { }
    public virtual void ModifyDamageMods(ref HitData.DamageModifiers modifiers) { }
    public virtual void ModifyMaxCarryWeight(float baseLimit, ref float limit) { }
    public virtual void ModifyJump(Vector3 baseJump, ref Vector3 jump) { }
    public virtual void ModifyJumpStaminaUsage(float baseStaminaUse, ref float staminaUse) { }
    public virtual void ModifySpeed(float baseSpeed, ref float speed) { }
    public virtual void ModifyRaiseSkill(Skills.SkillType skill, ref float value) { }
    public virtual void ModifyFallDamage(float baseDamage, ref float damage) { }
    public virtual void ModifyMaxFallSpeed(float baseMaxFallSpeed, ref float maxFallSpeed) { }
}

public class SE_Stats : StatusEffect
{
    public float m_maxMaxFallSpeed;
    public float m_fallDamageModifier;

    public override void ModifyFallDamage(float baseDamage, ref float damage) => damage = Math.Max(0f, damage + baseDamage * m_fallDamageModifier);

    public override void ModifyMaxFallSpeed(float baseMaxFallSpeed, ref float maxFallSpeed)
    {
        if (m_maxMaxFallSpeed > 0f && maxFallSpeed > m_maxMaxFallSpeed) maxFallSpeed = m_maxMaxFallSpeed;
    }
}

public class SEMan
{
    private readonly Character m_character;
    private readonly List<StatusEffect> m_statusEffects = new List<StatusEffect>();

    public SEMan(Character character) => m_character = character;

    public List<StatusEffect> GetStatusEffects() => m_statusEffects;

    /// <summary>Adds a copy set up on the character; an effect of that name already listed restarts.</summary>
    public StatusEffect AddStatusEffect(StatusEffect statusEffect, bool resetTime = false)
    {
        StatusEffect listed = m_statusEffects.FirstOrDefault(se => se.name == statusEffect.name);
        if (listed)
        {
            listed.ResetTime();
            return listed;
        }
        StatusEffect copy = statusEffect.Clone();
        copy.Setup(m_character);
        m_statusEffects.Add(copy);
        return copy;
    }

    public bool HaveStatusEffect(string name) => m_statusEffects.Any(se => se.name == name);

    public bool RemoveStatusEffect(string name)
    {
        StatusEffect listed = m_statusEffects.FirstOrDefault(se => se.name == name);
        if (!listed) return false;
        listed.Stop();
        return m_statusEffects.Remove(listed);
    }

    public void Update(float dt)
    {
        foreach (StatusEffect se in m_statusEffects.ToList())
        {
            se.UpdateStatusEffect(dt);
            if (!se.IsDone()) continue;
            se.Stop();
            m_statusEffects.Remove(se);
        }
    }

    public void ModifyAttack(Skills.SkillType skill, ref HitData hitData) { foreach (var se in m_statusEffects) se.ModifyAttack(skill, ref hitData); }
    public void ModifyDamageMods(ref HitData.DamageModifiers modifiers) { foreach (var se in m_statusEffects) se.ModifyDamageMods(ref modifiers); }
    public void ModifyMaxCarryWeight(float baseLimit, ref float limit) { foreach (var se in m_statusEffects) se.ModifyMaxCarryWeight(baseLimit, ref limit); }
    public void ModifyJump(Vector3 baseJump, ref Vector3 jump) { foreach (var se in m_statusEffects) se.ModifyJump(baseJump, ref jump); }
    public void ModifyJumpStaminaUsage(float baseStaminaUse, ref float staminaUse) { foreach (var se in m_statusEffects) se.ModifyJumpStaminaUsage(baseStaminaUse, ref staminaUse); }
    public void ModifySpeed(float baseSpeed, ref float speed) { foreach (var se in m_statusEffects) se.ModifySpeed(baseSpeed, ref speed); }
    public void ModifyRaiseSkill(Skills.SkillType skill, ref float value) { foreach (var se in m_statusEffects) se.ModifyRaiseSkill(skill, ref value); }
    public void ModifyFallDamage(float baseDamage, ref float damage) { foreach (var se in m_statusEffects) se.ModifyFallDamage(baseDamage, ref damage); }
    public void ModifyMaxFallSpeed(float baseMaxFallSpeed, ref float maxFallSpeed) { foreach (var se in m_statusEffects) se.ModifyMaxFallSpeed(baseMaxFallSpeed, ref maxFallSpeed); }
}

public class HitData
{
    public DamageTypes m_damage = new DamageTypes();

    [Flags]
    public enum DamageType
    {
        Blunt = 1, Slash = 2, Pierce = 4, Chop = 8, Pickaxe = 16, Fire = 32, Frost = 64, Lightning = 128,
        Poison = 256, Spirit = 512, Physical = Blunt | Slash | Pierce | Chop | Pickaxe, Elemental = Fire | Frost | Lightning
    }

    public enum DamageModifier { Normal, Resistant, Weak, Immune, Ignore, VeryResistant, VeryWeak }

    public struct DamageModPair
    {
        public DamageType m_type;
        public DamageModifier m_modifier;
    }

    /// <summary>An amount for each single damage type.</summary>
    public class DamageTypes
    {
        internal readonly Dictionary<DamageType, float> m_amounts = new Dictionary<DamageType, float>();

        public float this[DamageType type]
        {
            get => m_amounts.TryGetValue(type, out float amount) ? amount : 0f;
            set => m_amounts[type] = value;
        }

        public void Modify(float multiplier)
        {
            foreach (DamageType type in m_amounts.Keys.ToList()) m_amounts[type] *= multiplier;
        }

        public float GetTotalDamage() => m_amounts.Values.Sum();
    }

    public class DamageModifiers
    {
        private Dictionary<DamageType, DamageModifier> m_modifiers = new Dictionary<DamageType, DamageModifier>();

        public DamageModifiers Clone() => new DamageModifiers { m_modifiers = new Dictionary<DamageType, DamageModifier>(m_modifiers) };

        public DamageModifier GetModifier(DamageType type) => m_modifiers.TryGetValue(type, out DamageModifier modifier) ? modifier : DamageModifier.Normal;

        /// <summary>Sets each pair's modifier on every single type that its type covers.</summary>
        public void Apply(List<DamageModPair> modifiers)
        {
            foreach (DamageModPair pair in modifiers)
                foreach (DamageType type in Enum.GetValues(typeof(DamageType)))
                    if ((type & (type - 1)) == 0 && (pair.m_type & type) != 0) m_modifiers[type] = pair.m_modifier;
        }

        internal static float Factor(DamageModifier modifier)
        {
            switch (modifier)
            {
                case DamageModifier.Resistant: return 0.5f;
                case DamageModifier.VeryResistant: return 0.25f;
                case DamageModifier.Weak: return 1.5f;
                case DamageModifier.VeryWeak: return 2f;
                case DamageModifier.Immune: return 0f;
                default: return 1f;
            }
        }
    }
}

public class Hud : MonoBehaviour
{
    public static Hud instance;
    public Animator m_healthAnimator;
    public Animator m_staminaAnimator;

    public void Awake()
    {
        instance = this;
        m_healthAnimator = gameObject.AddComponent<Animator>();
        m_staminaAnimator = gameObject.AddComponent<Animator>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FlashHealthBar() => m_healthAnimator.SetTrigger("Flash");

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StaminaBarUppgradeFlash() => m_staminaAnimator.SetTrigger("Flash");
}

public class MessageHud : MonoBehaviour
{
    public enum MessageType { TopLeft = 1, Center = 2 }

    public static MessageHud instance;

    public void Awake() => instance = this;

    public void ShowMessage(MessageType type, string text) => Console.WriteLine($"[{type}] {Localization.instance.Localize(text)}");
}

/// <summary>Plays animations on the other players' screens: nothing to show here.</summary>
public class ZSyncAnimation : MonoBehaviour
{
    public void SetTrigger(string name) { }
}

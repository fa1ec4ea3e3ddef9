/*
 * Elixir effect that scales every outgoing hit by a configurable multiplier and leaves the wearer
 * very weak to six physical damage types. The duration is stored as the game's time to live. Both
 * setters rebuild the tooltip so it shows the current multiplier and the duration in minutes. The
 * game calls Setup when the effect starts, ModifyAttack on each outgoing hit, and ModifyDamageMods
 * when the wearer's damage modifiers are gathered.
 */
using Herbalist.Patches;
using System.Collections.Generic;
using UnityEngine;

namespace Herbalist.SE;

public class SE_Berserker : SE_Stats
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	/// <summary>
	/// Factor for all outgoing damage. It stays 0 until SetMultiplier runs, and at 0 every hit is
	/// scaled to nothing.
	/// </summary>
	public float m_damageMultiplier;

	public void Awake()
	{
		m_name = "Berserker";
		name = "bh_berserker_elixir";
		// The tooltip is built from the field values at wake time, and SetDuration and
		// SetMultiplier rebuild the same text. The duration shows in minutes, so 300 seconds reads
		// as 5.
		m_tooltip = "Boost your attack damage but makes you weak to physical and range attacks." + $"\nDamage Multiplier: <color=orange>{m_damageMultiplier}x</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_BeserkerElixer.png");
	}

	public override void Setup(Character character)
	{
		m_startEffects = new EffectList
		{
			m_effectPrefabs = new EffectList.EffectData[1]
			{
				new EffectList.EffectData
				{
					m_prefab = ZNetScene.instance.GetPrefab("fx_GP_Activation"),
					m_enabled = true,
					m_variant = -1,
					m_attach = true
				}
			}
		};
		base.Setup(character);
	}

	public void SetDuration(float duration)
	{
		m_duration = duration;
		m_tooltip = "Boost your attack damage but makes you weak to physical and range attacks." + $"\nDamage Multiplier: <color=orange>{m_damageMultiplier}x</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public void SetMultiplier(float damage)
	{
		m_damageMultiplier = damage;
		m_tooltip = "Boost your attack damage but makes you weak to physical and range attacks." + $"\nDamage Multiplier: <color=orange>{m_damageMultiplier}x</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public override void ModifyAttack(Skills.SkillType skill, ref HitData hitData)
	{
		base.ModifyAttack(skill, ref hitData);
		// Modify scales each damage type of the hit, so a 40-slash hit with multiplier 1.5 becomes
		// 60 slash.
		hitData.m_damage.Modify(m_damageMultiplier);
	}

	public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
	{
		base.ModifyDamageMods(ref modifiers);
		List<HitData.DamageModPair> mod = new List<HitData.DamageModPair>
		{
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Blunt,
				m_modifier = HitData.DamageModifier.VeryWeak
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Chop,
				m_modifier = HitData.DamageModifier.VeryWeak
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Physical,
				m_modifier = HitData.DamageModifier.VeryWeak
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Pickaxe,
				m_modifier = HitData.DamageModifier.VeryWeak
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Pierce,
				m_modifier = HitData.DamageModifier.VeryWeak
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Slash,
				m_modifier = HitData.DamageModifier.VeryWeak
			}
		};
		// This runs after the base call, so these pairs are added on top of the modifiers the base
		// has already written.
		modifiers.Apply(mod);
	}
}

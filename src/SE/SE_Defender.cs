/*
 * Elixir effect that trades offence for defence. Every outgoing hit keeps a fifth of its damage,
 * while twelve damage-type entries, physical and elemental alike, are set to very resistant. The
 * duration is the time to live, and SetDuration refreshes the minute count in the tooltip. The
 * game calls Setup at start, ModifyAttack on each outgoing hit, and ModifyDamageMods when the
 * wearer's modifiers are gathered.
 */
using Herbalist.Patches;
using System.Collections.Generic;
using UnityEngine;

namespace Herbalist.SE;

public class SE_Defender : SE_Stats
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	public void Awake()
	{
		m_name = "Defender";
		name = "bh_defender_elixir";
		// The tooltip shows only the duration, in minutes, so 600 seconds reads as 10. It uses
		// whatever m_ttl holds at wake time until SetDuration rebuilds the text.
		m_tooltip = "Boost your overall defense but makes your attacks very weak." + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_DefenderElixer.png");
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
		m_tooltip = "Boost your overall defense but makes your attacks very weak." + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public override void ModifyAttack(Skills.SkillType skill, ref HitData hitData)
	{
		base.ModifyAttack(skill, ref hitData);
		// The factor is fixed rather than configurable, so a 50-damage hit drops to 10.
		hitData.m_damage.Modify(0.2f);
	}

	public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
	{
		base.ModifyDamageMods(ref modifiers);
		// Twelve entries, all VeryResistant: Blunt, Chop, Pickaxe, Pierce and Slash along with the
		// Physical group; Fire, Frost, Lightning and Poison along with the Elemental group; and
		// Spirit.
		List<HitData.DamageModPair> mod = new List<HitData.DamageModPair>
		{
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Blunt,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Chop,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Physical,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Pickaxe,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Pierce,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Slash,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Elemental,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Fire,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Frost,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Lightning,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Poison,
				m_modifier = HitData.DamageModifier.VeryResistant
			},
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Spirit,
				m_modifier = HitData.DamageModifier.VeryResistant
			}
		};
		// This is applied after the base call, so these entries come on top of what the base has
		// already written.
		modifiers.Apply(mod);
	}
}

/*
 * Short consumable buff that ends the game's Freezing effect when it starts and makes the wearer
 * resistant to frost damage while it lasts. Setup fixes the lifetime at ten seconds through
 * m_duration, which reads and writes the time to live directly.
 */
using Herbalist.Patches;
using System.Collections.Generic;
using UnityEngine;

namespace Herbalist.SE;

public class SE_Daisy : StatusEffect
{
	public float m_duration
	{
		get
		{
			return m_ttl;
		}
		set
		{
			m_ttl = value;
		}
	}

	public void Awake()
	{
		m_name = "Daisy";
		name = "bh_daisy_buff";
		m_tooltip = "Removes freezing status effect and gives you a freezing resist for a short amount of time. \n<color=orange>Resistant</color> Vs. <color=orange>Freezing</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_Daisy.png");
	}

	public override void Setup(Character character)
	{
		// This replaces any earlier duration, so each use lasts 10 seconds regardless of
		// configuration.
		m_duration = 10f;
		m_startEffects = new EffectList
		{
			m_effectPrefabs = new EffectList.EffectData[1]
			{
				new EffectList.EffectData
				{
					m_prefab = ZNetScene.instance.GetPrefab("sfx_creature_consume"),
					m_enabled = true,
					m_variant = -1,
					m_attach = true
				}
			}
		};
		base.Setup(character);
		// Cures what the tooltip names: the game's Freezing effect ends as this one starts.
		character.GetSEMan().RemoveStatusEffect("Freezing");
	}

	public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
	{
		base.ModifyDamageMods(ref modifiers);
		List<HitData.DamageModPair> mod = new List<HitData.DamageModPair>
		{
			new HitData.DamageModPair
			{
				// Resistance is set on Frost damage only; every other type keeps what the base
				// call set.
				m_type = HitData.DamageType.Frost,
				m_modifier = HitData.DamageModifier.Resistant
			}
		};
		modifiers.Apply(mod);
	}
}

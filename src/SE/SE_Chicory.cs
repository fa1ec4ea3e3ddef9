/*
 * Short consumable buff that removes the game's Poison effect when it starts and grants poison
 * resistance while it lasts. Setup fixes the lifetime at ten seconds through m_duration.
 */
using Herbalist.Patches;
using System.Collections.Generic;
using UnityEngine;

namespace Herbalist.SE;

public class SE_Chicory : StatusEffect
{
	/// <summary>
	/// Reads and writes m_ttl directly, so the 10 seconds set in Setup become the effect's
	/// lifetime.
	/// </summary>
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
		m_name = "Chicory";
		name = "bh_chicory_buff";
		m_tooltip = "Cures poison and gives you a poison resist for a short amount of time. \n<color=orange>Resistant</color> Vs. <color=orange>Poison</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_Chicory.png");
	}

	public override void Setup(Character character)
	{
		// This overwrites any duration set earlier, so each use lasts 10 seconds.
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
		// Cures what the tooltip names: the game's Poison effect ends as this one starts.
		character.GetSEMan().RemoveStatusEffect("Poison");
	}

	public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
	{
		base.ModifyDamageMods(ref modifiers);
		List<HitData.DamageModPair> mod = new List<HitData.DamageModPair>
		{
			new HitData.DamageModPair
			{
				// Only poison is changed; every other damage type keeps what the base call set.
				m_type = HitData.DamageType.Poison,
				m_modifier = HitData.DamageModifier.Resistant
			}
		};
		modifiers.Apply(mod);
	}
}

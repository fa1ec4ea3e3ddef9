/*
 * Heal-over-time effect whose tick count and tick size grow with a skill factor. The setters only
 * store values and build no tooltip. Setup turns those values into a tick count and a heal per
 * tick, and UpdateStatusEffect heals once per interval until the ticks run out.
 */
using UnityEngine;

namespace Herbalist.SE;

public class SE_Herbalist : StatusEffect
{
	public float m_healthOverTime;

	public float m_healthOverTimeInterval;

	public float m_healthOverTimeDuration;

	public float m_healthOverTimeTimer;

	public float m_healthOverTimeTicks;

	public float m_healthOverTimeTickHP;

	public float m_skillFactor;

	public float m_healBonusFactor;

	public float m_durationFactor;

	public void SetHealthOverTimeInterval(float bonus)
	{
		m_healthOverTimeInterval = bonus;
	}

	public void SetSkillFactor(float bonus)
	{
		m_skillFactor = bonus;
	}

	public void SetHealthOverTime(float bonus)
	{
		m_healthOverTime = bonus;
	}

	public void SetHealthOverTimeDuration(float bonus)
	{
		m_healthOverTimeDuration = bonus;
	}

	public void SetHealBonusFactor(float bonus)
	{
		m_healBonusFactor = bonus;
	}

	public void SetDurationFactor(float bonus)
	{
		m_durationFactor = bonus;
	}

	public override void Setup(Character character)
	{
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
		// A zero or negative amount or interval leaves the tick count at 0, so nothing heals.
		if (m_healthOverTime <= 0f || m_healthOverTimeInterval <= 0f)
		{
			return;
		}
		if (m_healthOverTimeDuration <= 0f)
		{
			m_healthOverTimeDuration = m_ttl;
		}
		// The whole duration, bonus included, is divided into ticks: duration 10, factors 2 and 3,
		// interval 2 give (10 + 6) / 2 = 8 ticks.
		m_healthOverTimeTicks = (m_healthOverTimeDuration + m_durationFactor * m_skillFactor) / m_healthOverTimeInterval;
		// Only the bonus term is divided by the tick count. An amount of 20, bonus factor 4, skill
		// factor 3 and 8 ticks give 20 + 12 / 8 = 21.5.
		m_healthOverTimeTickHP = m_healthOverTime + m_healBonusFactor * m_skillFactor / m_healthOverTimeTicks;
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		if (m_healthOverTimeTicks > 0f)
		{
			m_healthOverTimeTimer += dt;
			if (m_healthOverTimeTimer > m_healthOverTimeInterval)
			{
				m_healthOverTimeTimer = 0f;
				m_healthOverTimeTicks -= 1f;
				// Each tick heals a tenth of the tick value, so 21.5 heals 2.15. The timer resets
				// to 0, so any overshoot past the interval is dropped.
				m_character.Heal(m_healthOverTimeTickHP / 10f);
			}
		}
	}
}

/*
 * Tonic that heals in fixed steps: a total amount is split into ticks, one per interval, over a
 * set duration. The setters store the amount, the interval, the duration and a displayed skill
 * level, and each rebuilds the tooltip; the duration setter also sets the time to live. Setup
 * derives the tick count and tick size once. UpdateStatusEffect then accumulates time and heals
 * one tick each time the interval is passed.
 */
using UnityEngine;

namespace Herbalist.SE;

public class SE_HealthTonic : StatusEffect
{
	public float m_healthOverTime;

	public float m_healthOverTimeInterval;

	public float m_healthOverTimeDuration;

	public float m_healthOverTimeTimer;

	/// <summary>
	/// Ticks still to heal. This stays 0 when Setup returns early, which keeps the update from
	/// healing at all.
	/// </summary>
	public float m_healthOverTimeTicks;

	public float m_healthOverTimeTickHP;

	public int m_skillLevel;

	public void Awake()
	{
		// The figure shown is the total divided by the duration in minutes per interval. A total
		// of 100, duration 120 and interval 1 give 100 / 2 = 50.
		m_tooltip = "Recovers your health over time." + $"\n<color=orange>HealOverTime: {Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / 60f / m_healthOverTimeInterval))}</color>" + $"\n<color=orange>Duration: {m_healthOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetHealthOverTimeInterval(float bonus)
	{
		m_healthOverTimeInterval = bonus;
		m_tooltip = "Recovers your health over time." + $"\n<color=orange>HealOverTime: {Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / 60f / m_healthOverTimeInterval))}</color>" + $"\n<color=orange>Duration: {m_healthOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetHealthOverTime(float bonus)
	{
		m_healthOverTime = bonus;
		m_tooltip = "Recovers your health over time." + $"\n<color=orange>HealOverTime: {Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / 60f / m_healthOverTimeInterval))}</color>" + $"\n<color=orange>Duration: {m_healthOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetHealthOverTimeDuration(float bonus)
	{
		m_healthOverTimeDuration = bonus;
		// The game ends an effect by its time to live, so the duration is stored there too.
		m_ttl = bonus;
		m_tooltip = "Recovers your health over time." + $"\n<color=orange>HealOverTime: {Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / 60f / m_healthOverTimeInterval))}</color>" + $"\n<color=orange>Duration: {m_healthOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetSkillLevel(int bonus)
	{
		m_skillLevel = bonus;
		m_tooltip = "Recovers your health over time." + $"\n<color=orange>HealOverTime: {Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / 60f / m_healthOverTimeInterval))}</color>" + $"\n<color=orange>Duration: {m_healthOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public override void Setup(Character character)
	{
		m_startEffects = new EffectList
		{
			m_effectPrefabs = new EffectList.EffectData[1]
			{
				new EffectList.EffectData
				{
					m_prefab = ZNetScene.instance.GetPrefab("vfx_Potion_health_medium"),
					m_enabled = true,
					m_variant = -1,
					m_attach = true
				}
			}
		};
		base.Setup(character);
		// A zero or negative amount or interval leaves the tick count at 0, so the effect heals
		// nothing.
		if (m_healthOverTime <= 0f || m_healthOverTimeInterval <= 0f)
		{
			return;
		}
		if (m_healthOverTimeDuration <= 0f)
		{
			m_healthOverTimeDuration = m_ttl;
		}
		// A duration of 10, interval 2 and total 50 give 5 ticks of 10 each.
		m_healthOverTimeTicks = m_healthOverTimeDuration / m_healthOverTimeInterval;
		m_healthOverTimeTickHP = m_healthOverTime / m_healthOverTimeTicks;
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		if (m_healthOverTimeTicks > 0f)
		{
			m_healthOverTimeTimer += dt;
			if (m_healthOverTimeTimer > m_healthOverTimeInterval)
			{
				// Resetting the timer to 0 drops any time beyond the interval, so ticks can land
				// slightly later than one per interval.
				m_healthOverTimeTimer = 0f;
				m_healthOverTimeTicks -= 1f;
				// Ticks are a float, so 2.5 ticks give three heals (2.5, 1.5 and 0.5 are all above
				// 0). Each heal is the tick amount times 25.
				m_character.Heal(m_healthOverTimeTickHP * 25f);
			}
		}
	}
}

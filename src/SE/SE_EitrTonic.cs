/*
 * Tonic that adds eitr in small amounts each update for a set duration. The setters store the
 * amount, the duration and the displayed skill requirement, and each one rebuilds the tooltip; the
 * duration setter also sets the time to live. Setup falls back to the time to live when no
 * duration was set. UpdateStatusEffect then spreads the amount across the frames in that duration.
 */
using UnityEngine;

namespace Herbalist.SE;

public class SE_EitrTonic : StatusEffect
{
	public float m_eitrOverTime;

	public float m_eitrOverTimeDuration;

	/// <summary>
	/// This is only shown in the tooltip; nothing here checks it against the player's skill.
	/// </summary>
	public float m_skillLevel;

	public void Awake()
	{
		m_tooltip = "Recovers your eitr over time." + $"\n<color=orange>Eitr: {m_eitrOverTime}</color>" + $"\n<color=orange>Duration: {m_eitrOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetEitrOverTime(float bonus)
	{
		m_eitrOverTime = bonus;
		m_tooltip = "Recovers your eitr over time." + $"\n<color=orange>Eitr: {m_eitrOverTime}</color>" + $"\n<color=orange>Duration: {m_eitrOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetEitrOverTimeDuration(float bonus)
	{
		m_eitrOverTimeDuration = bonus;
		// The game ends an effect by its time to live, so the duration is stored there too.
		m_ttl = bonus;
		m_tooltip = "Recovers your eitr over time." + $"\n<color=orange>Eitr: {m_eitrOverTime}</color>" + $"\n<color=orange>Duration: {m_eitrOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetSkillLevel(float bonus)
	{
		m_skillLevel = bonus;
		m_tooltip = "Recovers your eitr over time." + $"\n<color=orange>Eitr: {m_eitrOverTime}</color>" + $"\n<color=orange>Duration: {m_eitrOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public override void Setup(Character character)
	{
		m_startEffects = new EffectList
		{
			m_effectPrefabs = new EffectList.EffectData[1]
			{
				new EffectList.EffectData
				{
					m_prefab = ZNetScene.instance.GetPrefab("vfx_Potion_eitr_minor"),
					m_enabled = true,
					m_variant = -1,
					m_attach = true
				}
			}
		};
		base.Setup(character);
		if (m_eitrOverTime > 0f && m_eitrOverTimeDuration <= 0f)
		{
			// If the duration were left at 0, the m_time check in the update would fail as soon as
			// time advanced, and no eitr would be added.
			m_eitrOverTimeDuration = m_ttl;
		}
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		if (m_eitrOverTime != 0f && m_time <= m_eitrOverTimeDuration)
		{
			// Frames of this size in the duration: with duration 60 and dt 0.02, frames is 3000.
			float frames = m_eitrOverTimeDuration / dt;
			// Each frame adds eitr × dt / duration × 50. With eitr 10 over 60 seconds, that is
			// about 0.17 a frame and about 500 in all.
			m_character.AddEitr(m_eitrOverTime / frames * 50f);
		}
	}
}

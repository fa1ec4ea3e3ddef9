/*
 * Tonic that adds stamina in small amounts each update for a set duration. The setters store the
 * amount, the duration and the displayed skill requirement, and each one rebuilds the tooltip; the
 * duration setter also sets the time to live. Setup falls back to the time to live when no
 * duration was set. UpdateStatusEffect then spreads the amount across the frames in that duration.
 */
using UnityEngine;

namespace Herbalist.SE;

public class SE_StaminaTonic : StatusEffect
{
	public float m_staminaOverTime;

	public float m_staminaOverTimeDuration;

	/// <summary>
	/// This is only displayed; nothing here compares it with the player's skill.
	/// </summary>
	public float m_skillLevel;

	public void Awake()
	{
		m_tooltip = "Recovers your stamina over time." + $"\n<color=orange>Stamina: {m_staminaOverTime}</color>" + $"\n<color=orange>Duration: {m_staminaOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetStaminaOverTime(float bonus)
	{
		m_staminaOverTime = bonus;
		m_tooltip = "Recovers your stamina over time." + $"\n<color=orange>Stamina: {m_staminaOverTime}</color>" + $"\n<color=orange>Duration: {m_staminaOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetStaminaOverTimeDuration(float bonus)
	{
		m_staminaOverTimeDuration = bonus;
		// The game ends an effect by its time to live, so the duration is stored there too.
		m_ttl = bonus;
		m_tooltip = "Recovers your stamina over time." + $"\n<color=orange>Stamina: {m_staminaOverTime}</color>" + $"\n<color=orange>Duration: {m_staminaOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public void SetSkillLevel(float bonus)
	{
		m_skillLevel = bonus;
		m_tooltip = "Recovers your stamina over time." + $"\n<color=orange>Stamina: {m_staminaOverTime}</color>" + $"\n<color=orange>Duration: {m_staminaOverTimeDuration / 60f}min/s</color>" + "\n\nRequirement:" + $"\n<color=orange>Herbalist Lv: {m_skillLevel}</color>";
	}

	public override void Setup(Character character)
	{
		m_startEffects = new EffectList
		{
			m_effectPrefabs = new EffectList.EffectData[1]
			{
				new EffectList.EffectData
				{
					m_prefab = ZNetScene.instance.GetPrefab("vfx_Potion_stamina_medium"),
					m_enabled = true,
					m_variant = -1,
					m_attach = true
				}
			}
		};
		base.Setup(character);
		if (m_staminaOverTime > 0f && m_staminaOverTimeDuration <= 0f)
		{
			// If the duration were left at 0, the m_time check in the update would fail as soon as
			// time advanced, and no stamina would be added.
			m_staminaOverTimeDuration = m_ttl;
		}
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		if (m_staminaOverTime != 0f && m_time <= m_staminaOverTimeDuration)
		{
			float frames = m_staminaOverTimeDuration / dt;
			// Frames is duration / dt, so each frame adds amount × dt / duration × 50. An amount
			// of 20, duration 30 and dt 0.02 give 1500 frames, about 0.67 a frame and 1000 in all.
			m_character.AddStamina(m_staminaOverTime / frames * 50f);
		}
	}
}

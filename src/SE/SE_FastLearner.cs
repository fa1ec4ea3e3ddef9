/*
 * Elixir effect built from the time to live and an experience multiplier. Both are set through
 * methods that rebuild the tooltip. While it runs, the game passes each skill gain through
 * ModifyRaiseSkill and calls UpdateStatusEffect on each update, where maximum health is reset from
 * the food total. Setup only adds the start effect before handing over to the base class.
 */
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.SE;

/// <summary>
/// Elixir that multiplies every skill gain by m_expMultiplier and halves maximum health for as
/// long as it runs.
/// </summary>
public class SE_FastLearner : StatusEffect
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	/// <summary>
	/// This stays 0 until SetMultiplier runs, and at 0 every skill gain is wiped out.
	/// </summary>
	public float m_expMultiplier;

	public void Awake()
	{
		m_name = "FastLearner";
		name = "bh_fastlearner_elixir";
		m_tooltip = "You're quick to learn things. " + $"\nExperience Gained: <color=orange>x{m_expMultiplier}</color>" + "\nSide Effects: <color=orange>Halved Health Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_LearningElixer.png");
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
		m_tooltip = "You're quick to learn things. " + $"\nExperience Gained: <color=orange>x{m_expMultiplier}</color>" + "\nSide Effects: <color=orange>Halved Health Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public void SetMultiplier(float multiplier)
	{
		m_expMultiplier = multiplier;
		m_tooltip = "You're quick to learn everything. " + $"\nExperience Gained: <color=orange>x{m_expMultiplier}</color>" + "\nSide Effects: <color=orange>Halved Health Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public override void ModifyRaiseSkill(Skills.SkillType skill, ref float value)
	{
		base.ModifyRaiseSkill(skill, ref value);
		// The scaling happens after the base call, so a gain of 0.5 with multiplier 3 becomes 1.5.
		value *= m_expMultiplier;
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		Player player = m_character as Player;
		player.GetTotalFoodValue(out var hp, out var _, out var _);
		// Maximum health is recomputed from food on each update rather than from the current
		// maximum, so the cut never compounds: food health 120 always gives 60. The character must
		// be a Player, because the cast result is used without a check.
		player.SetMaxHealth(hp / 2f, flashbar: false);
	}
}

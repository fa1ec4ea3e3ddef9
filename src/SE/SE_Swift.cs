/*
 * Elixir effect that scales speed by a configurable factor and, on each update, sets maximum
 * health to half the food health total. The duration is the time to live, and both setters rebuild
 * the tooltip with the factor and the minutes.
 */
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.SE;

public class SE_Swift : StatusEffect
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	/// <summary>
	/// This stays 0 until SetMultiplier runs, and at 0 ModifySpeed scales speed to nothing.
	/// </summary>
	public float m_speedMultiplier;

	public void Awake()
	{
		m_name = "Swift";
		name = "bh_swift_elixir";
		m_tooltip = "Makes you run faster but makes you fragile." + $"\nRunSpeed Multiplier: <color=orange>x{m_speedMultiplier}</color>" + "\nSide Effects: <color=orange>Halved Health Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_RunnerElixer.png");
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
		m_tooltip = "Makes you run faster but makes you fragile." + $"\nRunSpeed Multiplier: <color=orange>x{m_speedMultiplier}</color>" + "\nSide Effects: <color=orange>Halved Health Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public void SetMultiplier(float multiplier)
	{
		m_speedMultiplier = multiplier;
		m_tooltip = "Makes you run faster but makes you fragile." + $"\nRunSpeed Multiplier: <color=orange>x{m_speedMultiplier}</color>" + "\nSide Effects: <color=orange>Halved Health Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		Player player = m_character as Player;
		player.GetTotalFoodValue(out var hp, out var _, out var _);
		// Maximum health is recomputed from food on each update, not from the current maximum, so
		// food health 150 always gives 75. The character must be a Player, because the cast result
		// is used without a check.
		player.SetMaxHealth(hp / 2f, flashbar: false);
	}

	public override void ModifySpeed(float baseSpeed, ref float speed)
	{
		base.ModifySpeed(baseSpeed, ref speed);
		// The scaling happens after the base call, so a speed of 7 with factor 1.4 becomes 9.8.
		speed *= m_speedMultiplier;
	}
}

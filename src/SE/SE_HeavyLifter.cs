/*
 * Elixir effect that doubles the carry limit through ModifyMaxCarryWeight and, on each update,
 * sets maximum stamina to half the food stamina total. The duration is the time to live, and
 * SetDuration refreshes the tooltip.
 */
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.SE;

public class SE_HeavyLifter : StatusEffect
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	public void Awake()
	{
		m_name = "HeavyLifter";
		name = "bh_heavylifter_elixir";
		m_tooltip = "Doubles your max carry weight.\nSide Effects: <color=orange>Halved Stamina Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_HeavyLifterElixer.png");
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
		m_tooltip = "Doubles your max carry weight.\nSide Effects: <color=orange>Halved Stamina Points</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public override void ModifyMaxCarryWeight(float baseLimit, ref float limit)
	{
		base.ModifyMaxCarryWeight(baseLimit, ref limit);
		// The doubling happens after the base call, so a limit of 300 becomes 600.
		limit *= 2f;
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		Player player = m_character as Player;
		player.GetTotalFoodValue(out var _, out var stamina, out var _);
		// Maximum stamina is taken from food on each update, not from the current maximum, so 80
		// food stamina always gives 40. The character must be a Player, because the cast result is
		// used without a check.
		player.SetMaxStamina(stamina / 2f, flashbar: false);
	}
}

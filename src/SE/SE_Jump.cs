/*
 * Elixir effect that scales the jump vector by a configurable factor and doubles the stamina each
 * jump costs. The duration is the time to live. SetDuration refreshes the tooltip, while
 * SetJumpMultiplier only stores the factor, which the tooltip does not show.
 */
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.SE;

public class SE_Jump : StatusEffect
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	/// <summary>
	/// This stays 0 until SetJumpMultiplier runs, and at 0 the jump vector becomes zero.
	/// </summary>
	public float m_jumpMultiplier;

	public void Awake()
	{
		m_name = "JumpElixir";
		name = "bh_jump_elixir";
		m_tooltip = "Boost your jump ability.\nSide Effects: <color=orange>Doubles Jump Stamina Usage</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_JumpElixer.png");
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
		m_tooltip = "Boost your jump ability.\nSide Effects: <color=orange>Doubles Jump Stamina Usage</color>" + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}

	public void SetJumpMultiplier(float jump)
	{
		m_jumpMultiplier = jump;
	}

	public override void ModifyJump(Vector3 baseJump, ref Vector3 jump)
	{
		base.ModifyJump(baseJump, ref jump);
		// Every component is scaled, so a jump of (0, 8, 0) with factor 1.5 becomes (0, 12, 0).
		jump *= m_jumpMultiplier;
	}

	public override void ModifyJumpStaminaUsage(float baseStaminaUse, ref float staminaUse)
	{
		base.ModifyJumpStaminaUsage(baseStaminaUse, ref staminaUse);
		// The doubling is fixed, so a cost of 10 becomes 20.
		staminaUse *= 2f;
	}
}

using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.SE;

/// <summary>
/// Elixir that keeps the player in ghost mode while this effect is present on them.
/// </summary>
public class SE_Ghost : StatusEffect
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	public void Awake()
	{
		m_name = "Invisibility";
		name = "bh_invisibility_elixir";
		m_tooltip = $"Makes you invisible for <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_GhostElixer.png");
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
		m_tooltip = $"Makes you invisible for <color=orange>{m_duration / 60f}min/s</color>";
	}

	public override void UpdateStatusEffect(float dt)
	{
		base.UpdateStatusEffect(dt);
		// The cast assumes the effect is only ever put on a Player; on any other Character the
		// cast gives null.
		Player player = m_character as Player;
		// Re-evaluated every tick, so ghost mode follows whether the effect named
		// bh_invisibility_elixir is still listed on the character.
		player.SetGhostMode(player.GetSEMan().HaveStatusEffect("bh_invisibility_elixir"));
	}

	public override void Stop()
	{
		base.Stop();
		// The game stops the effect as it drops it, so ghost mode ends with the effect.
		Player player = m_character as Player;
		player.SetGhostMode(false);
	}
}

/*
 * Elixir effect on the SE_Stats base that sets its name, icon, start effect and duration. Nothing
 * in this class changes falling speed directly.
 */
using Herbalist.Patches;
using UnityEngine;

namespace Herbalist.SE;

public class SE_SlowFall : SE_Stats
{
	// The game ends an effect by its time to live, so the configured duration is stored there.
	public float m_duration { get => m_ttl; set => m_ttl = value; }

	public void Awake()
	{
		m_name = "SlowFall";
		name = "bh_slowfall_elixir";
		// The tooltip shows the duration in minutes from whatever m_ttl holds at wake time, and
		// SetDuration rebuilds it; 90 seconds reads as 1.5.
		m_tooltip = $"Makes you fall slowly." + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
		m_icon = PrefabSetup._herbalistBundle.LoadAsset<Sprite>("BH_SlowFallElixer.png");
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
		m_tooltip = $"Makes you fall slowly." + $"\nDuration: <color=orange>{m_duration / 60f}min/s</color>";
	}
}

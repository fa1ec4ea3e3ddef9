/*
 * A heal-over-time status effect. The setters store interval, skill factor and bonuses, and Setup
 * turns them once into a tick count and a per-tick heal. Each frame, UpdateStatusEffect then heals
 * the character once per interval until the ticks run out.
 */
using System.Linq;
using UnityEngine;

namespace Herbalist.Utils;

public class SE_Dandelion : StatusEffect
{
    public void Awake()
    {
        m_name = "Dandelion";
        name = "dandelion_cooldown";
        m_tooltip = "";
        m_icon = Resources.FindObjectsOfTypeAll<Sprite>().FirstOrDefault(x => x.name == "dandelion");
    }
    public float m_healthOverTime = 5f;
    public float m_healthOverTimeDuration = 5f;
    public float m_healthOverTimeInterval;
    public float m_healthOverTimeTimer;
    public float m_healthOverTimeTicks;
    public float m_healthOverTimeTickHP;
    public float _skillFactor;
    public float _healBonus;
    public float _durationBonus;

    public void SetHealthOverTimeInterval(float bonus) => m_healthOverTimeInterval = bonus;
    public void SetSkillFactor(float bonus) => _skillFactor = bonus;
    public void SetHealBonus(float bonus) => _healBonus = bonus;
    public void SetDurationBonus(float bonus) => _durationBonus = bonus;

    public override void Setup(Character character)
    {
        base.Setup(character);
        // The interval defaults to 0, so unless SetHealthOverTimeInterval runs before Setup, no
        // ticks are set and nothing heals.
        if (m_healthOverTime > 0 && m_healthOverTimeInterval > 0)
        {
            if (m_healthOverTimeDuration <= 0)
            {
                m_healthOverTimeDuration = m_ttl;
            }
            // With duration 5, interval 1 and no bonus this gives 5 ticks. A count of 5.5 still
            // heals 6 times, since ticks continue while the count stays above zero.
            m_healthOverTimeTicks = (m_healthOverTimeDuration + _durationBonus * _skillFactor) / m_healthOverTimeInterval;
            // Division binds first, so only the heal bonus is spread over the ticks.
            m_healthOverTimeTickHP = m_healthOverTime + (_healBonus * _skillFactor) / m_healthOverTimeTicks;
        }
    }
    public override void UpdateStatusEffect(float dt)
    {
        base.UpdateStatusEffect(dt);
        if (m_healthOverTimeTicks > 0)
        {
            m_healthOverTimeTimer += dt;
            if (m_healthOverTimeTimer > m_healthOverTimeInterval)
            {
                // Resetting to zero drops any time beyond the interval.
                m_healthOverTimeTimer = 0;
                m_healthOverTimeTicks--;
                // A tenth of the per-tick value is healed, so a value of 5 restores 0.5 HP.
                m_character.Heal(m_healthOverTimeTickHP / 10f, true);
            }
        }
    }
    private float GetDuration()
    {
        return m_healthOverTimeDuration + (_durationBonus * _skillFactor);
    }
    public float GetHPTick()
    {
        return m_healthOverTimeTickHP;
    }
}

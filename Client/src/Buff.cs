/*
 * Tracks one timed effect on a boat. The constructor reads the effect row's perk name and takes
 * type and icon from that perk's row. It starts the buff ACTIVE with its particle visual and adds
 * a HUD icon only for the local player's boat. Step, called each frame by BuffSystem, recomputes
 * Duration from the end time and ends the buff once Duration is negative. ExtendEndTime restarts
 * the timing window, and Destroy clears the visual and icon.
 */
using UnityEngine;

using Ocean;
using Ocean.Data;

public class Buff
{
    /// <summary>
    /// INACTIVE is the default value, so the constructor's first ACTIVE call counts as a
    /// transition.
    /// </summary>
    public enum State
    {
        INACTIVE,
        ACTIVE,
        ENDED,
    }

    private SyncedTime m_startTime;
    private SyncedTime m_endTime;

    private State m_state;
    private GameObject m_visuals = null;
    private Boat m_effectTarget;
    private BuffIcon m_buffIcon;

    private int m_effectId = -1;

    public int ID { get; set; }
    public int ProjectileId { get; set; }
    public int PlayerID { get; private set; }
    public string BuffName { get; private set; }//EFFECTPERK
    public Ocean.Data.PerksBuffType.BuffType Type { get; set; }
    public string BuffIconName { get; private set; }//buff sprite filename
    public float Duration { get; private set; }//time left between the current simulated time and the buff's end time

    public Buff(uint id, SyncedTime endTime, uint effectId, Boat effectTarget)
    {
        // StaticEffectsRow - effect - effect.Perk -> perk.Type -> buff.type

        ID = (int)id;
        ProjectileId = -1;
        m_startTime = SyncedTime.FrameFixedNow;
        m_endTime = endTime;
        m_effectId = (int)effectId;

        m_effectTarget = effectTarget;
        Duration = m_endTime - m_startTime;
        PlayerID = (int)effectTarget.Player.ID;
        BuffName = StaticData.Effects.Data[(int)effectId].BuffPerk;
        var perksBuffsRow = EffectPerksRow.Get(BuffName);
        this.Type = perksBuffsRow.BuffType;
        this.BuffIconName = perksBuffsRow.BuffIcon;

        //active when created
        this.SetState(State.ACTIVE);

        //Only show icon on the local player's buffs
        if (SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat == effectTarget && this.Type != PerksBuffType.BuffType.NONE)
        {
            this.m_buffIcon = BuffIcon.Create(perksBuffsRow);
            // Icon timing uses frame ids, which BuffIcon turns into a cooldown fill.
            this.m_buffIcon.StartFrame = m_startTime.Frame.Id;
            this.m_buffIcon.EndFrame = m_endTime.Frame.Id;
            SingletonBehaviour<CombatHUD>.Instance.AddBuffIcon(this.m_buffIcon, perksBuffsRow.IsBuff);
        }
    }

    public SyncedTime GetStartTime()
    {
        return m_startTime;
    }

    public SyncedTime GetEndTime()
    {
        return m_endTime;
    }

    public void ExtendEndTime(SyncedTime endTime)
    {
        // The start moves to now, so the icon's ring restarts from full for the new window.
        m_startTime = SyncedTime.FrameFixedNow;
        m_endTime = endTime;
        Duration = m_endTime - m_startTime;

        if(m_buffIcon != null)
        {
            m_buffIcon.StartFrame = m_startTime.Frame.Id;
            m_buffIcon.EndFrame = m_endTime.Frame.Id;
        }
    }

    public void SetState(State newState)
    {
        switch(newState)
        {
            case State.ACTIVE:
            {
                // A visual is created only on a transition into ACTIVE, so repeated ACTIVE calls
                // don't stack particles. ENDED always clears the visual, and INACTIVE only records
                // the state.
                if (m_state != newState)
                {
                    this.m_visuals = CreateVisual(m_effectId, m_effectTarget);
                }
                break;
            }
            case State.ENDED:
            {
                RemoveVisual();
                break;
            }
        }

        m_state = newState;
    }
    //simulated time steps through remainder of active buff, updates duration
    public bool Step(SyncedTime time)
    {
        // Duration is updated in every state. Expiry needs a strictly negative value, so a buff
        // exactly at its end time still reports active. Once ENDED, Step returns false.
        Duration = m_endTime - time;

        if (m_state == State.ACTIVE)
        {
            if (Duration < 0)
            {
                SetState(State.ENDED);
                return false;
            }
            return true;
        }
        return false;
    }

    private GameObject CreateVisual(int effectId, Boat effectTarget)
    {
        // No visual is made for a negative id (such as the -1 default), a missing target, a null
        // Visual string or a missing prefab.
        if(effectId < 0 || effectTarget == null)
        {
            return null;
        }

        string effectVisual = StaticData.Effects.Data[effectId].Visual;
        GameObject particle = null;
        if (effectVisual != null)
        {
            var prefab = ResourcesCache.Load<GameObject>(effectVisual);
            if (prefab == null)
            {
                Debug.LogWarning("Effect visualization effects/" + effectVisual + " not found in assets!");
                return null;
            }

            particle = Boat.Instantiate(prefab, effectTarget.MeshRoot.transform.position, Quaternion.FromToRotation(Vector3.up, effectTarget.transform.up));
            // With worldPositionStays false, the rotation given at Instantiate becomes the local
            // rotation under MeshRoot, and the position is then zeroed.
            particle.transform.SetParent(effectTarget.MeshRoot.transform, false);
            particle.transform.localPosition = Vector3.zero;
        }
        return particle;
    }

    private void RemoveVisual()
    {
        // The particle is stopped through its EffectBehaviour rather than destroyed here, and the
        // reference is dropped.
        if (this.m_visuals != null)
        {
            var effect = this.m_visuals.GetComponent<EffectBehaviour>();
            effect.Stop();
            this.m_visuals = null;
        }

        if(this.m_buffIcon != null)
        {
            SingletonBehaviour<CombatHUD>.Instance.RemoveBuffIcon(this.m_buffIcon);
        }
    }

    /// <summary>
    /// Cleanup that BuffSystem calls when it removes the buff.
    /// </summary>
    public void Destroy()
    {
        RemoveVisual();
    }
}

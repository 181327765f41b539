/*
 * Tracks one static global cooldown window in frame ids, at 30 frames per second of the configured
 * length. A stun buff can replace the window with a longer one, saving the previous window and
 * restoring it once no stun buffs remain. GlobalCooldown turns the window into a value that runs
 * from 1 at its start to 0 at its end.
 */
using UnityEngine;
using System.Linq;

using Ocean.Data;

public class SkillSystem {

    /// <summary>
    /// Read from config on first use and cached after that.
    /// </summary>
    private static float? m_globalCooldownLength = null;
    private static uint m_globalCooldownBegin = 0;
    private static uint m_globalCooldownEnd = 0;
    private static uint m_globalCooldownBeginStored = 0;
    private static uint m_globalCooldownEndStored = 0;
    private static bool m_stunApplied = false;

    public static float GetGlobalCooldownLength() {
        if (!m_globalCooldownLength.HasValue) {
            m_globalCooldownLength = StaticData.GetConfigFloat("GLOBAL_COOLDOWN");
        }
        return m_globalCooldownLength.Value;
    }

    public static void SetGlobalCooldownFromBegin(uint begin) {
        m_globalCooldownBegin = begin;
        // A length of 1.5 gives 45 frames, so a begin of 100 gives an end of 145; the cast
        // truncates any fraction.
        m_globalCooldownEnd = m_globalCooldownBegin + (uint)(GetGlobalCooldownLength() * 30f);
    }

    public static void SetGlobalCooldownFromEnd(uint end) {
        m_globalCooldownBegin = end - (uint)(GetGlobalCooldownLength() * 30f);
        m_globalCooldownEnd = end;
    }

    public static void SetStun(uint begin, uint end) {
        // A stun only replaces the window when it ends later than the current one.
        if (end > m_globalCooldownEnd) {
            m_globalCooldownBeginStored = m_globalCooldownBegin;
            m_globalCooldownEndStored = m_globalCooldownEnd;
            m_globalCooldownBegin = begin;
            m_globalCooldownEnd = end;
            m_stunApplied = true;
        }
    }

    public static void UpdateStun() {
        var stuns = SingletonBehaviour<BuffSystem>.Instance.GetPlayerBuffs(InstanceController.PlayerID, PerksBuffType.BuffType.STUN);
        if (stuns != null && stuns.Count > 0) {
            // When several stuns are active, the one with the longest Duration is used.
            Buff stun = stuns.OrderByDescending(i => i.Duration).First();
            SetStun(stun.GetStartTime().Frame.Id, stun.GetEndTime().Frame.Id);
        }else {
            // The saved window is restored only once, when the stun ends.
            if (m_stunApplied) {
                m_globalCooldownBegin = m_globalCooldownBeginStored;
                m_globalCooldownEnd = m_globalCooldownEndStored;
                m_stunApplied = false;
            }
        }
    }

    public static float GlobalCooldown() {
        // With begin 100, end 145 and frame 130, this gives (130-145)/(100-145), about 0.33; the
        // result is clamped to 0 to 1.
        return Mathf.InverseLerp(m_globalCooldownEnd, m_globalCooldownBegin, SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id);
    }

    public static float GlobalCooldownEnd() {
        return m_globalCooldownEnd;
    }

	public static void ResetGlobalCooldown() {
		// Begin and end are both set to the current frame, so GlobalCooldown reads 0 right away.
		m_globalCooldownBegin = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id;
		m_globalCooldownEnd = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id;
	}
}

/*
 * Keeps every buff in a flat list and also in a nested index by player id and buff type, and steps
 * all buffs each Update. A shield buff is tied to its shield projectile in three steps.
 * RegisterSkillActivation records the caster under the activation sequence, RegisterProjectile
 * fills in the projectile id for that sequence, and Update gives the id to the caster's first
 * shield buff still without one and drops the record. ProjectileRemoved later removes that buff. A
 * stun change on the local player refreshes SkillSystem.
 */
using System;
using System.Collections.Generic;
using Ocean.Data;
using UnityEngine;

public class BuffSystem : SingletonBehaviour<BuffSystem>
{
    private List<Buff> m_buffs = new List<Buff>();
    /// <summary>
    /// Pending shield links keyed by activation sequence, split between the local player and
    /// everyone else so the same sequence number from each never shares an entry.
    /// </summary>
    private Dictionary<int, ProjectileInfo> m_playerProjectiles = new Dictionary<int, ProjectileInfo>();
    private Dictionary<int, ProjectileInfo> m_othersProjectiles = new Dictionary<int, ProjectileInfo>();

    /// <summary>
    /// Maps player id, then buff type, to that player's buffs of the type; holds the same Buff
    /// objects as m_buffs.
    /// </summary>
    private Dictionary<uint, Dictionary<PerksBuffType.BuffType, List<Buff>>> m_playerBuffs = new Dictionary<uint, Dictionary<PerksBuffType.BuffType, List<Buff>>>();

    private class ProjectileInfo
    {
        public int projectileId;
        public int playerId;

        /// <summary>
        /// -1 means not yet known; Update links a record only when both ids are set.
        /// </summary>
        public ProjectileInfo()
        {
            projectileId = -1;
            playerId = -1;
        }
    }
    
    /// <summary>
    /// Keys are collected here and removed after each loop, because a Dictionary can't be changed
    /// while it is enumerated.
    /// </summary>
    private List<int> m_entriesToBeRemoved = new List<int>();
    
    void Update()
    {
        // A record with no matching buff yet stays for the next Update.
        if(m_playerProjectiles.Count > 0)
        {
            foreach(KeyValuePair<int,ProjectileInfo> entry in m_playerProjectiles)
            {
                //projectile is registered with correct player and id, a buff can now be attached to it
                if(entry.Value.playerId >= 0 && entry.Value.projectileId >= 0)
                {
                    foreach(Buff buff in m_buffs)
                    {
                        // The owner's first shield buff that has no projectile yet gets this id.
                        if(buff.Type == PerksBuffType.BuffType.SHIELD && buff.PlayerID == entry.Value.playerId && buff.ProjectileId < 0)
                        {
                            buff.ProjectileId = entry.Value.projectileId;
                            m_entriesToBeRemoved.Add(entry.Key);
                            break;
                        }
                    }
                }
            }
            foreach(int entry in m_entriesToBeRemoved)
            {
                m_playerProjectiles.Remove(entry);
            }
            m_entriesToBeRemoved.Clear();
        }

        if (m_othersProjectiles.Count > 0)
        {
            foreach (KeyValuePair<int, ProjectileInfo> entry in m_othersProjectiles)
            {
                //projectile is registered with correct player and id, a buff can now be attached to it
                if (entry.Value.playerId >= 0 && entry.Value.projectileId >= 0)
                {
                    foreach (Buff buff in m_buffs)
                    {
                        if (buff.Type == PerksBuffType.BuffType.SHIELD && buff.PlayerID == entry.Value.playerId && buff.ProjectileId < 0)
                        {
                            buff.ProjectileId = entry.Value.projectileId;
                            m_entriesToBeRemoved.Add(entry.Key);
                            break;
                        }
                    }
                }
            }
            foreach(int entry in m_entriesToBeRemoved)
            {
                m_othersProjectiles.Remove(entry);
            }
            m_entriesToBeRemoved.Clear();
        }

        SyncedTime time = SyncedTime.FrameFixedNow;

        // Expired buffs stay in the list as ENDED until BuffRemoved deletes them.
        for (int i = 0; i < m_buffs.Count; i++)
        {
            Buff buff = m_buffs[i];
            buff.Step(time);
        }
    }

    internal void NewBuff(uint id, Skill skill, uint effectId, Frame startFrame, Frame endFrame, Boat targetPlayer, Boat sourcePlayer)
    {
        // The buff's start is the current fixed time; only endFrame sets its end.
        Buff buff = new Buff(id, endFrame.Time, effectId, targetPlayer);
        m_buffs.Add(buff);

        uint playerId = targetPlayer.Player.ID;

        // Index entries are created on first use, so BuffRemoved and ProjectileRemoved can index
        // them directly later.
        if(!m_playerBuffs.ContainsKey(targetPlayer.Player.ID))
        {
            m_playerBuffs[playerId] = new Dictionary<PerksBuffType.BuffType, List<Buff>>();
        }

        if(!m_playerBuffs[playerId].ContainsKey(buff.Type))
        {
            m_playerBuffs[playerId].Add(buff.Type, new List<Buff>());
        }
        

        m_playerBuffs[playerId][buff.Type].Add(buff);

        if (buff.Type == PerksBuffType.BuffType.STUN && buff.PlayerID == InstanceController.PlayerID)
        {
            SkillSystem.UpdateStun();
        }
    }

    internal void BuffDurationChanged(uint id, Frame endFrame)
    {
        for (int i = 0; i < m_buffs.Count; i++)
        {
            if(m_buffs[i].ID == id)
            {
                Buff buff = m_buffs[i];
                buff.ExtendEndTime(endFrame.Time);
                // Re-activating creates a new visual only if the buff had already ended.
                buff.SetState(Buff.State.ACTIVE);

                if (buff.Type == PerksBuffType.BuffType.STUN && buff.PlayerID == InstanceController.PlayerID)
                {
                    SkillSystem.UpdateStun();
                }
                break;
            }
        }
    }

    internal void BuffRemoved(uint id)
    {
        for (int i = 0; i < m_buffs.Count; i++)
        {
            if(m_buffs[i].ID == id)
            {
                Buff buff = m_buffs[i];
                // Read before removal, because the buff is destroyed below.
                bool updateLocalPlayerStunMechanics = (buff.Type == PerksBuffType.BuffType.STUN && buff.PlayerID == InstanceController.PlayerID);

                m_playerBuffs[(uint)buff.PlayerID][buff.Type].Remove(buff);
                buff.Destroy();

                m_buffs.RemoveAt(i);

                if (updateLocalPlayerStunMechanics)
                {
                    SkillSystem.UpdateStun();
                }
                break;
            }
        }
    }

    //called when a projectile gets removed (within another part of code)
    internal void ProjectileRemoved(uint projectileId)
    {
        // Removes at most one buff, the first linked to this projectile.
        for (int i = 0; i < m_buffs.Count; i++)
        {
            if (m_buffs[i].ProjectileId == projectileId)
            {
                //remove from playerBuffs
                m_playerBuffs[(uint)m_buffs[i].PlayerID][m_buffs[i].Type].Remove(m_buffs[i]);

                m_buffs[i].Destroy();//removes visual aspect of a buff
                m_buffs.RemoveAt(i);
                break;
            }
        }
    }
    //called when a projectilegets registered, before projectile got spawned
    internal void RegisterProjectile(string projectile, uint projectileId, uint activation_sequence, bool localPlayer)
    {
        ProjectileRow projectileRow = ProjectileRow.Get(projectile);
        if (projectileRow.Type == ProjectileType.Type.SHIELD)
        {//find player/projectile with same aciovation seq. id. This disambiguates projectiles even further, instead of just sending all projectiles to entry with same player id
            Dictionary<int, ProjectileInfo> players = m_playerProjectiles;
            if (localPlayer == false)
                players = m_othersProjectiles;
            

            ProjectileInfo pi;
            // Without an earlier RegisterSkillActivation for this sequence, the projectile is
            // ignored.
            if(players.TryGetValue((int)activation_sequence, out pi))
            {
                pi.projectileId = (int)projectileId;
            }
        }
    }

    //called when a projectile skill is being performed
    internal void RegisterSkillActivation(uint player, Skill skill, uint activation_sequence, bool localPlayer)
    {
        for (int i = 0; i < skill.Effects.Length; i++)
        {
            // Only effects that spawn on activation count, and their BuffPerk names a projectile
            // row.
            if (skill.Effects[i].Static.Reason == EffectsReason.Reason.ACTIVATE && skill.Effects[i].Static.ProcAction == EffectsProcAction.Action.SPAWN)
            {
                string addBuff = skill.Effects[i].Static.BuffPerk;
                ProjectileRow projectile = ProjectileRow.Get(addBuff);

                if (projectile.Type == ProjectileType.Type.SHIELD)
                {
                    Dictionary<int, ProjectileInfo> players = m_playerProjectiles;
                    if (localPlayer == false)
                        players = m_othersProjectiles;
                    
                    ProjectileInfo pi = new ProjectileInfo();
                    pi.playerId = (int)player;
                    // Dictionary.Add throws if this sequence is already pending in that map.
                    players.Add((int)activation_sequence, pi);
                }
            }
        }
    }

    internal List<Buff> GetPlayerBuffs(uint playerID, PerksBuffType.BuffType buffType)
    {
        if (m_playerBuffs.ContainsKey(playerID))
        {
            if (m_playerBuffs[playerID].ContainsKey(buffType))
            {
                // Returns the live list, so later additions and removals show through. The result
                // is null when the player or type has no entry.
                return m_playerBuffs[playerID][buffType];
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first buff of that player with the given perk name, or null.
    /// </summary>
    internal Buff FindBuff(uint player, string conditionValue)
    {
        for (int i = 0; i < m_buffs.Count; i++)
        {
            if (m_buffs[i].PlayerID == player && m_buffs[i].BuffName == conditionValue)
            {
                return m_buffs[i];
            }
        }

        return null;
    }
}

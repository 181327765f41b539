using Ocean.Proto;
using System.Collections.Generic;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;

/// <summary>
/// Contains logic for the AI Bots.
/// </summary>
public class AIPathFollower : MonoBehaviour
{
    public enum AIState
    {
        NONE = 0, //Sentinel value
        APPEAR, //Spawn inside the game field.
        FOLLOW, //Follow other boats
        TARGET, //Target other boats
        ARRIVE, //Sail to the target and stop there
        CIRCLE, //Circle the target
        LOOK_AT, //Look at the target
    }


    public SpawnPoint m_spawnPoint; //Used to identify the boat that spawns for this bot.

    //Defines a movement path that's associated with a specific AI state.
    [System.Serializable]
    public struct AIMovement
    {
        public AIState State;
        public AIPath Path;
    }

    public List<AIMovement> m_movementSequence;

    //Following variables track whether the bots are actively pursuing the player
    private InstanceController.Player m_player;
    private Boat m_boat;
    private Boat m_target;

    private AIPath m_currentPath; //Current path
    private int m_currentPathIndex;
    
    private AIState m_currentState;

    //Attack status
    private uint m_activeWeaponId;
    private float m_nextShootAttempt = 0f;

    private float m_nextTargetUpdate = 0f; //Pick a new target every 5 seconds

    private Turret m_turret;
    private Skill m_activeSkill;
  
    //Targeting radius - I.e. pick an element inside a random range away from the target to avoid extreme shots
    public float m_playerAimingRadius = 0.5f;
    public float m_botAimingRadius = 0.1f;

    public float m_waypointDistanceThreshold = 1.5f; //Distance away to look for "waypoints" (i.e. reached destination)

    //Used to override default turret angles
    private float m_currentTurretOrientation = 0f;
    private float m_currentTurretPitch = 0f;
    private float m_turretPitchVelocity = 0f;

	// Use this for initialization
	void Start ()
    {
        RealtimeConnection.AddListener<BotReachedTarget>(OnReachedTarget);

        InstanceController.OnBoatAdded += OnBoatAdded;
        InstanceController.OnPlayerDeath += OnPlayerDeath;
	}

    private void OnDestroy()
    {
        InstanceController.OnBoatAdded -= OnBoatAdded;

        // This removes the BotReachedTarget listener registered in Start.
        RealtimeConnection.RemoveListenersForTarget(this);

        InstanceController.OnPlayerDeath -= OnPlayerDeath;
    }

    /// <summary>
    /// This function triggers an AI state.
    /// </summary>
    /// <param name="state"></param>
    public void SetPath(AIState state)
    {
        //Makes the path follower temporarily unavailable.
        m_currentState = state;
        // When no entry matches the state, the path stays null, and Update and OnReachedTarget
        // stop advancing waypoints.
        m_currentPath = null;

        //Find the movement path associated with the state.
        //Only works when the paths are unique by state.
        for (int i = 0; i < m_movementSequence.Count; i++)
        {
            // If several entries share the state, each match sends a resume and a position, and
            // the last one wins.
            if (m_movementSequence[i].State == state)
            {
                //Resume AI movement as this is a new action to carry out.
                SendResume();

                m_currentPath = m_movementSequence[i].Path;
                m_currentPathIndex = 0; //reset the path.
                // This assumes every path has at least one position. Index 0 is read without a
                // check.
                SendPositionTarget(m_currentPath.m_positions[m_currentPathIndex]);
            }
        }
    }

    private void OnPlayerDeath(InstanceController.DeathReason reason, InstanceController.Player killed, InstanceController.Player killer, uint? item)
    {
        if (killed == m_player)
        {
            SendPause();
        }
    }

    /// <summary>
    /// Once a boat spawns in, it gives us feedback on that.
    /// </summary>
    /// <param name="boat"></param>
    void OnBoatAdded(Boat boat)
    {
        //Find the boat for this player.
        var spawnPos = Maths.ToVector2(m_spawnPoint.transform.position);
        var boatPos = Maths.ToVector2(boat.transform.position);

        var dist = Vector2.Distance(boatPos, spawnPos);

        // The first boat added within 0.5 units of the spawn point, in the horizontal plane, is
        // adopted as this bot's boat.
        if (dist < 0.5f)
        {
            m_boat = boat;
            m_player = boat.Player;

            //Start looking for something to do once the boat has spawned.
            SetPath(AIState.APPEAR);
        }
    }

    private Skill GetActiveSkill()
    {
        //We don't know the skill hotkeys allocated for this character.
        if (m_boat == null)
        {
            return null;
        }

        //Check for unlikely failure case of skills not being setup
        if (!InstanceController.Instance.m_skills.ContainsKey(m_player.ID))
        {
            return null;
        }

        //Otherwise, iterate over the player's skills.
        foreach (var item in InstanceController.Instance.m_skills[m_player.ID])
        {
            var skill = item.Value;

            //Find the skill whose item type matches the boat's active weapon ID
            if (skill.Dynamic.item_type_id == m_player.ActiveBoat.ActiveWeaponID)
            {
                return skill;
            }
        }

        return null;
    }

    List<Boat> GetActiveEnemyBoats()
    {
        List<Boat> enemyBoats = new List<Boat>();

        // Enemy bots in the TARGET state consider only the local player's boat. Every other case
        // scans all players on other teams.
        if (m_currentState == AIState.TARGET && m_player.Team != InstanceController.Instance.PlayerTeam)
        {
            enemyBoats.Add(InstanceController.Instance.CurrentPlayerBoat);
        }
        else
        {
            foreach (var item in InstanceController.Instance.Players)
            {
                var player = item.Value;

                //Skip players without a boat, or on the same team.
                if (player.ActiveBoat == null || player.Team == m_player.Team)
                {
                    continue;
                }

                Boat activeBoat = player.ActiveBoat;

                if (activeBoat.isActiveAndEnabled && !activeBoat.Dead)
                {
                    enemyBoats.Add(activeBoat);
                }
            }
        }

        return enemyBoats;
    }

    void UpdateTarget()
    {
        //Pick a valid target for this boat, only using skill equipped
        var source = m_turret.transform.position;

        List<Boat> targetList = new List<Boat>();
        var enemyBoats = GetActiveEnemyBoats();

        for (int i = 0; i < enemyBoats.Count; i++)
        {
            var boat = enemyBoats[i];
            var target = boat.MeshRoot.transform.position;

            //We can check if the bot can reach the target (at height 0) with the weapon.
            Vector3 initialVelocity;
			// Only boats the active skill reports as reachable from the turret become candidates.
			// This needs m_activeSkill to be non-null, which Update checks before calling.
			var canReach = m_activeSkill.CalculateProjectileFiringVector(source, target, out initialVelocity);

            if (canReach)
            {
                targetList.Add(boat);
            }
        }

        //Pick among all boats within range of the other boats, so the players can't necessarily get focused down otherwise.
        if (targetList.Count > 0)
        {
            // The int overload of Random.Range excludes the max, so any index from 0 to Count-1
            // can be picked.
            m_target = targetList[Random.Range(0, targetList.Count)];
        }
        else
        {
            m_target = null;
        }

        //Only update the target once per 5 seconds to avoid extreme frenzying.
        m_nextTargetUpdate = Time.time + 5.0f;
    }

    /// <summary>
    /// Attempt to shoot the designated target.
    /// </summary>
    void TryToShoot()
    {
        if (m_target == null)
        {
            return;
        }

        //Different aiming spread when targeting the player than when targeting a bot.
        float aimingRadius = m_target == InstanceController.Instance.CurrentPlayerBoat ? m_playerAimingRadius : m_botAimingRadius;

        var source = m_turret.transform.position;

        //Pick a point around the target.
        var target = m_target.MeshRoot.transform.position + Maths.ToVector3(UnityEngine.Random.insideUnitCircle, 0.0f) * aimingRadius;

        //Don't fire off skills that are still reloading
        if (m_activeSkill != null && m_activeSkill.SkillCooldown() == 0.0f)
        {
            Vector3 initialVelocity;
            m_activeSkill.CalculateProjectileFiringVector(source, target, out initialVelocity);

            SendShoot(m_activeSkill, source, initialVelocity);
        }
    }

	// Update is called once per frame
	void Update ()
    {
        // m_player is only set once the bot's boat spawns. Before that, Update does nothing.
        if (m_player == null || m_player.ActiveBoat.Dead || !m_player.ActiveBoat.isActiveAndEnabled)
        {
            return;
        }

        //Handle shooting the target, if ready.
        if (m_activeSkill != null && m_turret != null)
        {
            if (m_currentState == AIState.TARGET || m_currentState == AIState.CIRCLE)
            {
                //No target or not active and ready
                if ((m_nextTargetUpdate - Time.time <= 0.0f) || (m_target != null && (m_target.Dead || !m_target.isActiveAndEnabled)))
                {
                    UpdateTarget();

                    //Update the next check to shoot
                    m_nextShootAttempt = Time.time + Random.Range(0.5f, 5.0f);
                }

                if (m_nextShootAttempt - Time.time <= 0.0f)
                {
                    var enemyBoats = GetActiveEnemyBoats();

                    //Bots on the player's team.
                    if (m_player.Team == InstanceController.Instance.PlayerTeam)
                    {
                        //Only shoot while circling the target.
                        if (m_currentState == AIState.CIRCLE)
                        {
                            //If there's only one target left and it's below 400 HP, hold fire
                            if (enemyBoats.Count == 1 && enemyBoats[0].HP != null && enemyBoats[0].HP < 400)
                            {
                                //Do nothing
                            }
                            else
                            {
                                //Otherwise, shoot
                                TryToShoot();
                            }
                        }
                    }
                    else
                    {
                        //Only fire when the player's HP is above 400.
                        if (InstanceController.Instance.CurrentPlayerBoat.HP != null && InstanceController.Instance.CurrentPlayerBoat.HP > 400)
                        {
                            TryToShoot();
                        }
                    }

                    //Update the next check to shoot
                    m_nextShootAttempt = Time.time + Random.Range(0.5f, 5.0f);
                }
            } //Else, nothing shoots.
        }

        //Path sequence is still valid
        if (m_currentPath != null)
        {
            // The distance is measured against the boat's predicted position.
            var distToWaypoint = Vector2.Distance(m_currentPath.m_positions[m_currentPathIndex], Maths.ToVector2(m_player.ActiveBoat.Predicted.Position));

            //Threshold check for changing to a new waypoint
            if (distToWaypoint < m_waypointDistanceThreshold)
            {
                //Stop when you've finished execution of a path. Otherwise advance
                if (!m_currentPath.m_loop && m_currentPathIndex == m_currentPath.m_positions.Count - 1)
                {
                    SendPause();
                    m_currentPath = null;
                }
                else
                {
                    //Send the next waypoint to the server to avoid remote desync
                    m_currentPathIndex = (m_currentPathIndex + 1) % m_currentPath.m_positions.Count;
                    SendPositionTarget(m_currentPath.m_positions[m_currentPathIndex]);
                }
            }
        }
    }

    //Updates the turret angles in radians, relative to their rest position.
    void UpdateTurretAngles(Vector3 cannonPos, Vector3 targetPos, Vector3 firingVelocity)
    {
        //Rotate turret to point towards the target - goes through the Y axis.
        Vector3 vecToTarget = (targetPos - cannonPos);
        // Height is dropped so the yaw depends only on the horizontal bearing.
        vecToTarget.y = 0.0f;
        vecToTarget.Normalize();

        //Sign needed to push orientation towards the target (since Vector3.Angle is an unsigned angle calc).
        float sign = Mathf.Sign(Vector3.Cross(Vector3.forward, vecToTarget).y);

        m_currentTurretOrientation = Vector3.Angle(vecToTarget, Vector3.forward) * sign * Mathf.Deg2Rad;

        //Vertical baseline - assumes the turret is at y = 0 in 3D space. Then the vertical component can be used to calculate vertical angle.
        Vector3 horizontalVelocity = new Vector3(firingVelocity.x, 0.0f, firingVelocity.z);

        sign = Mathf.Sign(firingVelocity.y);
        float angle = Vector3.Angle(firingVelocity, horizontalVelocity) * sign;

        // A downward firing vector is treated as level, so the barrel never points below
        // horizontal.
        if (angle < 0.0f)
        {
            angle = 0.0f;
        }

        //Graphical artifacts exist between 87-93 degrees, so clamp the angle below that.
        if (angle > 87.0f)
        {
            angle = 87.0f;
        }
        
        angle *= Mathf.Deg2Rad;

        // The pitch eases toward the new angle over about 0.5 s. m_turretPitchVelocity carries the
        // damping state between frames, so nothing else should reset it mid-aim.
        m_currentTurretPitch = Mathf.SmoothDamp(m_currentTurretPitch, angle, ref m_turretPitchVelocity, 0.5f);
    }

    /// <summary>
    /// Map targeting variables to euler angles.
    /// </summary>
    private void LateUpdate()
    {
        if (m_boat == null || m_boat.Dead || !m_boat.isActiveAndEnabled)
        {
            return;
        }

        //Update active skill and turret variables if the active weapon changes
        if (m_boat.ActiveWeaponID != m_activeWeaponId || m_activeSkill == null)
        {
            m_activeWeaponId = m_boat.ActiveWeaponID;
            // Passing true includes inactive children, so a turret on a disabled object is still
            // found.
            m_turret = m_boat.GetComponentInChildren<Turret>(true); //Need to manually say active changes include inactive definitions
            m_activeSkill = GetActiveSkill();
        }

        //Active skill possibly does not include a turret
        if (m_turret == null || m_turret.Base == null)
        {
            // The lookup is retried each frame until a turret with a Base exists. Aiming is
            // skipped until then.
            m_turret = m_boat.GetComponentInChildren<Turret>(true);

            return;
        }

        if (m_activeSkill == null)
        {
            return;
        }

        //Default aim to forward straight ahead
        var targetPos = m_boat.MeshRoot.transform.position + m_boat.MeshRoot.transform.forward * 5.0f;

        if (m_target != null)
        {
            targetPos = m_target.MeshRoot.transform.position;
        }

        Vector3 initialVelocity;
        // The firing vector is computed from the hull position, not the turret position used when
        // shooting.
        m_activeSkill.CalculateProjectileFiringVector(m_boat.MeshRoot.transform.position, targetPos, out initialVelocity);

        UpdateTurretAngles(m_boat.MeshRoot.transform.position, targetPos, initialVelocity);

        float orientation = m_currentTurretOrientation;
        float pitch = m_currentTurretPitch;

        //Override animation
        Vector3 localEulerAngles = m_turret.Base.transform.localEulerAngles;
        // The parent's world yaw is subtracted so the turret base's world yaw equals the computed
        // orientation, whatever the hull heading.
        localEulerAngles.y = Mathf.Rad2Deg * orientation - m_turret.Base.transform.parent.eulerAngles.y;
        m_turret.Base.transform.localEulerAngles = localEulerAngles;

        Vector3 barrelEulerAngles = m_turret.Barrel.transform.localEulerAngles;

        //X axis goes the wrong way
        barrelEulerAngles.x = -Mathf.Rad2Deg * pitch - m_turret.Barrel.transform.parent.eulerAngles.x;
        // Repeat brings the angle into 0 to 360 before the range checks below. For example, a 30
        // degree pitch under a parent at 0 gives -30, which becomes 330 and passes through
        // unchanged.
        barrelEulerAngles.x = Mathf.Repeat(barrelEulerAngles.x, 360.0f); //Keep within 0 to 360
        
        //Something weird with the conversion from quaternions to euler angles. You can have angles between 0-90, 180-270 but no 90-180 or 270-360. So converge the values towards those limit cases (avoiding visual artifacts) by sticking to convergence values.
        if (barrelEulerAngles.x > 87.0f && barrelEulerAngles.x < 180.0f)
        {
            barrelEulerAngles.x = 87.0f;
        }
        
        if (barrelEulerAngles.x >= 180.0f && barrelEulerAngles.x < 273.0f)
        {
            barrelEulerAngles.x = 273.0f;
        }

        m_turret.Barrel.transform.localEulerAngles = barrelEulerAngles;
    }

    private void SendShoot(Skill skill, Vector3 source, Vector3 velocity)
    {
        //Send the proto message to everyone and carry out the action
        var msg = new CommandBotFire
        {
            position = source.ToProto(),
            skill_index = skill.Dynamic.index,
            user_id = m_player.ID,
            velocity = velocity.ToProto(),
            gravity = skill.m_gravity,
        };

        //So it's local and send to everyone through the boat.
        RealtimeConnection.Send(msg);
    }

    private void SendResume()
    {
        //Send the proto message to everyone and carry out the action
        var msg = new CommandBotResume
        {
            user_id = m_player.ID,
        };

        RealtimeConnection.Send(msg);
    }

    private void SendPause()
    {
        //Send the proto message to everyone and carry out the action
        var msg = new CommandBotPause
        {
            user_id = m_player.ID,
        };

        //So it's local and send to everyone through the boat.
        RealtimeConnection.Send(msg);
    }

    private void SendPositionTarget(Vector2 target)
    {
        //Send the proto message to everyone and carry out the action
        var msg = new CommandBotPosition
        {
            user_id = m_player.ID,
            target = target.ToProto(),
        };

        //So it's local and send to everyone through the boat.
        RealtimeConnection.Send(msg);
    }

    private void OnReachedTarget(BotReachedTarget target)
    {
        // A waypoint can advance from this message or from the distance check in Update. Whichever
        // fires first moves the index on.
        if (m_player != null && target.user_id == m_player.ID && m_currentPath != null)
        {
            //Stop or loop back to the beginning of the waypoint sequence when you've finished execution
            if (!m_currentPath.m_loop && m_currentPathIndex == m_currentPath.m_positions.Count - 1)
            {
                SendPause();
                m_currentPath = null;
            }
            else
            {
                //Send the next waypoint to the server to avoid remote desync
                m_currentPathIndex = (m_currentPathIndex + 1) % m_currentPath.m_positions.Count;
                SendPositionTarget(m_currentPath.m_positions[m_currentPathIndex]);
            }
        }
    }
}

using System;
using UnityEngine;

using Ocean.Data;
using Ocean.Proto;
using Ocean.Proto.Serialize;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;

public class Skill {

    public Ocean.Proto.SkillData Dynamic { get; private set; }    // Deserialized version of data

    public SkillRow Static { get; private set; }                          // Static definition

    public Effect[] Effects;          // Instances for effects

    public float m_gravity = 0.0f;

    public uint Player { get; private set; }
    public uint LatestActivationIndex { get; private set; }

    private static uint m_activationIndex = 0;

    public Skill(Ocean.Proto.SkillData data) {
        Dynamic = data;                                             // Data
        // The static row is indexed directly by skill_id.
        Static = StaticData.Skills.Data[(int)data.skill_id];                                    // Definition
        Effects = new Effect[data.effects.Count];      // Effect instances
        Player = data.player_id;
        for (int i = 0; i < data.effects.Count; ++i) {
            Effects[i] = new Effect(this, data.effects[i]);
        }
    }

    private uint m_cooldownBegin = 0;
    private uint m_cooldownEnd = 0;

    /// <summary>
    /// 1 at cooldown start, falling to 0 at end, measured in server frames.
    /// </summary>
    public float SkillCooldown() {
        return Mathf.InverseLerp(m_cooldownEnd, m_cooldownBegin, SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id);
    }

    /// <summary>
    /// Returns the amount of local cooldown (0-1). Includes both skill and global cooldown.
    /// </summary>
    /// <returns> The local cooldown value between 0-1. 1 for full cooldown, 0 for fully cooled. </returns>
    public float TotalCooldown() {
        // return skill cooldown if its active, else return global cooldown
        if (SkillSystem.GlobalCooldownEnd() > m_cooldownEnd) {
            return SkillSystem.GlobalCooldown();
        } else {
            return SkillCooldown();
        }
    }

    /// <summary>
    /// Fills vel for the aiming type and returns false when the target is out of reach and the
    /// velocity was clamped. It also sets m_gravity, which is sent with the activation and used by
    /// CalculateProjectilePosition.
    /// </summary>
    public bool CalculateProjectileFiringVector(Vector3 source, Vector3 target, out Vector3 vel) {
        vel = Vector3.zero;
        bool success = true;

        // Projectile velocity calculations
        Vector2 horizontalVector = new Vector2(target.x - source.x, target.z - source.z);
        float distance = horizontalVector.magnitude;

        // Velocity
        // diffY (no gravity)
        float diffY = target.y - source.y;

        // AoE arc calculations (make plane fly in an arc)
        if (Static.Aiming == SkillAiming.Type.LOW_ARC  || Static.Aiming == SkillAiming.Type.LOW_ARC) {
            // tmax = r / s, maximum glide time for the plane
            // Get the actual time as well, for both horizontal and vertical velocity calculations
            vel.x = Dynamic.projectile_speed;
            // Time to fly the full max range, e.g. 100 / 20 = 5 s.
            float timeToReachNormalRange = Dynamic.max_range / Dynamic.projectile_speed;    // glide time

            // h = the height of the arc peak
            // arcHeight = the height of the parabola compared to its start and end (at this time this equals tmax)
            float arcPeak = 4 * Static.ArcHeight.Value / timeToReachNormalRange;
            // Chosen so an arc over the full range peaks at ArcHeight: with t = 5 and h = 10, g =
            // -3.2 and the launch vertical speed is 8.
            m_gravity = -(8 * Static.ArcHeight.Value) / (timeToReachNormalRange * timeToReachNormalRange);    // Gravitational acceleration

            // planeTime = time it will take for the projectile to reach dy at an arc
            float planeTime = distance / Dynamic.projectile_speed;

            // dy = time * v – 1/2 * g * t², divide to plane velocity to get plane gravity: -1/2 * (-(8 * h) / tmax²) * t²
            vel.y = diffY / planeTime - 0.5f * m_gravity * planeTime;

            // reached max height
            if (vel.y > arcPeak) {
                // Capping the vertical speed keeps the arc no higher than a full-range shot, so
                // the projectile falls short of a target that needs more.
                vel.y = arcPeak;
                success = false;
            }
        }
        // Gun toss arc calculations
        else if (Static.Aiming == SkillAiming.Type.HIGH_ARC) {
            // bombs/mines are dropped with a minimum speed and will always travel arc's min range
            // arc has: fixed max range, fixed min range, fixed time-to-fall(constant for upwards and downwards motion)

            float radius = Dynamic.max_range;
            float minRadius = Static.MinRange.Value;

            // increase distance to min range if necessary
            if (distance < minRadius) {
                // Targets closer than MinRange are still shot to MinRange.
                distance = minRadius;
            }

            // Initial vertical velocity and gravitational acceleration
            vel.y = 4 * Static.ArcHeight.Value / Static.FlightTime.Value;
            // Same formula as the AoE arc, using a fixed FlightTime instead of the range-derived
            // time.
            m_gravity = -(8 * Static.ArcHeight.Value) / (Static.FlightTime.Value * Static.FlightTime.Value);

            // calculation
            float c = 2 * m_gravity * diffY + vel.y * vel.y;
            // c is the discriminant of diffY = vy t + g t²/2; a negative value means the target
            // lies above the arc peak.
            if (c < 0) {
                // target not reachable
                // Sometimes diffY can be huge when you're standing on your boat.
                c = 0;
                success = false;
            }

            // shortest time = higher arc
            float timePeak = m_gravity != 0 ? (-Mathf.Sqrt(c) - vel.y) / m_gravity : Static.FlightTime.Value;
            
            // Horizontal speed covers the distance in the time found; with diffY 0 that time is
            // exactly FlightTime.
            vel.x = distance / timePeak;

            // Caps the speed at the one that reaches max range within FlightTime.
            if (vel.x > radius / Static.FlightTime.Value) {
                vel.x = radius / Static.FlightTime.Value;
                success = false;
            }
        }
        // Straight line direct projectile (no gravity)
        else if (Static.Aiming == SkillAiming.Type.LINE) {
            Vector3 dir = (target - source);
            // A zero-length direction normalizes to zero, giving zero velocity.
            vel = dir.normalized * Dynamic.projectile_speed;
            m_gravity = 0.0f;
            // Returns before the horizontal projection below, because vel is already a full 3D
            // vector.
            return true; // special path for FIRING_CALCULATION_TYPE_DIRECT
        }

        // project horizontal speed onto x and z
        Vector2 normalizedHorizontalVec = horizontalVector.normalized;
        // Until here vel.x holds the horizontal speed, so z must be computed before x is
        // overwritten.
        vel.z = normalizedHorizontalVec.y * vel.x;
        vel.x = normalizedHorizontalVec.x * vel.x;

        return success;
    }

    /// <summary>
    /// Projectiles movement is deterministic
    /// We can form the position computation from the initial velocity and gravity
    /// using the standard physics integral equations
    /// </summary>
    public Vector3 CalculateProjectilePosition(float time, Vector3 initialPosition, Vector3 velocity) {
        // Uses the m_gravity left by the last firing calculation on this skill.
        float dx = velocity.x * time;
        float dy = velocity.y * time + 0.5f * m_gravity * time * time;
        float dz = velocity.z * time;
        return initialPosition + new Vector3(dx, dy, dz);
    }

    /// <summary> Called when any item is activated </summary>
    public void OnActivateLocal(InstanceController.Player player, Transform boat, Transform source, Vector3 target) {
        Vector3 velocity;
        // The return value is ignored, so a clamped velocity is still fired.
        this.CalculateProjectileFiringVector(source.position, target, out velocity);

        // userdata takes the next value of a static counter shared by all skills, so each
        // activation gets its own index.
        ItemActivate ia = new ItemActivate() {
            skill_index = Dynamic.index,
            timestamp = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id,
            position = source.position.ToProto(),
            velocity = velocity.ToProto(),
            gravity = m_gravity,
            userdataSpecified = true,
            userdata = ++Skill.m_activationIndex
        };

        // Spawn all necessary projectiles
        for (int i = 0; i < Effects.Length; ++i) {
            // Local effects spawn at once, without waiting for the server reply.
            if (Effects[i].Static.Reason == EffectsReason.Reason.ACTIVATE)
                Effects[i].OnActivate(source.position, velocity, m_gravity, player, SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame, ia);
        }

        // Enqueue activation
        RealtimeConnection.Send(ia, Ocean.Proto.Channel.Semantic.Unreliable);

        // Registered with the same index that was sent as userdata.
        SingletonBehaviour<BuffSystem>.Instance.RegisterSkillActivation(InstanceController.PlayerID, this, m_activationIndex, true);

        this.LatestActivationIndex = m_activationIndex;

        // Start cooldown
        SetCooldownFromBegin(SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id);

        // Start global cooldown
        SkillSystem.SetGlobalCooldownFromBegin(SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id);
    }

    public void SetCooldownFromBegin(uint begin) {
        m_cooldownBegin = begin;
        // Cooldown seconds times 30 frames per second.
        m_cooldownEnd = (begin + (uint)(Dynamic.cooldown * 30f));
    }

    public void SetCooldownFromEnd(uint end) {
        m_cooldownBegin = end - (uint)(Dynamic.cooldown * 30f);
        m_cooldownEnd = end;
    }

    /// <summary> Skill activation response from the server </summary>
    public void OnActivate(InstanceController.Player player, Vector3 position, Vector3 velocity, float gravity) {
        // Uses the current frame, with no ItemActivate attached.
        OnActivate(player, position, velocity, gravity, SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame, null);
    }

    /// <summary> Skill activation response from the server </summary>
    public void OnActivate(InstanceController.Player player, Vector3 position, Vector3 velocity, float gravity, Frame frame, ItemActivate ia) {
        // Spawn all necessary projectiles
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.ACTIVATE)
                Effects[i].OnActivate(position, velocity, gravity, player, frame, ia);
        }
    }

    /// <summary> Called when projectile elapsed (time elapsed while projectile is in air, if airtime=0, then movetime counts from origin)
    /// Called within Server and Client simulation </summary>
    public void OnLifetime(Projectile projectile, Vector3 position) {
        // Only effects whose reason is Expire react.
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.LIFETIME) {
                Effects[i].OnLifetime(projectile, position, Vector3.up);
            }
        }              
    }
       
    /// <summary> Called when projectile passes through some time while it is travelling through air </summary>
    public void OnPeriodically() {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.PERIODICALLY_PROJECTILE) {
                Effects[i].OnPeriodically();
            }
        }
    }

    /// <summary> Called when projectile hits something </summary>
    public void OnCollision(Projectile projectile, Projectile.Collision collision) {
        // Each collision handler dispatches only to effects whose Reason matches that collision
        // kind.
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION)
                Effects[i].OnCollision(projectile, collision);
        }
    }

    public void OnCollisionWater(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_WATER)
                Effects[i].OnCollisionWater(projectile, collision);
        }
    }

    public void OnCollisionTerrain(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_TERRAIN)
                Effects[i].OnCollisionTerrain(projectile, collision);
        }
    }

    public void OnCollisionSelf(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_SELF)
                Effects[i].OnCollisionSelf(projectile, collision);
        }
    }

    public void OnCollisionNotSelf(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_NOT_SELF)
                Effects[i].OnCollisionNotSelf(projectile, collision);
        }
    }

    public void OnCollisionTeam(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_TEAM)
                Effects[i].OnCollisionTeam(projectile, collision);
        }
    }

    public void OnCollisionEnemy(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_ENEMY)
                Effects[i].OnCollisionEnemy(projectile, collision);
        }
    }

    public void OnCollisionTorpedo(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_TORPEDO)
                Effects[i].OnCollisionTorpedo(projectile, collision);
        }
    }

    public void OnCollisionOthers(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_OTHERS)
                Effects[i].OnCollisionOthers(projectile, collision);
        }
    }

    public void OnCollisionTeammates(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_TEAMMATES)
                Effects[i].OnCollisionTeammates(projectile, collision);
        }
    }

    public void OnCollisionShield(Projectile projectile, Projectile.Collision collision) {
        for (int i = 0; i < Effects.Length; ++i) {
            if (Effects[i].Static.Reason == EffectsReason.Reason.COLLISION_SHIELD)
                Effects[i].OnCollisionShield(projectile, collision);
        }
    }
}

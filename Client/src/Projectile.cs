/*
 * Moves a fired projectile along a closed-form path supplied by its Skill. It advances a canonical
 * physics state in steps of at most one frame length and tests each step's segment against
 * terrain, shields, water and every player's boat. Hits found in one step are sorted by their
 * fraction along the segment and passed to the Skill's typed callbacks and to OnCollision, either
 * of which may end the projectile through Remove. Initialize must run before Update, because Step
 * reads the initial frame, position, velocity and skill that it stores. For water-following
 * projectiles owned by another player, the rendered position comes from a predictor fed with
 * canonical samples. The static GetTrajectory runs the same kind of path and hit tests ahead of
 * time from a start pose.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Projectile : MonoBehaviour
{
    /// <summary>
    /// Effect object that is moved each Update. Remove sets it to null, which stops both stepping
    /// and positioning.
    /// </summary>
    public GameObject m_projectile;
    public Skill m_skill;
    /// <summary>
    /// Result of isOverWater at the end of the previous step. TestWaterCollision reports a hit only
    /// when this is true and the new position is not over water.
    /// </summary>
    private bool m_wasOverWater;
    public InstanceController.Player m_player;
    private Vector3 m_initialPosition;
    private Frame m_initialFrame;
    private Vector3 m_initialVelocity;
    /// <summary>
    /// Absolute expiry time, valid only when m_useLifetime is set.
    /// </summary>
    private SyncedTime m_lifetime;
    /// <summary>
    /// Stays 0 unless Initialize receives a radius, and a value of 0 turns off the
    /// sphere-versus-hitbox test in TestShipCollision.
    /// </summary>
    private float m_radius;

    public int ActivationSequence { get; set; }
    public bool IsServerActivationSequence { get; set; }

    private ProjectileRow m_projectileData;

    private Combat.PredictorUtility m_pred;

    /// <summary>
    /// Categories a hit is reported under. One physical hit can produce several entries, one for
    /// each category the Skill may react to.
    /// </summary>
    public enum CollisionType
    {
        NONE,
        TERRAIN,
        WATER,
        SHIELD,
        PLAYER_ENEMY,
        PLAYER_TEAM,
        PLAYER_SELF,
        PLAYER_TEAMMATES,
        PLAYER_OTHERS,
        PLAYER_NOT_SELF,
    }

    public struct Collision {

        /// <summary>
        /// Fraction of the step segment at which the hit occurs, 0 at the start and 1 at the end,
        /// used for ordering.
        /// </summary>
        public float Time;
        public Vector3 Point;
        public Vector3 Normal;
        public CollisionType Type;
        public Boat Boat;
        public Projectile Projectile;

        /// <summary>
        /// Returns the earlier of two optional collisions, or whichever one exists. When the times
        /// are equal, rhs is returned.
        /// </summary>
        public static Collision? Pick(Collision? lhs, Collision? rhs)
        {
            if (!lhs.HasValue)
                return rhs;
            if (!rhs.HasValue)
                return lhs;

            return lhs.Value.Time < rhs.Value.Time ? lhs : rhs;
        }

        /// <summary>
        /// Ascending comparer on Time for List.Sort, so Step dispatches hits in the order they
        /// occur along the segment.
        /// </summary>
        public static int Compare(Collision lhs, Collision rhs)
        {
            if (lhs.Time < rhs.Time)
                return -1;
            if (lhs.Time == rhs.Time)
                return 0;
            return 1;
        }
    };

    /// <summary>
    /// Authoritative state advanced by Step. Its Time marks how far the simulation has progressed.
    /// </summary>
    private PhysicsState m_canonical;

    /// <summary>
    /// Smoothed state shown on screen, used only when m_positionSmoothing is set.
    /// </summary>
    private PhysicsState m_visual;

    private bool m_positionSmoothing;

    private bool m_isWaterFollower;

    public ProjectileRow GetProjectileData()
    {
        return m_projectileData;
    }

    /// <summary>
    /// Step removes a projectile whose y leaves the range -100 to 100, or whose x or z magnitude
    /// exceeds 200.
    /// </summary>
    private static float OCEAN_PROJECTILE_KILL_THRESHOLD_YN = -100.0f;
    private static float OCEAN_PROJECTILE_KILL_THRESHOLD_YP = 100.0f;
    private static float OCEAN_PROJECTILE_KILL_THRESHOLD_XZ = 200.0f;

    public void SetInitialFrame(Frame newInitialFrame)
    {
        m_initialFrame = newInitialFrame;
    }

    bool m_useLifetime;
    /// <summary>
    /// Captures the launch pose and seeds the canonical state at the launch frame. Lifetime and
    /// radius are optional, and a null value leaves that feature off.
    /// </summary>
    public void Initialize(Skill skill, ProjectileRow projectileData, Vector3 velocity, InstanceController.Player player, Frame frame, float? lifetime, float? radius)
    {

        m_initialPosition = transform.position;
        m_initialFrame = frame;
        m_initialVelocity = velocity;
        m_projectileData = projectileData;
        ActivationSequence = -1;

        if (projectileData.PredictShipCollisions.HasValue)
            m_testShipCollisions = projectileData.PredictShipCollisions.Value;

        m_player = player;

        m_skill = skill;

        m_wasOverWater = SingletonBehaviour<SubdivisionWater>.Instance.isOverWater(transform.position, m_initialFrame.Time);

        if(lifetime.HasValue)
        {
            m_useLifetime = true;
            m_lifetime = m_initialFrame.Time + lifetime.Value;
        }

        if(radius.HasValue)
        {
            m_radius = radius.Value;
        }

        // Smoothing applies only to water followers owned by another player. The local player's
        // own projectiles are drawn at the canonical position.
        m_positionSmoothing = m_projectile.GetComponent<FollowWater>() != null && player.ID != InstanceController.PlayerID;
        m_isWaterFollower = m_projectile.GetComponent<FollowWater>() != null;

        // Orientation is the heading in the XZ plane measured from +X. For a velocity of (0,0,5)
        // it is π/2.
        m_canonical = new PhysicsState()
        {
            Position = m_initialPosition,
            Time = m_initialFrame.Time,
            Velocity = m_initialVelocity,
            Orientation = Mathf.Atan2(m_initialVelocity.z, m_initialVelocity.x),
        };

        if (m_positionSmoothing)
        {
            m_visual = m_canonical;

            m_pred = new Combat.PredictorUtility();

            // The predictor starts with the launch state, tagged with the current connection
            // frame.
            m_pred.AddState(m_canonical, SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame);
        }
    }

    void DrawPosition()
    {
        // Colour fades from (0,1,1) at launch to (1,0,1) after 10 seconds. At 5 seconds it is
        // (0.5,0.5,1).
        Color col = new Color(Mathf.Clamp01(Time * 0.1f), 1f - Mathf.Clamp01(Time * 0.1f), 1f, 1.0f);
        
        Debug.DrawLine(m_canonical.Position, m_canonical.Position + Vector3.up * 5f, col, 3f);
    }

    public float Time
    {
        get
        {
            // Elapsed time since the launch frame, measured on the synced frame clock.
            return SyncedTime.FrameFixedNow - m_initialFrame.Time;
        }
    }

    public float Distance { get; set; }

    Vector3 GetPosition(SyncedTime t1)
    {
        // Position comes from the skill's closed-form formula of elapsed time, so each step is
        // exact and errors do not build up across steps.
        return m_skill.CalculateProjectilePosition((t1 - m_initialFrame.Time), m_initialPosition, m_initialVelocity);
    }

    void Update()
    {
        if (m_projectile == null) return;

        var now = SyncedTime.FrameFixedNow;

        // Catch-up loop: steps are at most one frame length long, so a slow frame cannot skip thin
        // colliders. With canonical time 2.5 frame lengths behind, it steps at +1 and +2 frames,
        // leaving 0.5, and the final Step reaches now.
        for (var t0 = m_canonical.Time; now - t0 > Frame.FRAME_LENGTH; )
        {
            var t1 = t0 + Frame.FRAME_LENGTH;

            Step(t1);

            t0 = t1;
        }

        Step(now);

        // A step may have removed the projectile through a collision or the bounds check.
        if (m_projectile == null) return;

        //update positions
        if (m_positionSmoothing)
        {
            // A fresh canonical sample goes to the predictor only when more than 3 connection
            // frames have passed since its latest one.
            if (SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame - m_pred.LatestFrame > 3)
                m_pred.AddState(m_canonical, SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame);

            m_pred.Update(ref m_visual);

            m_projectile.transform.position = m_visual.Position;
        }
        else
            m_projectile.transform.position = m_canonical.Position;
    }

    /// <summary>
    /// Advances the canonical state to t1 and gathers every hit along the segment from the previous
    /// state. It then dispatches the hits in time order and applies the lifetime and bounds checks.
    /// </summary>
    private void Step(SyncedTime t1)
    {
        if (m_projectile == null) return;

        //save old position
        ProjectileState s0 = new ProjectileState()
        {
            Time = m_canonical.Time,
            Position = m_canonical.Position,
        };

        //update new position
        ProjectileState s1 = new ProjectileState()
        {
            Time = t1,
            Position = GetPosition(t1)
        };

        // Water followers are simulated flat at y = 0, so the hit tests match the surface-bound
        // visual.
        if(m_isWaterFollower)
        {
            s0.Position.y = 0;
            s1.Position.y = 0;
        }

        m_canonical.Position = s1.Position;
        m_canonical.Time = s1.Time;

        //update tracked distance

        Distance = (s1.Position - m_initialPosition).magnitude;

        //run collision tests

        List<Collision> collisions = new List<Collision>();

        // The order of these tests does not matter, since the list is sorted afterwards.
        TestRayCollisions(s0, s1, ref collisions);

        // don't do water collisions if we're working off a FollowWater transform
        if(!m_isWaterFollower)
            TestWaterCollision(s0, s1, ref collisions); 

        // Every player's active boat is tested, including the shooter's own, which yields
        // PLAYER_SELF hits.
        if (m_testShipCollisions)
        {
            foreach (var kvp in SingletonBehaviour<InstanceController>.Instance.Players)
                TestShipCollision(kvp.Value, s0, s1, ref collisions);
        }

        //sort by time

        collisions.Sort(Collision.Compare);

        foreach(var c in collisions)
        {
            // Ray hits on a ship hitbox can lie beyond the segment and give fractions above 1.
            // Those at 1.5 or more are skipped.
            if (c.Time >= 1.5f) continue;

            switch(c.Type)
            {
                case CollisionType.TERRAIN:
                    m_skill.OnCollisionTerrain(this, c);
                    break;
                case CollisionType.WATER:
                    m_skill.OnCollisionWater(this, c);
                    break;
                case CollisionType.PLAYER_ENEMY:
                    // Boat handlers are skipped only when the boat is dead and the projectile is a
                    // REPAIR type. Any other combination dispatches.
                    if(!c.Boat.Dead || m_projectileData.Type != Ocean.Data.ProjectileType.Type.REPAIR)
                    m_skill.OnCollisionEnemy(this, c);
                    break;
                case CollisionType.PLAYER_TEAM:
                    if (!c.Boat.Dead || m_projectileData.Type != Ocean.Data.ProjectileType.Type.REPAIR)
                    m_skill.OnCollisionTeam(this, c);
                    break;
                case CollisionType.PLAYER_OTHERS:
                        if (!c.Boat.Dead || m_projectileData.Type != Ocean.Data.ProjectileType.Type.REPAIR)
                            m_skill.OnCollisionOthers(this, c);
                        break;
                case CollisionType.PLAYER_SELF:
                    if (!c.Boat.Dead || m_projectileData.Type != Ocean.Data.ProjectileType.Type.REPAIR)
                    m_skill.OnCollisionSelf(this, c);
                    break;
                case CollisionType.PLAYER_NOT_SELF:
                    // Terrain and water hits also produce PLAYER_NOT_SELF entries that have no
                    // Boat, so only this case checks for null.
                    if (c.Boat == null || !c.Boat.Dead || m_projectileData.Type != Ocean.Data.ProjectileType.Type.REPAIR)
                        m_skill.OnCollisionNotSelf(this, c);
                    break;
                case CollisionType.PLAYER_TEAMMATES:
                    if (!c.Boat.Dead || m_projectileData.Type != Ocean.Data.ProjectileType.Type.REPAIR)
                        m_skill.OnCollisionTeammates(this, c);
                    break;
                case CollisionType.SHIELD:
                    m_skill.OnCollisionShield(this, c);
                    break;
            }

            // Every collision also reaches the generic callback, including SHIELD hits and typed
            // hits whose handler was skipped.
            m_skill.OnCollision(this, c);

            // The debug marker is drawn only for a collision after which the projectile has been
            // removed.
            if (m_projectile == null)
            {
                if (SingletonBehaviour<InstanceController>.Instance.DbgProjectileSim)
                    Debug.DrawLine(c.Point, c.Point + c.Normal * 5f, Color.red, 3f);
            }
        }

        // OnLifetime is called on each step past expiry for as long as stepping continues.
        if(m_useLifetime && m_lifetime < t1)
        {
            m_skill.OnLifetime(this, m_canonical.Position);
        }

        if (SingletonBehaviour<InstanceController>.Instance.DbgProjectileSim)
            DrawPosition();

        // The bounds check is skipped if a handler already removed the projectile.
        if (m_projectile != null)
        {
            if (s1.Position.y < OCEAN_PROJECTILE_KILL_THRESHOLD_YN ||
                s1.Position.y > OCEAN_PROJECTILE_KILL_THRESHOLD_YP ||
                Mathf.Abs(s1.Position.x) > OCEAN_PROJECTILE_KILL_THRESHOLD_XZ ||
                Mathf.Abs(s1.Position.z) > OCEAN_PROJECTILE_KILL_THRESHOLD_XZ)
                Remove();
        }
    }

    /// <summary>
    /// Position and time at one end of a step segment.
    /// </summary>
    struct ProjectileState
    {
        public Vector3 Position;
        public SyncedTime Time;
    }

    /// <summary>
    /// Tests whether segment p1→p2 touches a sphere, using distance along the unit direction. a is
    /// the projection of the start offset onto that direction, and b is the start's squared
    /// distance minus radiusSquared. A start outside the sphere and moving away misses, as does a
    /// negative discriminant g. Otherwise the entry distance t is compared with the segment length.
    /// A start inside the sphere gives a negative t and counts as a hit.
    /// </summary>
    bool IntersectSegmentSphere(Vector3 p1, Vector3 p2, Vector3 sphereCenter, float radiusSquared)
    {
        //for some background on this terrible math, https://stackoverflow.com/questions/1073336/circle-line-segment-collision-detection-algorithm

        float l = Vector3.Distance(p1, p2);

        Vector3 d = (p2 - p1) * (1f / l);

        Vector3 f = p1 - sphereCenter;

        float a = Vector3.Dot(f, d);
        float b = Vector3.Dot(f, f) - radiusSquared;

        if (b > 0 && a > 0) return false;

        float g = a * a - b;

        if (g < 0) return false;

        float t = -a - Mathf.Sqrt(g); // t1

        return t < l;
    }

    /// <summary>
    /// Runs a broad check against a unit sphere around the boat's mesh root, then a precise test
    /// against its hitbox in the boat's local frame. One entry is added for each matching category.
    /// </summary>
    void TestShipCollision(InstanceController.Player player, ProjectileState s0, ProjectileState s1, ref List<Collision> collisions)
    {
        var b = player.ActiveBoat;
        if (b == null || !b.gameObject.activeSelf) return;

        if (!IntersectSegmentSphere(s0.Position, s1.Position, b.MeshRoot.transform.position, 1f)) return;

        var hitBox = b.HitBox;
        
        // The boat pose is sampled at the step's end time. Its height is replaced by the water
        // surface height there, or by 0 for water followers, matching how the projectile's own
        // height is treated.
        var state = b.GetState(s1.Time);

        if(m_isWaterFollower)
        {
            state.Position.y = 0;
        }
        else
            state.Position.y = SingletonBehaviour<SubdivisionWater>.Instance.SampleHeight(state.Position.x, state.Position.z, s1.Time);

        // Rotating the segment into the boat's frame lets the axis-aligned HitBox bounds stand in
        // for the rotated hull.
        var p1 = Quaternion.Inverse(state.Rotation) * (s0.Position - state.Position);
        var p2 = Quaternion.Inverse(state.Rotation) * (s1.Position - state.Position);

        // A zero-length segment would give a zero ray direction, so its end is nudged 0.01 upward.
        if ((p1 - p2).sqrMagnitude == 0)
        {
            p2.y += 0.01f;
        }

        var intersected = false;

        // When this test succeeds, IntersectRay is not evaluated, so t stays 0 and the hit is
        // placed at the segment start.
        if(m_radius > 0)
        {
            intersected = intersectSphere(hitBox, p1, m_radius);
        }

        float t = 0;
        if (intersected || hitBox.IntersectRay(new Ray(p1, p2 - p1), out t) || hitBox.Contains(p2))
        {
            // Ray distance divided by segment length gives the fraction. For example, a hit 2
            // units along a 4-unit segment gives 0.5.
            float time = t / (p2 - p1).magnitude;

            Vector3 d = s1.Position - s0.Position;

            // A reference comparison on the player object decides between self and others.
            if ((object)b.Player == (object)m_player)
            {
                collisions.Add(new Collision()
                {
                    Time = time,
                    Point = s0.Position + time * d,
                    Normal = d.normalized,
                    Type = CollisionType.PLAYER_SELF,
                    Boat = b,
                    Projectile = this,
                });
            }
            else
            {
                collisions.Add(new Collision()
                {
                    Time = time,
                    Point = s0.Position + time * d,
                    Normal = d.normalized,
                    Type = CollisionType.PLAYER_OTHERS,
                    Boat = b,
                    Projectile = this,
                });
                collisions.Add(new Collision()
                {
                    Time = time,
                    Point = s0.Position + time * d,
                    Normal = d.normalized,
                    Type = CollisionType.PLAYER_NOT_SELF,
                    Boat = b,
                    Projectile = this,
                });

                // A teammate's boat ends up with four entries at the same time: PLAYER_OTHERS,
                // PLAYER_NOT_SELF, PLAYER_TEAMMATES and PLAYER_TEAM.
                if (b.Player.Team == m_player.Team)
                {
                    collisions.Add(new Collision()
                    {
                        Time = time,
                        Point = s0.Position + time * d,
                        Normal = d.normalized,
                        Type = CollisionType.PLAYER_TEAMMATES,
                        Boat = b,
                        Projectile = this,
                    });
                }
            }

            // This check also runs for the shooter's own boat, so a self hit adds PLAYER_TEAM as
            // well.
            if (b.Player.Team == m_player.Team)
            {
                collisions.Add(new Collision()
                {
                    Time = time,
                    Point = s0.Position + time * d,
                    Normal = d.normalized,
                    Type = CollisionType.PLAYER_TEAM,
                    Boat = b,
                    Projectile = this,
                });
            }

            if(b.Player.Team != m_player.Team)
            {
                collisions.Add(new Collision()
                {
                    Time = time,
                    Point = s0.Position + time * d,
                    Normal = d.normalized,
                    Type = CollisionType.PLAYER_ENEMY,
                    Boat = b,
                    Projectile = this,
                });
            }
        }
    }

    /// <summary>
    /// Sums the squared per-axis gaps from the centre to the box, which gives the squared distance
    /// to the nearest box point. A centre inside the box gives 0 and always hits.
    /// </summary>
    bool intersectSphere(Bounds bounds, Vector3 centre, float radius)
    {
        float dmin = 0;
        Vector3 pMin = bounds.min; Vector3 pMax = bounds.max;

        for (int i = 0; i < 3; i++)
        {
            if (centre[i] < pMin[i]) dmin += (pMin[i] - centre[i]) * (pMin[i] - centre[i]);
            if (centre[i] > pMax[i]) dmin += (centre[i] - pMax[i]) * (centre[i] - pMax[i]);
        }

        return dmin <= radius * radius;
    }


    /// <summary>
    /// Detects the step where the projectile stops being over water. It then finds the first of six
    /// evenly spaced samples (fractions 0, 0.2 … 1) that is not over water and reports it as WATER
    /// plus PLAYER_NOT_SELF.
    /// </summary>
    void TestWaterCollision(ProjectileState s0, ProjectileState s1, ref List<Collision> collisions)
    {
        bool n = SingletonBehaviour<SubdivisionWater>.Instance.isOverWater(s1.Position, s1.Time);

        if (m_wasOverWater && !n)
        {
            for (int i = 0; i <= 5; i++)
            {
                float t = i / 5.0f;

                Vector3 p = Vector3.Lerp(s0.Position, s1.Position, t);

                // Each sample checks the water at its own interpolated time.
                if (!SingletonBehaviour<SubdivisionWater>.Instance.isOverWater(p, s0.Time + t * (s1.Time - s0.Time)))
                {
                    collisions.Add(new Collision()
                    {
                        Time = t,
                        Point = p,
                        Normal = Vector3.up,
                        Type = CollisionType.WATER,
                        Projectile = this
                    });
                    collisions.Add(new Collision()
                    {
                        Time = t,
                        Point = p,
                        Normal = Vector3.up,
                        Type = CollisionType.PLAYER_NOT_SELF,
                        Projectile = this
                    });

                    break;
                }


            }
        }

        // This is stored on every step, so Step calls must run in time order for the transition to
        // be seen.
        m_wasOverWater = n;
    }

    /// <summary>
    /// Casts one ray from the segment start against CollisionMask, and only the first hit is
    /// examined. Ship-layer hits add nothing here because TestShipCollision handles boats.
    /// </summary>
    void TestRayCollisions(ProjectileState s0, ProjectileState s1, ref List<Collision> collisions)
    {
        var rayDir = (s1.Position - s0.Position);

        RaycastHit hit;

        //perform ray test
        if (Physics.Raycast(s0.Position, rayDir, out hit, rayDir.magnitude, CollisionMask))
        {
            // A terrain hit also yields a boat-less PLAYER_NOT_SELF entry at the same point.
            if ((1 << hit.collider.gameObject.layer & TerrainMask) != 0)
            {
                // Fraction of the segment, matching the ship and water tests.
                float t = Vector3.Dot(hit.point - s0.Position, rayDir.normalized) / rayDir.magnitude;

                collisions.Add(new Collision()
                {
                    Time = t,
                    Point = hit.point,
                    Normal = hit.normal,
                    Type = CollisionType.TERRAIN,
                    Projectile = this,
                });
                collisions.Add(new Collision()
                {
                    Time = t,
                    Point = hit.point,
                    Normal = hit.normal,
                    Type = CollisionType.PLAYER_NOT_SELF,
                    Projectile = this,
                });

            }

            // FLOATING projectiles pass through shield layers.
            if(m_projectileData.Type != Ocean.Data.ProjectileType.Type.FLOATING && (1 << hit.collider.gameObject.layer & ShieldMask) != 0)
            {
                // Projects the hit onto the unit direction and divides by the length. A hit 3
                // units along a 12-unit segment gives 0.25.
                float t = Vector3.Dot(hit.point - s0.Position, rayDir.normalized) / rayDir.magnitude;

                collisions.Add(new Collision()
                {
                    Time = t,
                    Point = hit.point,
                    Normal = hit.normal,
                    Type = CollisionType.SHIELD,
                    Projectile = this,
                });
            }
        }
    }

    public void Remove()
    {
        // Repeated calls do nothing once m_projectile is null. Nulling the reference ends
        // simulation at once, while the GameObject lives on until its children are gone.
        if (m_projectile != null)
        {
            m_projectile.AddComponent<EffectBehaviour>().Stop();
            m_projectile = null;

            StartCoroutine(WaitUntilDoneAndDestroy());
        }
    }

    IEnumerator WaitUntilDoneAndDestroy()
    {
        // Waits one frame at a time until no child objects remain, then destroys this object.
        while (transform.childCount > 0)
            yield return null;

        Destroy(gameObject);
    }

    /// <summary>
    /// Replays the whole flight from launch at 1/30-second steps, excluding the shooter's boat, and
    /// returns the first hit point. If nothing is hit, the result is Vector3.zero with type NONE.
    /// </summary>
    public Vector3 GetEnvironmentCollisionPoint(out CollisionType type)
    {
        Vector3 p = new Vector3();

        List<Vector3> trajectory = null;
        var hit = GetTrajectory(m_skill, m_initialPosition, m_initialVelocity, 1f / 30f, ref trajectory, CollisionMask, out p, out type, m_player.ActiveBoat, m_initialFrame);

        return p;
    }

    /// <summary>
    /// Layer masks are computed on first access and cached in the static nullable fields below.
    /// </summary>
    public static int TerrainMask
    {
        get
        {
            if (sm_terrainMask.HasValue)
                return sm_terrainMask.Value;

            // Combines the Default layer bit with the SolidNoOcclusion layer.
            sm_terrainMask = (1 << LayerMask.NameToLayer("Default")) | LayerMask.GetMask(
                              "SolidNoOcclusion");
            return sm_terrainMask.Value;
        }
    }

    public static int ShipMask
    {
        get
        {
            if (sm_shipMask.HasValue)
                return sm_shipMask.Value;

            sm_shipMask = LayerMask.GetMask(
                              "Ships");
            return sm_shipMask.Value;
        }
    }

    public static int ShieldMask
    {
        get
        {
            if (sm_shieldMask.HasValue)
                return sm_shieldMask.Value;

            sm_shieldMask = LayerMask.GetMask(
                              "Shield");
            return sm_shieldMask.Value;
        }
    }

    public static int CollisionMask
    {
        get
        {
            if (sm_collisionMask.HasValue)
                return sm_collisionMask.Value;

            // This union is used both for runtime raycasts and for trajectory tracing.
            sm_collisionMask = TerrainMask | ShipMask | ShieldMask;
            return sm_collisionMask.Value;
        }
    }

    private static int? sm_terrainMask;
    private static int? sm_shipMask;
    private static int? sm_shieldMask;
    private static int? sm_collisionMask;

    /// <summary>
    /// Samples the path every step seconds from time 0, raycasting between successive points
    /// against mask and watching for a crossing out of over-water. When trajectory is supplied, it
    /// is cleared and filled with the sampled points, and its last point is replaced by the hit.
    /// Returns true only for a ship-layer hit on a boat whose team differs from the local player's
    /// team.
    /// </summary>
    public static bool GetTrajectory(Skill skill, Vector3 position, Vector3 velocity, float step, ref  List<Vector3> trajectory, int mask, out Vector3 hitPoint, out CollisionType type, Boat boat, Frame? frame = null)
    {
        if(trajectory != null)
        {
            trajectory.Clear();
            trajectory.Add(position);
        }

        var shipMask = Projectile.ShipMask;

        var last = position;

        var now = SyncedTime.FrameFixedNow;
        if (frame.HasValue)
            now = frame.Value.Time;

        // All water checks use this single time rather than advancing with each sample.
        var traceTime = now.SecondsWrapped;

        float time = 0;

        // The limit is 300 steps with a trajectory and 1000 without. At a step of 1/30 that is 10
        // or about 33 seconds of flight.
        var maxSteps = trajectory != null ? 300 : 1000;
        for (var i = 0; i < maxSteps; ++i)
        {
            time += step;

            var p = skill.CalculateProjectilePosition(time, position, velocity);

            if (trajectory != null)
            {
                trajectory.Add(p);
            }

            var rayDir = p - last;

            RaycastHit hit;

            //perform ray test
            if (Physics.Raycast(last, rayDir, out hit, rayDir.magnitude, mask))
            {
                // Hits on colliders without a parent are passed over, as are hits whose parent
                // Boat is the boat passed in.
                if (hit.collider.transform.parent != null)
                {
                    var aboat = hit.collider.transform.parent.GetComponent<Boat>();
                    if (aboat == null || aboat != boat)
                    {
                        if(trajectory != null)
                            trajectory[trajectory.Count - 1] = hit.point;

                        hitPoint = hit.point;
                        // Ship-layer hits are reported as PLAYER_ENEMY whatever their team; the
                        // return value carries the team test.
                        if ((1 << hit.collider.gameObject.layer & shipMask) != 0)
                            type = CollisionType.PLAYER_ENEMY;
                        else
                            type = CollisionType.TERRAIN;

                        return ((1 << hit.collider.gameObject.layer & shipMask) != 0 && hit.collider.GetComponentInParent<Boat>().Player.Team != SingletonBehaviour<InstanceController>.Instance.PlayerTeam);
                    }
                }
            }

            if (!SingletonBehaviour<SubdivisionWater>.Instance.isOverWater(p, traceTime) &&
                 SingletonBehaviour<SubdivisionWater>.Instance.isOverWater(last, traceTime))
            {
                // Refines the crossing with samples at fractions 0 to 0.9 in tenths. If no sample
                // is found below, p is used.
                var l = last;
                var n = p;
                var segments = 10;

                for (int j = 0; j < segments; j++)
                {
                    float rate = j / (float)segments;
                    var m = Vector3.Lerp(l, n, rate);
                    if (!SingletonBehaviour<SubdivisionWater>.Instance.isOverWater(m, traceTime))
                    {
                        if(trajectory != null)
                            trajectory[trajectory.Count - 1] = m;
                        hitPoint = m;
                        type = CollisionType.WATER;
                        return false;
                    }
                }
                hitPoint = p;

                type = CollisionType.WATER;
                return false;
            }

            last = p;
        }

        // Reached when no hit occurs within the step budget.
        type = CollisionType.NONE;
        hitPoint = Vector3.zero;
        return false;
    }

    /// <summary>
    /// Ships are tested unless the projectile data sets PredictShipCollisions to false.
    /// </summary>
    private bool m_testShipCollisions = true;
}

/*
 * Represents a networked boat on the client. Subclasses supply canonical and predicted physics
 * states and a per-frame update, and each LateUpdate runs that update and then records the
 * canonical state so GetState can sample past positions by time. The class also keeps confirmed
 * and predicted impulse histories looked up by frame. It owns the visible mesh and its collider,
 * swaps turrets when the weapon changes, clamps health to the player's maximum, and replaces the
 * mesh with a wreck on Kill.
 */
using Ocean;
using Ocean.Controller;
using Ocean.Data;
using Fabric;


using System;

using UnityEngine;
public abstract class Boat : MonoBehaviour {
    public abstract PhysicsState Canonical { get; }
    public abstract PhysicsState Predicted { get; }
    protected abstract void UpdateImpl();
    GameObject m_meshRoot;
    private readonly CircularBuffer<Impulse> m_predictedImpulseHistory = new CircularBuffer<Impulse>(512);
    private readonly CircularBuffer<Impulse> m_impulseHistory = new CircularBuffer<Impulse>(512);
    /// <summary>
    /// Holds up to 60 recent canonical states, one added per LateUpdate, for GetState to
    /// interpolate.
    /// </summary>
    readonly CircularBuffer<PhysicsState> m_physHistory = new CircularBuffer<PhysicsState>(60);
    public PlayerIndicatorController PlayerIndicatorController { get { return m_playerIndicatorController; } }
    public Bounds HitBox { get; set; }
    public uint ActiveWeaponID { get; set; }

    public struct Impulse {
        public Frame Frame;
        public float Strength;
    }

    public Impulse? PredictedImpulseForFrame(Frame frame) {
        return ImpulseForFrame(frame, m_predictedImpulseHistory);
    }

    public Impulse? ImpulseForFrame(Frame frame) {
        return ImpulseForFrame(frame, m_impulseHistory);
    }

    private Frame m_frame;
    private bool greaterthan(Impulse frame) {
        return m_frame > frame.Frame;
    }

    private Func<Impulse, bool> greaterthanfunc;
    /// <summary>
    /// m_frame is set first because the cached predicate reads it. The index from LowerBound counts
    /// only if it is in range and holds exactly the requested frame; otherwise the result is null.
    /// </summary>
    private Impulse? ImpulseForFrame(Frame frame, CircularBuffer<Impulse> buf) {
        m_frame = frame;
        var i = buf.LowerBound(greaterthanfunc);
        if (i >= buf.Count || buf[i].Frame != frame)
            return null;
        return buf[i];
    }

    public InstanceController.Player Player { get; set; }
    public GameObject MeshRoot {
        get => m_meshRoot;
        // Destroys any previous mesh, parents the new one at the boat's origin and fits a
        // BoxCollider to HitBox, so HitBox should be set first. The value must not be null, since
        // its transform is used at once.
        set {
            if (m_meshRoot != null)
                Destroy(m_meshRoot);
            m_meshRoot = value;
            m_meshRoot.transform.SetParent(transform, false);
            m_meshRoot.transform.localPosition = Vector3.zero;

            var col = m_meshRoot.GetOrAddComponent<BoxCollider>();
            col.center = HitBox.center;
            col.size = HitBox.size;

            var cs = GetComponent<ClickableShip>();
            if (cs != null)
                cs.CreateInputCollider(this);
        }
    }

    public uint ObjectId { get; set; }
    public int? HP { get; set; }
    public float Radius { get; private set; }
    public float Height { get; private set; }
    public float Bottom { get; private set; }
    private Turret m_turret;
    public bool Dead { get; private set; }
    public ShipRow ShipRow { get; set; }

    private PlayerIndicatorController m_playerIndicatorController;

    protected virtual void Awake() {
        greaterthanfunc = greaterthan;
        // Computed once from HitBox as it is at Awake. With center.y 1 and extents.y 2, Height is
        // 3 (top above the pivot) and Bottom is 1 (depth below it).
        Radius = Mathf.Max(HitBox.extents.x, HitBox.extents.z);
        Height = HitBox.extents.y + HitBox.center.y;
        Bottom = HitBox.extents.y - HitBox.center.y;
        m_playerIndicatorController = GetComponent<PlayerIndicatorController>();
    }

    void LateUpdate() {
        UpdateImpl();
        m_physHistory.Add(Canonical);
    }

    public PhysicsState GetState(SyncedTime time) {
        // With no history, or a time past the entry at index -1, the canonical state is
        // extrapolated. For example, Time 10, Velocity (2,0,0) and a query at 10.5 move Position
        // by (1,0,0). Only Position and Orientation are set.
        if (m_physHistory.Count == 0 || time > m_physHistory[-1].Time) {
            var state = Canonical;
            return new PhysicsState {
                Position = state.Position + state.Velocity * (time - state.Time),
                Orientation = Maths.WrapAngle(state.Orientation + state.AngularVelocity * (time - state.Time)),
            };
        }

        // Scans adjacent pairs, newest first, and interpolates within the pair that brackets the
        // time. Between 1.0 and 1.2, a query at 1.05 gives f 0.25.
        for (int i = m_physHistory.Count; i > 1; --i) {
            var first = m_physHistory[i - 2];
            var second = m_physHistory[i - 1];
            if (first.Time <= time && time <= second.Time) {
                float f = (time - first.Time) / (second.Time - first.Time);
                return new PhysicsState {
                    Position = Vector3.Lerp(first.Position, second.Position, f),
                    Orientation = Maths.LerpAngle(first.Orientation, second.Orientation, f)
                };
            }

        }

        // A time older than all kept history gets the oldest state.
        return m_physHistory[0];
    }

    /// <summary>
    /// Spawns the death effect unparented at the boat's position. The wreck is assigned to
    /// m_meshRoot directly, so the MeshRoot setter's collider and input steps don't run for it.
    /// </summary>
    public virtual void Kill(bool showExplosionEffect, Vector3 position, float orientation) {
        Dead = true;
        name += " (DEAD)";
        if (showExplosionEffect) {
            var prefab = ResourcesCache.Load<GameObject>(ShipRow.DeathEffect);
            var b = prefab.GetComponent<RandomizeEffect>();
            if(b != null)
            {
                b.InstantiateRandom(this.transform.position, Quaternion.identity);
            } else
            {
                Instantiate(prefab, transform.position, Quaternion.identity);
            }
        }
        foreach (EventTrigger trigger in GetComponentsInChildren<EventTrigger>()) {
            // GetComponentsInChildren includes the boat's own components. Those are skipped, and
            // only the first child trigger posts the event.
            if (trigger.transform != transform) {
                EventManager.Instance.PostEvent(trigger._eventName, (EventAction)21);
                break;
            }
        }

        Destroy(m_meshRoot);
        m_meshRoot = Instantiate(ResourcesCache.Load<GameObject>(ShipRow.DeadPrefab));
        m_meshRoot.transform.SetParent(transform, false);
    }

    public Vector3 TargetPos() {
        return MeshRoot.transform.TransformPoint(new Vector3(0, Height * 0.5f, 0));
    }

    public void AddPredictedImpulse(Frame frame, float strength) {
        m_predictedImpulseHistory.Add(new Impulse {
            Frame = frame,
            Strength = strength,
        });
    }

    public void AddImpulse(Frame frame, float strength) {
        m_impulseHistory.Add(new Impulse {
            Frame = frame,
            Strength = strength,
        });
    }

    /// <summary>
    /// Starts from a zero-size box at the origin, so the root's origin is always inside the result.
    /// Only each mesh's bounds center is shifted by its object's position relative to the root, so
    /// child rotation and scale don't change the size.
    /// </summary>
    public static Bounds GetShipBounds(GameObject root) {
        var bounds = new Bounds(Vector3.zero, Vector3.zero);
        var meshFilters = root.GetComponentsInAllChildren<MeshFilter>();
        foreach (var mf in meshFilters) {
            if (mf.sharedMesh != null) {
                var childBounds = mf.sharedMesh.bounds;
                childBounds.center += root.transform.InverseTransformPoint(mf.transform.position);
                bounds.Encapsulate(childBounds);
            }
        }
        return bounds;
    }

    /// <summary>
    /// If the mesh has no Weapon hardpoint, m_turret stays null after the old turret is destroyed.
    /// </summary>
    public void ChangeWeapon(uint itemid) {
        ActiveWeaponID = itemid;
        if (m_turret != null) {
            Destroy(m_turret.gameObject);
            m_turret = null;
        }

        var itemRow = BaseItemRow.GetRow<ItemRow>(itemid);

        GameObject go = LoadWeapon(itemRow.Prefab, m_meshRoot);
        if (go != null)
        {
            m_turret = go.GetComponent<Turret>();
        }
    }

    /// <summary>
    /// An empty prefab name falls back to the default cannon. The weapon is parented to the object
    /// named Weapon found under root, and its local transform is reset so it sits on that
    /// hardpoint. Without a hardpoint, a warning is logged and null is returned.
    /// </summary>
    public static GameObject LoadWeapon(string prefab, GameObject root)
    {
        if (string.IsNullOrEmpty(prefab))
            prefab = "weapons/Cannon_1";
        var hardpoint = root.transform.FindRecursive("Weapon");
        if (hardpoint != null) {
            var go = Instantiate(ResourcesCache.Load<GameObject>(prefab));
            go.transform.parent = root.transform.FindRecursive("Weapon");
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.identity;
            return go;
        } else {
            Debug.LogWarning("Ship " + root.name + " is missing GameObject \"Weapon\"");
            return null;
        }
    }

    /// <summary>
    /// HP must already hold a value, since HP.Value throws otherwise. The shown change is the
    /// clamped one: at 90 of 100, adding 25 gives 100 and shows +10.
    /// </summary>
    public void AddHealth(int amount, bool crit, bool own) {
        var prevHp = HP.Value;
        HP = (int)Mathf.Clamp(HP.Value + amount, 0, Player.HP);
        if (m_playerIndicatorController) {
            m_playerIndicatorController.ShowHealthChange(HP.Value - prevHp, crit, own);
        }
    }
}

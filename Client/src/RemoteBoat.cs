/*
 * Drives a networked boat whose received and predicted physics states come from a Predictor. After
 * each predictor update, the predicted state is swept against the nav mesh. When the collision
 * reaches deep enough, the prediction is pulled back to near the contact point, slowed, and fed
 * back to the predictor. Kill pins the state at the death position with all motion zeroed.
 */
using Combat;
using UnityEngine;

public class RemoteBoat : Boat
{
    /// <summary>
    /// Smallest gap in seconds between predicted and received time that triggers the sweep.
    /// </summary>
    private const float EPSILON = 0.001f;
    private const float PENETRATION_THRESHOLD = 0.1f;

    public Predictor m_predictor;

    protected override void Awake()
    {
        base.Awake();
        // From here on, OnPredictorUpdate runs every time the predictor raises OnUpdate.
        m_predictor.OnUpdate += OnPredictorUpdate;
    }

    public override PhysicsState Canonical { get { return m_predictor.RecvState; } }
    public Frame CanonicalFrame { get { return m_predictor.RecvFrame; } }
    public override PhysicsState Predicted { get { return m_predictor.Predicted; } }

    public override void Kill(bool showExplosionEffect, Vector3 position, float orientation)
    {
        base.Kill(showExplosionEffect, position, orientation);
        // Starts from the last received state and sets position and orientation, with every
        // velocity zeroed, so that prediction holds the boat still.
        PhysicsState state = Canonical;
        state.Position = position;
        state.Orientation = orientation;
        state.Velocity = Vector3.zero;
        state.AngularVelocity = 0.0f;
        state.TurretPitch = 0.0f;
        state.TurretPitchVelocity = 0.0f;
        state.TurretAngularVelocity = 0.0f;

        // The state is stamped 15 frames after the current fixed frame.
        Frame latestFrame = SyncedTime.FrameFixedNow.PlusFrames(15).Frame;
        m_predictor.OnPhysUpdate(state, latestFrame);
    }

    protected override void UpdateImpl()
    {
    }

    private void OnPredictorUpdate(PredictorUtility predictor, ref PhysicsState canon, ref PhysicsState predicted)
    {
        ShipCollider collider = InstanceController.Instance.ShipCollider;
        if (collider == null)
        {
            return;
        }
        float timeDiff = predicted.Time - canon.Time;
        // The sweep runs only when the prediction is ahead of the received state.
        if (timeDiff > EPSILON)
        {
            Vector3 oldPredictedPos = predicted.Position;
            Sweeper.SweepResult result;
            PhysicsState adjustedState = predicted;
            if (collider.CollideNavMesh(this, canon, ref adjustedState, out result, false) == ShipCollider.CollisionResult.COLLISION)
            {
                if (float.IsNegativeInfinity(result.Begin))
                {
                    // An unknown collision start is treated as the whole interval, which gives a
                    // ratio of -1.
                    result.Begin = -timeDiff;
                }
                // Penetration is |ratio| times the received speed. For example, Begin -0.05 with
                // timeDiff 0.1 gives a ratio of -0.5, and at speed 4 that is a penetration of 2,
                // above 0.1. Vector3.Lerp clamps -0.5 to 0, which puts the base position at
                // canon.Position. The forward scale is then 0.3 * sqrt(1.5) ≈ 0.37 of timeDiff *
                // velocity.
                float collisionRatio = result.Begin / timeDiff;
                Vector3 dv = collisionRatio * canon.Velocity;
                float penetration = dv.magnitude;
                if (penetration > PENETRATION_THRESHOLD)
                {
                    predicted = adjustedState;
                    Vector3 baseAdjusted = Vector3.Lerp(canon.Position, oldPredictedPos, collisionRatio);
                    float scale = Mathf.Max(0.0f, 1.0f - collisionRatio);
                    scale = 0.3f * Mathf.Sqrt(scale);
                    Vector3 forward = scale * timeDiff * predicted.Velocity;
                    predicted.Position = baseAdjusted + forward;
                    // Velocity is halved before the adjusted state is added at the current
                    // connection frame and prediction is rerun from it.
                    predicted.Velocity *= 0.5f;
                    predictor.AddState(predicted, RealtimeConnection.Instance.Frame, false);
                    predictor.Update(ref predicted);
                }
            }
        }
    }
}

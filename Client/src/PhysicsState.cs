/*
 * Snapshot of a boat's motion at a synced time: hull position, heading and their rates, turret yaw
 * and pitch with their rates, and an optional contact point.
 */
using UnityEngine;


public struct PhysicsState {
    public Vector3 Position;
    public float Orientation;
    public Vector3 Velocity;
    public float AngularVelocity;
    public float TurretOrientation;
    public float TurretAngularVelocity;
    public float TurretPitch;
    public float TurretPitchVelocity;
    public SyncedTime Time;
    public Vector3? Contact;

    public Vector3 MovementVector {
        get {
            // Heading in radians measured from +Z toward +X: 0 gives (0,0,1), and π/2 gives
            // (1,0,0).
            var angle = (Mathf.PI / 2) - Orientation;
            return new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle));
        }
    }

    public Quaternion Rotation {
        get {
            return Maths.QuatAngleAxis(Orientation, Vector3.up);
        }
    }
}

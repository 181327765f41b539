using UnityEngine;

namespace Combat
{
    /// <summary>
    /// The boat movement integrator. It is deterministic: the same state, input and time step give
    /// the same result, so a replay of recorded inputs reproduces the live simulation.
    /// </summary>
    public static class PhysUtil
    {
        /// <summary>
        /// Advances st by dt seconds. Turning sets the angular velocity to Turning times Agility
        /// (degrees per second), so the heading never turns faster than Agility. The speed along
        /// the heading moves toward Throttle times Speed at AccelerationForce when speeding up and
        /// DecelerationForce when slowing or reversing; sideways speed left over from earlier
        /// headings (the slide of a turn) decays to SlideFactor of itself per second. Water sloping along the heading
        /// (from the surface normal) scales the speed limit by DownhillEffect or UphillEffect, and
        /// waves push the boat down the slope at WaterVelocityFactor times the wave speed per
        /// second. The boat's speed never exceeds the limit: Speed on level water.
        /// </summary>
        public static void IntegrateBoatMovement(ref PhysicsState st, float dt, Vector3 normal, PlayerInput input, MapStats map,
            ShipStats stats, PhysicsConstants consts, bool log, Frame frame)
        {
            if (dt <= 0)
            {
                return;
            }

            float turning = Mathf.Clamp(input.Turning, -1, 1);
            float throttle = Mathf.Clamp(input.Throttle, -1, 1);

            st.AngularVelocity = turning * stats.Agility * Mathf.Deg2Rad;
            st.Orientation = Maths.WrapAngle(st.Orientation + st.AngularVelocity * dt);
            Vector3 forward = st.MovementVector;

            // Positive when the water falls away ahead (downhill), negative uphill.
            float slope = Vector3.Dot(normal.normalized, forward);
            float share = Mathf.Clamp01(Mathf.Abs(slope) / consts.FullEffectSlope);
            float effect = slope >= 0 ? stats.DownhillEffect : stats.UphillEffect;
            float limit = stats.Speed * (1 + share * (effect - 1));
            if (limit < 0)
            {
                limit = 0;
            }

            Vector3 velocity = new Vector3(st.Velocity.x, 0, st.Velocity.z);
            float along = Vector3.Dot(velocity, forward);
            Vector3 side = velocity - forward * along;

            float target = throttle * limit;
            bool speedingUp = Mathf.Abs(target) > Mathf.Abs(along) &&
                              (Mathf.Abs(along) < consts.StandstillSpeed || Mathf.Sign(target) == Mathf.Sign(along));
            along = Mathf.MoveTowards(along, target, (speedingUp ? stats.AccelerationForce : stats.DecelerationForce) * dt);

            side *= stats.SlideFactor > 0 ? Mathf.Pow(stats.SlideFactor, dt) : 0;

            Vector3 downhill = new Vector3(normal.x, 0, normal.z);
            Vector3 push = downhill * (map.WaveVelocity.magnitude * stats.WaterVelocityFactor * dt);

            velocity = forward * along + side + push;
            if (velocity.magnitude > limit)
            {
                velocity = velocity.normalized * limit;
            }

            st.Velocity = velocity;
            st.Position += velocity * dt;

            if (log && consts.LogMovement)
            {
                Debug.Log("boat frame " + frame.Id + " dt " + dt + " in " + throttle + "/" + turning +
                          " pos " + st.Position + " dir " + st.Orientation + " vel " + st.Velocity);
            }
        }

        /// <summary>
        /// The state a ShipPhysUpdate describes; its velocity comes as a direction, measured like
        /// Orientation but from +X, and a magnitude. Time is left for the caller to set.
        /// </summary>
        public static PhysicsState ToPhysicsState(custom_proto.ShipPhysUpdate msg)
        {
            PhysicsState st = new PhysicsState();
            st.Position = Maths.ToVector3(msg.position);
            st.Orientation = msg.orientation;
            st.Velocity = msg.velocity.HasValue
                ? Maths.QuatAngleAxis(msg.velocity.Value.direction, Vector3.up) * Vector3.right * msg.velocity.Value.magnitude
                : Vector3.zero;
            st.AngularVelocity = msg.angular_velocity.HasValue ? msg.angular_velocity.Value : 0.0f;
            st.TurretOrientation = msg.turret_orientation;
            st.TurretPitch = msg.turret_pitch;
            return st;
        }
    }
}

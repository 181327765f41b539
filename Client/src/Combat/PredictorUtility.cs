/*
 * Turns networked physics states into a smooth pose for rendering. AddState stores each received
 * PhysicsState with its frame and arrival latency in a circular buffer created with size 30, and
 * clears it on request or after a gap of more than 90 frames. Update extrapolates every buffered
 * state linearly over one shared window that starts at the newest frame's time, then blends the
 * results. Each newly added state fades in over SMOOTH_INTERPOLATION_TRANSITION while older states
 * take the remaining weight. The three angles pass through Unwrap so values on either side of the
 * ±π seam are not averaged together.
 */
using UnityEngine;

namespace Combat
{
    // point in time along the movement path, incl. where it was pointing at
    struct InterpolationPoint
    {
        public Vector3 position;
        public float direction; // yaw, in radians
        public float turret_direction; // yaw, in radians
        public float turret_pitch; // pitch, in radians
        public SyncedTime time;

        public override string ToString()
        {
            return "{ p=" + position + " d=" + direction + " t=" + time + " }";
        }
    }

    struct InterpolationStep
    {
        public InterpolationPoint a;
        public InterpolationPoint b;
        public Vector3 velocity;
        public float angular_velocity; // angular speed, in radians
        public float turret_angular_velocity; // angular speed, in radians
        public float turret_pitch_velocity; // angular speed of pitch change, in radians

        public float Duration
        {
            get { return b.time - a.time; }
        }

        /// <summary>
        /// Gives the fraction of the way from a to b at time t, without clamping. With a.time 10,
        /// b.time 11 and t 10.25 it returns 0.25, and t 12 gives 2. A zero-length step returns 0
        /// instead of dividing by zero.
        /// </summary>
        public float InterpolationParam(SyncedTime t)
        {
            if (Duration == 0.0f)
            {
                return 0.0f;
            }
            return (t - a.time) / Duration;
        }

        public Vector3 Origin
        {
            get { return a.position; }
        }

        public Vector3 Direction
        {
            get { return b.position - a.position; }
        }

        public override string ToString()
        {
            return "a=" + a + " b=" + b + " v=" + velocity + " av=" + angular_velocity + " d=" + Duration + " it=" + InterpolationParam(SyncedTime.FrameFixedNow);
        }
    }

    // unwrapping yaw, to prevent bouncing
    struct Unwrap
    {
        /// <summary>
        /// Prev holds the last unwrapped output and Rotations the full turns applied so far; a
        /// fresh Unwrap starts at null and zero.
        /// </summary>
        System.Nullable<float> Prev;
        int Rotations;

        /// <summary>
        /// Shifts the sample by the turns counted so far, then by one more turn if it still jumps
        /// more than π from the previous output. Example: previous 3.0 and raw -3.0 differ by -6.0,
        /// so Rotations becomes 1 and the result is about 3.28. Later samples also get 2π added.
        /// </summary>
        public float ProcessSample(float sample)
        {
            sample += Rotations * 2 * Mathf.PI;
            if (Prev != null)
            {
                if (sample - Prev > Mathf.PI)
                {
                    Rotations--;
                    sample -= 2 * Mathf.PI;
                }
                else if (sample - Prev < -Mathf.PI)
                {
                    Rotations++;
                    sample += 2 * Mathf.PI;
                }
            }

            Prev = sample;

            return sample;
        }
    }

    public class PredictorUtility
    {
        private const float TIME_STEP = 1.0f / 30.0f;
        /// <summary>
        /// Time over which a new state's blending weight ramps from zero to full.
        /// </summary>
        private const float SMOOTH_INTERPOLATION_TRANSITION = 0.5f;
        /// <summary>
        /// Length of the extrapolation window that Update adds to the newest frame time for every
        /// state.
        /// </summary>
        private const float INTERPOLATION_PREDICT_STEP = 1.0f;
        /// <summary>
        /// Largest frame gap between consecutive states that AddState accepts without clearing the
        /// buffer.
        /// </summary>
        private const int MAX_INTERPOLATION_FRAMES = 90;

        /// <summary>
        /// Holds states in the order they were added; Update walks from index Count-1 down to 0.
        /// </summary>
        CircularBuffer<State> m_states = new CircularBuffer<State>(30);

        struct State
        {
            public PhysicsState Phys;
            public Frame Frame;
            /// <summary>
            /// Latency is the gap between FrameFixedNow at arrival and the frame's time. Update
            /// uses it to delay the fade-in and to shift the time at which angles are sampled.
            /// </summary>
            public float Latency;

            /// <summary>
            /// Both endpoints are this state's own linear predictions, and the step carries the
            /// state's raw rates unchanged.
            /// </summary>
            public InterpolationStep CalculateStep(SyncedTime from, SyncedTime to)
            {
                var result = new InterpolationStep();
                var p1 = new InterpolationPoint();
                var p2 = new InterpolationPoint();
                p1.position = PredictPosition(from);
                p1.direction = PredictDirection(from);
                p1.turret_direction = PredictTurretDirection(from);
                p1.turret_pitch = PredictTurretPitch(from);
                p1.time = from;

                p2.position = PredictPosition(to);
                p2.direction = PredictDirection(to);
                p2.turret_direction = PredictTurretDirection(to);
                p2.turret_pitch = PredictTurretPitch(to);
                p2.time = to;

                result.a = p1;
                result.b = p2;
                result.velocity = Phys.Velocity;
                result.angular_velocity = Phys.AngularVelocity;
                result.turret_angular_velocity = Phys.TurretAngularVelocity;
                result.turret_pitch_velocity = Phys.TurretPitchVelocity;
                return result;
            }

            public Vector3 PredictPosition(SyncedTime t)
            {
                // Extrapolates from the frame time, not from Phys.Time. Position (0,0,0), velocity
                // (2,0,0), frame time 5 and t 5.5 give (1,0,0).
                return Phys.Position + Phys.Velocity * (t - Frame.Time);
            }

            public float PredictDirection(SyncedTime t)
            {
                return Phys.Orientation + Phys.AngularVelocity * (t - Frame.Time);
            }

            public float PredictTurretDirection(SyncedTime t)
            {
                return Phys.TurretOrientation + Phys.TurretAngularVelocity * (t - Frame.Time);
            }

            public float PredictTurretPitch(SyncedTime t)
            {
                return Phys.TurretPitch + Phys.TurretPitchVelocity * (t - Frame.Time);
            }
        }

        public int Count
        {
            get { return m_states.Count; }
        }

        public PhysicsState Latest
        {
            get { return m_states[-1].Phys; }
        }

        public Frame LatestFrame
        {
            get { return m_states[-1].Frame; }
        }

        public void AddState(PhysicsState physicsState, Frame frame, bool forceReset = false)
        {
            State state = new State();
            state.Phys = physicsState;
            state.Frame = frame;
            // Measured once, on arrival; FrameFixedNow 12.3 with a frame time of 12.1 gives about
            // 0.2.
            state.Latency = SyncedTime.FrameFixedNow - frame.Time;
            // The count check avoids reading index -1 on an empty buffer, and && binds tighter
            // than ||, so forceReset alone also clears. Example: with a newest frame of 100, an
            // incoming frame of 191 differs by 91, which exceeds 90, so the buffer restarts
            // holding only the new state.
            if (forceReset || 0 < m_states.Count && frame - m_states[-1].Frame > MAX_INTERPOLATION_FRAMES)
            {
                // something wrong with timings, just need to hard reset interpolation and start over
                m_states.Clear();
            }
            m_states.Add(state);
        }

        /// <summary>
        /// Overwrites the caller's state with the blended pose and stamps Time with FrameFixedNow.
        /// With an empty buffer, the passed pose is kept and only Time changes.
        /// </summary>
        public void Update(ref PhysicsState state)
        {
            SyncedTime now = SyncedTime.FrameFixedNow;

            var pos = Vector3.zero;

            // used to unwrap values to prevent spinning when tank rotating, try to avoid having more than one full turn rotation between connected points
            var unwrap_direction = new Unwrap();
            var unwrap_turret_direction = new Unwrap();
            var unwrap_turret_pitch = new Unwrap();

            // These accumulate weighted sums. Each Unwrap lives for a single Update, so angles are
            // aligned only against earlier states in the same pass.
            float direction = 0.0f, turret_direction = 0.0f, turret_pitch = 0.0f;
            if (0 < m_states.Count)
            {
                // Weight not yet given to any state; the weights taken so far always add up to 1
                // minus this value.
                float rest_mul = 1.0f;
                // Every state extrapolates over the same window starting here, so all predictions
                // describe the same moment and can be averaged.
                var predict_from = m_states[-1].Frame.Time;
                int i;
                // Stops once less than 0.0001 weight is left and never reaches index 0, which is
                // handled after the loop. With a single state, the body never runs.
                for (i = 1; i < m_states.Count && rest_mul >= 0.0001f; ++i)
                {
                    var last = m_states[m_states.Count - i];
                    var step = last.CalculateStep(predict_from, predict_from + INTERPOLATION_PREDICT_STEP); // this one to smooth starting like the last one - ignores switching point, as it's not very noticeable
                    // A state's share ramps from 0 to rest_mul as now moves past its Phys.Time
                    // plus Latency. Example: 0.2 past that point gives clamp01(0.4) = 0.4, leaving
                    // 0.6. If the next state is 0.5 or more past its point, it takes all 0.6 and
                    // the loop ends.
                    float mul = rest_mul * Mathf.Clamp01((now - last.Phys.Time - last.Latency) / SMOOTH_INTERPOLATION_TRANSITION);
                    // Position samples the step at now, while the angles below sample at now minus
                    // the state's latency.
                    pos += mul * (step.Origin + step.Direction * step.InterpolationParam(now));

                    // Unwrapping before weighting stops 3.1 and -3.1 from averaging to about 0,
                    // because the second becomes about 3.18.
                    direction += mul * unwrap_direction.ProcessSample(step.a.direction + step.angular_velocity * step.InterpolationParam(now - last.Latency));
                    turret_direction += mul * unwrap_turret_direction.ProcessSample(step.a.turret_direction + step.turret_angular_velocity * step.InterpolationParam(now - last.Latency));
                    turret_pitch += mul * unwrap_turret_pitch.ProcessSample(step.a.turret_pitch + step.turret_pitch_velocity * step.InterpolationParam(now - last.Latency));
                    rest_mul -= mul;
                }

                // Leftover weight goes to state 0, which is also copied into state. Its velocities
                // and other fields therefore survive, while pose and time are overwritten below.
                if (rest_mul >= 0.0001f)
                {
                    var last = m_states[0];
                    var step = last.CalculateStep(predict_from, predict_from + INTERPOLATION_PREDICT_STEP); // this one to smooth starting like the last one - ignores switching point, as it's not very noticeable
                    pos += rest_mul * (step.Origin + step.Direction * step.InterpolationParam(now));
                    direction += rest_mul * unwrap_direction.ProcessSample(step.a.direction + step.angular_velocity * step.InterpolationParam(now - last.Latency));
                    turret_direction += rest_mul * unwrap_turret_direction.ProcessSample(step.a.turret_direction + step.turret_angular_velocity * step.InterpolationParam(now - last.Latency));
                    turret_pitch += rest_mul * unwrap_turret_pitch.ProcessSample(step.a.turret_pitch + step.turret_pitch_velocity * step.InterpolationParam(now - last.Latency));
                    state = last.Phys;
                }
            }
            else
            {
                // fall back to passed values
                pos = state.Position;
                direction = state.Orientation;
                turret_direction = state.TurretOrientation;
                turret_pitch = state.TurretPitch;
            }

            state.Orientation = direction;
            state.Position = pos;
            state.TurretOrientation = turret_direction;
            state.TurretPitch = turret_pitch;
            state.Time = now;
        }
    }
}

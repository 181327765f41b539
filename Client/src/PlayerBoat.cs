/*
 * Simulates the local player's boat on the client and keeps it in step with the server. When the
 * connection frame has advanced, UpdateImpl steps the canonical state m_current one frame at a
 * time: it integrates, collides with the nav mesh, applies impulses and rope pulls, and records
 * each frame's input in a history ring. It then sends either a full physics update, when
 * thresholds are crossed, or windows of recent throttle and turning inputs. Every call it also
 * extrapolates m_extrapolated from m_current by the lead of render time over server time and moves
 * the transform to it. A server correction goes through OverridePhysicsState, which replaces
 * m_current and replays the recorded inputs up to m_lastUpdateFrame.
 */
using System;
using System.Collections.Generic;
using Ocean.Proto;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public class PlayerBoat : Boat
{
	/// <summary>
	/// The maximum time in seconds, measured on SyncedTime, between physics updates; once it
	/// passes, ShouldSendPhysicsUpdate sends even if nothing changed.
	/// </summary>
	private const float PHYS_UPDATE_FREQUENCY = 0.2f;
	/// <summary>
	/// A change against m_lastSent larger than any of these tolerances forces a physics update; the
	/// turret tolerances also gate the input-change bookkeeping in SetTurretOrientation and
	/// SetTurretVelocity.
	/// </summary>
	private const float PHYS_ANGLE_TOLERANCE = 0.01f;
	private const float PHYS_SPEED_TOLERANCE = 0.01f;
	private const float PHYS_TURRET_ANGLE_TOLERANCE = 0.05f;
	private const float PHYS_TURRET_ANGULAR_VELOCITY_TOLERANCE = 0.05f;
	private const float PHYS_TURRET_PITCH_TOLERANCE = 0.05f;
	private const float PHYS_TURRET_PITCH_VELOCITY_TOLERANCE = 0.05f;

	/// <summary>
	/// A pending latency change and the frame from which it applies. UpdateInputLatency applies it,
	/// and while it is set InputState repeats the newest recorded input instead of reading the live
	/// controls.
	/// </summary>
	private KeyValuePair<Frame, int>? m_nextLatency;

	private float m_turning;
	private float m_throttle;
	private float m_turretOrientation;
	private float m_turretAngularVelocity;
	private float m_turretPitch;
	private float m_turretPitchVelocity;

	/// <summary>
	/// m_current is advanced only in whole frames, while m_extrapolated is rebuilt from it on every
	/// update and is what drives the transform.
	/// </summary>
	private PhysicsState m_current;
	private PhysicsState m_extrapolated;

	private ShipCollider m_collider;

	/// <summary>
	/// The state last reported to the server; the send tolerances compare against it, and
	/// SendInputUpdate refreshes only its turret fields.
	/// </summary>
	private PhysicsState m_lastSent;
	private Frame m_lastSendFrame;
	private Frame m_lastUpdateFrame;
	/// <summary>
	/// Seconds of server time (frames / 30) and of render time (deltaTime) accumulated since
	/// SetInitialFrame; their difference is how far the visible boat is extrapolated.
	/// </summary>
	private float m_accumServer;
	private float m_accumUnity;

	/// <summary>
	/// One entry is added per simulated frame in UpdatePhysics, and m_inputHistoryLatestFrame is
	/// the frame of the newest entry.
	/// </summary>
	private CircularBuffer<Combat.PlayerInput> m_inputHistory = new CircularBuffer<Combat.PlayerInput>(1024);
	private Frame m_inputHistoryLatestFrame = new Frame();

	private Combat.PhysicsConstants m_consts = new Combat.PhysicsConstants();

	private Combat.PredictorUtility m_predictor = new Combat.PredictorUtility();
	private List<Rope> m_ropes = new List<Rope>();

	/// <summary>
	/// Chooses which message UpdateImpl sends: inputs when true, full physics state when false.
	/// </summary>
	public bool InputDriven { get; set; }

	public int InputLatency { get; set; }

	/// <summary>
	/// Looks up the input recorded InputLatency frames before the given frame. Example: the newest
	/// entry is frame 500, the latency is 3 and frame is 498, so the target is 495, the offset is 5
	/// and it returns the sixth entry from the end. With an empty history, or a target newer than
	/// the newest entry, it returns the live InputState. An offset beyond the history is clamped to
	/// the oldest entry.
	/// </summary>
	private Combat.PlayerInput InputForFrame(Frame frame)
	{
		if (m_inputHistory.Count == 0)
		{
			return InputState;
		}

		// A frame whose Id is at or below the latency maps to frame 0 instead of going below it.
		if ((long)frame.Id > InputLatency)
		{
			frame -= InputLatency;
		}
		else
		{
			frame -= frame.Id;
		}

		var offset = (int)(m_inputHistoryLatestFrame.Id - frame.Id);
		if (offset < 0)
		{
			return InputState;
		}

		offset = Math.Min(offset, m_inputHistory.Count - 1);
		return m_inputHistory[m_inputHistory.Count - offset - 1];
	}

	/// <summary>
	/// With no latency change pending, input comes from the current throttle and turning; while one
	/// is pending, the newest history entry is repeated, or a default input if the history is
	/// empty.
	/// </summary>
	private Combat.PlayerInput InputState => m_nextLatency == null
		? new Combat.PlayerInput {Throttle = GetThrottle(), Turning = GetTurning()}
		: m_inputHistory.Count > 0 ? m_inputHistory[m_inputHistory.Count - 1] : default(Combat.PlayerInput);

	public void SetThrottle(float throttle)
	{
		m_throttle = throttle;
	}

	public float GetThrottle()
	{
		return m_throttle;
	}

	public void SetTurning(float direction)
	{
		// Turning is kept in [-1, 1], so 1.5 is stored as 1; throttle is stored as given.
		m_turning = Mathf.Clamp(direction, -1f, 1f);
	}

	public float GetTurning()
	{
		return m_turning;
	}

	public void SetTurretOrientation(float orientation, float pitch)
	{
		// A turret aim that differs from the last sent value by more than its tolerance moves
		// m_lastInputChangeFrame to InputTimeWindow + 1 frames before the current frame, or to
		// frame 0 early in the session.
		if (Mathf.Abs(m_lastSent.TurretOrientation - orientation) > PHYS_TURRET_ANGLE_TOLERANCE ||
		    Mathf.Abs(m_lastSent.TurretPitch - pitch) > PHYS_TURRET_PITCH_TOLERANCE)
		{
			const int DURATION = (int) Combat.PhysicsConstants.InputTimeWindow + 1;

			if ((long) SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id <= DURATION)
			{
				m_lastInputChangeFrame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(0);
			}
			else
			{
				m_lastInputChangeFrame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame - DURATION;
			}
		}

		m_turretOrientation = orientation;
		m_turretPitch = pitch;
	}

	public void SetTurretVelocity(float angularVelocity, float pitchVelocity)
	{
		// Same bookkeeping as SetTurretOrientation, triggered by turret velocities instead of
		// angles.
		if (Mathf.Abs(m_lastSent.TurretAngularVelocity - angularVelocity) > PHYS_TURRET_ANGULAR_VELOCITY_TOLERANCE ||
		    Mathf.Abs(m_lastSent.TurretPitchVelocity - pitchVelocity) > PHYS_TURRET_PITCH_VELOCITY_TOLERANCE)
		{
			const int DURATION = (int) Combat.PhysicsConstants.InputTimeWindow + 1;

			if ((long) SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id <= DURATION)
			{
				m_lastInputChangeFrame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(0);
			}
			else
			{
				m_lastInputChangeFrame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame - (int)Combat.PhysicsConstants.InputTimeWindow + 1;
			}
		}

		m_turretAngularVelocity = angularVelocity;
		m_turretPitchVelocity = pitchVelocity;
	}

	/// <summary>
	/// Built anew from Player and ShipRow on each access, so the loops below read it once into a
	/// local.
	/// </summary>
	public Combat.ShipStats Stats => new Combat.ShipStats
	{
		Speed = Player.Speed,
		Agility = Player.Agility,
		AccelerationForce = ShipRow.AccelerationForce,
		DecelerationForce = ShipRow.DecelerationForce,
		WaterVelocityFactor = ShipRow.WaveFactor,
		SlideFactor = ShipRow.SlideFactor,
		TurretAngularVelocity = Player.TurretAngularVelocity,
		MaxTurretAngularVelocity = Player.MaxTurretAngulerVelocity,
		UphillEffect = ShipRow.UphillEffect,
		DownhillEffect = ShipRow.DownhillEffect
	};

	public override PhysicsState Canonical => m_current;

	public override PhysicsState Predicted => m_extrapolated;

	/// <summary>
	/// Replaces the canonical state with the server's state at the message timestamp. It then
	/// replays each frame from there up to m_lastUpdateFrame with the input InputForFrame recorded
	/// for it, using the same integrate, collide and impulse steps as UpdatePhysics, so m_current
	/// again reaches the frame the client had simulated. If the timestamp is not earlier than
	/// m_lastUpdateFrame, no frames are replayed. Only the first replayed step passes log as true.
	/// </summary>
	public void OverridePhysicsState(PhysUpdate pu)
	{
		m_current = pu.ToPhysicsState();

		var frame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(pu.timestamp);
		m_current.Time = frame.Time;
		var endFrame = m_lastUpdateFrame;
		var stats = Stats;

		for (var fr = frame; fr < endFrame; ++fr)
		{
			var previous = m_current;

			var input = InputForFrame(fr);
			Integrate(ref m_current, fr, fr + 1, input, stats, fr == frame, fr + 100000);

			if (m_collider != null)
			{
				m_collider.CollideNavMesh(this, previous, ref m_current);
			}

			ApplyImpulse(ref m_current, stats, fr);
		}
	}

	/// <summary>
	/// The same replay as the other overload, for the ship message type, with the start frame given
	/// explicitly and its time rebuilt through MakeFrame.
	/// </summary>
	public void OverridePhysicsState(custom_proto.ShipPhysUpdate msg, Frame frame)
	{
		m_current = Combat.PhysUtil.ToPhysicsState(msg);
		m_current.Time = SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(frame.Id).Time;

		var startFrame = m_current.Time.Frame;
		var endFrame = m_lastUpdateFrame;
		var stats = Stats;
		for (var fr = startFrame; fr < endFrame; ++fr)
		{
			var previous = m_current;

			var input = InputForFrame(fr);
			Integrate(ref m_current, fr, fr + 1, input, stats, fr == startFrame, fr + 100000);

			if (m_collider != null)
			{
				m_collider.CollideNavMesh(this, previous, ref m_current);
			}

			ApplyImpulse(ref m_current, stats, fr);
		}
	}

	/// <summary>
	/// Besides the base kill, it turns off aiming, this component and the sail camera, and hands
	/// the view to the observer camera.
	/// </summary>
	public override void Kill(bool showExplosionEffect, Vector3 position, float orientation)
	{
		base.Kill(showExplosionEffect, position, orientation);
		SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.enabled = false;
		GetComponent<PlayerBoat>().enabled = false;
		GetComponent<SailCameraController>().enabled = false;
		GetComponent<ObserverCameraController>().enabled = true;
	}

	/// <summary>
	/// A latency for a future frame is queued and applied by UpdateInputLatency when that frame
	/// arrives. Example: at frame 100 with fromFrame 105, it takes effect at frame 105. Otherwise
	/// it applies at once.
	/// </summary>
	public void SetInputLatency(int latency, uint fromFrame)
	{
		var frame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(fromFrame);
		if (frame > SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame)
		{
			this.m_nextLatency = new KeyValuePair<Frame, int>(frame, latency);
		}
		else
		{
			this.InputLatency = latency;
		}
	}

	/// <summary>
	/// Resets the simulation baseline: both accumulators start at zero, and stepping and
	/// input-change tracking begin at the given frame.
	/// </summary>
	public void SetInitialFrame(Frame frame)
	{
		m_lastUpdateFrame = frame;
		m_lastInputChangeFrame = frame;
		m_accumServer = 0f;
		m_accumUnity = 0f;
	}

	public void AddRope(Rope rope)
	{
		m_ropes.Add(rope);
	}

	public void RemoveRope(Rope rope)
	{
		m_ropes.Remove(rope);
	}

	/// <summary>
	/// Seeds the canonical state from the transform, converting its yaw from degrees to radians. It
	/// copies that state into m_lastSent so the first send comparisons start from the spawn pose,
	/// and it points the turret along the hull.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_current = new PhysicsState();
		m_current.Position = transform.position;
		m_current.Orientation = transform.rotation.eulerAngles.y * Mathf.Deg2Rad;
		m_lastSent = m_current;

		m_collider = SingletonBehaviour<InstanceController>.Instance.ShipCollider;

		m_lastInputChangeFrame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame;

		m_turretOrientation = m_current.Orientation;
		m_turretPitch = 0f;

		// A debug menu action tied to this instance; OnDisable removes it.
		DebugMenu.AddAction(this, "Drop Buoy", () => { RealtimeConnection.Send<Ocean.Proto.DebugDropBuoy>(null, Ocean.Proto.Channel.Semantic.Reliable); });
	}

	private void OnDisable()
	{
		DebugMenu.Remove(this);
	}

	protected override void UpdateImpl()
	{
		// The pending latency is applied before simulation so this tick's input lookups use it.
		UpdateInputLatency();

		if (ShouldUpdateCanonical())
		{
			// Converts the elapsed connection frames to seconds at 30 frames per second; for
			// example, 3 frames add 0.1 s.
			m_accumServer += (SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame - m_lastUpdateFrame) / 30f;
			UpdatePhysics();

			if (!InputDriven)
			{
				SendPhysicsUpdate();
			}
			else
			{
				SendInputUpdate();
			}
		}

		// Render time advances and extrapolation runs on every call, even when no new connection
		// frame arrived.
		m_accumUnity += Time.deltaTime;
		UpdateTentativePhysicsState();
	}

	/// <summary>
	/// Brings m_current up to the connection's current frame. The catch-up is capped at 900 frames
	/// (30 s). The input is sampled once and recorded for every frame in the gap, but only the last
	/// 30 frames are actually integrated. For example, with a gap of 100 frames, the first 70 only
	/// record input and the last 30 integrate.
	/// </summary>
	private void UpdatePhysics()
	{
		var stopFrame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame;
		if (stopFrame - m_lastUpdateFrame > 900)
		{
			m_lastUpdateFrame = stopFrame - 900;
		}

		var input = InputState;
		var stats = Stats;

		for (var fr = m_lastUpdateFrame; fr < stopFrame; ++fr)
		{
			var previous = m_current;

			// The input is recorded before integrating so InputForFrame can find this frame's
			// entry.
			InputPreUpdate(input, fr);

			if (stopFrame - fr < 30) {
				Integrate(ref m_current, fr, fr + 1, InputForFrame(fr), stats, true, fr);

				// Collision is skipped when the step did not advance time.
				if ((m_current.Time - previous.Time) != 0 && m_collider != null)
				{
					m_collider.CollideNavMesh(this, previous, ref m_current);
				}

				ApplyImpulse(ref m_current, stats, fr);

				// Each integrated state is also handed to the predictor.
				m_predictor.AddState(m_current, fr, false);
			}

			InputPostUpdate(input, fr);
		}

		// Turret values are not integrated; they are copied from the latest setter values.
		m_current.TurretOrientation = m_turretOrientation;
		m_current.TurretAngularVelocity = m_turretAngularVelocity;
		m_current.TurretPitch = m_turretPitch;
		m_current.TurretPitchVelocity = m_turretPitchVelocity;

		m_lastUpdateFrame = stopFrame;
	}

	/// <summary>
	/// Extrapolates from the last canonical frame by how far render time leads server time, then
	/// applies the result to the transform. If render time falls behind server time, or leads it by
	/// more than 1/15 s, it snaps to a 0.04 s lead. Example: server 1.0 and render 1.1 give a lead
	/// of 0.1, which is more than 0.0667, so render becomes 1.04 and the boat is extrapolated 0.04
	/// s.
	/// </summary>
	private void UpdateTentativePhysicsState()
	{
		m_extrapolated = m_current;

		var fr = m_lastUpdateFrame.Time;
		
		if (m_accumServer > m_accumUnity)
		{
			m_accumUnity = m_accumServer + 0.040000003f;
		}
		else if (m_accumUnity > m_accumServer + 0.06666667f)
		{
			m_accumUnity = m_accumServer + 0.040000003f;
		}
		
		var to = m_lastUpdateFrame.Time + (m_accumUnity - m_accumServer);
		
		var previous = m_extrapolated;
		Integrate(ref m_extrapolated, fr, to, InputState, Stats, false, m_lastUpdateFrame);

		// Nav-mesh collision is run only when the extrapolation spans more than 1/120 s.
		if (m_collider != null && (m_extrapolated.Time - previous.Time) > 0.008333334f)
		{
			m_collider.CollideNavMesh(this, previous, ref m_extrapolated);
		}

		// A collision contact offset is folded into the position and cleared, so it does not carry
		// into the next extrapolation.
		if (m_extrapolated.Contact.HasValue)
		{
			m_extrapolated.Position += m_extrapolated.Contact.Value;
			m_extrapolated.Contact = null;
		}

		m_extrapolated.TurretOrientation = m_turretOrientation;
		m_extrapolated.TurretAngularVelocity = m_turretAngularVelocity;
		m_extrapolated.TurretPitch = m_turretPitch;
		m_extrapolated.TurretPitchVelocity = m_turretPitchVelocity;

		transform.position = m_extrapolated.Position;
		transform.rotation = m_extrapolated.Rotation;
	}

	private bool ShouldUpdateCanonical()
	{
		return SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame > m_lastUpdateFrame;
	}

	/// <summary>
	/// Moves from toward to by t = (1 - resistance) * clamp01(|to - from| / |to|), or by 1 -
	/// resistance when to is zero. Example: resistance 0.5, from (0,0,2) and to (0,0,4) give a
	/// ratio of 0.5 and t = 0.25, so the result is (0,0,2.5).
	/// </summary>
	private static Vector3 InterpolateRopeVelocity(Vector3 from, Vector3 to, float resistance)
	{
		var delta = to - from;
		var t = to.magnitude > 0f ? (1 - resistance) * Mathf.Clamp01(delta.magnitude / to.magnitude) : (1 - resistance);
		return t * to + (1 - t) * from;
	}

	private void ApplyImpulse(ref PhysicsState st, Combat.ShipStats stats, Frame frame)
	{
		var impulse = PredictedImpulseForFrame(frame);
		if (impulse != null)
		{
			// An impulse pushes along the movement direction, scaled by its strength and the
			// ship's base speed.
			st.Velocity += st.MovementVector * impulse.Value.Strength * ShipRow.Speed;
		}

		if (m_ropes.Count > 0)
		{
			var ropeVelocity = RopeVelocityForFrame(frame);
			if (ropeVelocity.HasValue)
			{
				st.Velocity = InterpolateRopeVelocity(st.Velocity, ropeVelocity.Value, 0.5f);
			}
		}
	}

	/// <summary>
	/// Averages the goal velocities of ropes active at this frame: at or after the start frame,
	/// before the end frame, and before any destroyed frame. A rope counts from whichever end is
	/// this boat, and the source end wins if both are. It returns null when no rope contributes.
	/// </summary>
	private Vector3? RopeVelocityForFrame(Frame frame)
	{
		var velocity = Vector3.zero;
		var count = 0;
		for (int i = 0; i < m_ropes.Count; ++i)
		{
			var rope = m_ropes[i];
			if (frame >= rope.StartFrame && frame < rope.EndFrame && (rope.DestroyedFrame == null || frame < rope.DestroyedFrame.Value))
			{
				if (rope.Source.Object == gameObject)
				{
					var val = rope.SourceGoalVelocity(frame);
					if (val.HasValue)
					{
						velocity += val.Value;
						count++;
					}
				}
				else if (rope.Target.Object == gameObject)
				{
					var val = rope.TargetGoalVelocity(frame);
					if (val.HasValue)
					{
						velocity += val.Value;
						count++;
					}
				}
			}
		}

		if (count > 0)
		{
			return velocity * (1f / count);
		}

		return null;
	}

	/// <summary>
	/// Marks this frame as an input change when the live throttle or turning differs from the
	/// newest window value, then pushes this frame's input into both windows.
	/// </summary>
	private void InputPostUpdate(Combat.PlayerInput input, Frame frame)
	{
		if (IsInputChanged())
		{
			m_lastInputChangeFrame = frame;
		}

		m_throttleWindow.Push(input.Throttle);
		m_turningWindow.Push(input.Turning);
	}

	private void InputPreUpdate(Combat.PlayerInput input, Frame frame)
	{
		m_inputHistory.Add(input);
		m_inputHistoryLatestFrame = frame;
	}

	private void UpdateInputLatency()
	{
		if (m_nextLatency != null)
		{
			if (m_nextLatency.Value.Key <= SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame)
			{
				InputLatency = m_nextLatency.Value.Value;
				m_nextLatency = null;
			}
		}
	}

	/// <summary>
	/// Copies each optional field only when its Specified flag is set, along with the id,
	/// orientation, position and turret angle and pitch.
	/// </summary>
	private static PhysUpdate Clone(PhysUpdate pu)
	{
		var res = new PhysUpdate();
		if (pu.angular_velocitySpecified)
		{
			res.angular_velocity = pu.angular_velocity;
		}

		if (pu.input_latencySpecified)
		{
			res.input_latency = pu.input_latency;
		}

		if (pu.throttleSpecified)
		{
			res.throttle = pu.throttle;
		}

		if (pu.timestampSpecified)
		{
			res.timestamp = pu.timestamp;
		}

		if (pu.turret_angular_velocitySpecified)
		{
			res.turret_angular_velocity = pu.turret_angular_velocity;
		}

		if (pu.turret_pitch_velocitySpecified)
		{
			res.turret_pitch_velocity = pu.turret_pitch_velocity;
		}

		res.object_id = pu.object_id;
		res.orientation = pu.orientation;
		res.position = pu.position;
		res.turret_orientation = pu.turret_orientation;
		res.turret_pitch = pu.turret_pitch;

		return res;
	}

	private bool ShouldSendPhysicsUpdate
	{
		get
		{
			// Sends at most one physics update per connection frame.
			if (SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id == m_lastSendFrame.Id)
			{
				return false;
			}

			var current = Canonical;
			return SyncedTime.FrameFixedNow - m_lastSent.Time >= PHYS_UPDATE_FREQUENCY ||
			       Mathf.Abs(current.Orientation - m_lastSent.Orientation) > PHYS_ANGLE_TOLERANCE ||
			       (current.Velocity - m_lastSent.Velocity).magnitude > PHYS_SPEED_TOLERANCE ||
			       Mathf.Abs(current.TurretOrientation - m_lastSent.TurretOrientation) > PHYS_TURRET_ANGLE_TOLERANCE ||
			       Mathf.Abs(current.TurretAngularVelocity - m_lastSent.TurretAngularVelocity) > PHYS_TURRET_ANGULAR_VELOCITY_TOLERANCE ||
			       Mathf.Abs(current.TurretPitch - m_lastSent.TurretPitch) > PHYS_TURRET_PITCH_TOLERANCE ||
			       Mathf.Abs(current.TurretPitchVelocity - m_lastSent.TurretPitchVelocity) > PHYS_TURRET_PITCH_VELOCITY_TOLERANCE;
		}
	}

	private Ocean.Proto.PhysUpdate m_msg = new Ocean.Proto.PhysUpdate();

	public void SendPhysicsUpdate(bool force = false)
	{
		if (force || ShouldSendPhysicsUpdate)
		{
			m_lastSendFrame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame;

			m_lastSent = m_current;
			// The message object is reused, so the optional flags and velocity are cleared before
			// each send; zero velocities are then left out.
			m_msg.angular_velocitySpecified = false;
			m_msg.input_latencySpecified = false;
			m_msg.throttleSpecified = false;
			m_msg.timestampSpecified = false;
			m_msg.turret_angular_velocitySpecified = false;
			m_msg.turret_pitch_velocitySpecified = false;
			m_msg.velocity = null;
			m_msg.position = m_lastSent.Position.ToProto();
			m_msg.orientation = m_lastSent.Orientation;
			if (m_lastSent.Velocity.magnitude > 0f)
			{
				m_msg.velocity = m_lastSent.Velocity.ToProto();
			}

			if (m_lastSent.AngularVelocity != 0f)
			{
				m_msg.angular_velocity = m_lastSent.AngularVelocity;
			}

			m_msg.turret_orientation = m_lastSent.TurretOrientation;
			if (m_lastSent.TurretAngularVelocity != 0f)
			{
				m_msg.turret_angular_velocity = m_lastSent.TurretAngularVelocity;
			}

			m_msg.turret_pitch = m_lastSent.TurretPitch;
			if (m_lastSent.TurretPitchVelocity != 0f)
			{
				m_msg.turret_pitch_velocity = m_lastSent.TurretPitchVelocity;
			}

			RealtimeConnection.Send(m_msg);
		}
	}

	private void SendInputUpdate()
	{
		// Input windows are sent only while fewer than InputTimeWindow frames have passed since
		// the last input change.
		if (SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame - m_lastInputChangeFrame < Combat.PhysicsConstants.InputTimeWindow)
		{
			var canonical = Canonical;
			var pu = new InputUpdate();

			pu.throttle.AddRange(m_throttleWindow.DataRange);
			// A window offset of 0 is sent as unspecified.
			if (m_throttleWindow.Offset == 0)
			{
				pu.throttle_offsetSpecified = false;
			}
			else
			{
				pu.throttle_offset = m_throttleWindow.Offset;
			}

			pu.turning.AddRange(m_turningWindow.DataRange);
			if (m_turningWindow.Offset == 0)
			{
				pu.turning_offsetSpecified = false;
			}
			else
			{
				pu.turning_offset = m_turningWindow.Offset;
			}

			pu.turret_orientation = canonical.TurretOrientation;
			if (canonical.TurretAngularVelocity == 0f)
			{
				pu.turret_angular_velocitySpecified = false;
			}
			else
			{
				pu.turret_angular_velocity = canonical.TurretAngularVelocity;
			}

			// m_lastSent keeps the turret values actually sent, so the setter tolerances compare
			// against them.
			m_lastSent.TurretOrientation = canonical.TurretOrientation;
			m_lastSent.TurretAngularVelocity = canonical.TurretAngularVelocity;

			pu.turret_pitch = canonical.TurretPitch;
			if (canonical.TurretPitchVelocity == 0f)
			{
				pu.turret_pitch_velocitySpecified = false;
			}
			else
			{
				pu.turret_pitch_velocity = canonical.TurretPitchVelocity;
			}

			m_lastSent.TurretPitch = canonical.TurretPitch;
			m_lastSent.TurretPitchVelocity = canonical.TurretPitchVelocity;

			RealtimeConnection.Send(pu);
		}
	}

	/// <summary>
	/// Maps diff linearly onto a frame count between 1 and InputTimeWindow: at or below minInterval
	/// it gives 1, at or above maxInterval it gives the full window. Example: with a window of 10,
	/// minInterval 0 and maxInterval 1, the slope is 9, so diff 0.5 gives 5.
	/// </summary>
	private int LerpFrames(float diff, float minInterval, float maxInterval)
	{
		var slope = (Combat.PhysicsConstants.InputTimeWindow - 1) / (maxInterval - minInterval);
		if (diff <= minInterval)
		{
			return 1;
		}
		else if (diff >= maxInterval)
		{
			return (int)Combat.PhysicsConstants.InputTimeWindow;
		}
		else
		{
			return (int)(1 + diff * slope);
		}
	}

	/// <summary>
	/// Sliding windows of the last InputTimeWindow throttle and turning inputs, starting at zero;
	/// SendInputUpdate sends their contents.
	/// </summary>
	private DeltaWindow<float> m_throttleWindow = new DeltaWindow<float>((int)Combat.PhysicsConstants.InputTimeWindow, 0f);
	private DeltaWindow<float> m_turningWindow = new DeltaWindow<float>((int)Combat.PhysicsConstants.InputTimeWindow, 0f);
	private Frame m_lastInputChangeFrame = new Frame();

	private bool IsInputChanged()
	{
		return m_throttleWindow.Latest != GetThrottle() || m_turningWindow.Latest != GetTurning();
	}

	/// <summary>
	/// Steps the state by (t1 - t0) frames at 1/30 s each, so one frame is 0.0333 s. It uses the
	/// wave normal at the boat's position at t0 when water exists, or straight up otherwise, and
	/// then stamps the state with t1's time.
	/// </summary>
	private void Integrate(ref PhysicsState current, Frame t0, Frame t1, Combat.PlayerInput input, Combat.ShipStats stats,
		bool log = false, Frame frame = default(Frame))
	{
		var mapStats = new Combat.MapStats();
		var normal = Vector3.up;
		if (SingletonBehaviour<SubdivisionWater>.Instance != null)
		{
			mapStats.WaveVelocity = SingletonBehaviour<SubdivisionWater>.Instance.m_waveVelocity;
			normal = SingletonBehaviour<SubdivisionWater>.Instance.Normal(current.Position.x, current.Position.z, t0.Time.SecondsWrapped);
		}

		Combat.PhysUtil.IntegrateBoatMovement(
			ref current,
			(t1 - t0) * 0.033333335f,
			normal,
			input,
			mapStats,
			stats,
			m_consts,
			log,
			frame);

		current.Time = t1.Time;
	}

	/// <summary>
	/// The same as the frame overload, but the step length is the SyncedTime difference itself,
	/// which allows fractional frames for extrapolation.
	/// </summary>
	private void Integrate(ref PhysicsState current, SyncedTime t0, SyncedTime t1,
		Combat.PlayerInput input, Combat.ShipStats stats, bool log = false, Frame frame = default(Frame))
	{
		var mapStats = new Combat.MapStats();
		var normal = Vector3.up;
		if (SingletonBehaviour<SubdivisionWater>.Instance != null)
		{
			mapStats.WaveVelocity = SingletonBehaviour<SubdivisionWater>.Instance.m_waveVelocity;
			normal = SingletonBehaviour<SubdivisionWater>.Instance.Normal(current.Position.x, current.Position.z, t0.SecondsWrapped);
		}

		Combat.PhysUtil.IntegrateBoatMovement(
			ref current,
			t1 - t0,
			normal,
			input,
			mapStats,
			stats,
			m_consts,
			log,
			frame);

		current.Time = t1;
	}
}

/*
 * Smooths a networked boat's motion on the client. Each received state with a newer frame id
 * becomes a PhysicsState and is passed to PredictorUtility, and each Update asks it for a
 * predicted state and applies it to this transform. OnUpdate subscribers can change the received
 * and predicted states by reference before they are applied. Three overloads accept a
 * PhysicsState, a PhysUpdate or a ShipPhysUpdate; only the last can force a reset that skips the
 * frame-order check and applies the prediction at once.
 */
using UnityEngine;
using Ocean.Proto;
using Vector3 = UnityEngine.Vector3;

public class Predictor : MonoBehaviour
{
	/// <summary>
	/// Last accepted frame; its Id rejects stale updates, and one with an equal Id is dropped too.
	/// </summary>
	private Frame m_recvFrame = new Frame();
	private PhysicsState m_recv = new PhysicsState();
	private PhysicsState m_predicted = new PhysicsState();
	private Combat.PredictorUtility m_predictor = new Combat.PredictorUtility();

	public Frame RecvFrame
	{
		get { return m_recvFrame; }
		set { m_recvFrame = value; }
	}

    public delegate void PredictorUpdateDelegate(Combat.PredictorUtility predictor, ref PhysicsState canon, ref PhysicsState predicted);
    public event PredictorUpdateDelegate OnUpdate;

	void Awake()
	{
		// Seeds the predictor with the spawn pose so it has a state before any network update;
		// orientations are yaw in radians.
		m_recv = new PhysicsState();
		m_recv.Position = transform.position;
		m_recv.Orientation = transform.rotation.eulerAngles.y * Mathf.Deg2Rad;
		m_recv.Velocity = Vector3.zero;
		m_recv.AngularVelocity = 0.0f;
        m_recv.TurretOrientation = transform.rotation.eulerAngles.y * Mathf.Deg2Rad;
        m_recv.TurretAngularVelocity = 0.0f;
		m_predictor.AddState(m_recv, m_recvFrame);
	}

	public void Update()
	{
		UpdatePrediction();
	}

    private void UpdatePrediction()
    {
        m_predictor.Update(ref m_predicted);

        if (OnUpdate != null)
        {
            // Handlers may change both states, and changes to m_predicted reach the transform set
            // just below.
            OnUpdate(m_predictor, ref m_recv, ref m_predicted);
        }

        transform.position = m_predicted.Position;
        transform.rotation = m_predicted.Rotation;
    }

	public void OnPhysUpdate(PhysicsState ps, Frame frame)
	{
		if (frame.Id > m_recvFrame.Id)
		{
			m_recvFrame = frame;
			m_recv = ps;
			// The state is taken as passed, except that its Time is overwritten with the frame
			// time.
			m_recv.Time = frame.Time;
			m_predictor.AddState(m_recv, m_recvFrame);
		}
	}

	public void OnPhysUpdate(PhysUpdate pu, Frame frame)
	{
		if (frame.Id > m_recvFrame.Id)
		{
			m_recvFrame = frame;
			m_recv.Position = pu.position.ToUnity();
			m_recv.Orientation = pu.orientation;
			// Missing velocity or angular velocity becomes zero, and turret velocities are always
			// reset to zero.
			m_recv.Velocity = (pu.velocity != null ? pu.velocity.ToUnity() : Vector3.zero);
			m_recv.AngularVelocity = (pu.angular_velocitySpecified ? pu.angular_velocity : 0.0f);
			m_recv.TurretOrientation = pu.turret_orientation;
			m_recv.TurretAngularVelocity = 0.0f;
            m_recv.TurretPitch = pu.turret_pitch;
            m_recv.TurretPitchVelocity = 0.0f;
			m_recv.Time = m_recvFrame.Time;
			m_predictor.AddState(m_recv, m_recvFrame);
		}
	}

	public void OnPhysUpdate(custom_proto.ShipPhysUpdate msg, Frame frame, bool forceReset=false)
	{
		if (frame.Id > m_recvFrame.Id || forceReset)
		{
			m_recvFrame = frame;
			m_recv.Position = Maths.ToVector3(msg.position);
			m_recv.Orientation = msg.orientation;
			// Velocity arrives as a direction and a magnitude: Vector3.right is rotated about the
			// up axis by the direction, then scaled.
			m_recv.Velocity = msg.velocity.HasValue ? Maths.QuatAngleAxis(msg.velocity.Value.direction, Vector3.up) * Vector3.right * msg.velocity.Value.magnitude : Vector3.zero;
			m_recv.AngularVelocity = msg.angular_velocity.HasValue ? msg.angular_velocity.Value : 0.0f;
			m_recv.TurretOrientation = msg.turret_orientation;
			m_recv.TurretAngularVelocity = 0.0f;
            m_recv.TurretPitch = msg.turret_pitch;
            m_recv.TurretPitchVelocity = 0.0f;
			m_recv.Time = m_recvFrame.Time;
			m_predictor.AddState(m_recv, m_recvFrame, forceReset);
			// A reset moves the transform at once instead of waiting for the next Update.
			if (forceReset)
			{
				UpdatePrediction();
			}
		}
	}

	public override string ToString()
	{
		return "m_recvFrame: " + m_recvFrame.Id + "/" + m_recvFrame.Time +
			   "\nm_recvPosition: " + m_recv.Position +
			   "\nm_recvDirection: " + m_recv.Orientation +
			   "\nm_recvVelocity: " + m_recv.Velocity +
			   "\nm_recvAngularVelocity: " + m_recv.AngularVelocity +
			   "\n";
	}

	public PhysicsState RecvState
	{
		get { return m_recv; }
	}

	public PhysicsState Predicted
	{
		get { return m_predicted; }
	}
}

/*
 * Drives a boat's engine sound event. It posts play when the object comes within m_audibleDistance
 * of the camera, and posts stop when it leaves or is destroyed. While the sound plays, the boat's
 * canonical speed feeds the event's parameter 0. m_engineSoundPlaying tracks what was last posted,
 * so play and stop are sent only on transitions.
 */
using UnityEngine;
using Fabric;

using Ocean.Data;

public class BoatVelocityEvent : MonoBehaviour {

    private const float CHANGE_THRESHOLD = 0.025f;

    public string m_event;

    private Boat m_boat;
    private int m_eventID;
    private float m_previousSetVelocity;

    private bool m_engineSoundPlaying;
    private Transform m_transform;
    private GameObject m_gameObject;
    [SerializeField] private float m_audibleDistance = 7.0f;
    private void Awake()
    {
        //components are removed in lobby
        if (InstanceController.MapData == null || InstanceController.MapData.Type == Ocean.Data.MapType.Type.LOBBY)
        {
            EventTrigger trig = GetComponent<EventTrigger>();
            if (trig != null)
            {
                Destroy(trig);
            }
            // Destroy takes effect at the end of the frame, so the fields below are still
            // assigned.
            Destroy(this);
        }
        m_engineSoundPlaying = false;
        m_transform = transform;
        m_gameObject = gameObject;
    }

    void Start() {
        m_eventID = EventManager.GetIDFromEventName(m_event);
        m_boat = GetComponentInParent<Boat>();

        // With no parent Boat, the component is disabled so Update never reads a null m_boat.
        if (m_boat == null) {
            enabled = false;
        }
    }

    void OnDestroy() {
        AudioPlayerWrapper.PostEvent(m_event, EventAction.StopSound, m_gameObject);
    }
    
    void Update() {
        bool audible = UnityEngine.Vector3.Distance(m_transform.position, SimpleCamera.Instance.Camera.transform.position) < m_audibleDistance;
        if(audible)
        {
            if(!m_engineSoundPlaying)
            {
                AudioPlayerWrapper.PostEvent(m_event, EventAction.PlaySound, m_gameObject);
                m_engineSoundPlaying = true;
            }
        }
        else
        {
            if(m_engineSoundPlaying)
            {
                AudioPlayerWrapper.PostEvent(m_event, EventAction.StopSound, m_gameObject);
                m_engineSoundPlaying = false;
            }
        }

        if(m_engineSoundPlaying)
        {
            float velocity;
            var state = m_boat.Canonical;
            velocity = state.Velocity.magnitude;

            // The parameter is resent only when speed has moved by at least 0.025, and speeds
            // below that are sent as 0. For example, from 0.05 to 0.02 the change of 0.03 passes,
            // and 0 is sent and becomes the new baseline.
            if (Mathf.Abs(velocity - m_previousSetVelocity) >= CHANGE_THRESHOLD) {
                if (velocity < CHANGE_THRESHOLD) {
                    velocity = 0.0f;
                }
                EventManager.Instance.SetParameter(m_eventID, 0 /* which parameter to modify -- there is only one */, velocity, m_gameObject);
                m_previousSetVelocity = velocity;
            }
        }
    }
}

/*
 * Unity component that records each spawn point with a nonzero ID in a static lookup during Awake,
 * so FindByID can fetch it later by ID. It also holds a list of camera trajectory points.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnPoint : MonoBehaviour {
    public uint ID;
    public int Team;

    /// <summary>
    /// Static, so it is shared by all instances, and entries are never removed.
    /// </summary>
    private static Dictionary<uint, GameObject> s_IDMapping = new Dictionary<uint, GameObject>();

    [System.Serializable]
    public class TrajectoryPoint
    {
        public enum Transition
        {
            LINEAR,
            CUBIC_IN,
            CUBIC_OUT,
            CUBIC_INOUT,
        }

        public float               duration;
        public GameObject          position;
        public Transition          transition;

        public TrajectoryPoint() {
        }
    }
    public List<TrajectoryPoint> SpawnCameraTrajectoryPoints;

    void Awake() {
        // An ID of zero is never registered, so it cannot be looked up.
        if (ID != 0) {
            if (s_IDMapping.ContainsKey(ID))
            {
                // When a later Awake uses the same ID, it replaces the earlier object.
                s_IDMapping[ID] = gameObject;
            }
            else
            {
                s_IDMapping.Add(ID, gameObject);
            }
        }
    }

    public static SpawnPoint FindByID(uint id) {
        // The dictionary indexer throws KeyNotFoundException when the ID was never registered.
        return s_IDMapping[id].GetComponent<SpawnPoint>();
    }
}

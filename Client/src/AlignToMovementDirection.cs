using UnityEngine;

public class AlignToMovementDirection : MonoBehaviour
{
    Vector3 m_oldPosition;

    // Use this for initialization
    void Start()
    {
        m_oldPosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 newPosition = transform.position;
        Vector3 movement = newPosition - m_oldPosition;
        m_oldPosition = newPosition;

        // Skips frames without movement, since normalizing a zero vector would give no direction
        // to face.
        if (movement.sqrMagnitude > 0)
        {
            transform.LookAt(newPosition + movement.normalized);
        }
    }
}

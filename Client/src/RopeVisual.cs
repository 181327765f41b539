/*
 * Each frame, stretches a mesh between the rope's predicted end positions. The object destroys
 * itself once the rope is null, has reached its end frame, or has passed its destroyed frame.
 */
using UnityEngine;

public class RopeVisual : MonoBehaviour
{
    public Rope Rope;

    public MeshRenderer Mesh;

    public float Thickness;

    private Vector3 m_meshSize;

    private void Awake()
    {
        // The mesh's full world size, captured once so that scales can be expressed in world
        // units.
        m_meshSize = Mesh.bounds.extents * 2;
    }

    private void Update()
    {
        Frame frame = RealtimeConnection.Instance.Frame;
        if (Rope == null || frame >= Rope.EndFrame || (Rope.DestroyedFrame.HasValue && frame >= Rope.DestroyedFrame.Value))
        {
            Destroy(gameObject);
        }
        else if (Mesh != null)
        {
            Vector3 sourcePos = Rope.Source.PredictPosition(Rope.Source.Object, frame);
            Vector3 targetPos = Rope.Target.PredictPosition(Rope.Target.Object, frame);
            // A thickness of zero falls back to 0.1.
            float thickness = Thickness == 0.0f ? 0.1f : Thickness;
            Vector3 scale = new Vector3(thickness, (targetPos - sourcePos).magnitude, thickness);
            // Dividing by the mesh size makes the mesh's y axis span the rope's length and x and z
            // span the thickness.
            transform.localScale = new Vector3(scale.x / m_meshSize.x, scale.y / m_meshSize.y, scale.z / m_meshSize.z);
            // LookRotation points z along the rope, and a 90° turn about the left axis, passed in
            // radians, brings the mesh's y axis onto it.
            transform.localRotation = Quaternion.LookRotation((targetPos - sourcePos).normalized) * Maths.QuatAngleAxis(Mathf.Deg2Rad * 90, Vector3.left);
            transform.localPosition = Vector3.Lerp(sourcePos, targetPos, 0.5f);
        }
    }
}

/*
 * Draws the predicted projectile path as a flat ribbon mesh. Each LateUpdate computes a firing
 * vector from the turret tip to Target, traces the path in 1/30 steps, colours it by whether it
 * can hit, and rebuilds the mesh. PlayerBoat, Skill and Target are read without null checks, so
 * they must be set before the first LateUpdate.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArcTrajectory : AimingVisualization
{
    protected Mesh m_mesh;
    protected bool m_moving;
    protected Projectile.CollisionType m_collisionType;
    protected MeshRenderer m_renderer;

    protected Color m_canHit = new Color(0.0f, 1.0f, 0.0f, 0.5f);
    protected Color m_cantHit = new Color(1.0f, 0.0f, 0.0f, 0.5f);
    protected Color m_arcMoving = new Color(1.0f, 1.0f, 0.0f, 0.5f);

    protected float m_arcHalfWidth = 0.03f;

    protected List<Vector3> m_trajectory = new List<Vector3>(300);

    // preallocated internal buffers for performance
    //
    // NOTE: if the arc gets longer, these will increase "automatically"
    // but there's a cost associated to the reallocation process.
    protected List<Vector3> m_vertices = new List<Vector3>(300);
    protected List<Vector2> m_uvs = new List<Vector2>(300);
    protected List<int> m_indices = new List<int>(900);

    private void Awake()
    {
        name = "ArcTrajectory";
        // Reading mesh gives this filter its own mesh instance, and MarkDynamic hints that it is
        // rewritten often.
        m_mesh = GetComponent<MeshFilter>().mesh;
        m_mesh.MarkDynamic();
        m_renderer = GetComponent<MeshRenderer>();
    }

    // set externally while the aim is moving
    public void SetMoving(bool moving)
    {
        m_moving = moving;
    }

    protected void DoUpdate()
    {
        Vector3 cannonTipPos = PlayerBoat.GetComponentInChildren<Turret>().ShootingPos.transform.position;
        Vector3 firingVelocity;
        bool calculated = Skill.CalculateProjectileFiringVector(cannonTipPos, Target, out firingVelocity);

        // test ground collision as well by activating the collider
        Vector3 endPosition;
        // The points are written into m_trajectory through ref, so the preallocated list is
        // reused.
        bool hitGround = Projectile.GetTrajectory(Skill, cannonTipPos, firingVelocity, 1.0f / 30.0f, ref m_trajectory, Projectile.CollisionMask, out endPosition, out m_collisionType, PlayerBoat);

        Color c = m_cantHit;

        if (m_moving)
        {
            c = m_arcMoving;
        }

        // A computed path that collides shows green even while moving; otherwise moving shows
        // yellow, and anything else shows red.
        if (calculated && hitGround)
        {
            c = m_canHit;
        }

        m_renderer.material.SetColor("_Color", c);

        // At least two points are needed for a direction, so shorter paths hide the ribbon.
        if (m_trajectory.Count < 2)
        {
            m_renderer.enabled = false;
            return;
        }

        m_renderer.enabled = true;

        m_vertices.Clear();
        m_uvs.Clear();
        m_indices.Clear();

        // The side offset comes from the first segment only and is applied at every point, giving
        // the ribbon one fixed sideways direction.
        Vector3 sideline = Vector3.Cross(Vector3.up, (m_trajectory[1] - m_trajectory[0])).normalized * m_arcHalfWidth;

        for (int i = 0; i < m_trajectory.Count; ++i)
        {
            m_vertices.Add(m_trajectory[i] - sideline);
            m_vertices.Add(m_trajectory[i] + sideline);
            // V runs from 0 at the muzzle to 1 at the end, and U is 0 on one edge and 1 on the
            // other.
            float v = (float)i / (float)(m_trajectory.Count - 1);
            m_uvs.Add(new Vector2(0, v));
            m_uvs.Add(new Vector2(1, v));
        }

        int count = m_trajectory.Count - 1;

        // any number of segments >= 1
        for (int i = 0; i < count; ++i)
        {
            // use index * 2, because each
            // point in the trajectory has two
            // vertices
            int index = i * 2;
            // Each segment makes two triangles joining point pair i (vertices 2i and 2i+1) to pair
            // i+1. For example, 3 points give 6 vertices, 2 segments and 12 indices.
            m_indices.Add(index + 0);
            m_indices.Add(index + 2);
            m_indices.Add(index + 1);

            m_indices.Add(index + 1);
            m_indices.Add(index + 2);
            m_indices.Add(index + 3);
        }

        // The mesh is cleared first so old triangles never index past a shorter new vertex list.
        m_mesh.Clear();
        m_mesh.SetVertices(m_vertices);
        m_mesh.SetTriangles(m_indices, 0);
        m_mesh.SetUVs(0, m_uvs);
    }

    void LateUpdate()
    {
        // LateUpdate runs after every Update of the frame, so the turret and Target already
        // reflect this frame.
        DoUpdate();
    }
}

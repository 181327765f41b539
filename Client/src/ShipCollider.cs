using UnityEngine;
using System.Collections.Generic;
using System.Linq;

using System;
public class ShipCollider
{
    public enum CollisionResult
    {
        NO_COLLISION,
        NO_DATA,
        COLLISION,
    }

    //
    // Amount of uniform buckets in each row/column of the navmesh
    //
    public const int BUCKETS = 128;

    //
    // Threshold for two consecutive vertices to be considered equal, edges to be overlapped, and triangles to be degenerate
    //
    const float DUPLICATE_VERTEX_THRESHOLD = 0.001f;
    const int DUPLICATE_VERTEX_ROUND_DIGITS = 3;

    //
    // The farthest into the future to simulate.
    //
    const float COLLIDE_MAX_TIME = 10.0f;

    NavMeshData m_navMeshData;

    // Not in the spirit of such things but heap allocation is a big deal and quite fearsome...    
    // these three work together:
    List<Coord> m_selected = new List<Coord>();
    List<Coord> m_newSelected = new List<Coord>();
    Sweeper m_cc = new Sweeper();

    // Constructor
    public ShipCollider()
    {
        // ship on ice-rink has not enough friction to even gradually slow down.
        // chaos is occurring.
        m_cc.CoefficientOfRestitution = 0.655f;
        m_cc.Friction = 0.311f;
        m_navMeshData = NavMeshData.CreateFromTriangulation(UnityEngine.NavMesh.CalculateTriangulation(), ShipCollider.BUCKETS);
    }

    //
    // Find the new position of a circle at (x0,y0), location is valid.
    // Position and velocity may NaN, this function assumes it does not happen.
    // If a collision occurs, the function returns:
    //   Outto      : the new position of the ship
    //   Outvel     : the new velocity of the ship
    //   Outnormal  : the collision normal
    //
    public CollisionResult CollideNavMesh(Boat boat, PhysicsState from, ref PhysicsState to)
    {
        Sweeper.SweepResult unused;
        return CollideNavMesh(boat, from, ref to, out unused);
    }

    public CollisionResult CollideNavMesh(Boat boat, PhysicsState from, ref PhysicsState to, out Sweeper.SweepResult result, bool recursive = false)
    {
        result = default(Sweeper.SweepResult);
        // An empty mesh leaves to unchanged.
        if (m_navMeshData.Occupied == 0)
        {
            return CollisionResult.NO_DATA;
        }

        PlaneVector from_pos = from.Position.ToPlane();
        PlaneVector to_pos = to.Position.ToPlane();

        //
        // Select the edges that may interfere with the position
        //
        PlaneVector circlemin = PlaneVector.Min(from_pos, to_pos);
        PlaneVector circlemax = PlaneVector.Max(from_pos, to_pos);

        // The box is grown by the radius so that edges the circle could graze are included.
        circlemin -= new PlaneVector(boat.Radius, boat.Radius);
        circlemax += new PlaneVector(boat.Radius, boat.Radius);

        // NaN-tests: NaN-positions cause a stack overflow.
        if (!Validate(from_pos, "from_pos"))
        {
            return CollisionResult.NO_COLLISION;
        }
        if (!Validate(to_pos, "to_pos"))
        {
            return CollisionResult.NO_COLLISION;
        }

        // These coords aren't array indices yet
        Coord min = GetBucket(circlemin);
        Coord max = GetBucket(circlemax);

        m_newSelected.Clear();

        // They are now
        for (int x = min.X; x <= max.X; ++x)
        {
            for (int y = min.Y; y <= max.Y; ++y)
            {
                // GetBucket clamps only at 0, so buckets past the grid are dropped here.
                if (x < 0 || y < 0 || x >= m_navMeshData.Buckets.GetLength(0) || y >= m_navMeshData.Buckets.GetLength(1)) { continue; }
                m_newSelected.Add(new Coord(x, y));
            }
        }

        // The lists are swapped rather than reallocated. The nested call below refills them only
        // after this loop has finished reading m_selected.
        Swap(ref m_selected, ref m_newSelected);

        float dt = to.Time - from.Time;

        // A zero, negative or overlong step is not swept, and to is returned unchanged.
        if (dt <= 0)
        {
            return CollisionResult.NO_COLLISION;
        }

        if (dt >= COLLIDE_MAX_TIME)
        {
            return CollisionResult.NO_COLLISION;
        }

        Circle oldst = new Circle
        {
            X = from.Position.ToPlane(),
            V = to.Position.ToPlane() - from.Position.ToPlane(),

            R = boat.Radius
        };

        Sweeper.SweepResult? minResult = null;

        for (int i = 0; i < m_selected.Count; ++i)
        {
            List<CollisionEdge> es = CoordUtil.Index(m_navMeshData.Buckets, m_selected[i]);

            if (es == null) { continue; }

            for (int j = 0; j < es.Count; ++j)
            {
                CollisionEdge e = es[j];
                Sweeper.SweepResult? s = Sweeper.SweepCircleLineSegment(oldst, e.Start, e.End);
                if (s.HasValue)
                {
                    bool allowInfiniteTime = s.Value.End == float.PositiveInfinity;

                    // If true, the object is about to leave the swept area - it may pick up speed
                    bool isAboutToLeave = s.Value.End >= 0 && ((s.Value.Begin >= 0 || allowInfiniteTime) && s.Value.Begin <= 1);

                    if (isAboutToLeave)
                    {
                        if (minResult != null)
                        {
                            // The earliest contact wins; on equal Begin the first edge found is
                            // kept.
                            if (s.Value.Begin < minResult.Value.Begin)
                            {
                                minResult = s;
                            }
                        }
                        else
                        {
                            minResult = s;
                        }
                    }
                }
            }
        }

        if (minResult != null)
        {
            result = minResult.Value;
            // A zero impact vector gives no normal to slide along, so the move is cancelled.
            if(result.ImpactVector == PlaneVector.zero)
            {
                to.Position = from.Position;
                to.Velocity = from.Velocity;
                return CollisionResult.NO_COLLISION;
            }

            // An infinite Begin leaves to unchanged.
            if (float.IsInfinity(result.Begin))
            {
                return CollisionResult.NO_COLLISION;
            }
      
            PlaneVector boatVel = from.Velocity.ToPlane();
            PlaneVector nrm = result.ImpactVector.normalized;
            PlaneVector tan = new PlaneVector(nrm.y, -nrm.x);

            // Project velocity into the boat coordinate frame
            float m_vn = PlaneVector.Dot(boatVel, nrm);
            float m_vt = PlaneVector.Dot(boatVel, tan);

            //
            // Fix potential handedness issues;
            // this check should never be activated under normal circumstances
            //
            if (m_vt < 0)
            {
                tan = -tan;
                m_vt = -m_vt;
            }

            //
            // Prevent bouncing back off the wall
            //
            if (m_vn < 0)
            {
                m_vn = 0;
            }

            float lambda = m_vn;

            // With the zero factors this reduces to m_vt * tan, the speed along the edge. For
            // example, velocity (3,-4) with normal (0,1) gives tan (1,0) and a new velocity of
            // (3,0).
            PlaneVector m_j_t = (0.0f * lambda) * (-tan.normalized),
                        m_j = (0.0f * m_vn * -nrm + m_vt * tan + (m_j_t) * (to.Time - from.Time));

            //
            // Validate computation results
            //
            // Restrict the the projection to just before the point of impact, so that we don't slide through the wall
            //
            if (!Validate(nrm, "out_normal"))
            {
                return CollisionResult.NO_COLLISION;
            }
            if (!Validate(m_j, "out_velocity"))
            {
                return CollisionResult.NO_COLLISION;
            }

            UnityEngine.Vector3 dp_noround = (oldst.V * result.Begin).ToWorld();
            Vector3 dp_round;
            // Remove the duplicate vertex
            if (dp_noround.magnitude < DUPLICATE_VERTEX_THRESHOLD)
            {
                dp_round = from.Position;
            }
            else
            {
                // Stops the boat 0.001 short of the impact point along its path. For example, a
                // 2-unit move with Begin 0.5 reaches 1 unit, so the boat is placed 0.999 units
                // from the start.
                dp_round = from.Position + dp_noround - dp_noround.normalized * DUPLICATE_VERTEX_THRESHOLD;
            }

            // We don't want to end up inside a duplicated vertex, dump the collision result and try to find a better spot...
            if ((result.ImpactVector.magnitude - oldst.R) < DUPLICATE_VERTEX_THRESHOLD)
            {
                if (recursive)
                {
                    dp_round = from.Position;
                }
                else
                {
                    dp_round += (-result.ImpactVector.normalized * DUPLICATE_VERTEX_THRESHOLD).ToWorld();

                    PhysicsState to_dup = to;
                    to_dup.Position = dp_round;

                    Sweeper.SweepResult result_dup;
                    if (CollideNavMesh(boat, from, ref to_dup, out result_dup, true) == CollisionResult.COLLISION)
                    {
                        dp_round = from.Position;
                    }
                }
            }

            to.Velocity = m_j.ToWorld();
            // If the actual distance traveled didn't exceed the magnitude of the tangential velocity, something wrong has happened.
            // In rare occasions, the actual distance traveled will exceed collision tangent * velocity,
            // hence the Mathf.Min
            to.Contact = (UnityEngine.Mathf.Min((to.Position - dp_round).magnitude, from.Velocity.magnitude) * tan).ToWorld(0.0f);
            to.Position = dp_round;
            
            // A non-finite result restores the starting state.
            if (!Validate(to.Position.ToPlane(), "collision result pos"))
            {
                to.Position = from.Position;
                to.Velocity = from.Velocity;
                return CollisionResult.NO_COLLISION;
            }
            if (!Validate(to.Velocity.ToPlane(), "collision result vel"))
            {
                to.Position = from.Position;
                to.Velocity = from.Velocity;
                return CollisionResult.NO_COLLISION;
            }

            return CollisionResult.COLLISION;
        }

        return CollisionResult.NO_COLLISION;
    }

    bool Validate(PlaneVector p0, string arg)
    {
        if (p0.IsNaN()) { return false; }
        if (float.IsInfinity(p0.x) || float.IsInfinity(p0.y)) { return false; }
        return true;
    }

    static Circle ToCircle(PhysicsState st1, float r, float m)
    {
        Circle c = new Circle();

        c.X = st1.Position.ToPlane();
        c.V = st1.Velocity.ToPlane();

        c.M = m;
        c.R = r;

        return c;
    }

    //
    // Totally ruins OOP...
    //
    static void Swap<T>(ref T lhs, ref T rhs) where T : class
    {
        T temp = lhs;
        lhs = rhs;
        rhs = temp;
    }

    //
    // Calculate the coordinate bucket relative to the grid
    //
    Coord GetBucket(PlaneVector pos)
    {
        Coord ret;

        PlaneVector diffpos = pos - m_navMeshData.Min;

        // For example, GridWidth 128, an offset of 50 and InvDimensions 1/200 give bucket 32.
        ret.X = Math.Max(0, (int)(m_navMeshData.GridWidth * diffpos.x * m_navMeshData.InvDimensions.x));
        ret.Y = Math.Max(0, (int)(m_navMeshData.GridWidth * diffpos.y * m_navMeshData.InvDimensions.y));

        return ret;
    }

    //
    // Given a normal and a direction, calculate the new direction using the shortest angle:
    //   P(1) _
    //        / \_  Edgedir = PI
    //       / P -\_ Boatd = 0
    //      /      \_
    //    P(0)__      \_
    //           \_     \_
    //             \      \_ 
    //
    // In this case, the boat will rotate clockwise to 0.5*PI rather than counter-clockwise 1.5*PI 
    // if the direction is bigger than 0.5*PI
    //
    // Returned direction is in interval [-PI,PI]
    //
    static float NewDirection(float edgedir, float boatd)
    {
        float beta = edgedir - boatd;

        // Beta is wrapped into [-PI,PI]. If the edge points more than 90 degrees away from the
        // heading, the reversed edge direction is returned.
        if (beta > Mathf.PI)
        {
            beta = beta - 2 * Mathf.PI;
        }
        else if (beta < -Mathf.PI)
        {
            beta = beta + 2 * Mathf.PI;
        }

        float ret = Mathf.Abs(beta) > (Mathf.PI / 2.0f) ? Maths.WrapAngle(edgedir + Mathf.PI) : edgedir;
        return ret;
    }
}

using System;

/// <summary>
/// Continuous collision of a moving circle against line segments. Times are fractions of the
/// circle's step: at time t its centre is X + V * t, so 0 is the start and 1 the end of the move.
/// </summary>
public class Sweeper
{
	/// <summary>
	/// The span of time during which the circle touches or overlaps a segment, and where it first
	/// touches it.
	/// </summary>
	public struct SweepResult
	{
		/// <summary>
		/// First time of contact; negative when the circle already overlaps at the start, negative
		/// infinity when it does not move and overlaps.
		/// </summary>
		public float Begin;
		/// <summary>
		/// Last time of contact; positive infinity when the circle does not move and overlaps.
		/// </summary>
		public float End;
		/// <summary>
		/// From the circle's centre to the nearest point of the segment at Begin (at the start when
		/// Begin is infinite), so its length is the radius for a touching contact.
		/// </summary>
		public PlaneVector ImpactVector;
	}

	/// <summary>
	/// Share of the normal speed a body keeps when it bounces; 0 stops it, 1 is a perfect bounce.
	/// </summary>
	public float CoefficientOfRestitution { get; set; }

	/// <summary>
	/// Share of the tangential speed lost at a contact.
	/// </summary>
	public float Friction { get; set; }

	/// <summary>
	/// Returns null when the circle's path never comes within its radius of the segment. The
	/// touching positions of a segment form a capsule, which is convex, so they are one span of
	/// time: the union of the spans for the band along the segment and the discs at its ends.
	/// </summary>
	public static SweepResult? SweepCircleLineSegment(Circle c, PlaneVector start, PlaneVector end)
	{
		float begin = float.PositiveInfinity;
		float finish = float.NegativeInfinity;
		float b, e;

		if (BandSpan(c, start, end, out b, out e))
		{
			Merge(b, e, ref begin, ref finish);
		}
		if (DiscSpan(c, start, out b, out e))
		{
			Merge(b, e, ref begin, ref finish);
		}
		if (DiscSpan(c, end, out b, out e))
		{
			Merge(b, e, ref begin, ref finish);
		}

		if (begin > finish)
		{
			return null;
		}

		float t = float.IsInfinity(begin) ? 0.0f : begin;
		PlaneVector centre = c.X + c.V * t;

		SweepResult result = new SweepResult();
		result.Begin = begin;
		result.End = finish;
		result.ImpactVector = ClosestPoint(centre, start, end) - centre;
		return result;
	}

	static void Merge(float b, float e, ref float begin, ref float finish)
	{
		begin = Math.Min(begin, b);
		finish = Math.Max(finish, e);
	}

	/// <summary>
	/// Times when the centre is within the radius of the segment's line and its projection falls
	/// between the ends.
	/// </summary>
	static bool BandSpan(Circle c, PlaneVector start, PlaneVector end, out float b, out float e)
	{
		b = e = 0.0f;
		PlaneVector dir = end - start;
		float length = dir.magnitude;
		if (length <= 0.0f)
		{
			return false;
		}
		dir = dir * (1.0f / length);
		PlaneVector nrm = new PlaneVector(-dir.y, dir.x);
		PlaneVector rel = c.X - start;

		float b0, e0, b1, e1;
		if (!Solve(PlaneVector.Dot(rel, nrm), PlaneVector.Dot(c.V, nrm), -c.R, c.R, out b0, out e0) ||
		    !Solve(PlaneVector.Dot(rel, dir), PlaneVector.Dot(c.V, dir), 0.0f, length, out b1, out e1))
		{
			return false;
		}

		b = Math.Max(b0, b1);
		e = Math.Min(e0, e1);
		return b <= e;
	}

	/// <summary>
	/// Times t when lo &lt;= p + v * t &lt;= hi.
	/// </summary>
	static bool Solve(float p, float v, float lo, float hi, out float b, out float e)
	{
		if (v == 0.0f)
		{
			b = float.NegativeInfinity;
			e = float.PositiveInfinity;
			return p >= lo && p <= hi;
		}
		float t0 = (lo - p) / v;
		float t1 = (hi - p) / v;
		b = Math.Min(t0, t1);
		e = Math.Max(t0, t1);
		return true;
	}

	/// <summary>
	/// Times when the centre is within the radius of the point p.
	/// </summary>
	static bool DiscSpan(Circle c, PlaneVector p, out float b, out float e)
	{
		PlaneVector rel = c.X - p;
		float qa = PlaneVector.Dot(c.V, c.V);
		float qb = 2.0f * PlaneVector.Dot(rel, c.V);
		float qc = PlaneVector.Dot(rel, rel) - c.R * c.R;

		if (qa == 0.0f)
		{
			b = float.NegativeInfinity;
			e = float.PositiveInfinity;
			return qc <= 0.0f;
		}

		float disc = qb * qb - 4.0f * qa * qc;
		if (disc < 0.0f)
		{
			b = e = 0.0f;
			return false;
		}
		float root = (float)Math.Sqrt(disc);
		b = (-qb - root) / (2.0f * qa);
		e = (-qb + root) / (2.0f * qa);
		return true;
	}

	static PlaneVector ClosestPoint(PlaneVector p, PlaneVector start, PlaneVector end)
	{
		PlaneVector dir = end - start;
		float lengthSq = PlaneVector.Dot(dir, dir);
		if (lengthSq <= 0.0f)
		{
			return start;
		}
		float t = Math.Max(0.0f, Math.Min(1.0f, PlaneVector.Dot(p - start, dir) / lengthSq));
		return start + dir * t;
	}
}

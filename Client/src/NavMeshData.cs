using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shore of the map for ShipCollider: the boundary edges of the baked nav mesh (edges that only
/// one triangle has), flattened to the sea plane and sorted into a uniform grid of buckets.
/// </summary>
public class NavMeshData
{
	//
	// Vertices closer than this are one vertex; overlapping edges and degenerate triangles are
	// judged by it too (the same values as ShipCollider's).
	//
	const float DUPLICATE_VERTEX_THRESHOLD = 0.001f;
	const int DUPLICATE_VERTEX_ROUND_DIGITS = 3;

	/// <summary>
	/// Buckets[x, y] holds the edges whose bounds touch that cell; cells without edges are null.
	/// </summary>
	public List<CollisionEdge>[,] Buckets;
	public PlaneVector Min;
	/// <summary>
	/// One over the grid's extent on each axis (0 for an axis without extent).
	/// </summary>
	public PlaneVector InvDimensions;
	public int GridWidth;
	/// <summary>
	/// Number of cells holding at least one edge; 0 means there is no shore to collide with.
	/// </summary>
	public int Occupied;

	public static NavMeshData CreateFromTriangulation(NavMeshTriangulation tri, int buckets)
	{
		NavMeshData data = new NavMeshData();
		data.GridWidth = buckets;
		data.Buckets = new List<CollisionEdge>[buckets, buckets];

		List<PlaneVector> points = new List<PlaneVector>();
		int[] welded = Weld(tri.vertices ?? new Vector3[0], points);
		List<CollisionEdge> edges = BoundaryEdges(tri.indices ?? new int[0], welded, points);
		if (edges.Count == 0)
		{
			return data;
		}

		PlaneVector min = edges[0].Start;
		PlaneVector max = edges[0].Start;
		foreach (CollisionEdge e in edges)
		{
			min = PlaneVector.Min(min, PlaneVector.Min(e.Start, e.End));
			max = PlaneVector.Max(max, PlaneVector.Max(e.Start, e.End));
		}
		PlaneVector size = max - min;
		data.Min = min;
		data.InvDimensions = new PlaneVector(size.x > 0 ? 1.0f / size.x : 0.0f, size.y > 0 ? 1.0f / size.y : 0.0f);

		foreach (CollisionEdge e in edges)
		{
			Coord lo = data.Cell(PlaneVector.Min(e.Start, e.End));
			Coord hi = data.Cell(PlaneVector.Max(e.Start, e.End));
			for (int x = lo.X; x <= hi.X; ++x)
			{
				for (int y = lo.Y; y <= hi.Y; ++y)
				{
					if (data.Buckets[x, y] == null)
					{
						data.Buckets[x, y] = new List<CollisionEdge>();
						++data.Occupied;
					}
					data.Buckets[x, y].Add(e);
				}
			}
		}
		return data;
	}

	/// <summary>
	/// The cell of a point, the way ShipCollider.GetBucket computes it, kept inside the grid.
	/// </summary>
	Coord Cell(PlaneVector p)
	{
		PlaneVector d = p - Min;
		int x = (int)(GridWidth * d.x * InvDimensions.x);
		int y = (int)(GridWidth * d.y * InvDimensions.y);
		return new Coord(Math.Max(0, Math.Min(GridWidth - 1, x)), Math.Max(0, Math.Min(GridWidth - 1, y)));
	}

	/// <summary>
	/// Maps every vertex to one index per distinct plane position (rounded), filling points.
	/// </summary>
	static int[] Weld(Vector3[] vertices, List<PlaneVector> points)
	{
		Dictionary<KeyValuePair<double, double>, int> ids = new Dictionary<KeyValuePair<double, double>, int>();
		int[] welded = new int[vertices.Length];
		for (int i = 0; i < vertices.Length; ++i)
		{
			KeyValuePair<double, double> key = new KeyValuePair<double, double>(
				Math.Round(vertices[i].x, DUPLICATE_VERTEX_ROUND_DIGITS), Math.Round(vertices[i].z, DUPLICATE_VERTEX_ROUND_DIGITS));
			int id;
			if (!ids.TryGetValue(key, out id))
			{
				id = points.Count;
				ids.Add(key, id);
				points.Add(new PlaneVector(vertices[i].x, vertices[i].z));
			}
			welded[i] = id;
		}
		return welded;
	}

	/// <summary>
	/// Edges used by exactly one non-degenerate triangle. Where a long edge of one triangle meets
	/// the shorter edges of its neighbours (a T-junction), the overlapping parts cancel, so only
	/// the parts no other edge covers are kept.
	/// </summary>
	static List<CollisionEdge> BoundaryEdges(int[] indices, int[] welded, List<PlaneVector> points)
	{
		Dictionary<long, int> count = new Dictionary<long, int>();
		for (int i = 0; i + 2 < indices.Length; i += 3)
		{
			int a = welded[indices[i]], b = welded[indices[i + 1]], c = welded[indices[i + 2]];
			PlaneVector ab = points[b] - points[a], ac = points[c] - points[a];
			if (Math.Abs(ab.x * ac.y - ab.y * ac.x) * 0.5f < DUPLICATE_VERTEX_THRESHOLD * DUPLICATE_VERTEX_THRESHOLD)
			{
				continue;
			}
			Count(count, a, b);
			Count(count, b, c);
			Count(count, c, a);
		}

		List<CollisionEdge> candidates = new List<CollisionEdge>();
		foreach (KeyValuePair<long, int> kv in count)
		{
			if (kv.Value == 1)
			{
				candidates.Add(new CollisionEdge(points[(int)(kv.Key >> 32)], points[(int)(kv.Key & 0xffffffff)]));
			}
		}

		List<CollisionEdge> edges = new List<CollisionEdge>();
		List<KeyValuePair<float, float>> covered = new List<KeyValuePair<float, float>>();
		for (int i = 0; i < candidates.Count; ++i)
		{
			CollisionEdge e = candidates[i];
			PlaneVector dir = e.End - e.Start;
			float length = dir.magnitude;
			dir = dir.normalized;

			covered.Clear();
			for (int j = 0; j < candidates.Count; ++j)
			{
				if (j == i)
				{
					continue;
				}
				CollisionEdge o = candidates[j];
				PlaneVector s = o.Start - e.Start, t = o.End - e.Start;
				if (Math.Abs(dir.x * s.y - dir.y * s.x) > DUPLICATE_VERTEX_THRESHOLD ||
				    Math.Abs(dir.x * t.y - dir.y * t.x) > DUPLICATE_VERTEX_THRESHOLD)
				{
					continue;
				}
				float s0 = Math.Max(0.0f, Math.Min(PlaneVector.Dot(s, dir), PlaneVector.Dot(t, dir)));
				float s1 = Math.Min(length, Math.Max(PlaneVector.Dot(s, dir), PlaneVector.Dot(t, dir)));
				if (s1 - s0 > DUPLICATE_VERTEX_THRESHOLD)
				{
					covered.Add(new KeyValuePair<float, float>(s0, s1));
				}
			}

			covered.Sort((x, y) => x.Key.CompareTo(y.Key));
			float from = 0.0f;
			foreach (KeyValuePair<float, float> span in covered)
			{
				if (span.Key - from > DUPLICATE_VERTEX_THRESHOLD)
				{
					edges.Add(new CollisionEdge(e.Start + dir * from, e.Start + dir * span.Key));
				}
				from = Math.Max(from, span.Value);
			}
			if (length - from > DUPLICATE_VERTEX_THRESHOLD)
			{
				edges.Add(new CollisionEdge(e.Start + dir * from, e.End));
			}
		}
		return edges;
	}

	static void Count(Dictionary<long, int> count, int a, int b)
	{
		if (a == b)
		{
			return;
		}
		long key = a < b ? ((long)a << 32) | (uint)b : ((long)b << 32) | (uint)a;
		int n;
		count.TryGetValue(key, out n);
		count[key] = n + 1;
	}
}

using System.Collections.Generic;

public static class CoordUtil
{
	/// <summary>
	/// The edges of one grid cell; null for a cell that holds none.
	/// </summary>
	public static List<CollisionEdge> Index(List<CollisionEdge>[,] buckets, Coord c)
	{
		return buckets[c.X, c.Y];
	}
}

using System;
using UnityEngine;

/// <summary>
/// A vector in the sea plane: x is world x and y is world z (see PlaneUtil.ToPlane).
/// </summary>
public struct PlaneVector
{
	public float x;
	public float y;

	public PlaneVector(float x, float y)
	{
		this.x = x;
		this.y = y;
	}

	public static PlaneVector zero
	{
		get { return new PlaneVector(0.0f, 0.0f); }
	}

	public float magnitude
	{
		get { return (float)Math.Sqrt(x * x + y * y); }
	}

	/// <summary>
	/// Unit length in the same direction; the zero vector stays zero.
	/// </summary>
	public PlaneVector normalized
	{
		get
		{
			float m = magnitude;
			return m > 0.0f ? new PlaneVector(x / m, y / m) : zero;
		}
	}

	public static float Dot(PlaneVector a, PlaneVector b)
	{
		return a.x * b.x + a.y * b.y;
	}

	public static PlaneVector Min(PlaneVector a, PlaneVector b)
	{
		return new PlaneVector(Math.Min(a.x, b.x), Math.Min(a.y, b.y));
	}

	public static PlaneVector Max(PlaneVector a, PlaneVector b)
	{
		return new PlaneVector(Math.Max(a.x, b.x), Math.Max(a.y, b.y));
	}

	public bool IsNaN()
	{
		return float.IsNaN(x) || float.IsNaN(y);
	}

	/// <summary>
	/// Back to map space at the given height.
	/// </summary>
	public Vector3 ToWorld(float height = 0.0f)
	{
		return new Vector3(x, height, y);
	}

	public static PlaneVector operator +(PlaneVector a, PlaneVector b)
	{
		return new PlaneVector(a.x + b.x, a.y + b.y);
	}

	public static PlaneVector operator -(PlaneVector a, PlaneVector b)
	{
		return new PlaneVector(a.x - b.x, a.y - b.y);
	}

	public static PlaneVector operator -(PlaneVector a)
	{
		return new PlaneVector(-a.x, -a.y);
	}

	public static PlaneVector operator *(PlaneVector a, float d)
	{
		return new PlaneVector(a.x * d, a.y * d);
	}

	public static PlaneVector operator *(float d, PlaneVector a)
	{
		return new PlaneVector(a.x * d, a.y * d);
	}

	public static bool operator ==(PlaneVector a, PlaneVector b)
	{
		return a.x == b.x && a.y == b.y;
	}

	public static bool operator !=(PlaneVector a, PlaneVector b)
	{
		return !(a == b);
	}

	public override bool Equals(object obj)
	{
		return obj is PlaneVector && this == (PlaneVector)obj;
	}

	public override int GetHashCode()
	{
		return x.GetHashCode() ^ (y.GetHashCode() << 2);
	}

	public override string ToString()
	{
		return string.Format("({0}, {1})", x, y);
	}
}

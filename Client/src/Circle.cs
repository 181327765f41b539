using UnityEngine;

/// <summary>
/// Represents a circular rigid body.  The size and location are specified in meters in the XZ plane.
/// </summary>
public struct Circle
{
	// M, V, X, specified in plane coordinates (meters)
	public PlaneVector X;
	/// <summary>
	/// Velocity in plane coordinates.
	/// </summary>
	public PlaneVector V;
	/// <summary>
	/// Radius in meters.
	/// </summary>
	public float R;
	/// <summary>
	/// Mass of the body.
	/// </summary>
	public float M;
	
	public override string ToString()
	{
		return string.Format("{{ X: {0}, V: {1}, R: {2}, M: {3} }}", X, V, R, M);
	}
}

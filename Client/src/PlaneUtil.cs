using UnityEngine;

/// <summary>
/// Static methods for manipulating objects in the xz plane as detailed in <see cref="PlaneTransform"/>.
/// </summary>
public static class PlaneUtil
{
	/// <summary>
	/// Converts from a map space vector to a plane space (right-handed XZ) vector.  Explicitly ignores the Y-coordinate.
	/// </summary>
	public static PlaneVector ToPlane(this Vector3 vec)
	{
		// Map z becomes the plane's second component; y is dropped.
		return new PlaneVector(vec.x, vec.z);
	}
}

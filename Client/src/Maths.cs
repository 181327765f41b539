using System;
using UnityEngine;

/// <summary>
/// Angle, quaternion and 2D/3D conversion helpers. Angles are in radians unless the name says Deg;
/// the sea plane is world x and z, which a Vector2 holds as x and y.
/// </summary>
public static class Maths
{
    /// <summary>
    /// Rotation of radians about axis; about Vector3.up, 0 faces +Z and PI/2 faces +X.
    /// </summary>
    public static Quaternion QuatAngleAxis(float radians, Vector3 axis)
    {
        return Quaternion.AngleAxis(radians * Mathf.Rad2Deg, axis);
    }

    /// <summary>
    /// Wraps into [-PI, PI]; e.g. 3/2 PI gives -PI/2.
    /// </summary>
    public static float WrapAngle(float rad)
    {
        return (float)Math.IEEERemainder(rad, 2.0 * Math.PI);
    }

    /// <summary>
    /// Wraps into [-180, 180]; e.g. 270 gives -90.
    /// </summary>
    public static float WrapAngleDeg(float deg)
    {
        return (float)Math.IEEERemainder(deg, 360.0);
    }

    /// <summary>
    /// Interpolates from a to b along the shorter way round; the result is wrapped into [-PI, PI].
    /// </summary>
    public static float LerpAngle(float a, float b, float t)
    {
        float delta = WrapAngle(b - a);
        return WrapAngle(a + delta * t);
    }

    public static Vector2 ToVector2(this Vector3 v)
    {
        return new Vector2(v.x, v.z);
    }

    public static Vector2 ToVector2(Ocean.Proto.Vector2 v)
    {
        return new Vector2(v.x, v.y);
    }

    public static Vector3 ToVector3(this Vector2 v, float y = 0.0f)
    {
        return new Vector3(v.x, y, v.y);
    }

    public static Vector3 ToVector3(Ocean.Proto.Vector3 v)
    {
        return new Vector3(v.x, v.y, v.z);
    }

    /// <summary>
    /// Horizontal field of view, in degrees, of a camera with the vertical one vfov and the given
    /// width / height aspect.
    /// </summary>
    public static float FovVerticalToHorizontal(float vfov, float aspect)
    {
        double half = vfov * 0.5 * Mathf.Deg2Rad;
        return (float)(2.0 * Math.Atan(Math.Tan(half) * aspect)) * Mathf.Rad2Deg;
    }

    /// <summary>
    /// Index of the highest set bit: 1 gives 0, 8 gives 3, 9 gives 3. Zero or less gives -1.
    /// </summary>
    public static int Log2i(int v)
    {
        int ret = -1;
        while (v > 0)
        {
            v >>= 1;
            ++ret;
        }
        return ret;
    }

    /// <summary>
    /// v turned a quarter to the left; same length.
    /// </summary>
    public static Vector2 Normal(Vector2 v)
    {
        return new Vector2(-v.y, v.x);
    }

    /// <summary>
    /// Wraps i into [0, count); -1 gives count - 1.
    /// </summary>
    public static int WrapIndex(int i, int count)
    {
        int r = i % count;
        return r < 0 ? r + count : r;
    }
}

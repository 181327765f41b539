using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// General helpers used across the client.
/// </summary>
public static class Extensions
{
	static System.Random sm_random = new System.Random();

	/// <summary>
	/// Destroys every child's GameObject; like Object.Destroy, they go at the end of the frame.
	/// </summary>
	public static void DestroyChildren(this Transform t)
	{
		for (int i = t.childCount - 1; i >= 0; --i)
		{
			UnityEngine.Object.Destroy(t.GetChild(i).gameObject);
		}
	}

	/// <summary>
	/// Throws FindSingleException unless exactly one element matches. Taking a List (not any
	/// IEnumerable) makes this overload win over System.Linq's Single for the tables' Data lists,
	/// and keeps Linq's for other sequences in files that use both.
	/// </summary>
	public static T Single<T>(this List<T> list, Predicate<T> match)
	{
		T found = default(T);
		int count = 0;
		foreach (T item in list)
		{
			if (match(item))
			{
				found = item;
				++count;
			}
		}
		if (count != 1)
		{
			throw new FindSingleException(count + " elements of " + typeof(T).Name + " match, not one");
		}
		return found;
	}

	/// <summary>
	/// Returns default(T) when nothing matches; more than one match throws FindSingleException.
	/// </summary>
	public static T SingleOrDefault<T>(this List<T> list, Predicate<T> match)
	{
		T found = default(T);
		bool seen = false;
		foreach (T item in list)
		{
			if (match(item))
			{
				if (seen)
				{
					throw new FindSingleException("more than one " + typeof(T).Name + " matches");
				}
				found = item;
				seen = true;
			}
		}
		return found;
	}

	/// <summary>
	/// The last element; an empty list throws ArgumentOutOfRangeException.
	/// </summary>
	public static T Back<T>(this List<T> list)
	{
		return list[list.Count - 1];
	}

	/// <summary>
	/// Cuts the list to size, or pads it with fill. Not generic: callers pass a literal 0 or 1 for
	/// a List&lt;uint&gt;, from which a generic T could not be inferred.
	/// </summary>
	public static void Resize(this List<uint> list, int size, uint fill)
	{
		if (size < list.Count)
		{
			list.RemoveRange(size, list.Count - size);
		}
		while (list.Count < size)
		{
			list.Add(fill);
		}
	}

	/// <summary>
	/// Fisher-Yates shuffle in place.
	/// </summary>
	public static void Shuffle<T>(this List<T> list)
	{
		for (int i = list.Count - 1; i > 0; --i)
		{
			int j = sm_random.Next(i + 1);
			T tmp = list[i];
			list[i] = list[j];
			list[j] = tmp;
		}
	}

	/// <summary>
	/// The object's T, added first if it has none.
	/// </summary>
	public static T GetOrAddComponent<T>(this GameObject go) where T : Component
	{
		T c = go.GetComponent<T>();
		if (c == null)
		{
			c = go.AddComponent<T>();
		}
		return c;
	}

	/// <summary>
	/// Every T on the object and its descendants, inactive ones included.
	/// </summary>
	public static T[] GetComponentsInAllChildren<T>(this GameObject go)
	{
		return go.GetComponentsInChildren<T>(true);
	}

	/// <summary>
	/// Enables or disables the whole group: a disabled group takes no clicks and is dimmed.
	/// </summary>
	public static void SetInteractable(this CanvasGroup group, bool state)
	{
		group.interactable = state;
		UIUtils.SetInteractable(group, state);
	}

	/// <summary>
	/// The first descendant with this name, depth first; null when there is none.
	/// </summary>
	public static Transform FindRecursive(this Transform t, string name)
	{
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (child.name == name)
			{
				return child;
			}
			Transform found = child.FindRecursive(name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>
	/// Destroys every child's GameObject at once, so the children are gone before the next line.
	/// </summary>
	public static void DestroyImmediateChildren(this Transform t)
	{
		for (int i = t.childCount - 1; i >= 0; --i)
		{
			UnityEngine.Object.DestroyImmediate(t.GetChild(i).gameObject);
		}
	}

	public static string ToStringWithThousandSeparators(this int n)
	{
		return StringUtils.ToStringWithThousandSeparators(n);
	}

	public static Ocean.Proto.Vector3 ToProto(this Vector3 v)
	{
		return new Ocean.Proto.Vector3 { x = v.x, y = v.y, z = v.z };
	}

	public static Ocean.Proto.Vector2 ToProto(this Vector2 v)
	{
		return new Ocean.Proto.Vector2 { x = v.x, y = v.y };
	}

	public static Vector3 ToUnity(this Ocean.Proto.Vector3 v)
	{
		return new Vector3(v.x, v.y, v.z);
	}

	public static Vector2 ToUnity(this Ocean.Proto.Vector2 v)
	{
		return new Vector2(v.x, v.y);
	}

	public static Quaternion ToUnity(this Ocean.Proto.Quaternion q)
	{
		return new Quaternion(q.x, q.y, q.z, q.w);
	}

	/// <summary>
	/// The state a PhysUpdate describes; absent optional fields are zero. Time is left for the
	/// caller, which knows the frame of the timestamp.
	/// </summary>
	public static PhysicsState ToPhysicsState(this Ocean.Proto.PhysUpdate pu)
	{
		PhysicsState st = new PhysicsState();
		st.Position = pu.position.ToUnity();
		st.Orientation = pu.orientation;
		st.Velocity = pu.velocity != null ? pu.velocity.ToUnity() : Vector3.zero;
		st.AngularVelocity = pu.angular_velocitySpecified ? pu.angular_velocity : 0.0f;
		st.TurretOrientation = pu.turret_orientation;
		st.TurretAngularVelocity = pu.turret_angular_velocitySpecified ? pu.turret_angular_velocity : 0.0f;
		st.TurretPitch = pu.turret_pitch;
		st.TurretPitchVelocity = pu.turret_pitch_velocitySpecified ? pu.turret_pitch_velocity : 0.0f;
		return st;
	}
}

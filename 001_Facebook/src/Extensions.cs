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
}

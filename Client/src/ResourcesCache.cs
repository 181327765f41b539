/*
 * Memoizes Resources.Load by path in a static dictionary, null results included, until Clear; a
 * call with another T gets the cached object cast with as.
 */
using UnityEngine;
using System.Collections.Generic;

class ResourcesCache
{
	static Dictionary<string, Object> sm_cache = new Dictionary<string, Object>();

	public static T Load<T>(string path) where T : Object
	{
		if (path == null)
			return null;

		Object obj;
		if (!sm_cache.TryGetValue(path, out obj))
		{
			obj = Resources.Load<T>(path);
			sm_cache[path] = obj;
		}
		return obj as T;
	}

	public static void Clear()
	{
		sm_cache.Clear();
	}
}

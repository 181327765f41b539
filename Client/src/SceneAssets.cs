/*
 * A scene singleton that maps asset path strings to Unity objects. Unity cannot serialize a
 * Dictionary, so OnBeforeSerialize flattens Assets into the parallel m_keys and m_values lists,
 * and OnAfterDeserialize rebuilds the dictionary from them. The static Get and GetOrDefault read
 * the current instance. They return null when the path is null, when no instance exists, or when
 * the asset is missing or is not a T.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SceneAssets : SingletonBehaviour<SceneAssets>, ISerializationCallbackReceiver
{
	[SerializeField]
	[HideInInspector]
	List<string> m_keys = new List<string>();
	[HideInInspector]
	[SerializeField]
	List<UnityEngine.Object> m_values = new List<UnityEngine.Object>();
	public string[] m_folders = new string[0];
	
	public Dictionary<string, UnityEngine.Object> Assets { get; private set; }
	
	public static T Get<T> (string path) where T : UnityEngine.Object
	{
		UnityEngine.Object o = null;
		
		if (path != null && SingletonBehaviour<SceneAssets>.Instance != null) {
			SingletonBehaviour<SceneAssets>.Instance.Assets.TryGetValue( path, out o );
		}
		
		return o as T;
	}
	
	/// <summary>
	/// The fallback lookup runs only when nothing was found under path. An asset found there but of
	/// another type still yields null rather than the fallback.
	/// </summary>
	public static T GetOrDefault<T> (string path) where T : UnityEngine.Object
	{
		UnityEngine.Object o = null;
		
		if (path != null && SingletonBehaviour<SceneAssets>.Instance != null) {
			SingletonBehaviour<SceneAssets>.Instance.Assets.TryGetValue( path, out o );
		}

		// Falls back to "items/item_undefined". Returns null when no SceneAssets instance exists.
		if (o == null && SingletonBehaviour<SceneAssets>.Instance != null) {
			SingletonBehaviour<SceneAssets>.Instance.Assets.TryGetValue( "items/item_undefined", out o );
		}
		
		return o as T;
	}

	public void OnBeforeSerialize()
	{
		if ( this.Assets != null )
		{
			m_keys = new List<string>();
			m_values = new List<UnityEngine.Object>();
			var en = this.Assets.GetEnumerator();
			while ( en.MoveNext() )
			{
				m_keys.Add( en.Current.Key );
				m_values.Add( en.Current.Value );
			}
		}
	}

	public void OnAfterDeserialize()
	{
		// Pairs beyond the shorter list are dropped, and a repeated key makes Dictionary.Add
		// throw. Both lists are released afterwards, since Assets now holds the data.
		var count = Math.Min( m_keys.Count, m_values.Count );
		this.Assets = new Dictionary<string, UnityEngine.Object>( count );
		for ( int i = 0; i < count; ++i )
			this.Assets.Add( m_keys[i], m_values[i] );
		
		m_keys = null;
		m_values = null;
	}
}

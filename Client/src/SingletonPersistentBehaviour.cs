/*
 * Keeps one MonoBehaviour of type T alive across scene loads. The first one to awaken becomes
 * Instance and is marked DontDestroyOnLoad, and any later one destroys its whole GameObject.
 * AwakeBase returns whether this object kept the role, so subclasses can skip their own setup when
 * it did not.
 */
using UnityEngine;

public class SingletonPersistentBehaviour<T> : MonoBehaviour where T : SingletonPersistentBehaviour<T>
{
	public static T Instance { get; private set; }
	
	void Awake()
	{
		AwakeBase();
	}
	
	protected bool AwakeBase()
	{
		if (SingletonPersistentBehaviour<T>.Instance != null)
		{
			if (gameObject == SingletonPersistentBehaviour<T>.Instance.gameObject)
			{
				UnityEngine.Debug.LogError("Two same SingletonPersistentBehaviour in same gameobject");
			}
			// Destroy removes the entire GameObject with every component on it, not just this one.
			Object.Destroy(gameObject);
			return false;
		}

		SingletonPersistentBehaviour<T>.Instance = this as T;
		Object.DontDestroyOnLoad(gameObject);
		return true;
	}
	
	protected virtual void OnDestroy()
	{
		if (object.ReferenceEquals(SingletonPersistentBehaviour<T>.Instance, this))
		{
			SingletonPersistentBehaviour<T>.Instance = null;
		}
	}
}

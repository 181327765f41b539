/*
 * Generic singletons. Singleton<T> lazily creates a plain object on first access.
 * SingletonBehaviour<T> tracks the most recently awakened MonoBehaviour of type T and clears it
 * when that instance is destroyed.
 */
using System;
using UnityEngine;

public class Singleton<T> where T : new()
{
    private static T sm_instance;

    public static T Instance
    {
        get
        {
            // For reference types default(T) is null, so the first access builds T through
            // Activator.CreateInstance and caches it.
            if (Singleton<T>.sm_instance == null)
            {
                T defaultValue;
                defaultValue = default(T);
                var content = (defaultValue != null) ? defaultValue : Activator.CreateInstance<T>();
                Singleton<T>.sm_instance = content;
            }
            return Singleton<T>.sm_instance;
        }
    }
}

public class SingletonBehaviour<T> : MonoBehaviour where T : SingletonBehaviour<T>
{
    public static T Instance { get; private set; }

    /// <summary>
    /// A later instance replaces the earlier one after a warning. Subclasses that override Awake or
    /// OnDestroy must call base to keep Instance correct.
    /// </summary>
    public virtual void Awake()
    {
        if (SingletonBehaviour<T>.Instance != null)
        {
            UnityEngine.Debug.LogWarning("Creating multiple instances of SingletonBehaviour<" + typeof(T).ToString() + ">");
        }
        SingletonBehaviour<T>.Instance = this as T;

    }

    public virtual void OnDestroy()
    {
        if (object.ReferenceEquals(SingletonBehaviour<T>.Instance, this))
        {
            SingletonBehaviour<T>.Instance = null;
        }
    }
}

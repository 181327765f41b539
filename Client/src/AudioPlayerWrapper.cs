/*
 * Forwards audio event names to the Fabric EventManager through four static PostEvent overloads,
 * optionally with an EventAction, a parent GameObject, or both. Each overload does nothing when
 * either singleton is missing or the name is null or empty.
 */
using System;
using Fabric;
using UnityEngine;

public class AudioPlayerWrapper
{
    public static void PostEvent(string eventName)
    {
        // Because AudioSettings.Instance must also exist, events posted before it is created are
        // dropped, and event names left null or empty never reach EventManager.
        if (EventManager.Instance != null && AudioSettings.Instance != null && !String.IsNullOrEmpty(eventName))
        {
            EventManager.Instance.PostEvent(eventName);
        }
    }
    
    public static void PostEvent(string eventName, EventAction eventAction)
    {
        if (EventManager.Instance != null && AudioSettings.Instance != null && !String.IsNullOrEmpty(eventName))
        {
            EventManager.Instance.PostEvent(eventName, eventAction);
        }
    }
    
    public static void PostEvent(string eventName, GameObject parentGameObject)
    {
        if (EventManager.Instance != null && AudioSettings.Instance != null && !String.IsNullOrEmpty(eventName))
        {
            EventManager.Instance.PostEvent(eventName, parentGameObject);
        }
    }
    
    public static void PostEvent(string eventName, EventAction eventAction, GameObject parentGameObject)
    {
        if (EventManager.Instance != null && AudioSettings.Instance != null && !String.IsNullOrEmpty(eventName))
        {
            EventManager.Instance.PostEvent(eventName, eventAction, parentGameObject);
        }
    }
}

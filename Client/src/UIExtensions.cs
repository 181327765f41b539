/*
 * Adds and removes EventTrigger callbacks by event type, reusing the trigger's existing entry for
 * that type.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Assertions;

static class UIExtensions
{
    public static void AddListener(this EventTrigger ev, EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> action)
    {
        if (ev.triggers == null)
        {
            ev.triggers = new List<EventTrigger.Entry>();
        }
        
        for (int i = 0; i < ev.triggers.Count; ++i)
        {
            if (ev.triggers[i].eventID == type)
            {
                ev.triggers[i].callback.AddListener(action);
                return;
            }
        }

        // With no entry for this type yet, an empty one is added and the method recurses, and the
        // second call finds it and adds the listener.
        var entry = new EventTrigger.Entry();
        entry.eventID = type;
        ev.triggers.Add(entry);
        AddListener(ev, type, action);
    }

    public static void RemoveListener(this EventTrigger ev, EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> action)
    {
        for (int i = 0; i < ev.triggers.Count; ++i)
        {
            if (ev.triggers[i].eventID == type)
            {
                ev.triggers[i].callback.RemoveListener(action);
                return;
            }
        }
        // Warns only when no entry for the type exists; a listener missing from an existing entry
        // passes without a warning.
        Debug.LogWarning("Trying to remove missing listener");
    }
}

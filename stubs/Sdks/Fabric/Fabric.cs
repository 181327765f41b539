// Stand-in for the Fabric audio middleware: a plain holder. Groups keep the volume and mute state
// they are given, events are accepted (PostEvent returns true) and nothing is heard.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric
{
    public enum EventAction
    {
        PlaySound = 0,
        StopSound = 1,
        PauseSound = 2,
        UnpauseSound = 3,
        StopAll = 4,
        SetVolume = 5,
        SetPitch = 6,
        SetParameter = 7
    }

    /// <summary>A named audio group (e.g. "Audio_Music"): volume and mute only.</summary>
    public class FabricComponent
    {
        public FabricComponent(string name)
        {
            Name = name;
            Volume = 1.0f;
        }

        public string Name { get; private set; }

        public float Volume { get; set; }

        public bool Mute { get; set; }
    }

    /// <summary>The mixer: hands out groups by name (made on first use).</summary>
    public class FabricManager : MonoBehaviour
    {
        private static FabricManager s_instance;
        private readonly Dictionary<string, FabricComponent> m_components = new Dictionary<string, FabricComponent>();

        /// <summary>The manager in the scene; null until one has woken up.</summary>
        public static FabricManager Instance
        {
            get { return s_instance; }
        }

        public FabricComponent GetComponentByName(string name)
        {
            if (name == null) return null;
            FabricComponent component;
            if (!m_components.TryGetValue(name, out component))
            {
                component = new FabricComponent(name);
                m_components[name] = component;
            }
            return component;
        }

        private void Awake()
        {
            if (s_instance == null) s_instance = this;
        }

        private void OnDestroy()
        {
            if (s_instance == this) s_instance = null;
        }
    }

    /// <summary>Receives the game's sound events. Events are counted, never played.</summary>
    public class EventManager : MonoBehaviour
    {
        private static EventManager s_instance;
        private static readonly Dictionary<string, int> s_eventIds = new Dictionary<string, int>();

        /// <summary>The event manager in the scene; null until one has woken up.</summary>
        public static EventManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>A stable id per event name (the same name always gives the same id).</summary>
        public static int GetIDFromEventName(string eventName)
        {
            lock (s_eventIds)
            {
                int id;
                if (!s_eventIds.TryGetValue(eventName ?? string.Empty, out id))
                {
                    id = s_eventIds.Count + 1;
                    s_eventIds[eventName ?? string.Empty] = id;
                }
                return id;
            }
        }

        /// <summary>Number of events posted to this manager.</summary>
        public int PostedEventCount { get; private set; }

        public bool PostEvent(string eventName)
        {
            return PostEvent(eventName, EventAction.PlaySound, null);
        }

        public bool PostEvent(string eventName, EventAction eventAction)
        {
            return PostEvent(eventName, eventAction, null);
        }

        public bool PostEvent(string eventName, GameObject parentGameObject)
        {
            return PostEvent(eventName, EventAction.PlaySound, parentGameObject);
        }

        public bool PostEvent(string eventName, EventAction eventAction, GameObject parentGameObject)
        {
            PostedEventCount++;
            return true;
        }

        public bool SetParameter(int eventId, int parameterIndex, float value, GameObject parentGameObject)
        {
            return true;
        }

        private void Awake()
        {
            if (s_instance == null) s_instance = this;
        }

        private void OnDestroy()
        {
            if (s_instance == this) s_instance = null;
        }
    }

    /// <summary>Names the event an object plays; the client reads _eventName.</summary>
    public class EventTrigger : MonoBehaviour
    {
        public string _eventName;
    }
}

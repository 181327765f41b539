using System;
using System.Collections.Generic;

/// <summary>
/// The debug cheat menu: actions and toggles registered by components, keyed by their owner so
/// that each owner removes its own entries when it goes away. The console lists and runs them.
/// </summary>
public static class DebugMenu
{
    public class Entry
    {
        public object Owner { get; private set; }
        public string Label { get; private set; }
        public bool IsToggle { get; private set; }
        /// <summary>
        /// The toggle's current value; always false for an action.
        /// </summary>
        public bool Value { get; private set; }

        Action m_action;
        Action<bool> m_onToggle;

        public Entry(object owner, string label, Action action)
        {
            Owner = owner;
            Label = label;
            m_action = action;
        }

        public Entry(object owner, string label, bool initial, Action<bool> onToggle)
        {
            Owner = owner;
            Label = label;
            IsToggle = true;
            Value = initial;
            m_onToggle = onToggle;
        }

        /// <summary>
        /// Runs the action, or flips the toggle and passes the new value on.
        /// </summary>
        public void Run()
        {
            if (IsToggle)
            {
                Value = !Value;
                m_onToggle(Value);
            }
            else
            {
                m_action();
            }
        }
    }

    static readonly List<Entry> sm_entries = new List<Entry>();

    public static event Action OnChanged;

    /// <summary>
    /// The registered entries in the order they were added.
    /// </summary>
    public static IList<Entry> Entries
    {
        get { return sm_entries.AsReadOnly(); }
    }

    public static void AddAction(object owner, string label, Action action)
    {
        Add(new Entry(owner, label, action));
    }

    public static void AddToggle(object owner, string label, bool initial, Action<bool> onToggle)
    {
        Add(new Entry(owner, label, initial, onToggle));
    }

    /// <summary>
    /// Removes the owner's entry with this label, or all of the owner's entries when label is null.
    /// </summary>
    public static void Remove(object owner, string label = null)
    {
        if (sm_entries.RemoveAll(e => e.Owner == owner && (label == null || e.Label == label)) > 0)
        {
            Changed();
        }
    }

    /// <summary>
    /// Runs the first entry with this label; false when there is none.
    /// </summary>
    public static bool Run(string label)
    {
        var entry = sm_entries.Find(e => e.Label == label);
        if (entry == null)
        {
            return false;
        }
        entry.Run();
        return true;
    }

    static void Add(Entry entry)
    {
        sm_entries.Add(entry);
        Changed();
    }

    static void Changed()
    {
        if (OnChanged != null)
        {
            OnChanged();
        }
    }
}

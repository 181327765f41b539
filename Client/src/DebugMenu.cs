using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The debug cheat menu: each action or toggle a component registers is a button on the debug
/// console, named by its label, until its owner removes it.
/// </summary>
public static class DebugMenu
{
    class Entry
    {
        public object Owner;
        public string Label;
        public GameObject Button;
    }

    static readonly List<Entry> sm_entries = new List<Entry>();

    public static void AddAction(object owner, string label, Action action)
    {
        Add(owner, label).onClick.AddListener(() => action());
    }

    /// <summary>
    /// Each touch flips the value, which starts at initial, and passes the new value on.
    /// </summary>
    public static void AddToggle(object owner, string label, bool initial, Action<bool> onToggle)
    {
        bool value = initial;
        Add(owner, label).onClick.AddListener(() =>
        {
            value = !value;
            onToggle(value);
        });
    }

    /// <summary>
    /// Removes the owner's entry with this label, or all of the owner's entries when label is null.
    /// </summary>
    public static void Remove(object owner, string label = null)
    {
        Predicate<Entry> match = e => e.Owner == owner && (label == null || e.Label == label);
        foreach (Entry entry in sm_entries.FindAll(match))
        {
            UnityEngine.Object.Destroy(entry.Button);
        }
        sm_entries.RemoveAll(match);
    }

    static Button Add(object owner, string label)
    {
        GameObject button = new GameObject(label);
        DebugConsole console = UnityEngine.Object.FindObjectOfType<DebugConsole>();
        if (console != null)
        {
            button.transform.SetParent(console.transform, false);
        }
        sm_entries.Add(new Entry { Owner = owner, Label = label, Button = button });
        return button.AddComponent<Button>();
    }
}

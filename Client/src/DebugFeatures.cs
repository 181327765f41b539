using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Switches for the debug tools in a build.
/// </summary>
public static class DebugFeatures
{
    // Hidden consoles are remembered, because inactive objects cannot be found again.
    static readonly List<DebugConsole> sm_hidden = new List<DebugConsole>();

    /// <summary>
    /// Shows or hides every debug console, e.g. before a cheat panel opens over it.
    /// </summary>
    public static void ShowDebugConsole(bool show)
    {
        if (show)
        {
            foreach (var console in sm_hidden)
            {
                if (console != null)
                {
                    console.gameObject.SetActive(true);
                }
            }
            sm_hidden.Clear();
        }
        else
        {
            foreach (var console in Object.FindObjectsOfType<DebugConsole>())
            {
                console.gameObject.SetActive(false);
                sm_hidden.Add(console);
            }
        }
    }
}

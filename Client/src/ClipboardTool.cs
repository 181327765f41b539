using UnityEngine;

/// <summary>
/// Copies text for the player to paste elsewhere and confirms it with an alert.
/// </summary>
public static class ClipboardTool
{
    /// <summary>
    /// Copies the text, then shows a copy of the confirmation alert prefab.
    /// </summary>
    public static void ExportString(string text, AlertBox confirmation)
    {
        GUIUtility.systemCopyBuffer = text;
        if (confirmation != null)
        {
            Object.Instantiate(confirmation).ShowAlert(null);
        }
    }
}

using UnityEngine;

/// <summary>
/// Local notifications for when the app is in the background: ScheduleAll on leaving the app,
/// CancelAll on coming back. The device's notification service is not part of this build, so
/// both only log.
/// </summary>
public static class LocalNotifications
{
    public static void ScheduleAll()
    {
        Debug.Log("Local notifications: schedule");
    }

    public static void CancelAll()
    {
        Debug.Log("Local notifications: cancel");
    }
}

using System;

/// <summary>
/// Thrown by the deliberate debug crash.
/// </summary>
public class DebugCrashException : Exception
{
    public DebugCrashException() : base("Debug crash")
    {
    }
}

/*
 * Holds the client build version string as a compile-time constant.
 */
using System;


public static class BuildInfo
{
    public const string Version = "1.6.9416";
}

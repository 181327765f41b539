/// <summary>
/// Keeps track of production/development server URLs and
/// region-specific keys.
/// </summary>
public static class ServerEnvironment
{
    public static string Name { get; set; }
    public static string ServerURL { get; set; }

    /// <summary>
    /// ServerURL must be set first; otherwise the path is built from null and yields "/login"
    /// alone.
    /// </summary>
    public static string LoginServerURL { get { return ServerURL + "/login"; } }
    public static string AssetsServerURL { get { return ServerURL + "/assets"; } }

    // Issue a warning if the end of the scene doesn't overlap with
    // the start of the next scene. Useful for identifying objects
    // that must be recreated and the order from which they're
    // destroyed/created.
    public static bool StickyScene { get; set; }

    // Ignore Milenor login; useful for running offline.
    public static bool SkipMilenorLogin { get; set; }

    public static bool StickySceneConsumed { get; set; }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    public static string GetKey(string key)
    {
        return key;
    }
}

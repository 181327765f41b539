/// <summary>
/// Holds a single constant store address for other code to use.
/// </summary>
public class StoreURL
{
    public const string URL = "market://details?id=com.cytavik.battlebay";
}

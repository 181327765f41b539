/*
 * Holds string constants for asset path prefixes plus one item path; the class has no behaviour,
 * and its constants are read without needing any instance.
 */
using UnityEngine;

public class AssetPaths : MonoBehaviour
{
    public const string NotFound = "items/item_undefined";

    /// <summary>
    /// Unlike the other prefixes, Images starts at the project's Assets folder, while the rest are
    /// bare folder names that each end in a slash.
    /// </summary>
    public const string Images = "Assets/images/";
    public const string Stats = "stats/";
    public const string Items = "items/";
    public const string ShipIconsSmall = "ship-icons/";
    public const string ShipIconsLarge = "ship-icons-large/";
    public const string FleetCommands = "fleet-commands/";
    public const string Hub = "hub/";
    public const string Combat = "combat/";
    public const string Shared = "shared/";
    public const string Flags = "flags/";
    public const string Prefabs = "prefabs/";
    public const string Ships = "ships/";
}

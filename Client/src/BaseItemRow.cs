/*
 * Defines row shapes for loaded data tables and a static registry that indexes item rows.
 * ItemRow.PostProcess walks a DataTable and records each row in the dictionaries that BaseItemRow
 * holds, tagging each as an Item. GetRow and GetType then look rows up by numeric ID or by IDText.
 * Clear empties every map. The maps are static, so all subclasses share one registry, and lookups
 * find nothing until PostProcess has run.
 */
using System;
using System.Collections.Generic;
using Ocean.Data;
using UnityEngine;

public class BaseRow
{
}

public class MapRow : BaseRow
{
    public uint ID;
    public string FileName;
    public string Name;
    public string LoadingScreen;
    public MapType.Type Type;
    public bool? InArenaRotation;
    public bool NoobArenaEnabled;
}

public class ConfigRow : BaseRow
{
    public string Key;
    public float? FloatVal;
    public uint? U32Val;
    public string StringVal;
}

public class BaseItemRow : BaseRow
{
    public enum ItemCategory
    {
        Item,
        Perk,
        Ship,
        Box,
    }

    public uint ID;
    public string IDText;
    public string Name;
    public uint BuyPrice;
    public uint SellPrice;
    public ResourceType.Type BuyCurrency;
    public int Rarity;

    /// <summary>
    /// Four registries shared by every subclass: category and row keyed by numeric ID, and the same
    /// two keyed by IDText.
    /// </summary>
    protected static Dictionary<uint, ItemCategory> TypeMap = new Dictionary<uint, ItemCategory>();
    protected static Dictionary<string, ItemCategory> TypeMapStr = new Dictionary<string, ItemCategory>();
    protected static Dictionary<uint, BaseItemRow> RowMap = new Dictionary<uint, BaseItemRow>();
    protected static Dictionary<string, BaseItemRow> RowMapStr = new Dictionary<string, BaseItemRow>();

    /// <summary>
    /// Returns null when the ID is unregistered or when the stored row is not a T, since the as
    /// cast yields null on a mismatch.
    /// </summary>
    public static T GetRow<T>(uint id)
        where T : BaseItemRow
    {
        BaseItemRow ret;
        RowMap.TryGetValue(id, out ret);

        return ret as T;
    }
    public static T GetRow<T>(string id)
        where T : BaseItemRow
    {
        BaseItemRow ret;
        RowMapStr.TryGetValue(id, out ret);

        return ret as T;
    }

    /// <summary>
    /// Unlike GetRow, this uses the indexer, so an ID that was never registered throws
    /// KeyNotFoundException.
    /// </summary>
    public static ItemCategory GetType(uint id)
    {
        return TypeMap[id];
    }

    public static ItemCategory GetType(string id)
    {
        return TypeMapStr[id];
    }

    /// <summary>
    /// After this, lookups fail until PostProcess registers the rows again.
    /// </summary>
    public static void Clear()
    {
        TypeMap.Clear();
        TypeMapStr.Clear();
        RowMap.Clear();
        RowMapStr.Clear();
    }
}

public class ItemRow : BaseItemRow
{
	public string Category;
	public string Description;
	public string Icon;
	public string Prefab;
	public string CrewIcon;
	public ItemSlotCategory.Ctg SlotCategory;
	public int SlotCost;
	/// <summary>
	/// Starts as an empty array rather than null.
	/// </summary>
	public string[] TalentRequirements = new string[0];
    public int Tier;
	public int PerkSlots;
	public string CurveID;

    public ItemType.Type Type;
    public string TypeID;

    public ResourceType.Type FuseCurrency;
    public int FusePrice;

	public float ValueBase;
	public float ValueMax;
	public float ValueGroupMax;
	public string ValueGroupMaxItem;
	public string ValueName;
	public string ValueIcon;
	public bool TruncateToInteger;

	public int Evolution;

	public string FusingGroup;

    /// <summary>
    /// A later row with the same ID or IDText replaces the earlier entry in both maps.
    /// </summary>
    public static void PostProcess(DataTable<ItemRow> table)
    {
        for (int i = 0; i < table.Data.Count; ++i)
        {
            var row = table.Data[i];
            row.ID = row.ID;
            TypeMap[table.Data[i].ID] = ItemCategory.Item;
            TypeMapStr[table.Data[i].IDText] = ItemCategory.Item;
            RowMap[table.Data[i].ID] = table.Data[i];
            RowMapStr[table.Data[i].IDText] = table.Data[i];
        }
    }
}

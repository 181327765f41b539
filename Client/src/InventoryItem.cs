using System.Collections.Generic;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;

/// <summary>
/// An equipment item (weapon or stat item). Its level comes from its XP through the item's XP
/// curve: level 1 at the curve's first total (0), one level more for each further total reached.
/// </summary>
public class InventoryItem : InventoryItemBase
{
    /// <summary>
    /// Values of Context: the inventory, or the first ship (further ships follow as 1, 2, ...).
    /// </summary>
    public enum EContext
    {
        INVENTORY = -1,
        SHIP = 0,
    }

    public ItemRow ItemData { get; private set; }
    public List<uint> Perks { get; private set; }
    public int TotalXP { get; private set; }
    /// <summary>
    /// The XP this item gives when fused into another one, as the server computes it.
    /// </summary>
    public int OutputXP { get; private set; }

    public InventoryItem(Item item)
        : base(item)
    {
        ItemData = BaseData as ItemRow;
        Perks = new List<uint>(item.perks);
        TotalXP = (int)item.xp;
        OutputXP = (int)item.output_xp;
    }

    public InventoryItem(uint typeId, uint xp)
        : this(new Item { type = typeId, xp = xp })
    {
    }

    public override void Refresh(Item item)
    {
        base.Refresh(item);
        ItemData = BaseData as ItemRow;
        // A full item (one naming its type) carries the whole perk list, even when it is empty.
        if (item.typeSpecified || item.perks.Count > 0)
            Perks = new List<uint>(item.perks);
        if (item.xpSpecified)
            TotalXP = (int)item.xp;
        if (item.output_xpSpecified)
            OutputXP = (int)item.output_xp;
    }

    /// <summary>
    /// The stats row of a stat item; null for weapons.
    /// </summary>
    public StatsRow Stats
    {
        get { return ItemData.Type == ItemType.Type.STAT ? StatsRow.Get(ItemData.TypeID) : null; }
    }

    public int Level { get { return CalcLevel(TotalXP); } }
    public int MaxLevel { get { return Curve.Length; } }
    public bool IsMaxLevel { get { return CalcIsMaxLevel(Level); } }
    public float LevelXP { get { return CalcLevelXP(TotalXP, Level); } }
    public float LevelXPMax { get { return CalcLevelXPMax(Level); } }

    /// <summary>
    /// The item's main value at its level, running evenly from ValueBase at level 1 to ValueMax at
    /// the top level.
    /// </summary>
    public float Value
    {
        get
        {
            if (MaxLevel <= 1)
                return ItemData.ValueBase;
            return ItemData.ValueBase + (ItemData.ValueMax - ItemData.ValueBase) * (Level - 1) / (MaxLevel - 1);
        }
    }

    /// <summary>
    /// XP totals per level (index 0 is level 1), already summed by XPCurveRow.PostProcess. An item
    /// without a curve has the one level.
    /// </summary>
    int[] Curve
    {
        get
        {
            var row = ItemData != null ? StaticData.XPCurves.Data.FirstOrDefault(r => r.CurveID == ItemData.CurveID) : null;
            return row != null ? row.Values : new int[] { 0 };
        }
    }

    public int CalcLevel(int xp)
    {
        var curve = Curve;
        var level = 1;
        while (level < curve.Length && xp >= curve[level])
            ++level;
        return level;
    }

    public bool CalcIsMaxLevel(int level)
    {
        return level >= MaxLevel;
    }

    /// <summary>
    /// XP gathered inside the given level.
    /// </summary>
    public int CalcLevelXP(int xp, int level)
    {
        return xp - Curve[level - 1];
    }

    /// <summary>
    /// XP the given level needs to reach the next one; 0 at the top level.
    /// </summary>
    public int CalcLevelXPMax(int level)
    {
        var curve = Curve;
        return level < curve.Length ? curve[level] - curve[level - 1] : 0;
    }

    public override BaseItemIcon CreateIcon()
    {
        return ItemIcon.Create(this);
    }

    /// <summary>
    /// Slot categories are bits, so a slot may accept several.
    /// </summary>
    public override bool CanBeFittedTo(ItemSlotCategory.Ctg slot)
    {
        return base.CanBeFittedTo(slot) || (ItemData.SlotCategory & slot) != 0;
    }
}

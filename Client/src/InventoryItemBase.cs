using Ocean.Data;
using Ocean.Proto;

/// <summary>
/// The client copy of one inventory entry: where it sits (Context, Index), what it is (TypeID and
/// its static row) and its server id. Context -1 is the inventory; otherwise it is the ship's
/// context, with Index -2 for the ship itself.
/// </summary>
public abstract class InventoryItemBase
{
    public uint TemporaryID { get; protected set; }
    public uint TypeID { get; protected set; }
    public int Context { get; set; }
    public int Index { get; set; }
    public BaseItemRow BaseData { get; protected set; }

    /// <summary>
    /// Picks the wrapper from the category the type id is registered under; an unknown type id
    /// throws KeyNotFoundException.
    /// </summary>
    public static InventoryItemBase Create(Item item)
    {
        switch (BaseItemRow.GetType(item.type))
        {
            case BaseItemRow.ItemCategory.Item: return new InventoryItem(item);
            case BaseItemRow.ItemCategory.Ship: return new InventoryShip(item);
            case BaseItemRow.ItemCategory.Perk: return new InventoryPerk(item);
            case BaseItemRow.ItemCategory.Box: return new InventoryBox(item);
            default: return null;
        }
    }

    protected InventoryItemBase(Item item)
    {
        TemporaryID = item.transient_id;
        TypeID = item.type;
        Context = item.context;
        Index = item.index;
        BaseData = BaseItemRow.GetRow<BaseItemRow>(TypeID);
    }

    /// <summary>
    /// Takes over only the fields the update carries, so a partial update (e.g. just the xp after a
    /// fuse) keeps the rest.
    /// </summary>
    public virtual void Refresh(Item item)
    {
        if (item.typeSpecified)
        {
            TypeID = item.type;
            BaseData = BaseItemRow.GetRow<BaseItemRow>(TypeID);
        }
        if (item.contextSpecified)
            Context = item.context;
        if (item.indexSpecified)
            Index = item.index;
    }

    public abstract BaseItemIcon CreateIcon();

    /// <summary>
    /// Anything may go back to the inventory (a NONE slot); the subclasses add the slots of their
    /// own kind.
    /// </summary>
    public virtual bool CanBeFittedTo(ItemSlotCategory.Ctg slot)
    {
        return (slot & ItemSlotCategory.Ctg.NONE) != 0;
    }
}

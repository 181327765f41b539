using Ocean.Proto;

/// <summary>
/// A loot box waiting in the inventory to be opened.
/// </summary>
public class InventoryBox : InventoryItemBase
{
    public ItemBoxRow BoxData { get { return BaseData as ItemBoxRow; } }

    public InventoryBox(Item item)
        : base(item)
    {
    }

    public override BaseItemIcon CreateIcon()
    {
        return BoxIcon.Create(this);
    }
}

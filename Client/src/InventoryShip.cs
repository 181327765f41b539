using Ocean.Data;
using Ocean.Proto;

/// <summary>
/// An owned ship. Its Context is the ship's own context, shared by the items fitted to it, and its
/// Index is -2.
/// </summary>
public class InventoryShip : InventoryItemBase
{
    public ShipRow ShipData { get { return BaseData as ShipRow; } }

    public InventoryShip(Item item)
        : base(item)
    {
    }

    public override BaseItemIcon CreateIcon()
    {
        return ShipButton.Create(this);
    }
}

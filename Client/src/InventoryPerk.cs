using Ocean.Data;
using Ocean.Proto;

/// <summary>
/// A perk lying in the inventory, to be fitted into an item's perk slot. The item_perks table
/// gives both its item row and its perk effect row under the same id.
/// </summary>
public class InventoryPerk : InventoryItemBase
{
    public PerkItemRow PerkData { get { return BaseData as PerkItemRow; } }
    public ItemPerksRow ItemPerkData { get { return ItemPerksRow.Get(TypeID); } }

    public InventoryPerk(Item item)
        : base(item)
    {
    }

    public override BaseItemIcon CreateIcon()
    {
        return PerkIcon.Create(this);
    }

    public override bool CanBeFittedTo(ItemSlotCategory.Ctg slot)
    {
        return base.CanBeFittedTo(slot) || (slot & ItemSlotCategory.Ctg.PERK) != 0;
    }
}

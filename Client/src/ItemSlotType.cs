/// <summary>
/// What kind of slot an item is fitted to; a cannon is a weapon, fitted to an attack slot.
/// </summary>
public enum ItemSlotType
{
	CANNON = (int)Ocean.Data.ItemSlotCategory.Ctg.ATTACK,
}

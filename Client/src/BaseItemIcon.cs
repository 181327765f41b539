/*
 * Base class for inventory icons. Its static Create methods look up an ID's category and hand off
 * to the matching icon type. Instance methods then set click behaviour, turn dragging on or off on
 * an attached Draggable, and spawn effects keyed to the item's rarity. Subclasses set Item and
 * TypeID, and may override Refresh and OpenInfoFromClick, which do nothing here.
 */
using UnityEngine;
using UnityEngine.UI;
using Ocean.Data;

public abstract class BaseItemIcon : MonoBehaviour {

    public InventoryItemBase Item { get; protected set; }
    public uint TypeID { get; protected set; }

    public ItemSlot Slot {

        get;
        set;
    }

    public void SetClickAction(UnityEngine.Events.UnityAction onClick) {

        // The button is disabled whenever no action is given. Listeners are cleared first, so each
        // call replaces the previous action instead of stacking another one.
        GetComponent<Button>().enabled = (onClick != null);
        GetComponent<Button>().onClick.RemoveAllListeners();

        if (onClick != null) {

            GetComponent<Button>().onClick.AddListener(onClick);
        }
    }

    public void DisableDragging() {

        var draggable = GetComponent<Draggable>();
        if (draggable != null) {

            draggable.enabled = false;
        }
    }

    /// <summary>
    /// The button stays on, but any earlier action is removed.
    /// </summary>
    public void EnableDragging(bool isDraggable = true, float alphaOriginal = 0.5f, float alphaDragged = 0.5f)
    {

        var draggable = GetComponent<Draggable>();
        if (draggable != null)
        {
            draggable.enabled = isDraggable;
            draggable.AlphaOriginal = alphaOriginal;
            draggable.AlphaDragged = alphaDragged;
        }
        else
        {
            Debug.LogWarning("Trying to set " + name + " draggable but it does not have Draggable component");
        }
    }

    /// <summary>
    /// Any category other than the four listed returns null, so callers must handle a null icon.
    /// </summary>
    public static BaseItemIcon Create(uint id) {

        switch (BaseItemRow.GetType(id)) {
            case BaseItemRow.ItemCategory.Item: return ItemIcon.Create(id);
            case BaseItemRow.ItemCategory.Ship: return ShipButton.Create(id);
            case BaseItemRow.ItemCategory.Perk: return PerkIcon.Create(id);
            case BaseItemRow.ItemCategory.Box: return BoxIcon.Create(id);
            default: return null;
        }
    }

    /// <summary>
    /// Does the same dispatch as the uint overload, but fetches each row by the string ID. Ships
    /// are built with both extra arguments null.
    /// </summary>
    public static BaseItemIcon Create(string id)
    {

        switch (BaseItemRow.GetType(id))
        {
            case BaseItemRow.ItemCategory.Item: return ItemIcon.Create(BaseItemRow.GetRow<ItemRow>(id));
            case BaseItemRow.ItemCategory.Ship: return ShipButton.Create(BaseItemRow.GetRow<ShipRow>(id), null, null);
            case BaseItemRow.ItemCategory.Perk: return PerkIcon.Create(BaseItemRow.GetRow<PerkItemRow>(id));
            case BaseItemRow.ItemCategory.Box: return BoxIcon.Create(BaseItemRow.GetRow<ItemBoxRow>(id));
            default: return null;
        }
    }

    public virtual void OpenInfoFromClick(ItemInfoDialog.Mode mode, ShopItemIcon shopicon = null) {}
    public virtual void Refresh() {}

    /// <summary>
    /// TypeID must already be set. The prefab path joins rarity and size, so rarity 3 with size 2
    /// loads "effects/items/Glow_3_2". The caller owns the returned instance.
    /// </summary>
    public GameObject LoadGlowEffect(int size) {

        int rarity = BaseItemRow.GetRow<BaseItemRow>(TypeID).Rarity;
        return GameObject.Instantiate(Resources.Load<GameObject>("effects/items/Glow_" + rarity + "_" + size));
    }

    public GameObject LoadOpenEffect() {

        int rarity = BaseItemRow.GetRow<BaseItemRow>(TypeID).Rarity;
        return GameObject.Instantiate(Resources.Load<GameObject>("effects/items/BoxOpen_" + rarity));
    }
}

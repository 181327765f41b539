/*
 * Represents one shop offer: Prepare binds the item message, builds the child item icon and the
 * price label, then SetState shows, fades or hides the icon according to the message state. Clones
 * of this icon go into the shopping cart. AnimateIn delays the reveal by item rarity, and talent
 * changes refresh the item icon through a static event subscribed in Awake and removed in
 * OnDestroy.
 */
using UnityEngine;

public class ShopItemIcon : MonoBehaviour
{
    public Ocean.Proto.ShopItem Msg { get; private set; }
    public uint ShopIndex { get; set; }
    public uint ItemIndex { get; set; }

    public Price Price { get { return m_price.Cost; } }
    public Ocean.Data.ResourceType.Type Resource { get; private set; }

    public BaseItemIcon m_itemIcon;
    public PriceLabel m_price;

    void Awake()
    {
        CrewController.OnTalentsChanged += OnTalentsChanged;
    }
    void OnDestroy()
    {
        CrewController.OnTalentsChanged -= OnTalentsChanged;
    }

    /// <summary>
    /// Prepare can run again on a copied icon, as Clone does, so any existing child item icon is
    /// destroyed first and only one remains.
    /// </summary>
    public void Prepare(Ocean.Proto.ShopItem msg, uint shopIndex, uint itemIndex)
    {
        Msg = msg;
        ShopIndex = shopIndex;
        ItemIndex = itemIndex;

        if (m_itemIcon != null) Destroy(m_itemIcon.gameObject);
        GetComponent<Draggable>().AlphaDragged = 1.0f;
        GetComponent<Draggable>().AlphaOriginal = 0.0f;
        m_itemIcon = BaseItemIcon.Create(msg.type);
        m_itemIcon.EnableDragging(false, 0.5f, 0.5f);
        m_itemIcon.transform.SetParent(transform, false);
        m_itemIcon.transform.SetAsFirstSibling();
        m_itemIcon.OpenInfoFromClick(ItemInfoDialog.Mode.Buy, this);

        // Only the first price entry is shown and counted; any further entries are ignored.
        m_price.Prepare((int)(msg.price[0].amount), msg.price[0].type);

        SetState();
    }

    void OnTalentsChanged()
    {
        if (m_itemIcon != null) m_itemIcon.Refresh();
    }

    /// <summary>
    /// Visible drops any CanvasGroup, so the icon is opaque and clickable. Hidden makes it
    /// invisible with the price off, and Blocked makes it half transparent with the price on; both
    /// of these stop raycasts. Any other state changes nothing.
    /// </summary>
    void SetState()
    {
        if (Msg.state == Ocean.Proto.ShopItem.State.Visible)
        {
            var group = GetComponent<CanvasGroup>();
            if (group != null) Destroy(group);
            m_price.gameObject.SetActive(true);
        }
        else if (Msg.state == Ocean.Proto.ShopItem.State.Hidden)
        {
            var group = gameObject.GetOrAddComponent<CanvasGroup>();
            group.alpha = 0;
            group.blocksRaycasts = false;
            m_price.gameObject.SetActive(false);
        }
        else if (Msg.state == Ocean.Proto.ShopItem.State.Blocked)
        {
            var group = gameObject.GetOrAddComponent<CanvasGroup>();
            group.alpha = 0.5f;
            group.blocksRaycasts = false;
            m_price.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the icon and, if this icon is in the cart, removes it from there too.
    /// </summary>
    public void SetBought()
    {
        Msg.state = Ocean.Proto.ShopItem.State.Hidden;
        SetState();
        if (SingletonBehaviour<ShoppingCartArea>.Instance.IsInShoppingCart(gameObject))
        {
            SingletonBehaviour<ShoppingCartArea>.Instance.RemoveItem(this);
        }
    }

    public ShopItemIcon Clone()
    {
        var go = Instantiate(gameObject);
        var icon = go.GetComponent<ShopItemIcon>();
        icon.Prepare(Msg, ShopIndex, ItemIndex);
        return icon;
    }

    public void AnimateIn(float time)
    {
        var group = gameObject.GetOrAddComponent<CanvasGroup>();
        group.alpha = 0;
        group.blocksRaycasts = false;

        // The coroutine runs on the ShopController, so it keeps going even if this icon's object
        // is deactivated.
        SingletonBehaviour<ShopController>.Instance.StartCoroutine(CoAnimate(time));
    }

    public float AnimationDuration()
    {
        return RarityToDuration(GetItemRarity(m_itemIcon.TypeID));
    }

    System.Collections.IEnumerator CoAnimate(float offset)
    {
        // The reveal waits for the offset plus this icon's own duration: an offset of 0.25 with
        // rarity 4 shows the icon after 2.25 seconds.
        yield return new WaitForSeconds(offset + AnimationDuration());
        SetState();
    }

    static int GetItemRarity(uint id)
    {
        switch (BaseItemRow.GetType(id))
        {
            case BaseItemRow.ItemCategory.Item: return BaseItemRow.GetRow<ItemRow>(id).Rarity;
            case BaseItemRow.ItemCategory.Perk: return BaseItemRow.GetRow<PerkItemRow>(id).Rarity;
            case BaseItemRow.ItemCategory.Box: return BaseItemRow.GetRow<ItemBoxRow>(id).Rarity;
            default: return 0;
        }
    }

    /// <summary>
    /// Gives a sort key for the shop list: items use their slot category, perks use 16 and anything
    /// else uses 32.
    /// </summary>
    public static int GetItemSlotCategory(uint id)
    {
        switch (BaseItemRow.GetType(id))
        {
            case BaseItemRow.ItemCategory.Item: return (int)BaseItemRow.GetRow<ItemRow>(id).SlotCategory;
            case BaseItemRow.ItemCategory.Perk: return 16;
            default: return 32;
        }
    }

    static float RarityToDuration(int rarity)
    {
        switch (rarity)
        {
            case 1: return 0.1f;
            case 2: return 0.25f;
            case 3: return 1.0f;
            case 4: return 2.0f;
            case 5: return 3.0f;
            // Unknown rarities get zero, so the icon appears right at its offset.
            default: return 0.0f;
        }
    }
}

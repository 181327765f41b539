/*
 * Holds the shopping cart. Shop item icons dropped here are cloned under m_root, a spacer child is
 * kept last, and the buy button shows one summed price label per resource type. Count relies on
 * that spacer, so AddDummyItem runs in Start and again after Buy clears the children.
 */
using Ocean.Proto;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShoppingCartArea : SingletonBehaviour<ShoppingCartArea>, IDropHandler
{
    public ShopController m_shopController;
    public Transform m_root;
    public ScrollRect m_scrollRect;

    public List<Price> m_prices = new List<Price>();
    public Transform m_buyButtonPriceRoot;
    public GameObject m_priceLabelPrefab;
    public Image m_dashedBox;
    public CanvasGroup m_buyGroup;
    public GameObject m_emptyCartLabel;

    /// <summary>
    /// Tracks drags that could land in the cart; the dashed box stays yellow while any of them is
    /// active.
    /// </summary>
    List<Draggable> m_dragged = new List<Draggable>();

    void Start()
    {
        AddDummyItem();
        UpdatePrice();
    }

    void OnEnable()
    {
        Draggable.OnDragBegin.AddListener(OnDragBegin);
        Draggable.OnDragEnd.AddListener(OnDragEnd);
    }

    void OnDisable()
    {
        Draggable.OnDragBegin.RemoveListener(OnDragBegin);
        Draggable.OnDragEnd.RemoveListener(OnDragEnd);
    }

    void OnDragBegin(Draggable draggable)
    {
        var item = draggable.GetComponent<ShopItemIcon>();
        if (!CanDropHere(item)) return;

        m_dragged.Add(draggable);

        if (m_dragged.Count == 1)
        {
            m_dashedBox.color = Color.yellow;
        }
    }

    void OnDragEnd(Draggable draggable)
    {
        if (m_dragged.Remove(draggable) && m_dragged.Count == 0)
        {
            m_dashedBox.color = Color.white;
        }
    }

    public void OnDrop(PointerEventData data)
    {
        var item = Draggable.GetDragged<ShopItemIcon>(data);
        if (CanDropHere(item))
        {
            item.GetComponent<Draggable>().KeepAlphaAfterDrag = true;

            // The cart holds at most 24 items; a full cart shows a dialog instead and restores the
            // dragged icon's alpha.
            if (Count() < 24)
            {
                var inventory = SingletonBehaviour<InventoryController>.Instance;
                // The inventory check uses the cart size after this addition. On success a clone
                // is added; otherwise the source icon's alpha is restored.
                inventory.OutOfInventoryCheck(Count() + 1, () =>
                {
                    var go = item.Clone();
                    // Links the clone to its source icon, which ShopBackgroundArea uses through
                    // ResumeAncestor when the item is dragged back out.
                    go.GetComponent<Draggable>().Ancestor = item.gameObject;
                    // Removes any CanvasGroup copied from the source, so the source's fade or
                    // raycast setting does not carry over to the cart copy.
                    Destroy(go.GetComponent<CanvasGroup>());

                    go.transform.SetParent(m_root, false);
                    // With n items, the new clone is child n+1 of n+2 and Count() returns n+1, so
                    // index n places it after the items and before the spacer.
                    go.transform.SetSiblingIndex(Count() - 1);

                    UpdatePrice();
                },
                () =>
                {
                    item.GetComponent<Draggable>().RemoveAlpha();
                });
                AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.AddItemToCartEvent);
            }
            else
            {
                var dialog = ConfirmationDialog.Create();
                dialog.SetText("MI_SHOPPING_CART_FULL");
                dialog.SetButtonText("MB_OK");
                dialog.SetOk(() => dialog.Pop());
                dialog.Show();

                item.GetComponent<Draggable>().RemoveAlpha();
            }
        }
    }

    /// <summary>
    /// DestroyImmediate removes the child at once, so the price recount below no longer sees it.
    /// </summary>
    public void RemoveItem(ShopItemIcon item)
    {
        DestroyImmediate(item.gameObject);

        UpdatePrice();
    }

    /// <summary>
    /// Rejects null and any item whose message object is already in the cart, so each offer can be
    /// added only once.
    /// </summary>
    public bool CanDropHere(ShopItemIcon item)
    {
        if (item == null)
            return false;

        for (int i = 0; i < Count(); ++i)
        {
            if (m_root.GetChild(i).GetComponent<ShopItemIcon>().Msg == item.Msg)
                return false;
        }

        return true;
    }

    public bool IsInShoppingCart(GameObject item)
    {
        return item.transform.parent == m_root;
    }

    /// <summary>
    /// Sums costs per resource type: items costing 100 of type A, 50 of type B and 30 of type A
    /// give two labels, 130 A and 50 B. An empty cart shows a single zero SC_ITEM label.
    /// </summary>
    public void UpdatePrice()
    {
        m_prices.Clear();

        m_buyButtonPriceRoot.DestroyImmediateChildren();

        for (int i = 0; i < Count(); ++i)
        {
            AddCost(m_root.GetChild(i).GetComponent<ShopItemIcon>().Price);
        }
        if (m_prices.Count == 0)
        {
            m_prices.Add(new Price(Ocean.Data.ResourceType.Type.SC_ITEM, 0));
        }
        for (int i = 0; i < m_prices.Count; ++i)
        {
            var go = UnityEngine.Object.Instantiate(m_priceLabelPrefab);
            go.GetComponent<PriceLabel>().Prepare(m_prices[i]);
            go.transform.SetParent(m_buyButtonPriceRoot, false);
        }

        var shouldEnable = Count() > 0;
        UIUtils.SetInteractable(m_buyGroup, shouldEnable);
        m_emptyCartLabel.SetActive(!shouldEnable);

        StartCoroutine(CoScrollToEnd());

        if (HubTutorial.IsTutorial)
        {
            SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(
                SingletonBehaviour<HubTutorial>.Instance.m_shoppingCartArrow.parent,
                HubTutorial.State == "Shop" && shouldEnable,
                true, 1000);
        }
    }

    /// <summary>
    /// Adds to the matching type's total; a new type is added only with a positive value, so free
    /// items add no label.
    /// </summary>
    void AddCost(Price price)
    {
        for (int i = 0; i < m_prices.Count; ++i)
        {
            if (m_prices[i].Type == price.Type)
            {
                m_prices[i].Value += price.Value;
                return;
            }
        }

        if (price.Value > 0)
            m_prices.Add(new Price(price.Type, price.Value));
    }

    bool HasOnlyAllowedTutorialItems()
    {
        for (int i = 0; i < Count(); ++i)
        {
            var item = m_root.GetChild(i).GetComponent<ShopItemIcon>();
            if (item.m_itemIcon.TypeID != 1 && item.Price.Value > 0)
                return false;
        }
        return true;
    }

    /// <summary>
    /// After the inventory check and a successful spend of the totals, purchases are read from the
    /// cart before its children are destroyed, then sent reliably and in order.
    /// </summary>
    public void Buy()
    {
        var inventory = SingletonBehaviour<InventoryController>.Instance;
        inventory.OutOfInventoryCheck(Count(), () =>
        {
            OceanResources.Spend(() =>
            {
                var buyItem = new BuyItem();
                for (int i = 0; i < Count(); ++i)
                {
                    var item = m_root.GetChild(i).GetComponent<ShopItemIcon>();
                    buyItem.items.Add(new BuyItem.Purchase()
                        { shop_index = item.ShopIndex, item_index = item.ItemIndex });
                }
                // This also destroys the spacer, which is why AddDummyItem follows right after.
                m_root.DestroyImmediateChildren();
                AddDummyItem();

                UpdatePrice();

                RealtimeConnection.Send(buyItem, Ocean.Proto.Channel.Semantic.RELIABLE_ORDERED);

            }, null, m_prices.ToArray());
        });
    }

    IEnumerator CoScrollToEnd()
    {
        yield return null; // HACK: This is needed or we will scroll too soon.
        m_scrollRect.horizontalNormalizedPosition = 1.0f;
    }

    int Count()
    {
        return m_root.childCount - 1; // Dummy item
    }

    /// <summary>
    /// The spacer is at least 256 wide and blocks no raycasts, leaving room at the end of the
    /// scrolled row.
    /// </summary>
    void AddDummyItem()
    {
        var dummy = new GameObject();
        var width = dummy.AddComponent<LayoutElement>();
        width.minWidth = 256;
        var group = dummy.AddComponent<CanvasGroup>();
        group.blocksRaycasts = false;
        dummy.transform.SetParent(m_root, false);
    }
}

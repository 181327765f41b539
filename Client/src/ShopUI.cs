/*
 * Drives the shop screen. On enable, and whenever the shop changes, it rebuilds the offer dialog;
 * for a new shop id it also rebuilds the sorted item icons, staggering their reveal when the shop
 * is unseen. A coroutine refreshes the countdown, the hurry price and the free-hurry button once a
 * second. The hurry buttons stay disabled until every reveal has finished.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class ShopUI : MonoBehaviour
{
    /// <summary>
    /// Starts at uint.MaxValue, so the first Prepare rebuilds the item list unless the shop id
    /// itself is uint.MaxValue.
    /// </summary>
    uint m_currentShopID = uint.MaxValue;
    public Transform m_items;
    public TextLocalizer m_timeRemaining;
    public PriceLabel m_hurryPrice;
    float m_hurryCostMultiplier;
    public GameObject m_shopOfferTemplate;
    public CanvasGroup m_freeHurryButton;
    public CanvasGroup m_hurryButton;
    public RectTransform m_offer;

    OfferDialog m_currentOfferDialog;

    void Awake()
    {
        m_hurryPrice.Prepare(new Price(Ocean.Data.ResourceType.Type.HC, 0));
        m_hurryCostMultiplier = StaticData.GetConfigFloat("SHOP_HURRY_MULTIPLIER");
    }

    void OnEnable()
    {
        ShopController.OnChanged += Prepare;
        OfferController.OnOfferExpired += OfferExpired;
        Prepare();

        StartCoroutine(CoUpdateTimeRemaining());
    }

    void OnDisable()
    {
        OfferController.OnOfferExpired -= OfferExpired;
        ShopController.OnChanged -= Prepare;
    }

    void Prepare()
    {
        if (HubTutorial.IsTutorial && HubTutorial.State == "HubShop")
        {
            SingletonBehaviour<HubTutorial>.Instance.SetState("Shop");
        }

        var shop = ShopController.Shop;

        PrepareOffer();

        // The offer is refreshed on every change, but the icons are rebuilt only when the shop id
        // differs from the one already shown.
        if (shop.id == m_currentShopID) return;

        // The hurry buttons stay off until EnableHurryButton runs after the reveal delay.
        UIUtils.SetInteractable(m_hurryButton, false);
        UIUtils.SetInteractable(m_freeHurryButton, false);

        m_currentShopID = shop.id;

        m_items.DestroyChildren();

        // Items are sorted by first-price cost converted to HC, then by slot category, then by
        // type id, so the cheapest offers come first.
        List<Ocean.Proto.ShopItem> ordered = shop.items
            .OrderBy(r => OceanResources.ConvertToHCFloat(new Price(r.price[0].type, (int)r.price[0].amount)))
            .ThenBy(r => ShopItemIcon.GetItemSlotCategory(r.type))
            .ThenBy(r => r.type).ToList();

        float delay = 0;
        for (int i = 0; i < ordered.Count; ++i)
        {
            var item = ordered[i];
            // The icon keeps the item's index in the unsorted shop.items list, because the cart's
            // Buy sends that index back rather than the display position.
            var icon = CreateShopOfferIcon(item, shop.id, (uint)shop.items.IndexOf(item));
            icon.transform.SetParent(m_items, false);

            // While the tutorial is in its Shop state, the tutorial arrow is attached once, to the
            // first item with type 4.
            if (HubTutorial.IsTutorial && HubTutorial.State == "Shop" &&
                SingletonBehaviour<HubTutorial>.Instance.m_shopItemArrow == null && item.type == 4)
            {
                var tutorial = SingletonBehaviour<HubTutorial>.Instance;
                tutorial.m_shopItemArrow = Instantiate(tutorial.m_arrowPrefab).transform;
                tutorial.m_shopItemArrow.name = tutorial.m_arrowPrefab.name;
                tutorial.m_shopItemArrow.SetParent(icon.m_itemIcon.transform, false);
                HubTutorial.SetArrowFromLeft(tutorial.m_shopItemArrow);
                tutorial.m_shopItemArrow.gameObject.SetActive(true);
                tutorial.ShowHighlight(icon.m_itemIcon.transform.parent, true, true, 1000);
            }

            // Delays accumulate: with durations of 0.25 and 1.0, the first icon appears at 0.25
            // seconds, the second at 1.25 seconds, and the hurry buttons enable at 1.25 seconds.
            if (shop.seen == false)
            {
                icon.AnimateIn(delay);
                delay += icon.AnimationDuration();
            }
        }

        SingletonBehaviour<ShopController>.Instance.StartCoroutine(EnableHurryButton(delay));

        UpdateTimeRemaining();
        UpdateFreeHurryButton();
        SingletonBehaviour<ShopController>.Instance.SetSeen();
    }

    /// <summary>
    /// With no offer controller, any dialog is removed. An unchanged offer keeps the current
    /// dialog. Otherwise the old dialog is destroyed, and a new one is created only when
    /// ShouldShowOffer holds.
    /// </summary>
    void PrepareOffer()
    {
        if (SingletonBehaviour<OfferController>.Instance == null)
        {
            if (m_currentOfferDialog != null)
                Destroy(m_currentOfferDialog.gameObject);
            return;
        }
        if (m_currentOfferDialog != null)
        {
            if (SingletonBehaviour<OfferController>.Instance.ShopOffer == m_currentOfferDialog.Offer)
                return;
            else
                Destroy(m_currentOfferDialog.gameObject);
        }
        if (SingletonBehaviour<OfferController>.Instance.ShouldShowOffer)
        {
            var offer = OfferDialog.CreateForShop(SingletonBehaviour<OfferController>.Instance.ShopOffer);
            offer.transform.SetParent(m_offer, false);
            offer.transform.localPosition = Vector3.zero;
            offer.gameObject.SetActive(true);
            m_currentOfferDialog = offer;
        }
    }

    /// <summary>
    /// Ignores expiries of any offer other than the one on screen.
    /// </summary>
    void OfferExpired(OfferController.Offer offer)
    {
        if (m_currentOfferDialog == null || m_currentOfferDialog.Offer != offer) return;
        StartCoroutine(CloseOfferWhenPossible());
    }

    /// <summary>
    /// Waits frame by frame until no purchase is running, so closing the dialog does not cut off a
    /// buy in progress.
    /// </summary>
    IEnumerator CloseOfferWhenPossible()
    {
        while (m_currentOfferDialog.PurchaseOngoing) yield return null;
        Destroy(m_currentOfferDialog.gameObject);
        m_currentOfferDialog = null;
    }

    ShopItemIcon CreateShopOfferIcon(Ocean.Proto.ShopItem itemmsg, uint shopId, uint itemIndex)
    {
        var go = Instantiate(m_shopOfferTemplate);
        var icon = go.GetComponent<ShopItemIcon>();
        icon.Prepare(itemmsg, shopId, itemIndex);
        go.SetActive(true);
        return icon;
    }

    /// <summary>
    /// The coroutine runs on this component, so disabling the component stops it and OnEnable
    /// starts a fresh one.
    /// </summary>
    IEnumerator CoUpdateTimeRemaining()
    {
        while (true)
        {
            UpdateTimeRemaining();
            UpdateFreeHurryButton();

            yield return new WaitForSeconds(1.0f);
        }
    }

    void UpdateTimeRemaining()
    {
        // Remaining seconds are rounded up and clamped at zero; for example, 4.2 seconds shows as
        // 5.
        int time = Mathf.Max(0, Mathf.CeilToInt(
            SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(ShopController.Shop.expiration_time).Time -
            SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Time));
        m_timeRemaining.SetArguments(ShopController.DurationToString(time, (int)((float)m_timeRemaining.Text.fontSize * 0.8f)));
        Price cost = m_hurryPrice.Cost;
        // The hurry price follows the remaining time through TimeToHC, scaled by the configured
        // multiplier.
        cost.Value = OceanResources.TimeToHC(time, m_hurryCostMultiplier);
        m_hurryPrice.Prepare(cost);
    }

    void UpdateFreeHurryButton()
    {
        m_freeHurryButton.gameObject.SetActive(SingletonPersistentBehaviour<Ads>.Instance.HaveShopHurry &&
                                               ShopController.Shop.free_shop_available);
    }

    public void HurryClicked()
    {
        SingletonBehaviour<ShopController>.Instance.Hurry(m_hurryPrice.Cost, () =>
        {
            UIUtils.SetInteractable(m_hurryButton, false);
            UIUtils.SetInteractable(m_freeHurryButton, false);
        });
    }

    IEnumerator EnableHurryButton(float delay)
    {
        yield return new WaitForSeconds(delay);

        UIUtils.SetInteractable(m_hurryButton, true);
        UIUtils.SetInteractable(m_freeHurryButton, true);
    }

    public void FreeHurryClicked()
    {
        SingletonBehaviour<ShopController>.Instance.FreeHurry();
    }
}

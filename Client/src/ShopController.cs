using System;
using Ocean.Proto;
using UnityEngine;

/// <summary>
/// The hub's rotating item shop: the current offers from the server and the actions on them (buy,
/// sell, hurry to the next shop, mark as seen).
/// </summary>
public class ShopController : SingletonBehaviour<ShopController>
{
    /// <summary>
    /// The latest shop from the server, kept across scene changes; null until the first arrives.
    /// </summary>
    public static Ocean.Proto.Shop Shop { get; private set; }

    public static event Action OnChanged;

    void Start()
    {
        RealtimeConnection.AddListener<Ocean.Proto.Shop>(OnShop);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    void OnShop(Ocean.Proto.Shop msg)
    {
        var old = Shop;
        Shop = msg;

        // The grid is only rebuilt for a new shop id, so for the same shop the icons still hold the
        // old item messages; items bought since are marked on them.
        if (old != null && old.id == msg.id)
        {
            foreach (var icon in FindObjectsOfType<ShopItemIcon>())
            {
                if (icon.ShopIndex == msg.id && icon.ItemIndex < msg.items.Count &&
                    msg.items[(int)icon.ItemIndex].state == ShopItem.State.Hidden)
                {
                    icon.SetBought();
                }
            }
        }

        Changed();
    }

    static void Changed()
    {
        if (OnChanged != null)
        {
            OnChanged();
        }
    }

    /// <summary>
    /// Rich text for a duration in its two largest units with the unit letters in the smaller font,
    /// e.g. 3725 seconds as "1<size=20>h</size> 2<size=20>m</size>".
    /// </summary>
    public static string DurationToString(int seconds, int smallFontSize)
    {
        seconds = Mathf.Max(0, seconds);
        int days = seconds / 86400;
        int hours = seconds / 3600 % 24;
        int minutes = seconds / 60 % 60;
        int secs = seconds % 60;

        if (days > 0)
            return Unit(days, "d", smallFontSize) + " " + Unit(hours, "h", smallFontSize);
        if (hours > 0)
            return Unit(hours, "h", smallFontSize) + " " + Unit(minutes, "m", smallFontSize);
        if (minutes > 0)
            return Unit(minutes, "m", smallFontSize) + " " + Unit(secs, "s", smallFontSize);
        return Unit(secs, "s", smallFontSize);
    }

    static string Unit(int value, string unit, int fontSize)
    {
        return value + "<size=" + fontSize + ">" + unit + "</size>";
    }

    /// <summary>
    /// Buys one shop item from its info dialog: room in the inventory first, then the price (or the
    /// missing resources), then the dialogs close and the purchase is sent.
    /// </summary>
    public static void BuyItem(ShopItemIcon icon)
    {
        SingletonBehaviour<InventoryController>.Instance.OutOfInventoryCheck(1, () =>
        {
            OceanResources.Spend(() =>
            {
                SingletonBehaviour<DialogManager>.Instance.PopAllDialogs();
                var buyItem = new Ocean.Proto.BuyItem();
                buyItem.items.Add(new Ocean.Proto.BuyItem.Purchase() { shop_index = icon.ShopIndex, item_index = icon.ItemIndex });
                RealtimeConnection.Send(buyItem, Channel.Semantic.RELIABLE_ORDERED);
            }, null, icon.Price);
        });
    }

    /// <summary>
    /// Sells an owned item for its sell price; the server answers with the removal and the
    /// resources.
    /// </summary>
    public static void SellItem(InventoryItemBase item)
    {
        SingletonBehaviour<DialogManager>.Instance.PopAllDialogs();
        RealtimeConnection.Send(new Ocean.Proto.SellItem() { transient_id = item.TemporaryID }, Channel.Semantic.RELIABLE_ORDERED);
    }

    /// <summary>
    /// Pays to replace the shop now; onDone runs once the payment is made.
    /// </summary>
    public void Hurry(Price price, Action onDone)
    {
        OceanResources.Spend(() =>
        {
            RealtimeConnection.Send(new HurryShop(), Channel.Semantic.RELIABLE_ORDERED);
            onDone();
        }, null, price);
    }

    /// <summary>
    /// Replaces the shop for free after the shop-hurry video has been watched.
    /// </summary>
    public void FreeHurry()
    {
        SingletonPersistentBehaviour<Ads>.Instance.WatchShopHurry(() =>
        {
            RealtimeConnection.Send(new FreeShopSkip(), Channel.Semantic.RELIABLE_ORDERED);
        }, null);
    }

    /// <summary>
    /// Marks the current shop as seen, here and on the server, which clears the shop badges.
    /// </summary>
    public void SetSeen()
    {
        if (Shop == null || Shop.seen)
        {
            return;
        }

        Shop.seen = true;
        RealtimeConnection.Send(new ShopSeen(), Channel.Semantic.Reliable);
        Changed();
    }
}

// Stand-in for the game's server, written for this project (the real server is not available).
// The item shop, store purchases, offers and ads: buying from the current shop and selling owned
// items, paying (or watching an ad) for the next shop, granting the store purchases the payment
// backend holds vouchers for, the limited-time offers, and the ad bonus of a battle.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OceanServer
{
    using Ocean.Proto;
    using ResourceKind = Ocean.Data.ResourceType.Type;

    public sealed partial class GameServer
    {
        /// <summary>
        /// How long an offer stays up from the hub's first showing it; the tables give no duration
        /// (a test may shorten it before the player logs in).
        /// </summary>
        public TimeSpan OfferDuration = TimeSpan.FromDays(3);

        void ListenShop(Session session)
        {
            session.Rtc.AddListener<BuyItem>(msg => OnBuyItem(session, msg));
            session.Rtc.AddListener<SellItem>(msg => OnSellItem(session, msg));
            session.Rtc.AddListener<HurryShop>(msg => OnHurryShop(session, false));
            session.Rtc.AddListener<FreeShopSkip>(msg => OnHurryShop(session, true));
            session.Rtc.AddListener<ShopSeen>(msg => OnShopSeen(session));
            session.Rtc.AddListener<IAPProgress>(msg => Log("#" + session.SessionID + " store purchase: " + msg.status));
            session.Rtc.AddListener<InAppPurchase>(msg => OnInAppPurchase(session, msg));
            session.Rtc.AddListener<AdWatched>(msg => OnAdWatched(session));
        }

        /// <summary>
        /// Buys shop entries of the current shop: each one once, with room in the inventory and the
        /// prices paid. Refused whole, with the current shop sent again.
        /// </summary>
        void OnBuyItem(Session session, BuyItem msg)
        {
            Account account = AccountOf(session);
            var bought = new AddInventory();
            string refused = null;
            lock (m_accountsLock)
            {
                Shop shop = CurrentShop(account);
                List<ShopItem> entries = msg.items.Select(p => p.shop_index == shop.id && p.item_index < shop.items.Count ? shop.items[(int)p.item_index] : null).ToList();
                if (entries.Count == 0 || entries.Any(e => e == null || e.state != ShopItem.State.Visible) || entries.Distinct().Count() != entries.Count)
                    refused = "not in the shop on offer";
                else if (account.Items.Count(i => i.context == -1) + entries.Count > account.InventorySlots)
                    refused = "no room in the inventory";
                else if (!Pay(account, entries.SelectMany(e => e.price)))
                    refused = "cannot afford it";
                else
                {
                    foreach (ShopItem entry in entries)
                    {
                        entry.state = ShopItem.State.Hidden;
                        bought.items.Add(AddToInventory(account, entry.type));
                    }
                }
            }
            if (refused != null)
                Log("#" + session.SessionID + " BuyItem refused: " + refused);
            else
            {
                Send(session, bought);
                SendWallet(session, account);
            }
            SendShop(session, account);
        }

        /// <summary>
        /// Sells an owned item, box or perk (not a ship) for its table sell price.
        /// </summary>
        void OnSellItem(Session session, SellItem msg)
        {
            Account account = AccountOf(session);
            Item item;
            lock (m_accountsLock)
            {
                item = account.Items.FirstOrDefault(i => i.transient_id == msg.transient_id);
                BaseItemRow row = item == null ? null : StockRow(item.type);
                if (row == null)
                    item = null;
                else
                {
                    account.Items.Remove(item);
                    Credit(account, row.BuyCurrency, (int)row.SellPrice, true);
                }
            }
            if (item == null)
            {
                Log("#" + session.SessionID + " SellItem refused: no item " + msg.transient_id + " to sell");
                return;
            }
            var removed = new RemoveInventory();
            removed.items.Add(item);
            Send(session, removed);
            SendWallet(session, account);
        }

        /// <summary>
        /// The next shop now: for hard currency by the time left (time_to_HC with
        /// SHOP_HURRY_MULTIPLIER, as the client prices it), or free once per shop after an ad.
        /// </summary>
        void OnHurryShop(Session session, bool free)
        {
            Account account = AccountOf(session);
            string refused = null;
            lock (m_accountsLock)
            {
                Shop shop = CurrentShop(account);
                int seconds = (int)Math.Ceiling(Math.Max(0.0, (account.ShopExpiresAt - DateTime.UtcNow).TotalSeconds));
                if (free && !shop.free_shop_available)
                    refused = "the free skip of this shop is used";
                else if (!free && !Pay(account, new[] { new Resource { type = ResourceKind.HC, amount = (uint)HurryPrice(seconds) } }))
                    refused = "cannot afford it";
                else
                {
                    NewShop(account, DateTime.UtcNow);
                    if (free)
                        account.Shop.free_shop_available = false;
                }
            }
            if (refused != null)
                Log("#" + session.SessionID + (free ? " FreeShopSkip" : " HurryShop") + " refused: " + refused);
            else if (!free)
                SendWallet(session, account);
            SendShop(session, account);
        }

        void OnShopSeen(Session session)
        {
            Account account = AccountOf(session);
            lock (m_accountsLock)
                CurrentShop(account).seen = true;
        }

        /// <summary>
        /// The client reports a paid store purchase. What it paid for is what the payment backend
        /// holds vouchers for in the player's store wallet: each voucher names an iaps row, whose
        /// offer bundle (if it is an offer's) or currency amount is granted. No voucher, nothing.
        /// </summary>
        void OnInAppPurchase(Session session, InAppPurchase msg)
        {
            Account account = AccountOf(session);
            List<string> vouchers = Ralriro.Payment.ClaimVouchers(account.StoreUser);
            var added = new AddInventory();
            int granted = 0;
            uint slots;
            lock (m_accountsLock)
            {
                slots = account.InventorySlots;
                foreach (string voucher in vouchers)
                {
                    uint id;
                    IAPRow row = uint.TryParse(voucher, out id) ? m_data.IAPs.Data.FirstOrDefault(r => r.ID == id) : null;
                    if (row == null)
                    {
                        Log("#" + session.SessionID + " voucher " + voucher + " names no iaps row");
                        continue;
                    }
                    OfferBundleRow offer = m_data.OfferBundles.Data.FirstOrDefault(r => r.IAPID == row.ID);
                    BundleRow bundle = offer == null ? null : m_data.Bundles.Data.FirstOrDefault(r => r.BundleID == offer.ItemBundleID);
                    if (bundle != null)
                    {
                        GrantBundle(account, bundle, added);
                        if (account.Offers != null)
                            account.Offers[row.ID] = DateTime.MinValue;
                    }
                    else
                        Credit(account, row.Currency, (int)row.Amount, false);
                    ++granted;
                }
            }
            if (granted == 0)
            {
                Log("#" + session.SessionID + " InAppPurchase (" + msg.provider + "): no paid purchase to grant");
                return;
            }
            if (added.items.Count > 0)
                Send(session, added);
            if (account.InventorySlots != slots)
                Send(session, new InventorySizeChanged { new_size = account.InventorySlots });
            SendWallet(session, account);
            Send(session, new InAppPurchaseSucceeded());
        }

        /// <summary>
        /// The ad after a battle was watched: its bonus is granted, once.
        /// </summary>
        void OnAdWatched(Session session)
        {
            Account account = AccountOf(session);
            bool granted;
            lock (m_accountsLock)
            {
                granted = account.AdBonus.Count > 0;
                foreach (Resource bonus in account.AdBonus)
                    Credit(account, bonus.type, (int)bonus.amount, true);
                account.AdBonus.Clear();
            }
            if (granted)
                SendWallet(session, account);
            else
                Log("#" + session.SessionID + " AdWatched: no ad bonus to grant");
        }

        /// <summary>
        /// The offers still up, sent with the hub's state: every offer_bundles row is up from the
        /// first hub visit for OfferDuration, until bought.
        /// </summary>
        void SendOffers(Session session, Account account)
        {
            var up = new List<OfferBundleAvailable>();
            uint frame = session.Rtc.FrameId();
            DateTime now = DateTime.UtcNow;
            lock (m_accountsLock)
            {
                if (account.Offers == null)
                    account.Offers = m_data.OfferBundles.Data.ToDictionary(r => (uint)r.IAPID, r => now + OfferDuration);
                foreach (var offer in account.Offers.Where(o => o.Value > now))
                    up.Add(new OfferBundleAvailable { iap_id = offer.Key, expiration_time = FrameAt(frame, now, offer.Value) });
            }
            foreach (OfferBundleAvailable offer in up)
                Send(session, offer);
        }

        /// <summary>
        /// The account's shop, replaced by a new one once its time is up.
        /// </summary>
        Shop CurrentShop(Account account)
        {
            if (DateTime.UtcNow >= account.ShopExpiresAt)
                NewShop(account, DateTime.UtcNow);
            return account.Shop;
        }

        void SendShop(Session session, Account account)
        {
            Shop shop;
            lock (m_accountsLock)
            {
                shop = CurrentShop(account);
                shop.expiration_time = FrameAt(session.Rtc.FrameId(), DateTime.UtcNow, account.ShopExpiresAt);
            }
            Send(session, shop);
        }

        void SendWallet(Session session, Account account)
        {
            var resources = new Resources();
            lock (m_accountsLock)
            {
                foreach (var pair in account.Resources.OrderBy(p => p.Key))
                {
                    resources.types.Add(pair.Key);
                    resources.values.Add(pair.Value);
                }
            }
            Send(session, resources);
        }

        /// <summary>
        /// Takes the prices from the wallet; what a resource lacks is paid in hard currency at its
        /// conversion ratio (HC per 100), as the client's BuyMissingResourcesDialog offers. False,
        /// with nothing taken, when the hard currency does not cover that too.
        /// </summary>
        bool Pay(Account account, IEnumerable<Resource> prices)
        {
            var due = prices.GroupBy(p => p.type).ToDictionary(g => g.Key, g => g.Sum(p => (long)p.amount));
            long hc = due.ContainsKey(ResourceKind.HC) ? due[ResourceKind.HC] : 0;
            foreach (var pair in due.Where(p => p.Key != ResourceKind.HC))
            {
                long missing = pair.Value - Held(account, pair.Key);
                ResourcesRow row = m_data.Resources.Data.FirstOrDefault(r => r.ResourceID == pair.Key);
                if (missing > 0)
                    hc += (long)Math.Ceiling(missing * (row != null ? row.ConversionRatio : 100f) / 100.0);
            }
            if (hc > Held(account, ResourceKind.HC))
                return false;
            foreach (var pair in due.Where(p => p.Key != ResourceKind.HC))
                account.Resources[pair.Key] = (int)Math.Max(0, Held(account, pair.Key) - pair.Value);
            account.Resources[ResourceKind.HC] = (int)(Held(account, ResourceKind.HC) - hc);
            return true;
        }

        static int Held(Account account, ResourceKind kind)
        {
            int value;
            return account.Resources.TryGetValue(kind, out value) ? value : 0;
        }

        /// <summary>
        /// Adds to the wallet; capped adds stop at the captain level's cap (as OceanResources.Cap).
        /// </summary>
        void Credit(Account account, ResourceKind kind, int amount, bool capped)
        {
            long value = (long)Held(account, kind) + amount;
            CaptainRow level = m_data.Captain.Data.FirstOrDefault(r => r.LevelID == m_data.CaptainLevel(account.XP));
            if (capped && level != null)
            {
                if (kind == ResourceKind.SC_ITEM)
                    value = Math.Min(value, Math.Max(level.SCItemLimit, Held(account, kind)));
                else if (kind == ResourceKind.SC_CREW)
                    value = Math.Min(value, Math.Max(level.SCCrewLimit, Held(account, kind)));
                else if (kind == ResourceKind.VICTORY_TOKEN)
                    value = Math.Min(value, Math.Max(level.VictoryTokenLimit, Held(account, kind)));
            }
            account.Resources[kind] = (int)Math.Min(int.MaxValue, value);
        }

        /// <summary>
        /// An item, box or perk row by id or by IDText; ships are not stock.
        /// </summary>
        BaseItemRow StockRow(uint id)
        {
            return m_data.Items.Data.Cast<BaseItemRow>().Concat(m_data.Boxes.Data).Concat(m_data.Perks.Data).FirstOrDefault(r => r.ID == id);
        }

        BaseItemRow StockRow(string idText)
        {
            return m_data.Items.Data.Cast<BaseItemRow>().Concat(m_data.Boxes.Data).Concat(m_data.Perks.Data).FirstOrDefault(r => r.IDText == idText);
        }

        /// <summary>
        /// A new item in the first free inventory position.
        /// </summary>
        Item AddToInventory(Account account, uint type)
        {
            int index = 0;
            while (account.Items.Any(i => i.context == -1 && i.index == index))
                ++index;
            var item = new Item { transient_id = account.NextTransientId++, type = type, context = -1, index = index };
            account.Items.Add(item);
            return item;
        }

        void GrantBundle(Account account, BundleRow bundle, AddInventory added)
        {
            foreach (string idText in bundle.Items ?? new string[0])
            {
                BaseItemRow row = StockRow(idText);
                if (row != null)
                    added.items.Add(AddToInventory(account, row.ID));
            }
            Credit(account, ResourceKind.HC, bundle.HC ?? 0, false);
            Credit(account, ResourceKind.SC_ITEM, bundle.SC_ITEM ?? 0, false);
            Credit(account, ResourceKind.SC_CREW, bundle.SC_CREW ?? 0, false);
            Credit(account, ResourceKind.VICTORY_TOKEN, bundle.VICTORY_TOKEN ?? 0, false);
            account.InventorySlots += (uint)(bundle.InventorySlots ?? 0);
        }

        /// <summary>
        /// The hard currency for finishing a wait of seconds now: the time_to_HC table (hours to
        /// HC) interpolated, past its last row in proportion, times SHOP_HURRY_MULTIPLIER, rounded
        /// up; the client's OceanResources.TimeToHC.
        /// </summary>
        int HurryPrice(int seconds)
        {
            ConfigRow config = m_data.Config.Data.FirstOrDefault(r => r.Key == "SHOP_HURRY_MULTIPLIER");
            float factor = config != null && config.FloatVal.HasValue ? config.FloatVal.Value : 1f;
            return (int)Math.Ceiling(m_data.HCForTime(seconds) * factor);
        }
    }
}

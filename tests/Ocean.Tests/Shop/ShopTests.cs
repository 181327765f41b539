using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Ocean.Data;
using Ocean.Proto;
using Ocean.Tests.StaticData;
using OceanServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Product = Ralriro.Payment.Product;

namespace Ocean.Tests.Shop
{
    // The engine stand-in, PlayerPrefs, the static data and the client's singletons are shared, so
    // these tests run one by one, with the other engine tests.
    [Collection("Engine")]
    public class ShopTests : IDisposable
    {
        readonly string m_prefs = Path.Combine(Path.GetTempPath(), "hshop_prefs_" + Guid.NewGuid().ToString("N") + ".txt");
        GameServer m_server;

        public void Dispose()
        {
            RealtimeConnection.Instance?.RTC.Socket?.Close();
            m_server?.Dispose();
            Ralriro.Payment.TestReset();
            File.Delete(m_prefs);
        }

        static bool Until(Func<bool> done, int milliseconds = 15000)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                EngineHost.Step(1 / 30f);
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>
        /// The program as the host starts it, against the server stand-in in this process: scene 0,
        /// the touch on the title, until the hub is shown and the store is ready.
        /// </summary>
        void EnterHub()
        {
            EngineHost.Reset();
            PlayerPrefs.FilePath = m_prefs;
            Ralriro.Payment.TestReset();
            Ralriro.Payment.TestSetCatalog(new Product("1", "0,99"), new Product("100", "4,99"));
            OfferController.ClearOffers();
            RealtimeConnection.IsMultiThreaded = false;
            m_server = new GameServer(new GameServer.Options { Port = 0, DataFolder = ShippedData.Folder }, TextWriter.Null);
            m_server.Start();
            ServerEnvironment.ServerURL = m_server.URL;
            OceanHost.Scenes.Register();
            SceneManager.LoadScene(0);
            Assert.True(Until(() => UnityEngine.Object.FindObjectOfType<Splashes>() != null));
            UnityEngine.Object.FindObjectOfType<Splashes>().OnClick();
            Assert.True(Until(() => InstanceController.Instance != null && InstanceController.Instance.HasShowMapCalled &&
                                    IAPController.Instance.State == IAPController.Status.READY && ShopController.Shop != null));
        }

        static PriceLabel NewPriceLabel(GameObject go)
        {
            var label = go.AddComponent<PriceLabel>();
            label.m_price = new GameObject().AddComponent<Text>();
            label.m_icon = new GameObject().AddComponent<Image>();
            return label;
        }

        /// <summary>
        /// A shop icon for entry index of the current shop, as ShopUI prepares it.
        /// </summary>
        static ShopItemIcon Icon(int index)
        {
            var icon = new GameObject("ShopItem").AddComponent<ShopItemIcon>();
            icon.m_price = NewPriceLabel(new GameObject("Price"));
            icon.ShopIndex = ShopController.Shop.id;
            icon.ItemIndex = (uint)index;
            icon.m_price.Prepare(ShopController.Shop.items[index].price[0]);
            return icon;
        }

        static int Entry(string idText)
        {
            return ShopController.Shop.items.FindIndex(e => e.type == BaseItemRow.GetRow<BaseItemRow>(idText).ID);
        }

        static InventoryController Inventory => SingletonBehaviour<InventoryController>.Instance;

        [Fact]
        public void BuyingAnAffordableItemAddsItAndTakesThePriceAndSellingItPaysTheSellPrice()
        {
            EnterHub();
            int gold = OceanResources.Get(ResourceType.Type.SC_ITEM);
            int cannon = Entry("cannon_1");
            uint type = ShopController.Shop.items[cannon].type;

            // The info dialog's buy button.
            ShopController.BuyItem(Icon(cannon));

            Assert.True(Until(() => Inventory.ContainsItemInInventory(type) && ShopController.Shop.items[cannon].state == ShopItem.State.Hidden));
            Assert.Equal(gold - 100, OceanResources.Get(ResourceType.Type.SC_ITEM));

            // Bought once only: the same entry again is refused and nothing is taken.
            ShopController.BuyItem(Icon(cannon));
            Assert.False(Until(() => Inventory.ItemsInInventory() > 1 || OceanResources.Get(ResourceType.Type.SC_ITEM) != gold - 100, 500));

            // Its sell button: cannon_1 sells for 25.
            InventoryItemBase item = Inventory.Items.Values.Single(i => i.TypeID == type && i.Context == -1);
            ShopController.SellItem(item);
            Assert.True(Until(() => !Inventory.ContainsItemInInventory(type)));
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == gold - 100 + 25));
        }

        [Fact]
        public void HurryingTheShopPaysTheTimeLeftInPearlsAndBringsTheNextShop()
        {
            EnterHub();
            int pearls = OceanResources.Get(ResourceType.Type.HC);
            var shop = ShopController.Shop;
            var connection = RealtimeConnection.Instance;
            int left = Mathf.CeilToInt(connection.MakeFrame(shop.expiration_time).Time - connection.Frame.Time);
            int price = OceanResources.TimeToHC(left, global::StaticData.GetConfigFloat("SHOP_HURRY_MULTIPLIER"));
            Assert.True(price > 0);

            // ShopUI.HurryClicked with its hurry price.
            bool done = false;
            SingletonBehaviour<ShopController>.Instance.Hurry(new Price(ResourceType.Type.HC, price), () => done = true);

            Assert.True(Until(() => ShopController.Shop.id == shop.id + 1));
            Assert.True(done);
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.HC) == pearls - price));
            Assert.True(ShopController.Shop.expiration_time > shop.expiration_time);
        }

        /// <summary>
        /// Places the icons in the cart as drops do (before its spacer) and presses its buy button.
        /// </summary>
        static ShoppingCartArea Cart()
        {
            var go = new GameObject("Cart");
            go.SetActive(false);
            var cart = go.AddComponent<ShoppingCartArea>();
            OceanHost.Scenes.Wire(go);
            cart.m_priceLabelPrefab = EngineHost.CreateAsset(() => { var label = new GameObject("Price"); NewPriceLabel(label); return label; });
            go.SetActive(true);
            EngineHost.Step(1 / 30f);
            return cart;
        }

        static void BuyAllWithCart(ShoppingCartArea cart, int except = -1)
        {
            for (int i = 0; i < ShopController.Shop.items.Count; ++i)
            {
                if (i == except || ShopController.Shop.items[i].price[0].type != ResourceType.Type.SC_ITEM)
                    continue;
                var icon = Icon(i);
                icon.transform.SetParent(cart.m_root, false);
                icon.transform.SetSiblingIndex(cart.m_root.childCount - 2);
            }
            cart.UpdatePrice();
            cart.Buy();
        }

        [Fact]
        public void ACartThePlayerCannotAffordIsPaidWithPearlsForWhatIsMissing()
        {
            EnterHub();
            var cart = Cart();
            var shopper = SingletonBehaviour<ShopController>.Instance;
            int gold = OceanResources.Get(ResourceType.Type.SC_ITEM);
            int cost = ShopController.Shop.items.Where(e => e.price[0].type == ResourceType.Type.SC_ITEM).Sum(e => (int)e.price[0].amount);

            // Two shops bought empty of gold-priced stock.
            for (int round = 0; round < 2; ++round)
            {
                uint id = ShopController.Shop.id;
                BuyAllWithCart(cart);
                Assert.True(Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == gold - (round + 1) * cost));
                shopper.Hurry(new Price(ResourceType.Type.HC, 1), () => { });
                Assert.True(Until(() => ShopController.Shop.id == id + 1));
            }
            gold = OceanResources.Get(ResourceType.Type.SC_ITEM);
            int pearls = OceanResources.Get(ResourceType.Type.HC);
            int items = Inventory.ItemsInInventory();
            var dialogObject = SingletonBehaviour<DialogAssets>.Instance.BuyMissingResourcesDialog;
            dialogObject.GetComponent<BuyMissingResourcesDialog>().m_priceLabelPrefab = EngineHost.CreateAsset(() => { var label = new GameObject("Price"); NewPriceLabel(label); return label; });

            // The third cart costs more gold than is left: the missing gold is offered for pearls.
            int cheapest = Entry("cannon_1");
            BuyAllWithCart(cart, cheapest);
            Assert.True(DialogManager.Instance.HasDialog(dialogObject));
            var missing = new Price(ResourceType.Type.SC_ITEM, cost - 100 - gold);
            int missingPearls = OceanResources.ConvertToHC(missing);
            Assert.True(missing.Value > 0);
            Assert.Equal(missingPearls, dialogObject.GetComponent<BuyMissingResourcesDialog>().m_cost.Cost.Value);
            Assert.Equal(items, Inventory.ItemsInInventory());

            dialogObject.GetComponent<BuyMissingResourcesDialog>().OkClicked();

            Assert.True(Until(() => Inventory.ItemsInInventory() == items + 6));
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.HC) == pearls - missingPearls));
            Assert.Equal(0, OceanResources.Get(ResourceType.Type.SC_ITEM));
        }

        /// <summary>
        /// The store dialog with one placement for the product, as the pearl shop lists it.
        /// </summary>
        static IAPItem Placement(uint iapId)
        {
            var dialogObject = new GameObject("IAPShop");
            dialogObject.SetActive(false);
            var dialog = dialogObject.AddComponent<IAPShopDialog>();
            var item = new GameObject("Placement").AddComponent<IAPItem>();
            item.transform.SetParent(dialogObject.transform, false);
            OceanHost.Scenes.Wire(dialogObject);
            dialog.m_placements = new IAPPlacement[] { item };
            IAPRow row;
            Product product = IAPController.Instance.GetProduct((int)iapId, out row);
            item.Prepare(row, product, dialog);
            return item;
        }

        [Fact]
        public void AnUnpaidStorePurchaseGrantsNothingWhileAPaidOneGrantsItsRowAndAnOffersBundle()
        {
            EnterHub();
            int pearls = OceanResources.Get(ResourceType.Type.HC);
            var store = IAPController.Instance;

            // The billing answers unpaid: the purchase fails and the server is told of no purchase.
            Placement(1).Buy();
            Assert.True(Until(() => store.PurchaseState == IAPController.PurchaseStatus.FAILED));
            Assert.False(Until(() => OceanResources.Get(ResourceType.Type.HC) != pearls, 500));

            // Paid: its voucher is granted, 100 pearls, once.
            Ralriro.Payment.TestSetPaid("1");
            Placement(1).Buy();
            Assert.True(Until(() => store.PurchaseState == IAPController.PurchaseStatus.RT_COMPLETE));
            Assert.Equal(pearls + 100, OceanResources.Get(ResourceType.Type.HC));
            store.InformServerAboutPurchase();
            Assert.False(Until(() => OceanResources.Get(ResourceType.Type.HC) != pearls + 100, 500));

            // The starter offer, up since the hub was shown: its bundle is cannon_2, box_epic and
            // 100 pearls.
            OfferController.Offer offer = SingletonBehaviour<OfferController>.Instance.ShopOffer;
            Assert.Equal(1u, offer.OfferBundleID);
            var connection = RealtimeConnection.Instance;
            Assert.InRange(connection.MakeFrame(offer.ExpirationTime).Time - connection.Frame.Time, 3 * 86400 - 60, 3 * 86400);
            Ralriro.Payment.TestSetPaid("100");
            Placement(100).Buy();
            Assert.True(Until(() => store.PurchaseState == IAPController.PurchaseStatus.RT_COMPLETE &&
                                    Inventory.ContainsItemInInventory(BaseItemRow.GetRow<BaseItemRow>("box_epic").ID)));
            Assert.True(Inventory.ContainsItemInInventory(BaseItemRow.GetRow<BaseItemRow>("cannon_2").ID));
            Assert.Equal(pearls + 200, OceanResources.Get(ResourceType.Type.HC));
        }

        [Fact]
        public void AnOfferExpiresAtItsTime()
        {
            EngineHost.Reset();
            PlayerPrefs.FilePath = m_prefs;
            global::StaticData.Load(ShippedData.Assets());
            OfferController.ClearOffers();
            RealtimeConnection.IsMultiThreaded = false;
            new GameObject("Instance").AddComponent<InstanceController>();
            var offers = new GameObject("Offers").AddComponent<OfferController>();
            var root = new GameObject("Bootstrap");
            using (var server = new Instance.ServerEnd(root.AddComponent<RealtimeConnection>()))
            {
                OfferController.Offer expired = null;
                OfferController.OfferExpiredAction onExpired = o => expired = o;
                OfferController.OnOfferExpired += onExpired;
                try
                {
                    // The starter offer, ending a second from now.
                    server.Send(new OfferBundleAvailable { iap_id = 100, expiration_time = RealtimeConnection.Instance.Frame.Id + 30 });
                    Assert.True(server.Until(() => offers.ShopOffer != null));
                    OfferController.Offer offer = offers.ShopOffer;
                    Assert.Equal(1u, offer.OfferBundleID);
                    // Half a second of frames: still up.
                    for (int i = 0; i < 15; ++i)
                        server.Pump();
                    Assert.Null(expired);
                    Assert.True(server.Until(() => expired != null, 3000));
                    Assert.Same(offer, expired);
                    Assert.Null(offers.ShopOffer);
                }
                finally
                {
                    OfferController.OnOfferExpired -= onExpired;
                }
            }
        }

        [Fact]
        public void AnAdRewardIsGrantedOnlyAfterTheAdWasWatched()
        {
            EnterHub();
            var ads = SingletonPersistentBehaviour<Ads>.Instance;
            var shopper = SingletonBehaviour<ShopController>.Instance;
            var shop = ShopController.Shop;
            Assert.True(shop.free_shop_available);

            // The free-refresh button with an ad that is shown but whose reward is not granted.
            ads.OnStateChanged(Ads.ShopHurryPlacement, Ralriro.Ads.State.Ready);
            shopper.FreeHurry();
            ads.OnRewardResult(Ads.ShopHurryPlacement, Ralriro.Ads.RewardResult.Declined, null);
            ads.OnStateChanged(Ads.ShopHurryPlacement, Ralriro.Ads.State.Closed);
            Assert.False(Until(() => ShopController.Shop.id != shop.id, 500));

            // Watched: the next shop, free, and no second free one.
            ads.OnStateChanged(Ads.ShopHurryPlacement, Ralriro.Ads.State.Ready);
            shopper.FreeHurry();
            ads.OnRewardResult(Ads.ShopHurryPlacement, Ralriro.Ads.RewardResult.Granted, "voucher");
            Assert.True(Until(() => ShopController.Shop.id == shop.id + 1));
            Assert.False(ShopController.Shop.free_shop_available);
            RealtimeConnection.Send(new FreeShopSkip(), Channel.Semantic.RELIABLE_ORDERED);
            Assert.False(Until(() => ShopController.Shop.id != shop.id + 1, 500));

            // An ad after no battle has no bonus to add.
            int gold = OceanResources.Get(ResourceType.Type.SC_ITEM);
            RealtimeConnection.Send<AdWatched>(null, Channel.Semantic.Reliable);
            Assert.False(Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) != gold, 500));
        }
    }
}

/*
 * Drives the whole client through the shop and pearl store as a player would, with the in-process
 * server behind it, and checks the wallet, inventory and shop state that result. Tests start
 * through AtTheHub or a Game of their own, open the shop with OpenShop, drag entries into the cart
 * with DropInCart and touch buttons by name. Each step waits for its result with Game.Until, so a
 * server reply is seen some stepped frames later. The gold traced below starts from a wallet of
 * 5000.
 */
using System;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;
using Ocean.Tests.Session;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Ocean.Tests.Shop
{
    // The whole program runs (engine stand-in, client statics, the server in-process), so these
    // run with the other engine tests, one by one.
    [Collection("Engine")]
    public class ShopTests
    {
        /// <summary>
        /// Read on each use, so after a restart it is the new session's controller.
        /// </summary>
        static InventoryController Inventory => SingletonBehaviour<InventoryController>.Instance;

        /// <summary>
        /// The player's gold is the SC_ITEM resource, read fresh on each use.
        /// </summary>
        static int Gold => OceanResources.Get(ResourceType.Type.SC_ITEM);

        /// <summary>
        /// Pearls are the HC resource; the pearl costs checked below are measured against this.
        /// </summary>
        static int Pearls => OceanResources.Get(ResourceType.Type.HC);

        /// <summary>
        /// The player at the hub, the offer shown on entry closed.
        /// </summary>
        static Game AtTheHub(Action<Game> before = null)
        {
            // A returning player, so EnterHub skips the tutorial and its naming steps.
            var game = new Game(returning: true);
            // The hook runs after the server has started but before the client reaches the hub, so
            // settings changed there apply to that session.
            before?.Invoke(game);
            game.EnterHub();
            OfferDialog offer = null;
            // An offer dialog shows on entering the hub; if none comes within Until's 15 seconds
            // the test fails here.
            Assert.True(game.Until(() => (offer = Object.FindObjectOfType<OfferDialog>()) != null));
            Game.Touch(offer.m_closeButton);
            return game;
        }

        /// <summary>
        /// The hub's shop view, opened by its button, once its icons are revealed.
        /// </summary>
        static ShopUI OpenShop(Game game)
        {
            Game.Touch("ShopButton");
            ShopUI shop = Game.Find("Shop").GetComponent<ShopUI>();
            // Revealed means one icon per item of the current shop and none still holding a
            // CanvasGroup, which an icon carries until it takes touches.
            Assert.True(game.Until(() => Icons(shop).Length == ShopController.Shop.items.Count && Icons(shop).All(i => i.GetComponent<CanvasGroup>() == null)));
            return shop;
        }

        static ShopItemIcon[] Icons(ShopUI shop) => shop.m_items.GetComponentsInChildren<ShopItemIcon>();

        /// <summary>
        /// Single requires exactly one shop icon of that item; a shop holding it twice or not at
        /// all throws.
        /// </summary>
        static ShopItemIcon Icon(ShopUI shop, string idText) => Icons(shop).Single(i => i.m_itemIcon.TypeID == BaseItemRow.GetRow<BaseItemRow>(idText).ID);

        /// <summary>
        /// The shop's entries of these items dragged into the cart.
        /// </summary>
        static void DropInCart(ShopUI shop, params string[] entries)
        {
            // Each drag asserts that the cart takes the drop.
            foreach (string entry in entries)
                Game.Drag(Icon(shop, entry).gameObject, Game.Find("ShoppingCart"));
        }

        static T Shown<T>(Game game) where T : Component
        {
            // Waits for it to show, then looks again, since Until gives back only whether it came.
            Assert.True(game.Until(() => Game.Shown<T>() != null), typeof(T).Name + " is not shown");
            return Game.Shown<T>();
        }

        [Fact]
        public void TwoShopEntriesDroppedInTheCartAreBoughtWithItsButton()
        {
            using var game = AtTheHub();
            // The shop button's badge is on before the shop is first opened and off once it has
            // been.
            GameObject badge = Game.Find("ShopButton").GetComponent<ShopButton>().m_notification;
            Assert.True(badge.activeSelf);
            ShopUI shop = OpenShop(game);
            Assert.False(badge.activeSelf);
            int gold = Gold;
            ShopItemIcon cannon = Icon(shop, "cannon_1"), armor = Icon(shop, "armor_1");

            ShoppingCartArea cart = Game.Find("ShoppingCart").GetComponent<ShoppingCartArea>();
            // The cart totals 800 with all three; without the box it drops to 300, so the box
            // costs 500 and the cannon and armor 300 together.
            DropInCart(shop, "cannon_1", "armor_1", "box_common");
            Assert.Equal(800, cart.m_buyButtonPriceRoot.GetComponentInChildren<PriceLabel>().Cost.Value);
            // The box's copy in the cart, dragged onto the shop's background, leaves the cart; its
            // entry on the shelf is shown again.
            ShopItemIcon box = Icon(shop, "box_common");
            // The cart's copy is matched to the shelf entry by the same Msg object.
            Game.Drag(cart.m_root.GetComponentsInChildren<ShopItemIcon>().Single(i => i.Msg == box.Msg).gameObject, Game.Find("ShopBackground"));
            Assert.Equal(300, cart.m_buyButtonPriceRoot.GetComponentInChildren<PriceLabel>().Cost.Value);
            // The shelf entry takes touches again once its CanvasGroup is gone.
            Assert.True(game.Until(() => box.GetComponent<CanvasGroup>() == null));
            Game.Touch("ShoppingCartBuyButton");

            // Only 300 leaves the wallet, so the removed box was not bought.
            Assert.True(game.Until(() => Gold == gold - 300 && Inventory.ContainsItemInInventory(cannon.Msg.type) && Inventory.ContainsItemInInventory(armor.Msg.type)));
            // A bought entry stays on the shelf hidden: its icon faded to alpha 0 and its
            // message's state set to Hidden.
            Assert.Equal(0, cannon.GetComponent<CanvasGroup>().alpha);
            Assert.Equal(ShopItem.State.Hidden, armor.Msg.state);
        }

        [Fact]
        public void AnEntryTheWalletCannotPayIsOfferedForPearlsForTheMissingGold()
        {
            using var game = AtTheHub();
            ShopUI shop = OpenShop(game);
            // The gold-priced entries by item name, so each round can drop them into the cart
            // whichever shop is shown.
            string[] forGold = Icons(shop).Where(i => i.Price.Type == ResourceType.Type.SC_ITEM).Select(i => BaseItemRow.GetRow<BaseItemRow>(i.Msg.type).IDText).ToArray();
            // Two shops bought empty of what they sell for gold leave 1300 of the 5000.
            for (int round = 0; round < 2; ++round)
            {
                uint id = ShopController.Shop.id;
                int gold = Gold;
                DropInCart(shop, forGold);
                Game.Touch("ShoppingCartBuyButton");
                // Each shop's gold entries cost 1850 in all: two rounds take 3700 from 5000,
                // leaving 1300.
                Assert.True(game.Until(() => Gold == gold - 1850));
                // The touch waits until the hurry button blocks raycasts, that is, until it takes
                // touches.
                Assert.True(game.Until(() => shop.m_hurryButton.blocksRaycasts));
                Game.Touch("ShopHurryButton");
                // A hurried shop has the next id, and its new icons are revealed before the next
                // round drops them.
                Assert.True(game.Until(() => ShopController.Shop.id == id + 1 && Icons(shop).All(i => i.GetComponent<CanvasGroup>() == null)));
            }
            Assert.Equal(1300, Gold);
            // These five cost 1250 of the 1300, leaving 50.
            DropInCart(shop, "cannon_2", "mortar_1", "armor_1", "perk_ship_speed", "perk_cannon_cooldown");
            Game.Touch("ShoppingCartBuyButton");
            Assert.True(game.Until(() => Gold == 50));
            int pearls = Pearls, items = Inventory.ItemsInInventory();

            // The box for 500, from its info dialog: the 450 gold missing are offered for pearls.
            ShopItemIcon box = Icon(shop, "box_common");
            Game.Touch(box.m_itemIcon.gameObject);
            Game.Touch(Shown<BoxInfoDialog>(game).m_buyGroup.transform.Find("BuyButton").gameObject);
            BuyMissingResourcesDialog missing = Shown<BuyMissingResourcesDialog>(game);
            // The box costs 500 against 50 in the wallet, so 450 are missing; their pearl price
            // comes from the client's own conversion.
            int missingPearls = OceanResources.ConvertToHC(new Price(ResourceType.Type.SC_ITEM, 450));
            Assert.Equal(missingPearls, missing.m_cost.Cost.Value);
            Assert.Equal(450, missing.m_priceGroup.GetComponentInChildren<PriceLabel>().Cost.Value);
            // Nothing is bought while the dialog waits for its answer.
            Assert.Equal(items, Inventory.ItemsInInventory());

            Game.Touch(missing.transform.Find("OkButton").gameObject);
            // Accepting takes the pearls and adds the box to the inventory.
            Assert.True(game.Until(() => Inventory.ItemsInInventory() == items + 1 && Pearls == pearls - missingPearls));
            // The last 50 gold go toward the box along with the pearls.
            Assert.Equal(0, Gold);
            Assert.Equal(ShopItem.State.Hidden, box.Msg.state);
        }

        [Fact]
        public void AnOwnedItemAndPerkAreSoldFromTheirInfoInTheShipyardsInventory()
        {
            using var game = AtTheHub();
            DropInCart(OpenShop(game), "cannon_1", "perk_ship_speed");
            Game.Touch("ShoppingCartBuyButton");
            // cannon_1 and perk_ship_speed together cost 300: 5000 down to 4700.
            Assert.True(game.Until(() => Gold == 4700));
            Game.Touch("ShopBackButton");
            Game.Touch("ShipyardButton");
            // Picks the cannon copy whose Context is -1; Single needs exactly one.
            InventoryItemBase cannon = Inventory.Items.Values.Single(i => i.TypeID == BaseItemRow.GetRow<BaseItemRow>("cannon_1").ID && i.Context == -1);
            InventoryItemBase perk = Inventory.Items.Values.Single(i => i.TypeID == BaseItemRow.GetRow<BaseItemRow>("perk_ship_speed").ID);
            int items = Inventory.ItemsInInventory();
            // The perk's icon comes only once the shipyard's inventory is built, so its touch
            // waits for it.
            Assert.True(game.Until(() => Object.FindObjectsOfType<PerkIcon>().Any(i => i.Item == perk)));

            // Each icon in the inventory's grid opens its info with the sell price and button.
            Game.Touch(Object.FindObjectsOfType<ItemIcon>().Single(i => i.Item == cannon).gameObject);
            ItemInfoDialog info = Shown<ItemInfoDialog>(game);
            // Selling the cannon gives 25: 4700 to 4725, one item fewer.
            Assert.Equal(25, info.m_sellPriceLabel.Cost.Value);
            Game.Touch(info.m_sellButton);
            Assert.True(game.Until(() => Gold == 4725 && Inventory.ItemsInInventory() == items - 1));
            Game.Touch(Object.FindObjectsOfType<PerkIcon>().Single(i => i.Item == perk).gameObject);
            PerkInfoDialog perkInfo = Shown<PerkInfoDialog>(game);
            // The perk sells for 40: 4725 to 4765, two items fewer than before.
            Assert.Equal(40, perkInfo.m_sellPriceLabel.Cost.Value);
            Game.Touch(perkInfo.m_sellGroup.transform.Find("SellButton").gameObject);
            Assert.True(game.Until(() => Gold == 4765 && Inventory.ItemsInInventory() == items - 2));
            // Both sold items are gone from the client's table under their temporary ids.
            Assert.False(Inventory.Items.ContainsKey(cannon.TemporaryID) || Inventory.Items.ContainsKey(perk.TemporaryID));

            // What the server kept, as the next login gets it.
            game.Restart();
            // After the reboot and new login the gold and item count come from the server, so they
            // show the sales were kept there.
            Assert.Equal(4765, Gold);
            Assert.Equal(items - 2, Inventory.ItemsInInventory());
            Assert.DoesNotContain(Inventory.Items.Values, i => i.TypeID == perk.TypeID);
        }

        [Fact]
        public void TheShopIsHurriedForPearlsAndOnceForFreeAfterAWatchedAd()
        {
            using var game = AtTheHub();
            ShopUI shop = OpenShop(game);
            uint id = ShopController.Shop.id;
            // The hurry price is read off the shop's label first, so the pearls taken can be
            // checked against it.
            int pearls = Pearls, price = shop.m_hurryPrice.Cost.Value;
            Assert.True(price > 0);

            Assert.True(game.Until(() => shop.m_hurryButton.blocksRaycasts));
            Game.Touch("ShopHurryButton");
            // A paid hurry brings the next shop id and takes exactly that price.
            Assert.True(game.Until(() => ShopController.Shop.id == id + 1 && Pearls == pearls - price));

            // The free refresh is offered while an ad is ready and the shop's free skip unused.
            Assert.True(game.Until(() => shop.m_freeHurryButton.gameObject.activeSelf && shop.m_freeHurryButton.blocksRaycasts));
            Game.Touch("ShopFreeHurryButton");
            // The free refresh moves the id on by one more and takes no pearls.
            Assert.True(game.Until(() => ShopController.Shop.id == id + 2));
            Assert.Equal(pearls - price, Pearls);
            // The shop now reports its free refresh as used, and the button hides.
            Assert.False(ShopController.Shop.free_shop_available);
            Assert.True(game.Until(() => !shop.m_freeHurryButton.gameObject.activeSelf));
        }

        [Fact]
        public void AFreeRefreshWhoseAdIsClosedBeforeItsEndBringsNoNewShop()
        {
            using var game = AtTheHub();
            ShopUI shop = OpenShop(game);
            uint id = ShopController.Shop.id;
            Assert.True(game.Until(() => shop.m_freeHurryButton.gameObject.activeSelf && shop.m_freeHurryButton.blocksRaycasts));
            Ralriro.Ads.TestSetDeclined(true);
            try
            {
                Game.Touch("ShopFreeHurryButton");
                // Until gives false after one second with the id unchanged: no new shop came.
                Assert.False(game.Until(() => ShopController.Shop.id != id, 1));
            }
            finally
            {
                Ralriro.Ads.TestSetDeclined(false);
            }
            // The next ad, watched to its end.
            Assert.True(game.Until(() => shop.m_freeHurryButton.gameObject.activeSelf));
            Game.Touch("ShopFreeHurryButton");
            // Watched to its end, the ad brings the next shop.
            Assert.True(game.Until(() => ShopController.Shop.id == id + 1));
        }

        [Fact]
        public void AnAdWatchedOnTheResultsScreenAddsTheBattlesBonus()
        {
            using var game = AtTheHub(g =>
            {
                // Short arena timings, so a match from queue to results ends within the waits
                // below.
                g.Server.Arenas.QueueSeconds = 0;
                g.Server.Arenas.WaitSeconds = 1;
                g.Server.Arenas.LengthSeconds = 2;
                g.Server.Arenas.AlmostOverSeconds = 1;
            });
            // Gold spent first, as the wallet starts full; then the ship armed.
            DropInCart(OpenShop(game), "cannon_2", "box_common");
            Game.Touch("ShoppingCartBuyButton");
            // cannon_2 and box_common cost 900: 5000 down to 4100.
            Assert.True(game.Until(() => Gold == 4100));
            Game.Touch("ShopBackButton");
            game.Arm();
            // Matchmaking is started on the hub's view directly, inactive children included,
            // rather than through a touch.
            Object.FindObjectOfType<HubController>().GetComponentsInChildren<MatchMakingView>(true).Single().GoToMatchmaking();
            ArenaResultsUI results = Shown<ArenaResultsUI>(game);
            Assert.True(results.m_rewardsWithAds.activeSelf);
            // The battle's gold bonus from the results the server sent; it must be positive for
            // the check after the ad to mean anything.
            int bonus = ArenaController.Instance.ArenaResult.bonus_resources.Single(r => r.id == (uint)ResourceType.Type.SC_ITEM).diff;
            Assert.True(bonus > 0);
            // The ad button may take longer to appear, so this wait runs to 20 seconds.
            Assert.True(game.Until(() => results.m_adButton.activeSelf, 20));
            int gold = Gold;

            Game.Touch(results.m_adButton);
            // The watched ad adds exactly that bonus, and the next button shows.
            Assert.True(game.Until(() => Gold == gold + bonus));
            Assert.True(results.m_next.activeSelf);
        }

        [Fact]
        public void ThePearlStoreListsItsProductsAndATouchedOneEndsUnpaidWithThePlayerTold()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            // The store warning, shown once: its button keeps it from showing again.
            AlertBox warning = Shown<AlertBox>(game);
            Assert.Equal("Purchases need Google Play.", warning.m_message.Text.text);
            Game.Touch(warning.transform.Find("Choices/OkButton").gameObject);
            // Its OK button stores the IAPWarningShowed key in preferences, which keeps the
            // warning from showing again.
            Assert.True(PlayerPrefs.HasKey(ServerEnvironment.GetKey("IAPWarningShowed")));

            Game.Touch("PearlStoreButton");
            IAPShopDialog store = Shown<IAPShopDialog>(game);
            IAPItem[] tiles = store.GetComponentsInChildren<IAPItem>();
            // Two products, their names and pearl amounts in store order, each with an empty price
            // text.
            Assert.Equal(new[] { "A handful of gems", "A chest of gems" }, tiles.Select(t => t.m_text.Text.text));
            Assert.Equal(new[] { 100, 1200 }, tiles.Select(t => t.m_content.Cost.Value));
            Assert.All(tiles, t => Assert.Equal("", t.m_price.text));
            int pearls = Pearls;

            Game.Touch(tiles[0].gameObject);
            ConfirmationDialog told = Shown<ConfirmationDialog>(game);
            Assert.Equal("The purchase failed.", told.m_text.Text.text);
            // The unpaid touch ends in a failure dialog, and the pearls do not change within a
            // second.
            Assert.False(game.Until(() => Pearls != pearls, 1));
        }

        [Fact]
        public void TheHubShowsTheOfferWithItsTileCountdownAndButtonUntilItsTimeIsUp()
        {
            using var game = new Game(returning: true);
            // A 10-second offer, set before entering the hub so the offer the session gets carries
            // it.
            game.Server.OfferDuration = TimeSpan.FromSeconds(10);
            game.EnterHub();
            // The starter offer: its bundle (a heavy cannon, an epic box and 100 pearls) and the
            // time left.
            OfferDialog offer = Shown<OfferDialog>(game);
            IAPOffer tile = offer.GetComponentInChildren<IAPOffer>();
            Assert.NotNull(tile);
            Assert.Equal(new[] { "cannon_2", "box_epic" }, tile.m_itemContents.GetComponentsInChildren<BaseItemIcon>().Select(i => BaseItemRow.GetRow<BaseItemRow>(i.TypeID).IDText));
            Assert.Equal("+100", tile.m_hcRewardAmount.text);
            // The countdown shows whole seconds followed by an s inside a size tag.
            Assert.Matches(@"^\d+<size=\d+>s</size>$", tile.m_countdown.m_timer.text);

            // Closed, the offer's button on the hub shows it again; the shop shows it too.
            Game.Touch(offer.m_closeButton);
            OfferButton button = Shown<OfferButton>(game);
            Game.Touch(button.gameObject);
            // The button reopens the same dialog object that was closed.
            Assert.True(offer.gameObject.activeSelf);
            Game.Touch(offer.m_closeButton);
            ShopUI shop = OpenShop(game);
            Assert.NotNull(shop.m_offer.GetComponentInChildren<IAPOffer>());

            // Its time up, it is gone from the hub and the shop.
            Assert.True(game.Until(() => button == null && shop.m_offer.GetComponentInChildren<OfferDialog>() == null, 15));
        }

        [Fact]
        public void APaidPurchaseGrantsItsProductOnceAndAPaidOfferItsBundleEndingTheOffer()
        {
            using var game = AtTheHub();
            int pearls = Pearls;
            var store = IAPController.Instance;
            Game.Touch("PearlStoreButton");
            IAPItem small = Shown<IAPShopDialog>(game).GetComponentsInChildren<IAPItem>()[0];

            Ralriro.Payment.TestSetPaid("1");
            Game.Touch(small.gameObject);
            // The first product adds 100 pearls, and the store's purchase state reaches
            // RT_COMPLETE.
            Assert.True(game.Until(() => store.PurchaseState == IAPController.PurchaseStatus.RT_COMPLETE && Pearls == pearls + 100));
            // The next one is unpaid again: nothing more.
            Game.Touch(small.gameObject);
            Shown<ConfirmationDialog>(game);
            Game.Touch("OkButton");
            // Unpaid again, the second touch shows a dialog whose OK closes it, and the pearls
            // stay at 100 over the start.
            Assert.False(game.Until(() => Pearls != pearls + 100, 1));

            // The offer's tile, from its hub button.
            Game.Touch(Shown<OfferButton>(game).gameObject);
            IAPOffer tile = Shown<IAPOffer>(game);
            Ralriro.Payment.TestSetPaid("100");
            Game.Touch(tile.gameObject);
            // The paid offer adds box_epic, cannon_2 and another 100 pearls, 200 over the start in
            // all.
            Assert.True(game.Until(() => Inventory.ContainsItemInInventory(BaseItemRow.GetRow<BaseItemRow>("box_epic").ID) && Pearls == pearls + 200));
            Assert.True(Inventory.ContainsItemInInventory(BaseItemRow.GetRow<BaseItemRow>("cannon_2").ID));
            // The ended offer's hub button is destroyed and its tile no longer shown.
            Assert.True(game.Until(() => Object.FindObjectOfType<OfferButton>() == null && !tile.gameObject.activeInHierarchy));
        }
    }
}

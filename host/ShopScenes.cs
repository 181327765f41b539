using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the hub scene and the prefabs hold for the hub's item shop with its cart, the pearl store, the offers and the ads' placements. Scenes.cs calls these while it registers
    /// and builds the scenes.
    /// </summary>
    public static class ShopScenes
    {
        /// <summary>
        /// The store's catalog for this app: the products of the game's iaps table by row id, the
        /// id IAPController matches. (The icons' prefabs are the shipyard's.)
        /// </summary>
        public static void Register()
        {
            Ralriro.Payment.CatalogIds = () => StaticData.IAPs.Data.Select(r => r.ID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The screens and their buttons on the hub: the shop view with its cart, its background
        /// (which takes entries back out of the cart) and the button that opens it, the pearl
        /// store's button, the offers' buttons, the store dialogs' product tiles and the store
        /// warning. Called before Scenes.Wire(root).
        /// </summary>
        public static void AddToHub(GameObject root)
        {
            GameObject priceLabel = Scenes.Prefab<PriceLabel>("PriceLabel");

            GameObject shop = Scenes.Child(root, "Shop");
            shop.SetActive(false);
            ShopUI ui = shop.AddComponent<ShopUI>();
            ui.m_shopOfferTemplate = EngineHost.CreateAsset(() =>
            {
                GameObject item = new GameObject("ShopItem");
                item.AddComponent<RectTransform>();
                item.AddComponent<Draggable>();
                item.AddComponent<ShopItemIcon>();
                Scenes.Wire(item);
                return item;
            });
            ui.m_hurryButton = Scenes.Button(shop, "ShopHurryButton", ui.HurryClicked).gameObject.AddComponent<CanvasGroup>();
            ui.m_freeHurryButton = Scenes.Button(shop, "ShopFreeHurryButton", ui.FreeHurryClicked).gameObject.AddComponent<CanvasGroup>();
            ui.m_offer = Scenes.Child(shop, "ShopOffer").AddComponent<RectTransform>();
            ShopBackButton back = Scenes.Child(shop, "ShopBackButton").AddComponent<ShopBackButton>();
            back.m_view = shop;
            back.gameObject.AddComponent<Image>();
            Scenes.OnTouch(back.gameObject, back.OnClick);

            // Shop icons are dropped on the cart, which buys them all with its button.
            ShoppingCartArea cart = Scenes.Child(shop, "ShoppingCart").AddComponent<ShoppingCartArea>();
            cart.m_shopController = root.GetComponent<ShopController>();
            cart.m_priceLabelPrefab = priceLabel;
            cart.m_buyGroup = Scenes.Button(cart.gameObject, "ShoppingCartBuyButton", cart.Buy).gameObject.AddComponent<CanvasGroup>();
            // A cart entry dropped on the shop's background leaves the cart.
            Scenes.Child(shop, "ShopBackground").AddComponent<ShopBackgroundArea>().m_shoppingCartArea = cart;

            GameObject shopButton = Scenes.Button(root, "ShopButton", () => shop.SetActive(true)).gameObject;
            shopButton.AddComponent<ShopButton>();
            shopButton.AddComponent<ShopButtonNotification>();
            Scenes.Button(root, "PearlStoreButton", () => IAPShopDialog.Create().Show());

            Scenes.Child(root, "OfferButtons").AddComponent<OfferButtons>().m_buttonPrefab = EngineHost.CreateAsset(() =>
            {
                GameObject button = Scenes.Wired<OfferButton>("OfferButton");
                button.AddComponent<Image>();
                Scenes.OnTouch(button, button.GetComponent<OfferButton>().ShowOffer);
                return button;
            });

            // The store dialogs list their products in tiles under their placements root, each
            // touched to buy: an offer has one, the store one per product slot of iaps.csv.
            foreach (IAPShopDialog store in root.GetComponentsInChildren<IAPShopDialog>(true))
            {
                bool offer = store is OfferDialog;
                store.m_placementsRoot = Scenes.Child(store.gameObject, "Placements").AddComponent<CanvasGroup>();
                store.m_placements = new IAPPlacement[offer ? 1 : 2];
                for (int i = 0; i < store.m_placements.Length; ++i)
                {
                    GameObject tile = Scenes.Child(store.m_placementsRoot.gameObject, "Placement" + i);
                    store.m_placements[i] = offer ? (IAPPlacement)tile.AddComponent<IAPOffer>() : tile.AddComponent<IAPItem>();
                    tile.AddComponent<Image>();
                    Scenes.OnTouch(tile, store.m_placements[i].Buy);
                }
            }

            DialogAssets assets = root.GetComponent<DialogAssets>();
            assets.BuyMissingResourcesDialog.GetComponent<BuyMissingResourcesDialog>().m_priceLabelPrefab = priceLabel;

            // The store warning a returning player is shown once; its button closes the copy shown.
            root.GetComponent<HubController>().m_IAPPopup = EngineHost.CreateAsset(() => SessionScenes.Alert("ALERT_IAP_WARNING_ANDROID", "OkButton"));
        }

        /// <summary>
        /// What the wired objects need beside them: the shop's time left, the item, box and perk
        /// info dialogs' buy buttons (and sell buttons, the perk's salvage button), which buy the
        /// shop icon they were opened from, the pay dialogs' ok buttons, the offer dialog's close
        /// button and the close buttons of the info dialogs, the pearl store and the buy-missing
        /// dialog. Called after Scenes.Wire(root).
        /// </summary>
        public static void AfterWire(GameObject root)
        {
            root.GetComponentInChildren<ShopUI>(true).m_timeRemaining.TextID = "SHOP_TIME_REMAINING";
            DialogAssets assets = root.GetComponent<DialogAssets>();
            BuyMissingResourcesDialog missing = assets.BuyMissingResourcesDialog.GetComponent<BuyMissingResourcesDialog>();
            Scenes.Button(missing.gameObject, "OkButton", missing.OkClicked);
            OutOfPearlsDialog pearls = assets.OutOfPearlsDialog.GetComponent<OutOfPearlsDialog>();
            Scenes.Button(pearls.gameObject, "OkButton", pearls.OkClicked);
            OfferDialog offer = assets.OfferDialog.GetComponent<OfferDialog>();
            offer.m_closeButton.AddComponent<Image>();
            Scenes.OnTouch(offer.m_closeButton, offer.Close);
            ItemInfoDialog item = assets.ItemInfoDialog.GetComponent<ItemInfoDialog>();
            Scenes.Button(item.m_buyGroup, "BuyButton", item.BuyClicked);
            item.m_sellButton.AddComponent<Image>();
            Scenes.OnTouch(item.m_sellButton, item.SellClicked);
            PerkInfoDialog perk = assets.PerkInfoDialog.GetComponent<PerkInfoDialog>();
            Scenes.Button(perk.m_buyGroup, "BuyButton", perk.BuyClicked);
            Scenes.Button(perk.m_sellGroup, "SellButton", perk.SellClicked);
            Scenes.Button(perk.m_salvageGroup, "SalvageButton", perk.SalvageClicked);
            BoxInfoDialog box = assets.BoxInfoDialog.GetComponent<BoxInfoDialog>();
            Scenes.Button(box.m_buyGroup, "BuyButton", box.BuyClicked);
            foreach (GameObject dialog in new[] { assets.ItemInfoDialog, assets.PerkInfoDialog, assets.BoxInfoDialog, assets.IAPShopDialog, assets.BuyMissingResourcesDialog })
                SocialScenes.Close(dialog);
        }
    }
}

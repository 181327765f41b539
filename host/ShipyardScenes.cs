using System;
using UnityEngine;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the hub scene and the prefabs hold for the hub's shipyard, fitting, inventory, crew, talent, resource and captain screens with their icon, slot and popup prefabs. Scenes.cs calls these while it registers
    /// and builds the scenes.
    /// </summary>
    public static class ShipyardScenes
    {
        /// <summary>
        /// The prefabs the screens load by path: the item, perk and box icons, the ship button, the
        /// ship's slots of each category, the crew popup, and the glow and opening effects of each
        /// rarity (blank placeholders).
        /// </summary>
        public static void Register()
        {
            EngineHost.RegisterResource("prefabs/ItemIcon", () => EngineHost.CreateAsset(() => Icon<ItemIcon>("ItemIcon")));
            EngineHost.RegisterResource("prefabs/PerkIcon", () => EngineHost.CreateAsset(() => Icon<PerkIcon>("PerkIcon")));
            EngineHost.RegisterResource("prefabs/BoxIcon", () => EngineHost.CreateAsset(() => Icon<BoxIcon>("BoxIcon")));
            EngineHost.RegisterResource("prefabs/ShipButton", () => EngineHost.CreateAsset(() =>
            {
                GameObject go = Scenes.Wired<ShipButton>("ShipButton");
                go.AddComponent<RectTransform>();
                Scenes.OnTouch(go, go.GetComponent<ShipButton>().OnClicked);
                return go;
            }));
            foreach (string slot in new[] { "AttackSlot", "ControlSlot", "PassiveSlot", "DefenseSlot", "PerkSlot" })
                EngineHost.RegisterResource("prefabs/" + slot, () => Scenes.Prefab<ItemSlot>(slot));
            EngineHost.RegisterResource("prefabs/CrewCompletedPopup", () => Scenes.Prefab<CrewCompletedPopup>("CrewCompletedPopup"));
            for (int rarity = 1; rarity <= 5; ++rarity)
            {
                foreach (string effect in new[] { "BoxOpen_" + rarity, "Glow_" + rarity + "_320", "Glow_" + rarity + "_512" })
                    EngineHost.RegisterResource("effects/items/" + effect, () => EngineHost.CreateAsset(() => new GameObject(effect)));
            }
        }

        /// <summary>
        /// The hub's asset table, the captain's and the resources' bars, the shipyard (with the
        /// area whose drag turns its ship) and the crew views (inactive) and the hub's buttons
        /// that show them. Called before Scenes.Wire(root).
        /// </summary>
        public static void AddToHub(GameObject root)
        {
            // The scene's icon table, as the engine hands it over after loading (empty here).
            root.AddComponent<SceneAssets>().OnAfterDeserialize();

            CaptainAndInfamyUI captain = Scenes.Child(root, "CaptainAndInfamy").AddComponent<CaptainAndInfamyUI>();
            captain.m_current = Fill(captain.gameObject);
            foreach (ResourcesRow row in StaticData.Resources.Data)
            {
                Resourcebar bar = Scenes.Child(root, "Resourcebar_" + row.ResourceID).AddComponent<Resourcebar>();
                bar.m_resourceType = row.ResourceID;
                bar.m_current = Fill(bar.gameObject);
                bar.gameObject.AddComponent<ToolTip>();
            }

            GameObject shipyard = View(root, "Shipyard");
            shipyard.AddComponent<Shipyard>();
            // Tells the hub tutorial the cannon is fitted while the shipyard is shown.
            shipyard.AddComponent<HubTutorialFlowMonitor>();
            InventoryArea inventory = Scenes.Child(shipyard, "InventoryArea").AddComponent<InventoryArea>();
            // The slots go in the grid before its last child, the buy button.
            inventory.m_grid = Scenes.Child(inventory.gameObject, "Grid").AddComponent<RectTransform>();
            inventory.m_buyInventoryButton = Scenes.Button(inventory.m_grid.gameObject, "BuyInventoryButton", root.GetComponent<InventoryController>().BuyInventory).gameObject;
            inventory.m_slotPrefab = EngineHost.CreateAsset(() =>
            {
                // The inventory takes any item: no slot points, no talent needed.
                ItemSlot slot = Scenes.Wired<ItemSlot>("InventorySlot").GetComponent<ItemSlot>();
                slot.m_slotCategory = Ocean.Data.ItemSlotCategory.Ctg.NONE;
                slot.m_disableSlotCountAndTalentRequirement = true;
                return slot.gameObject;
            });
            FittingShip fitting = Scenes.Child(shipyard, "FittingShip").AddComponent<FittingShip>();
            fitting.m_inventoryArea = inventory;
            fitting.m_upgradeButton = Scenes.Button(fitting.gameObject, "UpgradeButton", fitting.Upgrade).gameObject;
            // The fitted ship's root, which a drag across the invisible area over it turns.
            fitting.m_ship = Scenes.Child(fitting.gameObject, "Ship").transform;
            GameObject turn = Scenes.Child(shipyard, "ShipRotateArea");
            turn.AddComponent<InputReceiver>();
            turn.AddComponent<ShipyardShipRotate>().m_shipRoot = fitting.m_ship;
            // The hub tutorial's drop area over the fitted ship, shown in its equip step.
            TutorialShipyardDropArea drop = Scenes.Child(shipyard, "TutorialShipyardDropArea").AddComponent<TutorialShipyardDropArea>();
            drop.m_fittingShip = fitting;
            drop.gameObject.SetActive(false);
            ShipsArea ships = Scenes.Child(shipyard, "ShipsArea").AddComponent<ShipsArea>();
            ships.m_currentShip = fitting;
            // The ship tree, which the debug menu's ship selector shows.
            ships.m_shipSelector = Scenes.Child(shipyard, "Shiptree");
            ships.m_shipSelector.SetActive(false);
            ships.m_shipSelector.AddComponent<ShiptreeUI>();
            ShipyardBackButton shipyardBack = Scenes.Child(shipyard, "ShipyardBackButton").AddComponent<ShipyardBackButton>();
            shipyardBack.m_view = shipyard;
            Scenes.OnTouch(shipyardBack.gameObject, shipyardBack.OnClick);

            GameObject crew = View(root, "Crew");
            CrewUI crewUI = crew.AddComponent<CrewUI>();
            crewUI.m_layoutGroup = Scenes.Child(crew, "CrewButtons").transform;
            crewUI.m_crewButtonPrefab = EngineHost.CreateAsset(() =>
            {
                GameObject go = Scenes.Wired<CrewButton>("CrewMemberButton");
                SessionScenes.AfterWire(go);
                Scenes.OnTouch(go, go.GetComponent<CrewButton>().Clicked);
                return go;
            });
            CrewPanel panel = Scenes.Child(crew, "CrewPanel").AddComponent<CrewPanel>();
            panel.m_train = Scenes.Button(panel.gameObject, "TrainButton", panel.UpgradeClicked).gameObject.AddComponent<CanvasGroup>();
            panel.m_hurry = Scenes.Button(panel.gameObject, "HurryButton", panel.HurryClicked).gameObject.AddComponent<CanvasGroup>();
            panel.m_respec = Scenes.Button(panel.gameObject, "RespecButton", panel.RespecClicked).gameObject.AddComponent<CanvasGroup>();
            panel.m_cancel = Scenes.Button(panel.gameObject, "CancelRespecButton", panel.CancelRespecClicked).gameObject.AddComponent<CanvasGroup>();
            panel.m_apply = Scenes.Button(panel.gameObject, "ApplyRespecButton", panel.StartRespec).gameObject.AddComponent<CanvasGroup>();
            crewUI.m_crewMemberPanel = panel;
            TalentsPanel talents = Scenes.Child(crew, "TalentsPanel").AddComponent<TalentsPanel>();
            talents.m_levelPrefab = EngineHost.CreateAsset(() => new GameObject("TalentLevel"));
            talents.m_talentIconPrefab = EngineHost.CreateAsset(() =>
            {
                GameObject go = Scenes.Wired<TalentIcon>("TalentIcon");
                Scenes.OnTouch(go, go.GetComponent<TalentIcon>().Clicked);
                return go;
            });
            talents.m_activate = Scenes.Button(talents.gameObject, "ActivateTalentButton", talents.ActivateClicked).gameObject.AddComponent<CanvasGroup>();
            crewUI.m_talentPanel = talents;
            CrewBackButton crewBack = Scenes.Child(crew, "CrewBackButton").AddComponent<CrewBackButton>();
            crewBack.m_view = crew;
            Scenes.OnTouch(crewBack.gameObject, crewBack.OnClick);

            // The hub's buttons (the tutorial turns them on and off through their canvas groups),
            // with their notification badges.
            Button shipyardButton = Scenes.Button(root, "ShipyardButton", () => shipyard.SetActive(true));
            shipyardButton.gameObject.AddComponent<CanvasGroup>();
            shipyardButton.gameObject.AddComponent<ShipyardButtonNotification>();
            Button crewButton = Scenes.Button(root, "CrewButton", () => crew.SetActive(true));
            crewButton.gameObject.AddComponent<CanvasGroup>();
            crewButton.gameObject.AddComponent<CrewButtonNotification>();
        }

        /// <summary>
        /// What the item dialogs need beside their wired fields: a stat's tool tip, the price
        /// labels of the box's and the captain's rewards, the animated box icon and the tip it
        /// fades in, the fuse dialog's own drop area, the perk slot and stat prefabs, and the
        /// buttons of the item dialogs (the box icon opens the box, the item info's perk slots
        /// open the perk fitting) and of the ship dialogs, and the close buttons of the dialogs
        /// their buttons may leave no way out of (talent needed, fuse, evolution, perk fitting).
        /// Called after Scenes.Wire(root).
        /// </summary>
        public static void AfterWire(GameObject root)
        {
            foreach (Stat stat in root.GetComponentsInChildren<Stat>(true))
            {
                if (stat.GetComponent<ToolTip>() == null)
                    stat.gameObject.AddComponent<ToolTip>();
            }
            DialogAssets assets = root.GetComponent<DialogAssets>();
            // Placed on a circle by its anchored position.
            GameObject priceLabel = Scenes.Prefab<PriceLabel>("PriceLabel");
            assets.CaptainLevelUpDialog.GetComponent<CaptainLevelUpDialog>().m_priceLabelPrefab = priceLabel;
            SocialScenes.Close(assets.CaptainLevelUpDialog);

            BoxOpeningDialog box = assets.BoxOpeningDialog.GetComponent<BoxOpeningDialog>();
            box.m_priceLabelPrefab = priceLabel;
            box.m_boxIcon.gameObject.AddComponent<Animator>();
            box.m_tip.AddComponent<Image>();
            // A touch on the box opens it.
            box.m_boxIcon.GetComponent<Button>().onClick.AddListener(box.OpenClicked);
            box.m_closeButton.AddComponent<DialogCloseButton>();

            // The ship dialogs: the buy button in the buy group, the captain level the ship needs.
            BuyShipDialog buyShip = assets.BuyShipDialog.GetComponent<BuyShipDialog>();
            Scenes.Button(buyShip.m_buyGroup.gameObject, "BuyShipButton", buyShip.Buy);
            buyShip.m_captainReq.TextID = "MI_SHIP_CAPTAIN_LEVEL_REQUIRED";
            SocialScenes.Close(buyShip.gameObject);
            UpgradeShipDialog upgradeShip = assets.UpgradeShipDialog.GetComponent<UpgradeShipDialog>();
            Scenes.Button(upgradeShip.m_buyGroup.gameObject, "UpgradeShipButton", upgradeShip.Upgrade);
            upgradeShip.m_captainReq.TextID = "MI_SHIP_CAPTAIN_LEVEL_REQUIRED";
            SocialScenes.Close(upgradeShip.gameObject);

            FuseDialog fuse = assets.FuseDialog.GetComponent<FuseDialog>();
            UnityEngine.Object.Destroy(fuse.m_fuseArea.m_dialog.gameObject);
            fuse.m_fuseArea.m_dialog = fuse;
            fuse.m_fuseArea.gameObject.AddComponent<Image>();
            Scenes.OnTouch(fuse.m_fuseButton.gameObject, fuse.FuseClicked);
            EvolutionDialog evolution = assets.EvolutionDialog.GetComponent<EvolutionDialog>();
            Scenes.OnTouch(evolution.m_evolveButton.gameObject, evolution.EvolveClicked);

            GameObject statPrefab = Scenes.Prefab<Stat>("Stat");
            statPrefab.AddComponent<ToolTip>();
            PerkFitDialog perks = assets.PerkFitDialog.GetComponent<PerkFitDialog>();
            perks.m_perkSlotPrefab = Scenes.Prefab<PerkSlot>("PerkSlot");
            perks.m_statPrefab = statPrefab;
            Scenes.OnTouch(perks.m_fitPerksButton.gameObject, perks.SlotPerks);

            ItemInfoDialog info = assets.ItemInfoDialog.GetComponent<ItemInfoDialog>();
            info.m_statPrefab = statPrefab;
            // Inactive: the info shows each slot once it has its item.
            info.m_perkSlotPrefab = Scenes.Prefab<PerkSlot>("PerkSlot");
            info.m_perkSlotPrefab.SetActive(false);
            Scenes.OnTouch(info.m_perkSlotPrefab, info.FitPerksClicked);
            Scenes.OnTouch(info.m_fuseButton, info.FuseClicked);
            Scenes.OnTouch(info.m_evolveButton, info.EvolveClicked);
            foreach (GameObject dialog in new[] { assets.TalentRequiredDialog, assets.FuseDialog, assets.EvolutionDialog, assets.PerkFitDialog })
                SocialScenes.Close(dialog);
        }

        /// <summary>
        /// A view of the hub, hidden until its button shows it.
        /// </summary>
        static GameObject View(GameObject root, string name)
        {
            GameObject view = Scenes.Child(root, name);
            view.SetActive(false);
            return view;
        }

        /// <summary>
        /// A bar's fill, holding its art as a child.
        /// </summary>
        static RectTransform Fill(GameObject bar)
        {
            RectTransform fill = Scenes.Child(bar, "Current").AddComponent<RectTransform>();
            Scenes.Child(fill.gameObject, "Art").AddComponent<RectTransform>();
            return fill;
        }

        /// <summary>
        /// An item's icon: a button that opens its info, dragged between the slots.
        /// </summary>
        static GameObject Icon<T>(string name) where T : BaseItemIcon
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            go.AddComponent<Button>();
            go.AddComponent<Draggable>();
            go.AddComponent<T>();
            Scenes.Wire(go);
            return go;
        }
    }
}

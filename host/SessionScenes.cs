using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the scenes and prefabs hold for the start (the loading screen with the login's error
    /// dialog and account choice), the session's ends (the Disconnected scene, server
    /// maintenance), the dialogs with the options and their platform buttons, tool tips, audio and
    /// the debug tools with the test maps. Scenes.cs calls these while it builds the scenes.
    /// </summary>
    public static class SessionScenes
    {
        public const string Disconnected = "Disconnected";
        public const string TopmostCanvasTag = "TopmostCanvas";

        public static void Register()
        {
            EngineHost.RegisterScene(Disconnected, BuildDisconnected);
            EngineHost.RegisterResource("prefabs/ServerMaintenance", () => EngineHost.CreateAsset(BuildServerMaintenance));
            EngineHost.RegisterResource("prefabs/LoadingScreen", () => EngineHost.CreateAsset(BuildLoadingScreen));
            EngineHost.RegisterResource("prefabs/ToolTip", () => EngineHost.CreateAsset(() =>
            {
                GameObject tip = new GameObject("ToolTip");
                tip.AddComponent<RectTransform>();
                tip.AddComponent<ToolTipContent>().m_text = Scenes.Child(tip, "Text").AddComponent<TextLocalizer>();
                return tip;
            }));
        }

        /// <summary>
        /// The overlay shown from the title screen until the first map is loaded: the progress bar
        /// with the login's state, the login's error dialog (a generic one with its title and
        /// text, and the version one with its store button) and the account choice with its button
        /// prefab.
        /// </summary>
        static GameObject BuildLoadingScreen()
        {
            GameObject go = new GameObject("LoadingScreen");
            LoadingScreen screen = go.AddComponent<LoadingScreen>();

            LoadingBar bar = Scenes.Child(go, "LoadingBar").AddComponent<LoadingBar>();
            bar.m_loadingScreen = screen;
            GameObject progress = Scenes.Child(bar.gameObject, "Progressbar");
            progress.AddComponent<RectTransform>();
            bar.m_progressBar = progress.AddComponent<Progressbar>();
            bar.m_progressBar.m_mask = Scenes.Child(progress, "Mask").AddComponent<RectTransform>();
            Scenes.Child(bar.m_progressBar.m_mask.gameObject, "Fill").AddComponent<RectTransform>();

            GameObject errors = Scenes.Child(go, "LoadingErrorDialog");
            errors.SetActive(false);
            LoadingErrorDialog error = screen.m_errorDialog = errors.AddComponent<LoadingErrorDialog>();
            error.m_dialog = Scenes.Child(errors, "Dialog");
            error.m_dialogTitle = Scenes.Child(error.m_dialog, "Title").AddComponent<TextLocalizer>();
            error.m_dialogText = Scenes.Child(error.m_dialog, "Text").AddComponent<TextLocalizer>();
            error.m_versionDialog = Scenes.Child(errors, "VersionDialog");
            Scenes.Child(error.m_versionDialog, "Text").AddComponent<TextLocalizer>().TextID = "MI_NEW_VERSION_AVAILABLE";
            Scenes.Child(Scenes.Button(error.m_versionDialog, "StoreButton", error.OpenStore).gameObject, "Text").AddComponent<TextLocalizer>().TextID = "MB_STORE";

            GameObject accounts = Scenes.Child(go, "AccountSelection");
            accounts.SetActive(false);
            AccountSelectionList list = screen.m_accountSelection = accounts.AddComponent<AccountSelectionList>();
            list.m_rootObject = accounts;
            list.m_accountButtonPrefab = EngineHost.CreateAsset(() =>
            {
                GameObject button = Scenes.Wired<AccountSelectionButton>("AccountSelectionButton");
                button.AddComponent<Image>();
                Scenes.OnTouch(button, button.GetComponent<AccountSelectionButton>().SelectAccountToSync);
                return button;
            });
            Scenes.Wire(go);
            return go;
        }

        /// <summary>
        /// A test map the hub's debug map list travels to: the object that handles the map's
        /// server messages.
        /// </summary>
        static void BuildDebugMap()
        {
            GameObject root = new GameObject("DebugMap");
            root.SetActive(false);
            root.AddComponent<InstanceController>();
            Scenes.Wire(root);
            root.SetActive(true);
        }

        /// <summary>
        /// The page shown after a timeout, a kick or a ban: the dialog with its texts, its reconnect
        /// button, the forum link and the UDP-failure alert it instantiates.
        /// </summary>
        static void BuildDisconnected()
        {
            GameObject root = new GameObject("Disconnected");
            root.SetActive(false);
            DisconnectedDialog dialog = root.AddComponent<DisconnectedDialog>();
            dialog.m_udpFailurePrefab = EngineHost.CreateAsset(() => Alert("ALERT_UDP_FAILURE", "OkButton"));
            dialog.m_reconnect = Scenes.Button(root, "ReconnectButton", dialog.Reconnect).gameObject;
            dialog.m_forumLink = Scenes.Button(root, "ForumButton", dialog.OpenForumLink).gameObject;
            Scenes.Wire(root);
            // The page's own text, which a ban keeps.
            dialog.m_text.TextID = "SPLASH_ERROR_BANNED";
            root.SetActive(true);
        }

        static GameObject BuildServerMaintenance()
        {
            GameObject go = new GameObject("ServerMaintenance");
            go.AddComponent<ServerMaintenance>();
            Scenes.Wire(go);
            return go;
        }

        /// <summary>
        /// The persistent objects beside the controllers: the audio mixer and event manager that
        /// AudioSettings drives, and the debug console that DebugFeatures hides and shows.
        /// </summary>
        public static void AddToBootstrap(GameObject root)
        {
            root.AddComponent<Fabric.FabricManager>();
            root.AddComponent<Fabric.EventManager>();
            Scenes.Child(root, "DebugConsole").AddComponent<DebugConsole>();
        }

        /// <summary>
        /// The hub's UI that handles no server message itself: the dialog stack and the dialogs it
        /// shows, the options dialog with the button that opens it, the topmost canvas, the camera
        /// that asks before the game exits with its look-around area, the player indicators, and
        /// the debug map list and item cheat panel the hub's debug entries open. Called before
        /// Scenes.Wire(root).
        /// </summary>
        public static void AddToHub(GameObject root)
        {
            foreach (MapRow map in StaticData.Maps.Data.Where(r => r.Type == Ocean.Data.MapType.Type.SOLO_DEBUG))
                EngineHost.RegisterScene(map.FileName, BuildDebugMap);
            GameObject camera = Scenes.Child(root, "Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<HubGameExitButton>();
            // The invisible area that turns the camera by a drag and zooms it by a pinch or the
            // scroll wheel, within limits that take the camera's view at rest.
            GameObject look = Scenes.Child(camera, "HubCameraArea");
            look.AddComponent<InputReceiver>();
            HubCameraController controller = look.AddComponent<HubCameraController>();
            controller.m_limitsX = new Vector2(-180, 180);
            controller.m_limitsY = new Vector2(-45, 45);
            controller.m_minFov = 30;
            controller.m_maxFov = 60;
            Scenes.Child(root, "PlayerIndicators").AddComponent<PlayerIndicators>();

            // The canvas dragged icons are moved onto while they follow the pointer.
            GameObject canvas = Scenes.Child(root, "TopmostCanvas");
            canvas.tag = TopmostCanvasTag;
            canvas.AddComponent<RectTransform>();
            canvas.AddComponent<Canvas>();
            root.AddComponent<DialogManager>();
            DialogAssets assets = root.AddComponent<DialogAssets>();
            GameObject dialogs = Scenes.Child(root, "Dialogs");
            // Each field names its dialog's class.
            foreach (FieldInfo field in typeof(DialogAssets).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = typeof(DialogAssets).Assembly.GetType(field.Name);
                if (field.FieldType != typeof(GameObject) || type == null || !typeof(Dialog).IsAssignableFrom(type))
                    continue;
                GameObject dialog = Scenes.Child(dialogs, field.Name);
                dialog.SetActive(false);
                dialog.AddComponent(type);
                field.SetValue(assets, dialog);
            }
            Scenes.Button(root, "OptionsButton", BuildOptions(dialogs).Show);

            HubController hub = root.GetComponent<HubController>();
            if (hub != null)
            {
                hub.m_mapSelector = Scenes.Child(root, "MapSelector");
                hub.m_mapSelector.AddComponent<DebugMapList>().m_buttonPrefab = EngineHost.CreateAsset(() =>
                {
                    GameObject button = new GameObject("DebugMapButton");
                    DebugMapButton map = button.AddComponent<DebugMapButton>();
                    map.m_text = Scenes.Child(button, "Text").AddComponent<Text>();
                    Scenes.OnTouch(button, map.OnClick);
                    return button;
                });
                hub.m_itemCheatPanel = Scenes.Child(root, "ItemCheatPanel");
                hub.m_itemCheatPanel.SetActive(false);
                ItemCheatPanel cheats = hub.m_itemCheatPanel.AddComponent<ItemCheatPanel>();
                cheats.rarities = Toggles(hub.m_itemCheatPanel, "Rarity", 5);
                cheats.evos = Toggles(hub.m_itemCheatPanel, "Evo", 3);
                Scenes.Button(hub.m_itemCheatPanel, "GiveButton", cheats.OnGiveClicked);
                Scenes.Button(hub.m_itemCheatPanel, "ClearButton", cheats.OnClearClicked);
                // Closing the panel brings back the debug console it hid.
                Scenes.Button(hub.m_itemCheatPanel, "CloseCheatsButton", () =>
                {
                    hub.m_itemCheatPanel.SetActive(false);
                    DebugFeatures.ShowDebugConsole(true);
                });
            }
        }

        /// <summary>
        /// What the wired objects need beside them: a tab button shows its state on the image of
        /// its own object, an item icon is a button, a bar's fill parts hold their art; in the
        /// hub, the confirmation's ok button and the options' controls joined to their handlers.
        /// </summary>
        public static void AfterWire(GameObject root)
        {
            foreach (DialogTabButton button in root.GetComponentsInChildren<DialogTabButton>(true))
            {
                if (button.GetComponent<Image>() == null)
                    button.gameObject.AddComponent<Image>();
            }
            // An item icon is a button that opens the item's info.
            foreach (BaseItemIcon icon in root.GetComponentsInChildren<BaseItemIcon>(true))
            {
                if (icon.GetComponent<Button>() == null)
                    icon.gameObject.AddComponent<Button>();
            }
            // A bar's fill parts each hold their art as a child.
            foreach (Attributebar bar in root.GetComponentsInChildren<Attributebar>(true))
            {
                foreach (RectTransform part in new[] { bar.m_current, bar.m_potential })
                {
                    if (part != null && part.childCount == 0)
                        Scenes.Child(part.gameObject, "Art").AddComponent<RectTransform>();
                }
            }
            // The confirmation dialog's ok button, which only runs its handler, and its close
            // button.
            DialogAssets assets = root.GetComponent<DialogAssets>();
            if (assets == null)
                return;
            ConfirmationDialog confirmation = assets.ConfirmationDialog.GetComponent<ConfirmationDialog>();
            Scenes.Button(confirmation.m_buttonGroup, "OkButton", confirmation.OkClicked);
            SocialScenes.Close(confirmation.gameObject);
            // The options' controls and volumes call their handlers as they change.
            OptionsControlsDialogTab controls = root.GetComponentInChildren<OptionsControlsDialogTab>(true);
            controls.m_followCamera.onValueChanged.AddListener(controls.FollowCameraChanged);
            controls.m_movementIndicator.onValueChanged.AddListener(controls.MovementIndicatorChanged);
            controls.m_stickyTargets.onValueChanged.AddListener(controls.StickyTargetsChanged);
            controls.m_stickyThrottle.onValueChanged.AddListener(controls.StickyThrottleChanged);
            OptionsGeneralDialogTab general = root.GetComponentInChildren<OptionsGeneralDialogTab>(true);
            general.m_musicSlider.onValueChanged.AddListener(general.MusicValueChanged);
            general.m_effectsSlider.onValueChanged.AddListener(general.EffectsValueChanged);
        }

        /// <summary>
        /// The options dialog: the general tab, shown first (volumes, name change, account id with
        /// its copy button, platform buttons, links), the controls tab and the language tab, each
        /// with its tab button; and the logout dialog's texts and buttons.
        /// </summary>
        static OptionsDialog BuildOptions(GameObject parent)
        {
            GameObject options = Scenes.Child(parent, "OptionsDialog");
            options.SetActive(false);
            OptionsDialog dialog = options.AddComponent<OptionsDialog>();
            SocialScenes.Close(options);

            OptionsGeneralDialogTab general = Tab<OptionsGeneralDialogTab>(options, dialog, "General");
            general.gameObject.SetActive(true);
            GameObject account = Scenes.Child(general.gameObject, "AccountID");
            account.AddComponent<TextLocalizer>().TextID = "OPTIONS_ACCOUNT_ID";
            AccountID accountId = account.AddComponent<AccountID>();
            accountId.m_copySucceededAlert = EngineHost.CreateAsset(() => Alert("ALERT_COPIED", "OkButton")).GetComponent<AlertBox>();
            Scenes.Button(account, "CopyButton", accountId.CopyIDToClipboard);
            OpenURL links = Scenes.Child(general.gameObject, "Links").AddComponent<OpenURL>();
            Scenes.Button(links.gameObject, "ForumButton", links.GoToForums);
            FBButton facebook = Scenes.Child(general.gameObject, "FacebookButton").AddComponent<FBButton>();
            Scenes.OnTouch(facebook.gameObject, facebook.Click);
            facebook.m_loginLocalizationID = "OPTIONS_FACEBOOK_LOGIN";
            facebook.m_logoutLocalizationID = "OPTIONS_FACEBOOK_LOGOUT";
            GooglePlayGamesButton play = Scenes.Child(Scenes.Child(general.gameObject, "GooglePlayGamesRow"), "GooglePlayGamesButton").AddComponent<GooglePlayGamesButton>();
            Scenes.OnTouch(play.gameObject, play.Click);
            play.m_service = GooglePlayGamesButton.ServiceType.GOOGLE_PLAY_GAMES;
            play.m_loginLocalizationID = "OPTIONS_GOOGLE_PLAY_LOGIN";
            play.m_logoutLocalizationID = "OPTIONS_GOOGLE_PLAY_LOGOUT";

            Tab<OptionsControlsDialogTab>(options, dialog, "Controls");
            OptionsLanguageDialogTab language = Tab<OptionsLanguageDialogTab>(options, dialog, "Language");
            language.m_languageSelectionEntryPrefab = EngineHost.CreateAsset(() =>
            {
                GameObject entry = new GameObject("LanguageSelectionEntry");
                LanguageSelectionEntry component = entry.AddComponent<LanguageSelectionEntry>();
                component.m_flag = Scenes.Child(entry, "Flag").AddComponent<Image>();
                component.m_languageName = Scenes.Child(entry, "Name").AddComponent<Text>();
                return entry;
            });

            // The logout dialog refreshes the buttons it was opened from.
            Transform logoutDialog = parent.transform.Find("FacebookLogoutDialog");
            FacebookLogoutDialog logout = logoutDialog == null ? null : logoutDialog.GetComponent<FacebookLogoutDialog>();
            if (logout != null)
            {
                logout.m_fbButton = facebook;
                logout.m_googlePlayButton = play;
                logout.m_facebookLocalizationID = "OPTIONS_FACEBOOK_LOGOUT";
                logout.m_googlePlayGamesLocalizationID = "OPTIONS_GOOGLE_PLAY_LOGOUT";
                Scenes.Button(logout.gameObject, "LogoutButton", logout.LogoutClicked);
                SocialScenes.Close(logout.gameObject);
            }
            return dialog;
        }

        static T Tab<T>(GameObject dialog, Dialog parent, string name) where T : OptionsDialogTab
        {
            GameObject tab = Scenes.Child(dialog, name);
            tab.SetActive(false);
            T component = tab.AddComponent<T>();
            component.m_parent = parent;
            // The tab button's touch shows its tab, which hides the one shown before.
            component.m_tabButton = Scenes.Button(dialog, name + "TabButton", () => tab.SetActive(true)).gameObject.AddComponent<DialogTabButton>();
            return component;
        }

        static List<Toggle> Toggles(GameObject parent, string name, int count)
        {
            var toggles = new List<Toggle>();
            for (int i = 0; i < count; ++i)
                toggles.Add(Scenes.Child(parent, name + (i + 1)).AddComponent<Toggle>());
            return toggles;
        }

        /// <summary>
        /// An alert with its text and a button per choice, in AlertBox.OnButton's order.
        /// </summary>
        internal static GameObject Alert(string messageId, params string[] choices)
        {
            GameObject alert = new GameObject("Alert");
            alert.SetActive(false);
            AlertBox box = alert.AddComponent<AlertBox>();
            box.m_message = Scenes.Child(alert, "Message").AddComponent<TextLocalizer>();
            box.MessageID = messageId;
            GameObject buttons = Scenes.Child(alert, "Choices");
            foreach (string choice in choices)
            {
                GameObject button = Scenes.Child(buttons, choice);
                button.AddComponent<Image>();
                Scenes.OnTouch(button, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), button.transform, typeof(SessionScenes).GetMethod(nameof(Choose), BindingFlags.NonPublic | BindingFlags.Static)));
            }
            return alert;
        }

        /// <summary>
        /// An alert's button: the choice of its place (AlertBox.OnButton); bound to the button so
        /// that a copy's button answers the copy.
        /// </summary>
        static void Choose(Transform button)
        {
            button.GetComponentInParent<AlertBox>().OnButton(button.GetSiblingIndex());
        }
    }
}

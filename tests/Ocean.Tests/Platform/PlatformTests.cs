using System.IO;
using System.Linq;
using Facebook.Unity;
using GooglePlayGames;
using Ocean.Tests.Session;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Ocean.Tests.Platform
{
    // The program as the host starts it (Session.Game); the engine stand-in is shared, so these
    // run with the other engine tests, one by one.
    [Collection("Engine")]
    public class PlatformTests
    {
        const string FaceBookToken = "FACE_BOOK_TOKEN";
        const string GooglePlayToken = "GOOGLE_PLAY_GAMES_TOKEN";

        /// <summary>
        /// The hub's debug menu entry of that label, on the debug console.
        /// </summary>
        static GameObject DebugEntry(string label)
        {
            return Object.FindObjectOfType<DebugConsole>().transform.Find(label).gameObject;
        }

        [Fact]
        public void FacebookLinkIsKeptAndTheSameUserIsRefusedForAnotherAccount()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            FB.TestSignIn("fb-1001", "fb-access");
            Game.Touch("OptionsButton");
            FBButton button = Game.Find("FacebookButton").GetComponent<FBButton>();
            Assert.True(button.m_notSynchedText.activeSelf);

            Game.Touch(button.gameObject);

            Assert.True(game.Until(() => PlayerPrefs.HasKey(FaceBookToken)));
            Assert.True(game.Until(() => button.m_synchedText.activeSelf));
            Assert.Equal("Log out of Facebook", button.m_loginoutText.text);

            // Signed in, the button offers the logout dialog under its header.
            Game.Touch(button.gameObject);
            FacebookLogoutDialog logout = Game.Find("FacebookLogoutDialog").GetComponent<FacebookLogoutDialog>();
            Assert.Equal("Log out of Facebook", logout.m_headerText.Text.text);
            // Touched by mistake, its close leaves it, and the options still show the link.
            Game.Touch("FacebookLogoutDialogClose");
            Assert.False(logout.gameObject.activeSelf);
            Assert.True(FB.IsLoggedIn && button.gameObject.activeInHierarchy && button.m_synchedText.activeSelf);
            Game.Touch(button.gameObject);
            Game.Touch("LogoutButton");
            Assert.False(FB.IsLoggedIn);
            Assert.False(logout.gameObject.activeSelf);

            // Another account on this device: the account forgotten, rebooted.
            string linked = Bootstrap.AccountGUID;
            PlayerPrefs.DeleteKey("OCEAN_ACCOUNT_ID");
            PlayerPrefs.DeleteKey("FACE_BOOK_USER");
            PlayerPrefs.DeleteKey(FaceBookToken);
            game.Restart();
            Assert.NotEqual(linked, Bootstrap.AccountGUID);

            Game.Touch("OptionsButton");
            Game.Touch("FacebookButton");
            Assert.True(game.Until(() => game.Log.ToString().Contains("HTTP -> facebook Rejected")));
            game.Run(0.1);
            Assert.False(PlayerPrefs.HasKey(FaceBookToken));
        }

        [Fact]
        public void GooglePlaySignInLinksOnlyASignedInPlayer()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            // At start the silent and the interactive sign-in both failed: nothing linked.
            Assert.Equal(0, PlayerPrefs.GetInt(AchievementServiceAndroidImpl.KeyShouldAuthOnStart, -1));
            Game.Touch("OptionsButton");
            GooglePlayGamesButton button = Game.Find("GooglePlayGamesButton").GetComponent<GooglePlayGamesButton>();
            Game.Touch(button.gameObject);
            game.Run(0.3);
            Assert.False(PlayerPrefs.HasKey(GooglePlayToken));
            Assert.False(SocialController.Instance.IsAuthenticated());

            PlayGamesPlatform.TestSignIn("gpg-2002", "auth-code");
            Game.Touch(button.gameObject);

            Assert.True(game.Until(() => PlayerPrefs.HasKey(GooglePlayToken)));
            Assert.True(SocialController.Instance.IsAuthenticated());
            Assert.Equal(1, PlayerPrefs.GetInt(AchievementServiceAndroidImpl.KeyShouldAuthOnStart));
            Assert.Equal("Sign out of Google Play Games", button.m_loginoutText.text);
        }

        /// <summary>
        /// A player signed in to Play Games on the device before the first start: the silent
        /// sign-in's identity is linked once the login is done, and the options show it synched.
        /// </summary>
        [Fact]
        public void APlayerSignedInToGooglePlayBeforeTheFirstStartIsLinked()
        {
            using var game = new Game(returning: true);
            PlayGamesPlatform.TestSignIn("gpg-3003", "auth-code");
            game.EnterHub();

            Assert.True(game.Until(() => PlayerPrefs.HasKey(GooglePlayToken)));
            Game.Touch("OptionsButton");
            Assert.True(Game.Find("GooglePlayGamesButton").GetComponent<GooglePlayGamesButton>().m_synchedText.activeSelf);
        }

        /// <summary>
        /// A player who survived a win before wins again (the debug menu's Win!): the results offer
        /// the share, which writes the shipped share image and is counted in the analytics, as the
        /// match's frame rate is.
        /// </summary>
        [Fact]
        public void AWinInARowIsSharedAndCountedInAnalytics()
        {
            using var game = new Game(returning: true);
            PlayerPrefs.SetInt("NumberOfSurvivedWinsInRow", 1);
            game.Server.Arenas.QueueSeconds = 0;
            game.Server.Arenas.WaitSeconds = 0.5f;
            game.EnterHub();
            game.Arm();

            Object.FindObjectOfType<HubController>().GetComponentsInChildren<MatchMakingView>(true).Single().GoToMatchmaking();
            Assert.True(game.Until(() => ArenaController.Instance != null && ArenaController.Instance.ArenaState == Ocean.Proto.ArenaState.State.STARTED));
            game.Run(1.0);
            Game.Touch(DebugEntry("Win!"));
            Assert.True(game.Until(() => Object.FindObjectOfType<ArenaResultsUI>() != null && Object.FindObjectOfType<ArenaResultsUI>().m_shareButton.activeSelf, 30));

            Game.Touch("Share");

            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "shareimage.png")));
            Object.FindObjectOfType<ArenaResultsUI>().Leave();
            Assert.True(game.Until(() => Game.Scene == OceanHost.Scenes.Hub && Game.HubShown));
            var events = Game.Bootstrap.ServiceManager.GetServiceAnalytics().TestGetLoggedEvents();
            Assert.Contains(events, e => e.Name == "share_clicked");
            Assert.InRange(int.Parse(events.Single(e => e.Name == "fps").Parameters["average_fps"]), 1, 1000);
        }

        [Fact]
        public void HubDebugEntriesHideThePlayerIndicatorsAndGiveAndClearItems()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            Game.Touch(DebugEntry("PlayerIndicators"));
            Assert.False(PlayerIndicators.Instance.gameObject.activeSelf);
            int held = InventoryController.Instance.Items.Count;
            // The shipyard's grid, built at its first opening, shows what the cheats change.
            Game.Touch("ShipyardButton");
            Assert.True(game.Until(() => InventoryArea.Instance.m_grid.childCount > 1));
            Game.Touch("ShipyardBackButton");
            void GridShowsInventory()
            {
                Game.Touch("ShipyardButton");
                Assert.True(game.Until(() => InventoryArea.Instance.m_grid.GetComponentsInChildren<BaseItemIcon>().Length == InventoryController.Instance.Items.Values.Count(i => i.Context == -1), 1));
                Game.Touch("ShipyardBackButton");
            }

            Game.Touch(DebugEntry("Cheat items"));
            Assert.True(Object.FindObjectOfType<DebugConsole>() == null);
            Game.Touch("GiveButton");

            // Every kind and rarity is ticked: one of each, as far as the inventory has room.
            Assert.True(game.Until(() => InventoryController.Instance.Items.Count > held));
            Assert.Contains(InventoryController.Instance.Items.Values, i => i is InventoryBox);
            GridShowsInventory();
            Game.Touch("ClearButton");
            Assert.True(game.Until(() => InventoryController.Instance.Items.Values.All(i => i.Context != -1)));
            Assert.NotEmpty(InventoryController.Instance.Items);
            GridShowsInventory();
            // Closed, the panel gives the debug console back.
            Game.Touch("CloseCheatsButton");
            Assert.NotNull(Object.FindObjectOfType<DebugConsole>());
        }

        /// <summary>
        /// A drag on a slider to the point that far across its width.
        /// </summary>
        static void Slide(UnityEngine.UI.Slider slider, float across)
        {
            var drag = new PointerEventData(null) { position = (Vector2)slider.transform.position + new Vector2((across - 0.5f) * ((RectTransform)slider.transform).rect.width, 0) };
            Assert.True(ExecuteEvents.Execute(slider.gameObject, drag, ExecuteEvents.dragHandler), slider.name + " takes no drag");
        }

        [Fact]
        public void OptionsOpenFromTheHubTheirTabsPersistAndALanguageSwitchChangesTheTexts()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            Game.Touch("OptionsButton");
            OptionsGeneralDialogTab general = Game.Find("General").GetComponent<OptionsGeneralDialogTab>();
            Slide(general.m_musicSlider, 0.25f);
            Slide(general.m_effectsSlider, -1f);
            game.Run(0.1);
            Assert.True(Fabric.FabricManager.Instance.GetComponentByName("Audio_SFX").Mute);
            TextLocalizer accountId = general.GetComponentInChildren<AccountID>().GetComponent<TextLocalizer>();
            Assert.Equal("Account ID: " + Bootstrap.AccountGUID, accountId.Text.text);
            Game.Touch("CopyButton");
            Assert.Equal(Bootstrap.AccountGUID, GUIUtility.systemCopyBuffer);
            AlertBox copied = Object.FindObjectsOfType<AlertBox>().Single(a => a.m_message.Text.text == "Copied.");
            Game.Touch(copied.GetComponentInChildren<UnityEngine.UI.Button>().gameObject);
            Assert.True(game.Until(() => copied == null));
            // The forum link opens the address of config.csv's FORUM_URL.
            TextWriter console = System.Console.Out;
            var opened = new StringWriter();
            System.Console.SetOut(opened);
            try
            {
                Game.Touch("ForumButton");
            }
            finally
            {
                System.Console.SetOut(console);
            }
            Assert.Contains("OpenURL: https://forum.example.com/", opened.ToString());

            Game.Touch("ControlsTabButton");
            Assert.False(general.gameObject.activeSelf);
            OptionsControlsDialogTab controls = Game.Find("Controls").GetComponent<OptionsControlsDialogTab>();
            Assert.False(controls.m_stickyThrottle.isOn);
            Game.Touch(controls.m_stickyThrottle.gameObject);
            Game.Touch("LanguageTabButton");
            Game.Touch(Game.Find("Language").GetComponentsInChildren<LanguageSelectionEntry>().Single(e => e.m_languageName.text == "Deutsch").gameObject);
            Assert.Equal("de", Localization.Instance.Locale);
            Game.Touch("GeneralTabButton");
            Assert.Equal("Konto-ID: " + Bootstrap.AccountGUID, accountId.Text.text);

            // Read back from the file after a restart: the audio is set from it at start, the tab
            // shows it, and the texts stay German.
            PlayerPrefs.FilePath = game.PrefsFile;
            game.Server.Command("kick Reboot");
            Assert.True(game.Until(() => !Game.HubShown));
            game.EnterHub();
            Assert.Equal(0.25f, Fabric.FabricManager.Instance.GetComponentByName("Audio_Music").Volume);
            Assert.True(Fabric.FabricManager.Instance.GetComponentByName("Audio_SFX").Mute);
            Game.Touch("OptionsButton");
            Assert.Equal(0.25f, Game.Find("General").GetComponent<OptionsGeneralDialogTab>().m_musicSlider.value);
            Game.Touch("ControlsTabButton");
            Assert.True(Game.Find("Controls").GetComponent<OptionsControlsDialogTab>().m_stickyThrottle.isOn);
            Assert.Equal("Hafen", Localization.Instance.Get("MAP_HUB"));
        }

        [Fact]
        public void EscapeInTheHubAsksBeforeTheGameExits()
        {
            using var game = new Game(returning: true);
            game.EnterHub();

            Input.SimulateKeyDown(KeyCode.Escape);
            game.Run(0.1);

            ConfirmationDialog ask = Object.FindObjectOfType<ConfirmationDialog>();
            Assert.Equal("Do you really want to leave?", ask.m_text.Text.text);
            Assert.Equal("Exit", ask.m_buttonText.Text.text);
            Game.Touch("OkButton");
            Assert.True(EngineHost.QuitRequested);
        }
    }
}

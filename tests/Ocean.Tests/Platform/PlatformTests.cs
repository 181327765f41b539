using System.IO;
using System.Linq;
using Facebook.Unity;
using GooglePlayGames;
using Ocean.Tests.Session;
using UnityEngine;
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

        static OptionsDialog OpenOptions()
        {
            OptionsDialog options = DialogManager.Instance.GetComponentsInChildren<OptionsDialog>(true).Single();
            DialogManager.Instance.PushDialog(options);
            return options;
        }

        static T OpenTab<T>(OptionsDialog options) where T : OptionsDialogTab
        {
            T tab = options.GetComponentsInChildren<T>(true).Single();
            tab.gameObject.SetActive(true);
            return tab;
        }

        [Fact]
        public void FacebookLinkIsKeptAndTheSameUserIsRefusedForAnotherAccount()
        {
            using var game = new Game();
            game.EnterHub();
            FB.TestSignIn("fb-1001", "fb-access");
            FBButton button = OpenTab<OptionsGeneralDialogTab>(OpenOptions()).GetComponentInChildren<FBButton>(true);
            Assert.True(button.m_notSynchedText.activeSelf);

            button.Click();

            Assert.True(game.Until(() => PlayerPrefs.HasKey(FaceBookToken)));
            Assert.True(game.Until(() => button.m_synchedText.activeSelf));
            Assert.Equal("Log out of Facebook", button.m_loginoutText.text);

            // Signed in, the button offers the logout dialog.
            button.Click();
            FacebookLogoutDialog logout = DialogAssets.Instance.FacebookLogoutDialog.GetComponent<FacebookLogoutDialog>();
            Assert.True(DialogManager.Instance.HasDialog(logout.gameObject));
            Assert.Equal(FacebookLogoutDialog.ServiceType.FACEBOOK, logout.GetDialogService());
            logout.LogoutClicked();
            Assert.False(FB.IsLoggedIn);
            Assert.False(DialogManager.Instance.HasDialog(logout.gameObject));

            // Another account on this device: the account forgotten, rebooted.
            string linked = Bootstrap.AccountGUID;
            PlayerPrefs.DeleteKey("OCEAN_ACCOUNT_ID");
            PlayerPrefs.DeleteKey("FACE_BOOK_USER");
            PlayerPrefs.DeleteKey(FaceBookToken);
            AppController.Instance.Reboot();
            Assert.True(game.Until(() => Game.HubShown && Bootstrap.AccountGUID != linked));

            bool done = false;
            FaceBookController.Instance.Login(() => done = true);
            Assert.True(game.Until(() => done));
            Assert.False(PlayerPrefs.HasKey(FaceBookToken));
        }

        [Fact]
        public void GooglePlaySignInLinksOnlyASignedInPlayer()
        {
            using var game = new Game();
            game.EnterHub();
            // At start the silent and the interactive sign-in both failed: nothing linked.
            Assert.Equal(0, PlayerPrefs.GetInt(AchievementServiceAndroidImpl.KeyShouldAuthOnStart, -1));
            GooglePlayGamesButton button = OpenTab<OptionsGeneralDialogTab>(OpenOptions()).GetComponentInChildren<GooglePlayGamesButton>(true);
            button.Click();
            game.Run(0.3);
            Assert.False(PlayerPrefs.HasKey(GooglePlayToken));
            Assert.False(SocialController.Instance.IsAuthenticated());

            PlayGamesPlatform.TestSignIn("gpg-2002", "auth-code");
            button.Click();

            Assert.True(game.Until(() => PlayerPrefs.HasKey(GooglePlayToken)));
            Assert.True(SocialController.Instance.IsAuthenticated());
            Assert.Equal(1, PlayerPrefs.GetInt(AchievementServiceAndroidImpl.KeyShouldAuthOnStart));
            Assert.Equal("Sign out of Google Play Games", button.m_loginoutText.text);
        }

        [Fact]
        public void ShareWritesTheImageAndIsCountedInAnalytics()
        {
            using var game = new Game();
            game.EnterHub();
            string source = Path.Combine(Path.GetTempPath(), "ocean_share_" + System.Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(source, new Texture2D(2, 2).EncodeToPNG());
            try
            {
                SocialController.Instance.ShareImageAndText("title", "text", source);
            }
            finally
            {
                File.Delete(source);
            }

            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "shareimage.png")));
            Assert.Contains(Game.Bootstrap.ServiceManager.GetServiceAnalytics().TestGetLoggedEvents(), e => e.Name == "share_clicked");
        }

        [Fact]
        public void MatchFrameRateReachesTheSdksAnalytics()
        {
            using var game = new Game();
            game.EnterHub();

            // As the arena adds it for a match; the report goes out when the match ends.
            GameObject match = new GameObject("Arena");
            match.AddComponent<FPSAnalytics>();
            game.Run(1.5);
            Object.Destroy(match);
            game.Run(0.1);

            var fps = Game.Bootstrap.ServiceManager.GetServiceAnalytics().TestGetLoggedEvents().Single(e => e.Name == "fps");
            Assert.Equal(OceanHost.Scenes.Hub, fps.Parameters["map"]);
            Assert.InRange(int.Parse(fps.Parameters["average_fps"]), 1, 1000);
        }

        [Fact]
        public void HubDebugEntriesOpenTheItemCheatsOverTheHiddenConsoleAndTheMapSelector()
        {
            using var game = new Game();
            game.EnterHub();
            HubController hub = Object.FindObjectOfType<HubController>();
            Assert.True(Object.FindObjectOfType<DebugConsole>() != null);

            Assert.True(DebugMenu.Run("Cheat items"));
            Assert.True(hub.m_itemCheatPanel.activeSelf);
            Assert.True(Object.FindObjectOfType<DebugConsole>() == null);
            Assert.False(DebugFeatures.DebugConsoleVisible);
            DebugFeatures.ShowDebugConsole(true);
            Assert.True(Object.FindObjectOfType<DebugConsole>() != null);

            // The levels toggle starts on: the first run turns the selector off, the next on.
            Assert.True(DebugMenu.Run("Levels button"));
            Assert.True(DebugMenu.Run("Levels button"));
            Assert.True(hub.m_mapSelector.activeSelf);
            Assert.NotNull(hub.m_mapSelector.GetComponent<DebugMapList>());
        }

        [Fact]
        public void OptionsPersistThroughPlayerPrefsAndALanguageSwitchChangesTheTexts()
        {
            using var game = new Game();
            game.EnterHub();
            OptionsDialog options = OpenOptions();
            OptionsControlsDialogTab controls = OpenTab<OptionsControlsDialogTab>(options);
            Assert.False(controls.m_stickyThrottle.isOn);
            controls.StickyThrottleChanged(true);
            OptionsGeneralDialogTab general = OpenTab<OptionsGeneralDialogTab>(options);
            general.MusicValueChanged(0.25f);
            general.EffectsValueChanged(0f);
            game.Run(0.1);
            Assert.True(Fabric.FabricManager.Instance.GetComponentByName("Audio_SFX").Mute);
            TextLocalizer accountId = general.GetComponentInChildren<AccountID>(true).GetComponent<TextLocalizer>();
            Assert.Equal("Account ID: " + Bootstrap.AccountGUID, accountId.Text.text);
            accountId.GetComponent<AccountID>().CopyIDToClipboard();
            Assert.Equal(Bootstrap.AccountGUID, ClipboardTool.Contents);

            OptionsLanguageDialogTab language = OpenTab<OptionsLanguageDialogTab>(options);
            LanguageSelectionEntry german = language.m_root.GetComponentsInChildren<LanguageSelectionEntry>().Single(e => e.m_languageName.text == "Deutsch");
            german.OnPointerClick(null);
            Assert.Equal("de", Localization.Instance.Locale);
            OpenTab<OptionsGeneralDialogTab>(options);
            Assert.Equal("Konto-ID: " + Bootstrap.AccountGUID, accountId.Text.text);
            DialogManager.Instance.PopAllDialogs();

            // Read back from the file after a reboot: the audio is set from it at start, the tab
            // shows it, and the texts stay German.
            PlayerPrefs.FilePath = game.PrefsFile;
            AppController.Instance.Reboot();
            game.EnterHub();
            Assert.Equal(0.25f, Fabric.FabricManager.Instance.GetComponentByName("Audio_Music").Volume);
            Assert.True(Fabric.FabricManager.Instance.GetComponentByName("Audio_SFX").Mute);
            Assert.True(OpenTab<OptionsControlsDialogTab>(OpenOptions()).m_stickyThrottle.isOn);
            Assert.Equal("Hafen", Localization.Instance.Get("MAP_HUB"));
        }
    }
}

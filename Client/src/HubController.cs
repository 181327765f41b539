/*
 * Sets up the hub screen when it starts: it registers debug menu actions and toggles, hides guild
 * UI when the config turns guilds off, picks the menu music, starts three coroutines, and offers a
 * store dialog when a newer version has been flagged. OnEnable hides the map selector and
 * subscribes to a debug queue message, and OnDisable removes this object's debug entries and
 * realtime listeners. The voucher coroutine waits until both the map has been shown and
 * IAPController reports READY, then asks IAPController to report unclaimed vouchers to the server.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RTC = Ocean.MessageTypes;
using Ocean;

public class HubController : MonoBehaviour
{
    /// <summary>
    /// Panel opened by the "Cheat items" debug action, which first hides the debug console.
    /// </summary>
    public GameObject m_itemCheatPanel;

    public GameObject m_mapSelector;
    public GameObject m_IAPPopup;
    [Space]
    public GameObject[] m_guildInterfaceElements;
    private void Start()
    {
        DebugMenu.AddAction(this, "Cheat items", () =>
        {
            DebugFeatures.ShowDebugConsole(false);
            m_itemCheatPanel.SetActive(true);
        });

        DebugMenu.AddToggle(this, "Levels button", true, (bool enable) =>
        {
            m_mapSelector.SetActive(enable);
        });

        DebugMenu.AddToggle(this, "PlayerIndicators", true, (bool enable) =>
        {
            PlayerIndicators.Instance.gameObject.SetActive(enable);
        });

        // Guild elements are hidden only when the config flag is false; a null array and null
        // entries are both skipped.
        if (!StaticData.GetConfigBool("ENABLE_GUILDS") && m_guildInterfaceElements != null)
        {
            foreach (GameObject g in m_guildInterfaceElements)
            {
                if (g != null)
                {
                    g.SetActive(false);
                }
            }
        }

        if (AudioSettings.Instance != null)
        { 
            // The after-victory flag is one-shot: it is cleared once its music plays, so the next
            // hub entry falls back to the regular menu music.
            if (AudioSettings.Instance.m_playAfterVictoryMusicInHub)
            {
                AudioPlayerWrapper.PostEvent("music/menu_after_victory");
                AudioSettings.Instance.m_playAfterVictoryMusicInHub = false;
            }
            else 
            {
                AudioPlayerWrapper.PostEvent("music/menu");
            }
        }
		
		// The three coroutines run independently of each other, and Start does not wait for any of
		// them.
		StartCoroutine(ClaimVouchers());
        StartCoroutine(CoShowMainMenuPopup());   
		StartCoroutine(CoIAPEulaPopup());

        if(Bootstrap.NewVersionAvailable)
        {
            // The flag is cleared before the dialog is built, so the dialog appears once per time
            // the flag is set.
            Bootstrap.NewVersionAvailable = false;
            var d = ConfirmationDialog.Create();
            d.SetText("MI_NEW_VERSION_AVAILABLE");
            d.SetButtonText("MB_STORE");
            d.SetOk(() => {
                Application.OpenURL("market://details?id=com.cytavik.battlebay");
            });
            d.Show();
        }
    }

    private IEnumerator CoShowMainMenuPopup()
    {
        // The flag is read once; when it is true the loop never exits and checks for a cross promo
        // every second until the object is deactivated or destroyed.
        bool popupEnabled = StaticData.GetConfigBoolOrDefault("ENABLE_MAIN_MENU_POPUP", false);
        while (popupEnabled)
        {
            if (Ads.Instance.HaveCrossPromo)
            {
                Ads.Instance.WatchCrossPromo();
            }

            yield return new WaitForSeconds(1f);
        }
    }

    private IEnumerator CoIAPEulaPopup()
    {
        // Polls in 0.1 s steps while the tutorial runs, so the alert can only appear after it
        // ends.
        while (HubTutorial.IsTutorial)
        {
            yield return new WaitForSeconds(0.1f);
        }

        // The key is scoped per server environment and is written only in the alert's callback, so
        // if that callback never runs the alert appears again on the next hub start.
        if (!PlayerPrefs.HasKey(ServerEnvironment.GetKey("IAPWarningShowed")))
        {
            var IAPAlert = Instantiate(m_IAPPopup).GetComponent<AlertBox>();
            IAPAlert.MessageID = "ALERT_IAP_WARNING_ANDROID";
            IAPAlert.ShowAlert(() =>
            {
                PlayerPrefs.SetInt(ServerEnvironment.GetKey("IAPWarningShowed"), 1);
                PlayerPrefs.Save();
            });
        }
    }
	
	private IEnumerator ClaimVouchers()
	{
		// Polls every frame; if IAPController never reaches READY, for example after an init
		// failure, this loop never exits.
		while (!InstanceController.Instance.HasShowMapCalled || IAPController.Instance.State != IAPController.Status.READY)
		{
			yield return null;
		}
		if (IAPController.Instance.HasUnclaimedVouchers)
		{
            IAPController.Instance.InformServerAboutPurchase();
		}
	}

    private void OnEnable()
    {
        // The map selector starts hidden on every enable, whatever the debug toggle last set.
        m_mapSelector.SetActive(false);
        // Paired with RemoveListenersForTarget in OnDisable, so each enable adds exactly one
        // subscription.
        RealtimeConnection.AddListener<Ocean.Proto.DebugForceQueue>(DebugForceQueue);
    }

    private void DebugForceQueue(Ocean.Proto.DebugForceQueue msg)
    {
        MatchMakingView.Instance.GoToMatchmaking();
    }

    private void OnDisable()
    {
        // Start runs only once per component, so the debug entries removed here are not registered
        // again if the hub is re-enabled.
        DebugMenu.Remove(this, null);
        RealtimeConnection.RemoveListenersForTarget(this);
    }
}

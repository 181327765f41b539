using UnityEngine;
using System.Collections;
using System.Net;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using Object = UnityEngine.Object;
using Ocean.Data;
using Ocean.Proto;

public class AppController : SingletonPersistentBehaviour<AppController>
{
    public OceanEvent<LoadMap> OnLoadMapReceived = new OceanEvent<LoadMap>();
    /// <summary>
    /// Stays false until the first LoadMap has been handled, so the first load shows the loading
    /// screen in its early-load form.
    /// </summary>
    public bool AllowBootstrapComplete { get; private set; }//This is exclusivly used for the early load functionality to stop the loading screen from complete when it loads the map at the end
    public SessionEnded SessionEnded { get; private set; }
    public static int UdpFailure { get; private set; }

    private bool m_allowLoading = true;
    public bool AllowLoading { get { return m_allowLoading; } set { m_allowLoading = value; } } //When set to false, the load map will not take effect until it is set to return to true, which will trigger the scene change 
    private bool m_justGainedFocus = false;
    void Start()
    {
        RealtimeConnection.AddListener<LoadMap>(OnLoadMap);
        RealtimeConnection.AddListener<ChangeServer>(OnChangeServer);
        RealtimeConnection.AddListener<Ocean.Proto.Resources>(OnResources);
        RealtimeConnection.AddListener<Infamy>(OnInfamy);
        RealtimeConnection.AddListener<SessionEnded>(OnSessionEnded);
        SingletonPersistentBehaviour<RealtimeConnection>.Instance.ConnectionTimeout += Timeout;
    }

    void Update()
    {
        // Cleared every frame, so the flag only marks the frame in which focus returned; Timeout
        // reads it to reboot instead of showing the disconnected page.
        m_justGainedFocus = false;
        Ralriro.Application.Update();
    }

    public void Reboot()
    {
        StartCoroutine(CoReboot());
    }

    public void RebootImmediate()
    {
        // The root object we destroy is itself
        Object.Destroy(SingletonPersistentBehaviour<Bootstrap>.Instance.gameObject);
        // Restart from the very beginning
        SceneManager.LoadScene(0);
    }

    IEnumerator CoReboot()
    {
        // Wait one frame for any OS events to finish
        yield return new WaitForEndOfFrame();
        // The root object we destroy is itself
        Object.Destroy(SingletonPersistentBehaviour<Bootstrap>.Instance.gameObject);
        // Restart from the very beginning
        SceneManager.LoadScene(0);
    }

    void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            // Also set true in this frame only; Update clears it next frame.
            m_justGainedFocus = true;
        }
        if (focus)
        {
            LocalNotifications.CancelAll();
        }
        else
        {
            // Leaving the app drops any pending matchmaking, and notifications are scheduled only
            // once a map has been shown.
            RealtimeConnection.Send<CancelMatchmaking>(null);
            if (InstanceController.Instance != null && InstanceController.Instance.HasShowMapCalled)
            {
                LocalNotifications.ScheduleAll();
            }
        }
    }

    void OnApplicationQuit()
    {
        RealtimeConnection.Send<Quit>(null);
    }

    void OnChangeServer(ChangeServer msg)
    {
        // The server tells the client where to reconnect, passing session credentials and
        // endpoint.
        SingletonPersistentBehaviour<RealtimeConnection>.Instance.Connect(msg.session_id, msg.client_secret, msg.server_secret, new IPEndPoint(msg.server_ip, (int)msg.server_port), true);
    }

    void OnLoadMap(LoadMap msg)
    {
        StartCoroutine(CoOnLoadMap(msg));
    }
    private IEnumerator CoOnLoadMap(LoadMap msg)
    {
        // Listeners are told before loading so they can clear AllowLoading and hold the scene
        // change.
        OnLoadMapReceived.Invoke(msg);
        // This LoadMap message can heavily win a bunch of races in early load that may not be resolved
        // successfully. So before continuing we allow ourselves to wait until all relevant listeners
        // have done their check-in, then we will do the scene load/etc.
        while(!AllowLoading)
        {
            yield return null;
        }
        // This is helping ensure early load doesn't instantiate a scene with objects we don't care about
        if (StaticData.Maps.Data.Single(r => r.ID == msg.map_id).FileName != SceneManager.GetActiveScene().name)
        {
            SingletonPersistentBehaviour<Bootstrap>.Instance.ClearDisabledObjects();
            LoadingScreen.Show(!AllowBootstrapComplete, msg);
        }
        else
        {
            // Already in the right scene, so only the current map is updated without reloading.
            InstanceController.CurrentMap = msg;
        }
        AllowBootstrapComplete = true;
    }

    void OnResources(Ocean.Proto.Resources msg)
    {
        for (int i = 0; i < msg.types.Count; ++i)
        {
            OceanResources.Set(msg.types[i], msg.values[i]);
        }
    }

    void OnInfamy(Infamy msg)
    {
        Captain.Infamy = msg.value;
    }

    void OnSessionEnded(SessionEnded msg)
    {
        switch (msg.reason)
        {
            case SessionEnded.Reason.Ended:
                break;

            case SessionEnded.Reason.Reboot:
                Reboot();
                break;

            case SessionEnded.Reason.Kick:
            case SessionEnded.Reason.Ban:
            case SessionEnded.Reason.Shutdown:
                // Stored so the Disconnected scene can show the kick, ban or shutdown reason;
                // Timeout clears it to null.
                SessionEnded = msg;
                SceneManager.LoadScene("Disconnected");
                break;
        }
    }
    void Timeout(bool hasReceivedUdpPackets)
    {
        // Do not spawn multiple dialogs
        if (SingletonBehaviour<DisconnectedDialog>.Instance != null)
        {
            return;
        }
        // If the timeout appears while we have just refocused the window, simply reboots as expected
        if (m_justGainedFocus)
        {
            Reboot();
            return;
        }
        // Go to disconnected page
        SessionEnded = null;
        if (hasReceivedUdpPackets)
        {
            // Counts consecutive timeouts with no UDP traffic received; any timeout that did
            // receive UDP resets it.
            UdpFailure = 0;
        }
        else
        {
            ++UdpFailure;
        }
        SceneManager.LoadScene("Disconnected");
    }
}

/*
 * Wraps a social game service for authentication, achievement and leaderboard screens and progress
 * reports, and shares an image with text through an Android send intent. When AwakeBase returns
 * true, Awake picks the Android service, sets a share file path under persistent data and deletes
 * any leftover share file; Start then tries to authenticate. Progress and unlock reports are
 * dropped unless the service is already authenticated. ShareImageAndText loads an image from a URL
 * or a local path, writes it as PNG to the share file and starts the intent with subject, title,
 * text and, if the file exists, the file stream.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

public class SocialController : SingletonPersistentBehaviour<SocialController> {

    [HideInInspector]
    public HatchData m_replacedHatchData;

    public string ShareMessage = "http://studio.example/battlebay";

    public string ShareImagePath = "loading/shareimage.jpg";

    private string m_shareFilePath;
    
    #region Social Interface

    private ISocialGameService m_service;
    #endregion

    #region MonoBehaviour interface

    protected void Awake() {
        if (AwakeBase()) {
            // The same PNG is overwritten on each share and removed on the next Awake.
            m_shareFilePath = Application.persistentDataPath + "/shareimage.png";
            Debug.Log("[SocialController] Using the Android implementation");
            m_service = new AchievementServiceAndroidImpl();

            // remove previous share file if it is there
            if ( File.Exists( m_shareFilePath ) ) {
                File.Delete(m_shareFilePath);
            }
        }
    }

    void Start() {
        Authenticate();
    }

    #endregion
    #region Service Delegation
    public void Authenticate(System.Action callback = null) {
        // Does nothing when already authenticated, so callback runs only when an attempt is made.
        if (!m_service.IsAuthenticated) {
        m_service.Authenticate(delegate(bool success) {
                // callback runs whether or not authentication succeeded.
                if (callback != null)
                    callback();
            Debug.Log("[SocialController] Authenticate result=" + success);
        });
    }
    }


    public bool IsAuthenticated()
    {
        return m_service.IsAuthenticated;
    }

    public void Logout() {
        m_service.Logout();
    }

    public void ShowAchievementUI() {
        m_service.ShowAchievementUI();
    }

    public void ShowLeaderboardUI() {
        m_service.ShowLeaderboardUI();
    }

    public void ReportProgress(uint id, uint tier, ulong completedAmount) {
        if (m_service.IsAuthenticated) {
            // The result of the report is ignored.
            m_service.ReportProgress(id, tier, completedAmount, delegate(bool success) { if (success) { } });
        }
    }

    public void ReportUnlocked(uint id, uint tier) {
        if (m_service.IsAuthenticated) {
            m_service.ReportUnlocked(id, tier, delegate(bool success) { });
        }
    }
    #endregion


    #region Platform specific functionality
    
    public void ShareImageAndText(string title, string sharingMessageText, string sourceImagePath) {
        // prepare the shared file from its source location
        Texture2D tex = new Texture2D(2, 2);
        // Anything containing :// is fetched with WWW; anything else is read from the file system.
        if (sourceImagePath.Contains("://")) {
            // The loop spins without yielding, so this call returns only after the download is
            // done.
            using (WWW www = new WWW(sourceImagePath)) {
                // wait until loading is done
                while (!www.isDone) {
                }
                // get texture
                www.LoadImageIntoTexture(tex);
            }
        } else {
            tex.LoadImage(System.IO.File.ReadAllBytes(sourceImagePath), false);
        }
        // Whatever format was loaded is re-encoded as PNG to match the share file's name.
        byte[] bytes = tex.EncodeToPNG();
        File.WriteAllBytes(m_shareFilePath, bytes);

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // The intent's setters return the intent itself, hence Call<AndroidJavaObject>.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "image/*");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), title);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), title);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), sharingMessageText);
        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        AndroidJavaClass fileClass = new AndroidJavaClass("java.io.File");
        AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", m_shareFilePath);
        // Builds a file URI for the share file; the stream extra is attached only if the file
        // exists.
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("fromFile", fileObject);
        string path = uriObject.Call<string>("getPath");
        bool isExist = fileObject.Call<bool>("exists");
        Debug.Log("File exist : " + isExist + ": " + m_shareFilePath);
        if (isExist) {
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
        }

        AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // The send intent is started from Unity's current activity.
        AndroidJavaObject unityActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");

        unityActivity.Call("startActivity", intentObject);

        // Logs share_clicked with no extra parameters once the intent has been started.
        Bootstrap.Instance.LogAnalytics("share_clicked", new Dictionary<string,string>());

    }
    #endregion

}

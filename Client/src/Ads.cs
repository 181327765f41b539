using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's ads over the session's ads service: a rewarded video after battles, a video that
/// refreshes the shop for free and a cross-promotion. Each is a placement of the service, which
/// reports the placement's state and, for videos, whether the reward was granted. A placement is
/// only watchable once the service has reported it ready; a video is fetched again once it
/// closes, the cross-promotion only once.
/// </summary>
public class Ads : SingletonPersistentBehaviour<Ads>
{
    public delegate void AdWatched();
    public delegate void AdHidden();

    public const string VideoRewardPlacement = "video_reward";
    public const string ShopHurryPlacement = "shop_hurry";
    public const string CrossPromoPlacement = "cross_promo";

    readonly Dictionary<string, Ralriro.Ads.State> m_states = new Dictionary<string, Ralriro.Ads.State>();
    Ralriro.ServiceAds m_service;

    // The placement on screen and its callbacks; only one ad shows at a time.
    string m_showing;
    AdWatched m_onWatched;
    AdHidden m_onHidden;

    void Start()
    {
        m_service = SingletonPersistentBehaviour<Bootstrap>.Instance.ServiceManager.GetServiceAds();
        m_service.SetHandlers(new Ralriro.ServiceAds.StateChangedHandler(OnStateChanged), new Ralriro.ServiceAds.RewardResultHandler(OnRewardResult));
        m_service.Load(VideoRewardPlacement);
        m_service.Load(ShopHurryPlacement);
        m_service.Load(CrossPromoPlacement);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (m_service != null)
        {
            m_service.Dispose();
        }
    }

    public bool HaveVideoReward
    {
        get { return IsReady(VideoRewardPlacement); }
    }

    public bool HaveShopHurry
    {
        get { return IsReady(ShopHurryPlacement); }
    }

    public bool HaveCrossPromo
    {
        get { return IsReady(CrossPromoPlacement); }
    }

    /// <summary>
    /// onWatched runs when the reward is granted, onHidden when the ad closes; if no video is
    /// ready, only onHidden runs.
    /// </summary>
    public void WatchVideoReward(AdWatched onWatched, AdHidden onHidden)
    {
        Watch(VideoRewardPlacement, onWatched, onHidden);
    }

    public void WatchShopHurry(AdWatched onWatched, AdHidden onHidden)
    {
        Watch(ShopHurryPlacement, onWatched, onHidden);
    }

    public void WatchCrossPromo()
    {
        Watch(CrossPromoPlacement, null, null);
    }

    bool IsReady(string placement)
    {
        Ralriro.Ads.State state;
        return m_showing == null && m_states.TryGetValue(placement, out state) && state == Ralriro.Ads.State.Ready;
    }

    void Watch(string placement, AdWatched onWatched, AdHidden onHidden)
    {
        if (!IsReady(placement))
        {
            if (onHidden != null)
            {
                onHidden();
            }
            return;
        }

        m_showing = placement;
        m_onWatched = onWatched;
        m_onHidden = onHidden;
        m_states[placement] = Ralriro.Ads.State.Showing;
        m_service.Show(placement);
    }

    /// <summary>
    /// The service's state report for a placement (ServiceAds.StateChangedHandler). Closing or
    /// failing ends the ad on screen.
    /// </summary>
    public void OnStateChanged(string placement, Ralriro.Ads.State state)
    {
        m_states[placement] = state;

        if (placement == m_showing && (state == Ralriro.Ads.State.Closed || state == Ralriro.Ads.State.Failed))
        {
            if (placement != CrossPromoPlacement)
            {
                m_service.Load(placement);
            }
            var onHidden = m_onHidden;
            m_showing = null;
            m_onWatched = null;
            m_onHidden = null;
            if (onHidden != null)
            {
                onHidden();
            }
        }
    }

    /// <summary>
    /// The service's reward report for a video (ServiceAds.RewardResultHandler). Only a granted
    /// reward for the ad on screen counts as watched, once.
    /// </summary>
    public void OnRewardResult(string placement, Ralriro.Ads.RewardResult result, string voucherId)
    {
        if (placement != m_showing || result != Ralriro.Ads.RewardResult.Granted)
        {
            return;
        }

        var onWatched = m_onWatched;
        m_onWatched = null;
        if (onWatched != null)
        {
            onWatched();
        }
    }
}

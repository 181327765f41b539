/*
 * Tracks time-limited offer bundles announced by the server in a static list and raises events as
 * offers appear and expire. Start registers for OfferBundleAvailable, waits for the map and for
 * IAP initialisation, shows the first unseen offer and announces all stored offers, then marks
 * announcing as done so later new offers are announced as they arrive. Each offer gets a coroutine
 * that waits until its expiration frame and removes it unless its time changed or it is already
 * gone.
 */
using static RTC;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class OfferController : SingletonBehaviour<OfferController>
{
    public delegate void OfferCreatedAction(Offer offer);
    public static event OfferCreatedAction OnOfferCreated;
    public delegate void OfferExpiredAction(Offer offer);
    public static event OfferExpiredAction OnOfferExpired;

    public class Offer
    {
        public uint OfferBundleID;
        public uint ExpirationTime;
        public bool Seen;
    }

    /// <summary>
    /// Static, so offers outlive this component; the first entry is the one ShopOffer returns.
    /// </summary>
    public static List<Offer> sm_offers;

    /// <summary>
    /// False until Start's first pass ends; CreateOffer announces new offers only after that.
    /// </summary>
    bool m_offersAnnounced;

    public Offer ShopOffer
    {
        get
        {
            return (sm_offers == null || sm_offers.Count == 0)
                    ? null
                    : sm_offers[0];
        }
    }

    public bool ShouldShowOffer
    {
        get
        {
            return (SingletonPersistentBehaviour<IAPController>.Instance.State == IAPController.Status.READY
                 && ShopOffer != null);
        }
    }

    IEnumerator Start()
    {
        RealtimeConnection.AddListener<Ocean.Proto.OfferBundleAvailable>(OfferBundleAvailable);

        // Requires InstanceController.Instance to be set when Start runs.
        while (!SingletonBehaviour<InstanceController>.Instance.HasShowMapCalled)
            yield return null;

        if (ShopOffer != null)
        {
            while (SingletonPersistentBehaviour<IAPController>.Instance.State == IAPController.Status.INITIALIZING)
                yield return null;
        
            if (SingletonPersistentBehaviour<IAPController>.Instance.State == IAPController.Status.READY)
            {
                if (!ShopOffer.Seen)
                    OfferDialog.Create(ShopOffer).Show();

                for (var i = 0; i < sm_offers.Count; ++i)
                    if (OnOfferCreated != null)
                        OnOfferCreated(sm_offers[i]);
            }
        }
        // Set on every path, including no offer or IAP not ready, so later offers are announced
        // one by one.
        m_offersAnnounced = true;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    void OfferBundleAvailable(Ocean.Proto.OfferBundleAvailable msg)
    {
        // Single requires exactly one bundle row with this IAP id.
        var row = StaticData.OfferBundles.Data.Single(r => r.IAPID == msg.iap_id);
        CreateOffer(row.ID, msg.expiration_time);
    }


    void CreateOffer(uint offerBundleID, uint expirationTime)
    {
        if (sm_offers == null)
            sm_offers = new List<Offer>();

        var offer = sm_offers.SingleOrDefault(x => x.OfferBundleID == offerBundleID);
        var isNew = offer == null;
        if (offer == null)
        {
            offer = new Offer();
            offer.OfferBundleID = offerBundleID;
            sm_offers.Add(offer);
        }
        offer.ExpirationTime = expirationTime;
        // Only a newly added offer is announced, and only after Start's pass while ShouldShowOffer
        // holds; a repeated id just updates the expiration time.
        if (isNew && m_offersAnnounced && ShouldShowOffer && OnOfferCreated != null)
            OnOfferCreated(offer);
        // An earlier wait for the same offer ends without expiring it, so a repeated bundle id
        // expires the offer once, at the latest time.
        StartCoroutine(ExpireWhenNeeded(offer));
    }

    public void ExpireOffer(OfferController.Offer offer)
    {
        // Stops the waits of every offer, not just this one, and then restarts waits for those
        // still listed.
        StopAllCoroutines();

        OfferExpired(offer);

        // Kick off expiry waits for all of the remaining offers
        for (var i = 0; i < sm_offers.Count; ++i)
            StartCoroutine(ExpireWhenNeeded(sm_offers[i]));
    }

    void OfferExpired(Offer offer)
    {
		sm_offers.Remove(offer);
        if (OnOfferExpired != null)
            OnOfferExpired(offer);
    }

    IEnumerator ExpireWhenNeeded(Offer offer)
    {
        uint expirationTime = offer.ExpirationTime;
        // The wait is the gap in seconds between the expiration frame and the current frame; a
        // time already past gives zero or less.
        float timeToWait = SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(offer.ExpirationTime).Time - SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Time;
        yield return new WaitForSeconds(timeToWait);

        // Comparing with the captured time lets a re-sent offer end older waits, and the Contains
        // check skips offers already removed.
        if (offer.ExpirationTime != expirationTime || !sm_offers.Contains(offer))
            yield break;

        OfferExpired(offer);
    }

	/// <summary>
	/// Empties the list without raising OnOfferExpired; any waits still running end at their
	/// Contains check.
	/// </summary>
	public static void ClearOffers()
	{
		if(sm_offers != null)
		{
			sm_offers.Clear();
		}
	}
}

/*
 * Drives in-app purchases through a payment object and reports their progress to the realtime
 * server. Start waits for the bootstrap to finish, subscribes to the server's purchase-succeeded
 * message, and then initializes payment. State becomes READY only after both init and the wallet
 * fetch succeed, and any error returns it to UNINITIALISED. Buy starts a purchase, and all
 * purchase callbacks funnel into OnProgress, which maps the store status to PurchaseState and to
 * an IAPProgress message. Successful or restored purchases go through InformServerAboutPurchase,
 * which sets RT_PROCESSING; the server's reply then moves the state to RT_COMPLETE.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using RTC = Ocean.MessageTypes;

public class IAPController : SingletonPersistentBehaviour<IAPController>
{
    /// <summary>
    /// Null until Initialize runs with a session; disposed in OnDestroy.
    /// </summary>
    private Ralriro.Payment m_payment;

    /// <summary>
    /// Defaults to UNINITIALISED, the first enum member, until Initialize runs.
    /// </summary>
    public Status State { get; set; }
    public PurchaseStatus PurchaseState { get; set; }

    /// <summary>
    /// Set from the wallet's voucher count when the fetch succeeds, then read by the hub before it
    /// claims vouchers.
    /// </summary>
    public bool HasUnclaimedVouchers { get; set; }

    public enum Status
    {
        UNINITIALISED,
        INITIALIZING,
        READY
    }

    public enum PurchaseStatus
    {
        IDLE,
        DISABLED,
        PROCESSING,
        CANCELLED,
        SUCCEEDED,
        WAITING,
        PENDING,
        FAILED,
        RT_PROCESSING,
        RT_COMPLETE
    }

    private IEnumerator Start()
    {
        // Waits each frame for the bootstrap to finish, because Initialize reads
        // Bootstrap.Instance.Session.
        while (Bootstrap.Instance.Status != Bootstrap.State.DONE)
        {
            yield return null;
        }

        RealtimeConnection.AddListener<Ocean.Proto.InAppPurchaseSucceeded>(OnInAppPurchaseSucceeded);

        Initialize();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        RealtimeConnection.RemoveListenersForTarget(this);

        if (m_payment != null)
        {
            m_payment.Dispose();
        }
    }

    private void Initialize()
    {
        // Without a session, nothing is created and State stays at its previous value.
        if (Bootstrap.Instance.Session == null)
        {
            return;
        }

        State = Status.INITIALIZING;
        m_payment = new Ralriro.Payment(Bootstrap.Instance.Session, Ralriro.Payment.CatalogBackend.FlightdeckcatalogBackend);

        // A non-none result here is an immediate failure. Otherwise the outcome arrives later
        // through OnInitSuccess or OnInitError, and OnProgress is kept for purchase updates.
        Ralriro.Payment.ErrorCode initError = m_payment.Initialize(OnInitSuccess, OnInitError, OnProgress);
        if (initError != Ralriro.Payment.ErrorCode.ERROR_NONE)
        {
            Debug.LogError("Payment Initialize failed with error: " + initError);
            State = Status.UNINITIALISED;
        }
    }

    public List<Ralriro.Payment.Product> GetCatalog()
    {
        return m_payment.GetCatalog();
    }

    public Ralriro.Payment.Product GetProduct(int context, int placement, out IAPRow data)
    {
        // Takes the first row whose Context and Placement both match, then the catalog product
        // whose id parses to that row's ID. For example, row ID 12 matches id "12", and also
        // "012", which parses to 12. Non-numeric ids are skipped. If there is no product, the
        // method returns null, but data still holds the row.
        data = StaticData.IAPs.Data.Where(r => r.Context == context && r.Placement == placement).FirstOrDefault();
        if (data != null)
        {
            var catalog = m_payment.GetCatalog();
            for (int i = 0; i < catalog.Count; ++i)
            {
                int id;
                if (Int32.TryParse(catalog[i].GetId(), out id) && id == data.ID)
                {
                    return catalog[i];
                }
            }
        }
        return null;
    }

    public Ralriro.Payment.Product GetProduct(int iapId, out IAPRow data)
    {
        // Looks up the row by ID and then uses the same numeric catalog matching as the
        // context/placement overload.
        data = Extensions.SingleOrDefault<IAPRow>(StaticData.IAPs.Data, r => r.ID == iapId);
        if (data != null)
        {
            var catalog = m_payment.GetCatalog();
            for (int i = 0; i < catalog.Count; ++i)
            {
                int id;
                if (Int32.TryParse(catalog[i].GetId(), out id) && id == data.ID)
                {
                    return catalog[i];
                }
            }
        }
        return null;
    }

    public bool IsEnabled()
    {
        return m_payment.IsEnabled();
    }

    public void Buy(Ralriro.Payment.Product product)
    {
        // The in-progress message goes out before the READY check, so the server receives it even
        // when the purchase is refused.
        RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_IN_PROGRESS });

        if (State != Status.READY)
        {
            Debug.LogError("Buy called before IAPController was in READY state");
            // Reports DISABLED when payment itself is off and FAILED otherwise; the same split
            // recurs after a start error and a store failure.
            PurchaseState = m_payment.IsEnabled() ? PurchaseStatus.FAILED : PurchaseStatus.DISABLED;
            return;
        }

        PurchaseState = PurchaseStatus.PROCESSING;

        // A non-none result means the request never started. Otherwise both callbacks forward to
        // OnProgress, which sets the final PurchaseState.
        Ralriro.Payment.ErrorCode purchaseError = m_payment.PurchaseProduct(product, OnPurchaseSuccess, OnPurchaseError);
        if (purchaseError != Ralriro.Payment.ErrorCode.ERROR_NONE)
        {
            PurchaseState = m_payment.IsEnabled() ? PurchaseStatus.FAILED : PurchaseStatus.DISABLED;
        }
    }

    private void OnInitSuccess(string providerName)
    {
        Debug.Log("OnInitSuccess, providerName: " + providerName);

        // The wallet fetch is the second init step; READY is set only in its success callback.
        Ralriro.Payment.ErrorCode fetchError = m_payment.FetchWallet(OnFetchWalletSuccess, OnFetchWalletError);
        if (fetchError != Ralriro.Payment.ErrorCode.ERROR_NONE)
        {
            Debug.LogError("Payment FetchWallet failed with error: " + fetchError);
            State = Status.UNINITIALISED;
        }
    }

    private void OnInitError(Ralriro.Payment.ErrorCode status, string errorMessage)
    {
        Debug.Log("OnInitError, status: " + status + " errorMessage: " + errorMessage);
        State = Status.UNINITIALISED;
    }

    private void OnFetchWalletSuccess(string providerName)
    {
        Debug.Log("OnFetchWalletSuccess, providerName: " + providerName);
        // Any voucher left in the wallet marks unclaimed purchases for the hub to report.
        HasUnclaimedVouchers = m_payment.GetVouchers().Count > 0;
        State = Status.READY;
    }

    private void OnFetchWalletError(Ralriro.Payment.ErrorCode status, string errorMessage)
    {
        Debug.Log("OnFetchWalletError, status: " + status + " errorMessage: " + errorMessage);
        State = Status.UNINITIALISED;
    }

    private void OnProgress(Ralriro.Payment.Info purchase)
    {
        Debug.Log("OnProgress, status: " + purchase.GetStatus());

        // Ignores status updates until the payment layer reports that it is initialized.
        if (!m_payment.IsInitialized())
        {
            return;
        }

        switch (purchase.GetStatus())
        {
            case Ralriro.Payment.Info.PurchaseStatus.PurchaseSucceeded:
                {
                    RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_PURCHASE_SUCCEEDED });
                    // InformServerAboutPurchase overwrites PurchaseState with RT_PROCESSING, so a
                    // success never settles on SUCCEEDED here.
                    InformServerAboutPurchase();
                }
                break;
            case Ralriro.Payment.Info.PurchaseStatus.PurchaseFailed:
                {
                    RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_PURCHASE_FAILED });
                    PurchaseState = m_payment.IsEnabled() ?
                        PurchaseStatus.FAILED : PurchaseStatus.DISABLED;
                }
                break;
            case Ralriro.Payment.Info.PurchaseStatus.PurchaseCanceled:
                {
                    RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_PURCHASE_CANCELLED });
                    PurchaseState = PurchaseStatus.CANCELLED;
                }
                break;
            case Ralriro.Payment.Info.PurchaseStatus.PurchasePending:
                {
                    RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_PURCHASE_PENDING });
                    PurchaseState = PurchaseStatus.PENDING;
                }
                break;
            case Ralriro.Payment.Info.PurchaseStatus.PurchaseRestored:
                {
                    // A restored purchase is reported to the server before the progress message
                    // goes out, and PurchaseState ends at RT_PROCESSING.
                    InformServerAboutPurchase();
                    RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_PURCHASE_RESTORED });
                }
                break;
            case Ralriro.Payment.Info.PurchaseStatus.PurchaseWaiting:
                {
                    PurchaseState = PurchaseStatus.WAITING;
                    RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_IN_PROGRESS });
                }
                break;
            // Any status not listed above is treated as a cancellation but reported to the server
            // as a timeout.
            default:
                {
                    PurchaseState = PurchaseStatus.CANCELLED;
                    RealtimeConnection.Send(new Ocean.Proto.IAPProgress { status = Ocean.Proto.IAPProgress.Status.STATUS_PURCHASE_TIMEOUT });
                }
                break;
        }
    }

    private void OnPurchaseSuccess(Ralriro.Payment.Info purchase)
    {
        Debug.Log("OnPurchaseSuccess, status: " + purchase.GetStatus());

        OnProgress(purchase);
    }

    private void OnPurchaseError(Ralriro.Payment.ErrorCode status, Ralriro.Payment.Info purchase)
    {
        Debug.Log("OnPurchaseError, status: " + purchase.GetStatus());

        OnProgress(purchase);
    }

    private void OnRestoreSuccess(string providerName)
    {
        Debug.Log("OnRestoreSuccess, providerName: " + providerName);

        InformServerAboutPurchase();
    }

    private void OnRestoreError(Ralriro.Payment.ErrorCode status, string errorMessage)
    {
        Debug.Log("OnRestoreError, status: " + status + " errorMessage: " + errorMessage);
    }

    private void OnInAppPurchaseSucceeded(Ocean.Proto.InAppPurchaseSucceeded msg)
    {
        // Server confirmation is the last step: it plays the completion sound and sets
        // RT_COMPLETE.
        AudioPlayerWrapper.PostEvent(AudioSettings.Instance.IAPDoneEvent);
        PurchaseState = PurchaseStatus.RT_COMPLETE;
    }

	public void InformServerAboutPurchase()
	{
		// Stays RT_PROCESSING until the server's InAppPurchaseSucceeded message arrives.
		PurchaseState = PurchaseStatus.RT_PROCESSING;
		Ocean.Proto.InAppPurchase purchase = new Ocean.Proto.InAppPurchase();

		// A provider name outside these three cases leaves the provider field unassigned before
		// the message is sent.
		switch (m_payment.GetProviderName())
		{
			case "Simulator":
				purchase.provider = Ocean.Proto.InAppPurchase.Provider.PROVIDER_PC;
				break;
			case "iOSStore":
				purchase.provider = Ocean.Proto.InAppPurchase.Provider.PROVIDER_APPLE;
				break;
			case "GooglePlay":
				purchase.provider = Ocean.Proto.InAppPurchase.Provider.PROVIDER_GOOGLE;
				break;
		}

		RealtimeConnection.Send(purchase);
	}
}

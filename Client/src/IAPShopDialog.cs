/*
 * Runs the in-app purchase shop dialog. When the dialog is enabled it waits for IAPController to
 * leave INITIALIZING, then either fills the placements with products or shows a failure text. Buy
 * locks the placements and starts a coroutine that follows IAPController.PurchaseState until the
 * purchase ends. That coroutine reports failed, disabled, pending or waiting outcomes in a
 * confirmation dialog, or calls BuySuccessful once the purchase completes. m_purchaseOngoing is
 * shared between the purchase and preparation paths, so reopening the shop during a purchase keeps
 * the loading indicator visible.
 */
using Ocean.Proto;
using static Ralriro.Payment;
using System.Collections;
using UnityEngine;

public class IAPShopDialog : Dialog
{
	public GameObject m_loadingIndicator;
	public TextLocalizer m_status;

	public CanvasGroup m_placementsRoot;
	public IAPPlacement[] m_placements;

	/// <summary>
	/// Set for the whole span of CoWaitBuyResult and read by PrepareSuccess to decide whether the
	/// loading indicator stays on.
	/// </summary>
	private bool m_purchaseOngoing;

	public bool PurchaseOngoing
	{
		get
		{
			return m_purchaseOngoing;
		}
	}

	public static IAPShopDialog Create()
	{
		return GetInstance<IAPShopDialog>(SingletonBehaviour<DialogAssets>.Instance.IAPShopDialog);
	}

	public virtual void OnEnable()
	{
		StartCoroutine(Prepare());
	}

	private IEnumerator Prepare()
	{
		m_loadingIndicator.SetActive(true);
		m_status.gameObject.SetActive(true);
		m_status.TextID = "MI_IAP_FETCHING_CATALOG";
		// Polls once per frame; any state other than INITIALIZING ends the wait, and only READY
		// counts as success.
		while (SingletonPersistentBehaviour<IAPController>.Instance.State == IAPController.Status.INITIALIZING)
		{
			yield return null;
		}

		if (SingletonPersistentBehaviour<IAPController>.Instance.State == IAPController.Status.READY)
		{
			PrepareSuccess();
		}
		else
		{
			PrepareError();
		}
	}

	private void PrepareDisabled()
	{
		m_status.TextID = "MI_IAP_DISABLED";
		m_status.gameObject.SetActive(true);
		m_loadingIndicator.SetActive(false);
	}

	private void PrepareError()
	{
		m_status.TextID = "MI_IAP_FETCHING_CATALOG_FAILED";
		m_status.gameObject.SetActive(true);
		m_loadingIndicator.SetActive(false);
	}

	private void PrepareSuccess()
	{
		PreparePlacements();

		m_status.gameObject.SetActive(false);
		// Stays visible if a purchase started before the dialog was re-enabled.
		m_loadingIndicator.SetActive(m_purchaseOngoing);
		m_placementsRoot.gameObject.SetActive(true);
	}

	protected virtual void PreparePlacements()
	{
		for (int i = 0; i < m_placements.Length; i++)
		{
			IAPRow row;
			// Placement i asks for product number i + 1, so the first placement maps to 1; the row
			// is returned through the out parameter.
			Product prod = SingletonPersistentBehaviour<IAPController>.Instance.GetProduct(0, i + 1, out row);
			(m_placements[i] as IAPItem).Prepare(row, prod, this);
		}
	}

	public void Buy(Product product)
	{
		UIUtils.SetInteractable(m_placementsRoot, false);
		// The coroutine is hosted by the IAPController rather than by this dialog, so it keeps
		// running if this dialog's object is deactivated.
		SingletonPersistentBehaviour<IAPController>.Instance.StartCoroutine(CoWaitBuyResult(product));
	}

	private IEnumerator CoWaitBuyResult(Product product)
	{
		m_purchaseOngoing = true;
		m_loadingIndicator.SetActive(true);
		SingletonPersistentBehaviour<IAPController>.Instance.Buy(product);

		// PROCESSING is awaited first; the remaining checks then sort the final state.
		while (SingletonPersistentBehaviour<IAPController>.Instance.PurchaseState == IAPController.PurchaseStatus.PROCESSING)
		{
			yield return null;
		}

		if (SingletonPersistentBehaviour<IAPController>.Instance.PurchaseState == IAPController.PurchaseStatus.FAILED)
		{
			PreparePurchaseResult("MI_IAP_PURCHASE_FAILED");
		}
		else if (SingletonPersistentBehaviour<IAPController>.Instance.PurchaseState == IAPController.PurchaseStatus.DISABLED)
		{
			PreparePurchaseResult("MI_IAP_DISABLED");
		}
		else if (SingletonPersistentBehaviour<IAPController>.Instance.PurchaseState == IAPController.PurchaseStatus.PENDING)
		{
			PreparePurchaseResult("MI_IAP_PURCHASE_PENDING");
		}
		else if (SingletonPersistentBehaviour<IAPController>.Instance.PurchaseState == IAPController.PurchaseStatus.WAITING)
		{
			PreparePurchaseResult("MI_IAP_PURCHASE_WAITING");
		}
		else
		{
			// Only states outside the four error cases reach this branch, where a second
			// RT_PROCESSING phase is awaited before the result is known.
			while (SingletonPersistentBehaviour<IAPController>.Instance.PurchaseState == IAPController.PurchaseStatus.RT_PROCESSING)
			{
				yield return null;
			}

			// If the missing-resources dialog is present, this dialog pops itself.
			if (SingletonBehaviour<DialogManager>.Instance.HasDialog(SingletonBehaviour<DialogAssets>.Instance.BuyMissingResourcesDialog))
			{
				Pop();
			}

			// BuySuccessful runs only for RT_COMPLETE; any other state that ends here just unlocks
			// the UI silently.
			if (SingletonPersistentBehaviour<IAPController>.Instance.PurchaseState == IAPController.PurchaseStatus.RT_COMPLETE)
			{
				BuySuccessful();
			}
		}

		// Every path ends here, clearing the flag and the indicator and making the placements
		// interactive again.
		m_purchaseOngoing = false;
		m_loadingIndicator.SetActive(false);
		UIUtils.SetInteractable(m_placementsRoot, true);
	}

	protected virtual void BuySuccessful()
	{}

	private void PreparePurchaseResult(string result)
	{
		ConfirmationDialog dialog = ConfirmationDialog.Create();
		dialog.SetText(result);
		dialog.SetButtonText("MB_OK");
		dialog.SetOk(delegate()
		{
			SingletonBehaviour<DialogManager>.Instance.CloseCurrent();
		});
		dialog.Show();
	}
}

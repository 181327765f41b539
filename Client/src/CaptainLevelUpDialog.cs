/*
 * Shows the captain's current level together with the reward bundle tied to that level: one price
 * label per resource the bundle grants and one item icon per bundle item. Create fetches the
 * dialog instance and fills it through Prepare. Prepare clears both containers first, so a reused
 * instance never keeps labels or icons from an earlier call. While the dialog is enabled the top
 * bar is hidden, and its earlier active state comes back on disable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using OceanResource = Ocean.Data.ResourceType.Type;

public class CaptainLevelUpDialog : Dialog
{
	public GameObject m_topbar;

	public Text m_level;

	public Transform m_resources;

	public Transform m_items;

	public GameObject m_priceLabelPrefab;

	/// <summary>
	/// Top bar state saved in OnEnable and restored in OnDisable, so a bar that was already hidden
	/// stays hidden.
	/// </summary>
	private bool m_oldTopbarStatus;

	public static CaptainLevelUpDialog Create()
	{
		CaptainLevelUpDialog instance = GetInstance<CaptainLevelUpDialog>(SingletonBehaviour<DialogAssets>.Instance.CaptainLevelUpDialog);
		instance.Prepare();
		return instance;
	}

	private void OnEnable()
	{
		m_oldTopbarStatus = m_topbar.activeSelf;
		m_topbar.SetActive(value: false);
	}

	private void OnDisable()
	{
		m_topbar.SetActive(m_oldTopbarStatus);
	}

	private void Prepare()
	{
		m_level.text = Captain.Level.ToString();
		m_resources.DestroyChildren();
		m_items.DestroyChildren();
		CaptainRow captainRow = Extensions.Single(StaticData.Captain.Data, (Predicate<CaptainRow>)((CaptainRow r) => r.LevelID == Captain.Level));
		BundleRow bundleRow = Enumerable.FirstOrDefault<BundleRow>(Enumerable.Where<BundleRow>(StaticData.Bundles.Data, (Func<BundleRow, bool>)((BundleRow r) => r.BundleID == captainRow.RewardBundleID)));
		// With no bundle matching the level's RewardBundleID, the dialog shows only the level
		// number.
		if (bundleRow == null)
		{
			return;
		}
		// Each resource present in the bundle gets its own label, in this fixed order.
		if (bundleRow.SC_ITEM.HasValue)
		{
			InstantiatePriceLabel(bundleRow.SC_ITEM.Value, OceanResource.SC_ITEM);
		}
		if (bundleRow.SC_CREW.HasValue)
		{
			InstantiatePriceLabel(bundleRow.SC_CREW.Value, OceanResource.SC_CREW);
		}
		if (bundleRow.HC.HasValue)
		{
			InstantiatePriceLabel(bundleRow.HC.Value, OceanResource.HC);
		}
		if (bundleRow.VICTORY_TOKEN.HasValue)
		{
			InstantiatePriceLabel(bundleRow.VICTORY_TOKEN.Value, OceanResource.VICTORY_TOKEN);
		}
		for (int i = 0; i < bundleRow.Items.Length; i++)
		{
			BaseItemIcon baseItemIcon = BaseItemIcon.Create(bundleRow.Items[i]);
			baseItemIcon.transform.SetParent(m_items, worldPositionStays: false);
			baseItemIcon.DisableDragging();
		}
	}

	private void InstantiatePriceLabel(int price, Ocean.Data.ResourceType.Type type)
	{
		GameObject labelObject = UnityEngine.Object.Instantiate<GameObject>(m_priceLabelPrefab);
		PriceLabel priceLabel = labelObject.GetComponent<PriceLabel>();
		priceLabel.Prepare(price, type, true, false, false, false, false);
		priceLabel.FontSize = 77;
		labelObject.transform.SetParent(m_resources, worldPositionStays: false);
	}
}

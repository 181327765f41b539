using System;
using System.Collections.Generic;
using System.Linq;
using Ocean.Data;
using UnityEngine;

/// <summary>
/// The player's wallet: the amounts the server last sent (Resources), their caps from the captain
/// level, icons, hard-currency conversion and the spend flow.
/// </summary>
public static class OceanResources
{
	private static Dictionary<ResourceType.Type, int> sm_values = new Dictionary<ResourceType.Type, int>();

	public static event Action<ResourceType.Type> OnChanged;

	public static int Get(ResourceType.Type type)
	{
		int value;
		sm_values.TryGetValue(type, out value);
		return value;
	}

	public static void Set(ResourceType.Type type, int value)
	{
		sm_values[type] = value;
		if (OnChanged != null)
			OnChanged(type);
	}

	/// <summary>
	/// The most of a resource the captain's level allows; null for resources without a cap.
	/// </summary>
	public static int? Cap(ResourceType.Type type)
	{
		CaptainRow row = Captain.Data;
		if (row == null)
			return null;
		switch (type)
		{
			case ResourceType.Type.SC_ITEM:
				return row.SCItemLimit;
			case ResourceType.Type.SC_CREW:
				return row.SCCrewLimit;
			case ResourceType.Type.VICTORY_TOKEN:
				return row.VictoryTokenLimit;
			default:
				return null;
		}
	}

	private static ResourcesRow GetRow(ResourceType.Type type)
	{
		if (StaticData.Resources == null)
			return null;
		return StaticData.Resources.Data.FirstOrDefault(r => r.ResourceID == type);
	}

	public static Sprite GetIcon(ResourceType.Type type)
	{
		ResourcesRow row = GetRow(type);
		return row != null ? SceneAssets.Get<Sprite>(row.Icon) : null;
	}

	/// <summary>
	/// The "_large" variant of the icon, or the normal icon when there is none.
	/// </summary>
	public static Sprite GetLargeIcon(ResourceType.Type type)
	{
		ResourcesRow row = GetRow(type);
		Sprite large = row != null ? SceneAssets.Get<Sprite>(row.Icon + "_large") : null;
		return large ?? GetIcon(type);
	}

	/// <summary>
	/// ConversionRatio is the hard currency paid for 100 units, so HC (100) converts to itself.
	/// </summary>
	public static float ConvertToHCFloat(Price price)
	{
		ResourcesRow row = GetRow(price.Type);
		float ratio = row != null ? row.ConversionRatio : 100f;
		return price.Value * ratio / 100f;
	}

	public static int ConvertToHC(Price price)
	{
		return Mathf.CeilToInt(ConvertToHCFloat(price));
	}

	public static int TimeToHC(int seconds)
	{
		return TimeToHC(seconds, 1f);
	}

	/// <summary>
	/// Interpolates the time_to_HC table (hours to HC) linearly; past its last row the price grows
	/// in proportion to the time.
	/// </summary>
	public static int TimeToHC(int seconds, float factor)
	{
		if (seconds <= 0 || StaticData.TimeToHC == null || StaticData.TimeToHC.Data.Count == 0)
			return 0;
		float hours = seconds / 3600f;
		List<TimeToHCRow> rows = StaticData.TimeToHC.Data.OrderBy(r => r.Hours).ToList();
		float hc;
		if (hours <= rows[0].Hours)
		{
			hc = rows[0].HC;
		}
		else if (hours >= rows[rows.Count - 1].Hours)
		{
			TimeToHCRow last = rows[rows.Count - 1];
			hc = last.Hours > 0 ? last.HC * hours / last.Hours : last.HC;
		}
		else
		{
			int i = 1;
			while (rows[i].Hours < hours)
				++i;
			TimeToHCRow a = rows[i - 1];
			TimeToHCRow b = rows[i];
			hc = Mathf.Lerp(a.HC, b.HC, (hours - a.Hours) / (b.Hours - a.Hours));
		}
		return Mathf.CeilToInt(hc * factor);
	}

	/// <summary>
	/// The part of each price (summed per type) that the wallet does not cover.
	/// </summary>
	private static Price[] Missing(Price[] prices)
	{
		return prices.Where(p => p != null)
			.GroupBy(p => p.Type)
			.Select(g => new Price(g.Key, g.Sum(p => p.Value) - Get(g.Key)))
			.Where(p => p.Value > 0)
			.ToArray();
	}

	/// <summary>
	/// Runs onOk at once when the wallet covers every price. Otherwise offers to buy the missing
	/// amounts with hard currency (onOk runs after that purchase), or, when hard currency itself is
	/// short, sends the player to the pearl shop. onCancel runs when the offer is closed.
	/// </summary>
	public static void Spend(Dialog.EventHandler onOk, Dialog.EventHandler onCancel, params Price[] prices)
	{
		Price[] missing = Missing(prices);
		if (missing.Length == 0)
		{
			if (onOk != null)
				onOk();
			return;
		}
		if (missing.Any(p => p.Type == ResourceType.Type.HC))
		{
			OutOfPearlsDialog.Create().Show();
			return;
		}
		BuyMissingResourcesDialog dialog = BuyMissingResourcesDialog.Create(onOk, missing);
		dialog.SetClose(onCancel);
		dialog.Show();
	}

	/// <summary>
	/// Asks the player to confirm the price first, then spends as Spend does.
	/// </summary>
	public static void CheckSpend(Dialog.EventHandler onOk, Dialog.EventHandler onCancel, params Price[] prices)
	{
		ConfirmationDialog confirm = ConfirmationDialog.Create();
		confirm.SetText("MI_SPEND_CONFIRMATION");
		if (prices.Length == 1)
		{
			confirm.ShowPrice(true);
			confirm.m_price.Prepare(prices[0]);
		}
		confirm.SetOk(delegate
		{
			confirm.Pop();
			Spend(onOk, onCancel, prices);
		});
		confirm.SetClose(onCancel);
		confirm.Show();
	}
}

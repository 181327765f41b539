using System;
using UnityEngine;
using UnityEngine.UI;

using Ocean;
using Ocean.Data;
using Ocean.Proto;

using Attribute = Ocean.Data.PerksAttribute.Attribute;

/// <summary>
/// A stat tooltip used to display a single attribute (e.g. damage or evasion).
/// </summary>
public class Stat : MonoBehaviour
{
	private class Entry
	{
		public string Sprite;
		public string Tip;
		public string Format;
		public Entry(string sprite, string tip, string format)
		{
			Sprite = sprite;
			Tip = tip;
			Format = format;
		}
	}
	
	public Image m_icon;
	public Text m_value;

	/// <summary>
	/// The table is indexed by the integer value of the attribute, so its order must match the
	/// Attribute enum; null slots are attributes with no tooltip, and showing one of them throws in
	/// Refresh.
	/// </summary>
	private static Entry[] sm_entries = new Entry[]
	{
		new Entry("stats/stat_cooldown",		"TOOLTIP_STAT_COOLDOWN",		"STAT_SECONDS"),
		new Entry("stats/stat_range",			"TOOLTIP_STAT_RANGE",			"STAT_DISTANCE"),
		new Entry("stats/stat_projectileSpeed",	"TOOLTIP_STAT_PROJECTILE_SPEED","STAT_PROJECTILE_SPEED"),
		new Entry("stats/stat_projectiles",		"TOOLTIP_STAT_PROJECTILE_COUNT","STAT_DISTANCE"),
		null,
		null,
		new Entry("stats/stat_crit",			"TOOLTIP_STAT_CRIT",			"STAT_CRIT"),
		new Entry("stats/stat_duration",		"TOOLTIP_STAT_DURATION",		"STAT_DURATION"),
		new Entry("stats/stat_speed",			"TOOLTIP_STAT_SPEED",			"STAT_SPEED"),
		new Entry("stats/stat_health",			"TOOLTIP_STAT_HEALTH",			"STAT_HEALTH"),
		new Entry("stats/stat_agility_ship",	"TOOLTIP_STAT_AGILITY_SHIP",	"STAT_DEGREES"),
		new Entry("stats/stat_agility_turret",	"TOOLTIP_STAT_AGILITY_TURRET",	"STAT_DEGREES"),
		new Entry("stats/stat_defence",			"TOOLTIP_STAT_DEFENCE",			"STAT_DEFENCE"),
		null,
		null,
		null,
		new Entry("stats/stat_radius",			"TOOLTIP_STAT_RADIUS",			"STAT_DISTANCE"),
		new Entry("stats/stat_angle",			"TOOLTIP_STAT_ANGLE",			"STAT_DEGREES")
	};
	
	private InventoryItemBase	m_item;
	private uint?				m_id;
	private Attribute			m_attr;
	private ItemSystem.Stat?	m_stat;
	private Color				m_color;
	
	/// <summary>
	/// Subscribing before the refresh keeps talent changes that arrive while enabled from being
	/// missed; nothing is refreshed until Prepare has set an item or an id.
	/// </summary>
	private void OnEnable()
	{
		// Watch for changes to talents
        CrewController.OnTalentsChanged += Refresh;

		if (m_item != null || m_id != null)
		{
			Refresh();	
		}
	}

	private void OnDisable()
	{
		// Unregister our change watcher
        CrewController.OnTalentsChanged -= Refresh;
	}

	#region Public functions
	/// <returns>Prepare this tooltip to display the specified stat from a ship or component.</returns>
	public void Prepare(InventoryItemBase item, Attribute attr, ItemSystem.Stat stat)
	{
		Prepare(item, null, attr, stat);
	}
	
	/// <returns>Prepare this tooltip to display the specified stat from an item.</returns>
	public void Prepare(InventoryItemBase item, Attribute attr)
	{
		Prepare(item, null, attr, default(ItemSystem.Stat?));
	}
		
	/// <returns>Prepare this tooltip to display the specified stat from an item.</returns>
	public void Prepare(uint id, Attribute attr)
	{
		Prepare(null, id, attr, default(ItemSystem.Stat?));
	}

	/// <returns>Prepare this tooltip to display the specified stat from an item.</returns>
	public void Prepare(InventoryItemBase item, uint? id, Attribute attr, ItemSystem.Stat? stat)
	{
		// The text's starting color is captured once, before any refresh can turn it green, so a
		// later un-maxed stat restores the prefab color and not green.
		if (m_item == null && m_id == null)
		{
			// We're being prepared for the first time, record initial color
			m_color = m_value.color;
		}

		// New prep, new refresh
		m_item = item;	
		m_id = id;		
		m_attr = attr;
		m_stat = stat;	
		Refresh();
	}
	#endregion

	private void Refresh()
	{
		// Get the stat
		var stat = m_stat != null ? m_stat : ItemSystem.ComputeStatEx(m_attr, m_item, m_id);

		// Ships and maximums don't mix well
        var inventoryShip = m_item as InventoryShip;
		// A ship item supplies its own ship data; a bare id is looked up as a ship row; anything
		// else has no caps and max stays 0.
		var shipData = inventoryShip != null ? inventoryShip.ShipData : m_id != null ? BaseItemRow.GetRow<ShipRow>(m_id.Value) : null;		
		bool isMaxed = false;
		float totalValue = stat.Value.FinalValue;
		float max = 0.0f;
		// Only speed, agility, turret agility and defence are capped; a value at or above the cap
		// is shown as the cap in green, e.g. speed 12 with MaxSpeed 10 shows 10.
		if (shipData != null)
		{
			if (m_attr == Attribute.SPEED)
			{
				max = shipData.MaxSpeed;
				if (stat.Value.FinalValue >= max)
				{
					totalValue = max;
					isMaxed = true;
				}
			}
			else if (m_attr == Attribute.AGILITY)
			{
				max = shipData.MaxAgility;
				if (stat.Value.FinalValue >= max)
				{
					totalValue = max;
					isMaxed = true;
				}
			}
			else if (m_attr == Attribute.TURRET_ANGULAR_VELOCITY)
			{
				max = shipData.MaxTurretAngularVelocity;
				if (stat.Value.FinalValue >= max)
				{
					totalValue = max;
					isMaxed = true;
				}
			}
			else if (m_attr == Attribute.DEFENCE)
			{
				max = shipData.MaxDefence;
				if (stat.Value.FinalValue >= max)
				{
					totalValue = max;
					isMaxed = true;
				}
			}
		}

		// Values
		var baseValue = stat.Value.BaseValue;
		var bonusAdditive = stat.Value.CrewBonusAdditive;
		var itemAdditive = stat.Value.ItemBonusAdditive;
		var finalValue = totalValue;
		// Health on ships is truncated, not rounded, so 149.9 shows as 149.
		if (shipData != null && m_attr == Attribute.HIT_POINTS) // These should never be floats
		{
			itemAdditive = (int)itemAdditive;
			finalValue = (int)finalValue;
		}

		// Display the stat
		var entry = sm_entries[(int)m_attr];
		m_icon.sprite = SceneAssets.Get<Sprite>(entry.Sprite);
		GetComponent<ToolTip>().TextID = entry.Tip;	
		// Argument order must match the placeholders of the tooltip text: base, crew add, crew
		// percent, item add, item percent, final, max. Multipliers are turned into percents, e.g.
		// 0.15 becomes 15.
		GetComponent<ToolTip>().SetArguments(baseValue, bonusAdditive, stat.Value.CrewBonusMultiplicative * 100.0f, itemAdditive, stat.Value.ItemBonusMultiplicative * 100.0f, finalValue, max);
		// The localized format string is used as a numeric format for the float.
		m_value.text = finalValue.ToString(Singleton<Localization>.Instance.Get(entry.Format));
		m_value.color = isMaxed ? Color.green : m_color;
	}
}

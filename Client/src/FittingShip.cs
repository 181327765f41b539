/*
 * Shipyard fitting screen for one ship. Prepare rebuilds the slot widgets from the ship's static
 * slot rows sorted by category, resets the per-category counters and free fitting points, and
 * shows the 3D model. Each slot's OnChanged is hooked to recompute stats and refresh slot points,
 * and for non-passive slots also to swap the displayed weapon. Slots read and spend points through
 * GetFreePoints and ChangePoints. Items dropped on the ship are routed to a fitting slot or back
 * to the inventory area.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using Ocean.Data;
using Ocean.Proto;
using Resources = UnityEngine.Resources;

public class FittingShip : SingletonBehaviour<FittingShip>, IDropHandler
{
    public InventoryArea m_inventoryArea;
    public TextLocalizer m_name;
	public Transform m_slots;
    
    public GameObject m_shipyard3D;
    public Transform   m_ship;
    public Stat m_health;
	public Stat m_defence;
    public Stat m_speed;
    public Stat m_agility;
    public Stat m_agilityTurret;
    
    
    public GameObject m_upgradeButton;
    public List<GameObject> m_viewMode;
    InventoryShip m_currentShip;
    GameObject m_weapon;

    /// <summary>
    /// Counts the slots created so far in each category, used to number the slots within a
    /// category.
    /// </summary>
    Dictionary<int, int> m_slotCounts = new Dictionary<int, int>();
	
	/// <summary>
	/// Fitting points still free in each category. Prepare seeds them from ship data, and slots
	/// adjust them through ChangePoints.
	/// </summary>
	Dictionary<int, int> m_freePoints = new Dictionary<int, int>();



    public void OnEnable()
    {
        m_shipyard3D.gameObject.SetActive(true);
    }
    
    public void OnDisable()
    {
        if (m_shipyard3D != null)
        {
            m_shipyard3D.gameObject.SetActive(false);
        }
    }

    public void Prepare(InventoryShip ship)
    {
		var shipData=ship.ShipData;
        m_currentShip = ship;

        // Destroyed immediately so the old slots are already gone when LoadFirstWeapon, called
        // from Prepare3DShip, scans m_slots' children.
        m_slots.DestroyImmediateChildren();
        m_name.TextID = shipData.Name;

        m_slotCounts[(int) ItemSlotCategory.Ctg.ATTACK] = 0;
        m_slotCounts[(int) ItemSlotCategory.Ctg.CONTROL] = 0;
        m_slotCounts[(int) ItemSlotCategory.Ctg.DEFENSE] = 0;
        m_slotCounts[(int) ItemSlotCategory.Ctg.PASSIVE] = 0;

		
		m_freePoints[(int)ItemSlotCategory.Ctg.ATTACK]=ship.ShipData.AttackPoints;
		m_freePoints[(int)ItemSlotCategory.Ctg.CONTROL]=ship.ShipData.ControlPoints;
		m_freePoints[(int)ItemSlotCategory.Ctg.DEFENSE]=ship.ShipData.DefencePoints;
		m_freePoints[(int)ItemSlotCategory.Ctg.PASSIVE]=ship.ShipData.PassivePoints;
		
		
		Prepare3DShip(shipData);

        foreach (var slotData in GetSortedSlots(shipData))
        {
            var combatSlot = ItemSlot.Create(slotData.SlotCategory);
            combatSlot.OnChanged += ComputeStats;
            combatSlot.OnChanged += UpdateSlotPoints;
            if (slotData.SlotCategory != ItemSlotCategory.Ctg.PASSIVE)
            {
                combatSlot.OnChanged += LoadWeapon;
            }
            combatSlot.Prepare(ship.Context,
                               m_slotCounts[(int) slotData.SlotCategory] | (int) Maths.Log2i((int) slotData.SlotCategory) << 3,
                               slotData.SlotCategory,
                               this);
            m_slotCounts[(int) slotData.SlotCategory]++;
            combatSlot.transform.SetParent(m_slots, false);
        }

        // Run once with null because no slot has changed yet; neither handler reads its argument.
        ComputeStats(null);
	    UpdateSlotPoints(null);
        
        // The upgrade button shows only when the ship data resolves an upgrade target.
        m_upgradeButton.SetActive(ship.ShipData.UpgradeToResolved != null);
    }

    public void ChangePoints(ItemSlotCategory.Ctg category, int delta)
	{
		// The category must be one of the four seeded in Prepare; otherwise the dictionary lookup
		// throws.
		m_freePoints[(int)category]+=delta;
	}

    public int GetFreePoints(ItemSlotCategory.Ctg category)
    {
        return m_freePoints[(int)category];
    }
    
	void UpdateSlotPoints(ItemSlot dummy)
	{
		for (int i = 0; i < m_slots.childCount; i++)
		{
			var slot = m_slots.GetChild(i).GetComponent<ItemSlot>();

			if (slot)
			{
				slot.UpdateSlotPoints();
			}
		}
	}

    static int CompareSlots(SlotRow a, SlotRow b)
    {
        return a.SlotCategory.CompareTo(b.SlotCategory);
    }

    SlotRow[] GetSortedSlots(ShipRow data)
    {
        var slots = new SlotRow[data.Slots.Length];

        for (var i = 0; i < data.Slots.Length; ++i)
        {
            // Single throws unless each slot id matches exactly one slot row.
            slots[i] = StaticData.Slots.Data.Single(r => r.IDText == data.Slots[i]);
        }

        Array.Sort(slots, CompareSlots);

        return slots;
    }
    
    void Prepare3DShip(ShipRow ship)
    {

        m_ship.DestroyImmediateChildren(); 
        // Falls back to a fixed ship prefab when the ship's own prefab can't be loaded.
        GameObject m0 = GameObject.Instantiate(Resources.Load<GameObject>(ship.Prefab) ?? Resources.Load<GameObject>("ships/Stinky_1"));
        m0.transform.SetParent(m_ship, false); 
        LoadFirstWeapon();
    }

    void ComputeStats(ItemSlot dummy)
    {
        m_health.Prepare(m_currentShip, PerksAttribute.Attribute.HIT_POINTS);
		m_defence.Prepare(m_currentShip, PerksAttribute.Attribute.DEFENCE);
        m_speed.Prepare(m_currentShip, PerksAttribute.Attribute.SPEED);
        m_agility.Prepare(m_currentShip, PerksAttribute.Attribute.AGILITY);
        m_agilityTurret.Prepare(m_currentShip, PerksAttribute.Attribute.TURRET_ANGULAR_VELOCITY);

    }

    void LoadWeapon(ItemSlot slot)
    {
        // A filled non-passive slot replaces the shown weapon only if its skill aims; otherwise
        // the current weapon stays. Any other change falls back to the first aiming weapon among
        // all slots.
        if (slot.Item != null && slot.m_slotCategory != ItemSlotCategory.Ctg.PASSIVE)
        {
            var item = slot.Item.Item.BaseData as ItemRow;
            var skill = SkillRow.Get(item.TypeID);
            if (skill != null && skill.Aiming != SkillAiming.Type.NONE)
            {
                if (m_weapon != null)
                    Destroy(m_weapon);
                m_weapon = Boat.LoadWeapon(((slot.Item.Item.BaseData as ItemRow)).Prefab, m_ship.gameObject);
            }
        }
        else
        {
            LoadFirstWeapon();
        }
    }

    void LoadFirstWeapon()
    {
        if (m_weapon != null)
            Destroy(m_weapon);

        // Scans the slots in their sorted order and loads the first item whose skill has aiming.
        for (int i = 0; i < m_slots.childCount; i++)
        {
            var slot = m_slots.GetChild(i).GetComponent<ItemSlot>();

            if (slot != null && slot.Item != null && slot.m_slotCategory != ItemSlotCategory.Ctg.PASSIVE)
            {
                var item = slot.Item.Item.BaseData as ItemRow;
                var skill = SkillRow.Get(item.TypeID);
                if (skill != null && skill.Aiming != SkillAiming.Type.NONE)
                {
                    m_weapon = Boat.LoadWeapon(((slot.Item.Item.BaseData as ItemRow)).Prefab, m_ship.gameObject);
                    break;
                }
            }
        }
    }
    public void Upgrade()
    {
        if (!HubTutorial.IsTutorial)
        {
            UpgradeShipDialog.Create(m_currentShip, this).Show();
        }
    }

    
    public void ToggleViewMode()
    {
        for (var i = 0; i < m_viewMode.Count; i++)
        {
            // Flips each object separately, so objects that start in opposite states swap.
            m_viewMode[i].SetActive(!m_viewMode[i].activeSelf);
        }

    }
    
    public void OnDrop(PointerEventData data)
    {
        var dragged = Draggable.GetDragged<BaseItemIcon>(data);
        if (dragged == null)
        {
            return;
        }

        // An item with Context -1 goes into the first empty slot that accepts its category; any
        // other item is passed to the inventory area.
        if (dragged.Item.Context == -1)
        {
            for (int i = 0; i < m_slots.childCount; i++)
            {
                var slot = m_slots.GetChild(i).GetComponent<ItemSlot>();

                if (slot != null && slot.Item == null && dragged.Item.CanBeFittedTo(slot.m_slotCategory))
                {
                    slot.OnDrop(data);
                    break;
                }
            }
        }
        else
        {
            m_inventoryArea.DropToFirstEmptySlot(data);
        }
    }
}

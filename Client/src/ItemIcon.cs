/*
 * Shows an equipment item as layered sprites. A row-only Prepare sets background, icon, border and
 * tier, plus a lock overlay when crew talents are missing. An instance Prepare adds the level and
 * up to four perk icons. Create always runs the row pass before the instance pass, and Refresh
 * rebuilds from the icon's own data the same way. During the hub tutorial, creation can also add
 * highlights and a pointer arrow. OpenInfoFromClick wires a click that opens an info dialog unless
 * tutorial steps block it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Ocean.Data;

public class ItemIcon : BaseItemIcon
{

    public Image m_background;
    public Image m_icon;
    public Image m_border;
    public Image m_tier;
    public Image m_levelBG;
    public Text m_level;

    public GameObject m_locked;

    PerkIcon[] m_perks;

    public ItemRow ItemData { get; protected set; }
    public List<uint> Perks { get; protected set; }

    /// <summary>
    /// Builds the row-level icon first, then overlays the instance data. In the ShipyardEquip
    /// tutorial step, an inventory item is also highlighted, and the shipyard drop area is shown
    /// and highlighted.
    /// </summary>
    public static ItemIcon Create(InventoryItem item)
    {
        var icon = Create(item.ItemData);
        icon.Prepare(item);

        if ((HubTutorial.IsTutorial) && (HubTutorial.State == "ShipyardEquip") && (item.Context == (int)InventoryItem.EContext.INVENTORY))
        {
            SingletonBehaviour<HubTutorial>.Instance.LoadIconAnimation(icon);
            SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(icon.transform, true, true, 1000);
            SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(SingletonBehaviour<HubTutorial>.Instance.m_tutorialShipyardDropArea,true,false, 100, false);
            SingletonBehaviour<HubTutorial>.Instance.m_tutorialShipyardDropArea.gameObject.SetActive(true);
        }

        return icon;
    }

    public static ItemIcon Create(uint id) {

        return Create(BaseItemRow.GetRow<ItemRow>(id));
    }

    public static ItemIcon Create(ItemRow data)
    {

        var prefab = Resources.Load<GameObject>("prefabs/ItemIcon");
        var go = GameObject.Instantiate(prefab);
        var item = go.GetComponent<ItemIcon>();

        // Item stays unset here, so a row-only icon has no level or perks.
        item.Prepare(data);

        return item;
    }

    /// <summary>
    /// Resets the icon to its row-only look. The tier badge appears only for Evolution above 1, and
    /// the level badge is hidden. Perk icons from an earlier instance pass are destroyed, so this
    /// should run before Prepare(InventoryItem) on a reused icon.
    /// </summary>
    public void Prepare(ItemRow data) {

        TypeID = data.ID;
        ItemData = data;

        m_background.sprite = LoadBackground(data);
        m_icon.sprite = LoadIcon(data);
        m_border.sprite = LoadBorder(data);

        if (data.Evolution > 1) {

            m_tier.gameObject.SetActive(true);
            m_tier.sprite = LoadEvolution(data);
        } else {

            m_tier.gameObject.SetActive(false);
        }

        m_levelBG.gameObject.SetActive(false);

        // The lock overlay shows when any talent requirement is unmet.
        if (m_locked != null)
            m_locked.SetActive(!CalculateIsTalentRequirementsMet());
            
        if (m_perks != null)
        {
            for (int i = 0; i < m_perks.Length; i++)
            {
                Destroy(m_perks[i].gameObject);
            }
        }

        m_perks = null;
    }

    /// <summary>
    /// Adds the instance layer on top of the row pass. It doesn't clear earlier perk icons itself.
    /// </summary>
    public void Prepare(InventoryItem item) {

        Item = item;

        m_levelBG.gameObject.SetActive(true);
        m_levelBG.sprite = LoadLevelBG(item.ItemData);
        m_level.text = item.Level.ToString();
        // Items at max level get a fixed non-white colour; all others get white.
        m_level.color = item.IsMaxLevel ? new Color(1, 0.68235296f, 0.0039215689f) : Color.white;

        AddPerks(item.Perks);

        // Only the first ship-slot item (Index 0) gets an arrow, and only while no arrow exists
        // yet. The arrow is visible only in the ShipyardFuse step.
        if (HubTutorial.IsTutorial && (SingletonBehaviour<HubTutorial>.Instance.m_fuseTargetItemArrow == null) && (item.Context == (int)InventoryItem.EContext.SHIP) && (item.Index == 0))
        {
            var arrow = Instantiate(SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab);
            arrow.name = SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab.name;

            SingletonBehaviour<HubTutorial>.Instance.m_fuseTargetItemArrow = arrow.transform;

            arrow.SetActive(HubTutorial.State == "ShipyardFuse");
            arrow.transform.SetParent(transform, false);

            HubTutorial.SetArrowFromLeft(arrow.transform);

            SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(SingletonBehaviour<HubTutorial>.Instance.m_fuseTargetItemArrow.parent, HubTutorial.State == "ShipyardFuse", true, 1000);
        }
    }

    /// <summary>
    /// Rebuilds from another icon, or from itself via Refresh. It casts Item to InventoryItem and
    /// runs both passes in order, so old perks are destroyed before new ones are added.
    /// </summary>
    public void Prepare(ItemIcon icon) {

        if (icon.Item != null) {

            var item = icon.Item as InventoryItem;

            Prepare(item.ItemData);
            Prepare(item);

        } else {

            Prepare(icon.ItemData);
        }
    }

    public void Prepare(uint id) {

        Prepare(BaseItemRow.GetRow<ItemRow>(id));
    }

    public override void Refresh() {

        Prepare(this);
    }

    void AddPerks(List<uint> perks) {

        Perks = perks;

        if (perks != null && perks.Count > 0) {
            
            // This check is always true inside the enclosing if, so an array is always created.
            m_perks = perks.Count > 0 ? new PerkIcon[perks.Count] : null;

            for (int i = 0; i < perks.Count; i++) {

                m_perks[i] = PerkIcon.Create(perks[i]);
                m_perks[i].DisableDragging();
            
                var rect = m_perks[i].transform as RectTransform;
                var parent = transform as RectTransform;

                rect.SetParent(parent, false);

                // Offsets are fractions of a 512-unit icon. Each perk's centre sits 90/512 from
                // the middle, with a half-size of 45/512.
                float dist = 90.0f / 512.0f;
                float icondist = 45.0f / 512.0f;

                // Indexes 0 to 3 take the lower-left, upper-left, upper-right and lower-right
                // corners. For i = 0, the anchors run from about 0.236 to 0.412 on both axes.
                var anchor = new Vector2( i < 2 ? 0.5f - dist : 0.5f + dist, i == 0 || i == 3 ? 0.5f - dist: 0.5f + dist);

                rect.anchorMin = new Vector2(anchor.x - icondist, anchor.y - icondist);
                rect.anchorMax = new Vector2(anchor.x + icondist, anchor.y + icondist);
                // Zero offsets make each perk fill exactly its anchor box.
                rect.offsetMax = rect.offsetMin = new Vector2(0.0f, 0.0f);
            }

            if (m_locked != null)
                m_locked.transform.SetAsLastSibling();
        }
    }

    public override void OpenInfoFromClick(ItemInfoDialog.Mode mode, ShopItemIcon shopicon = null) {

        // The tutorial check runs at click time, not when the action is wired.
        SetClickAction(() => {

            if (HubTutorial.IsTutorial && (HubTutorial.State == "ShipyardFusing" || HubTutorial.State == "ShipyardEquip"))
                return;

            ItemInfoDialog.Create(this, mode, shopicon).Show();
        });
    }

    public static Sprite LoadIcon(ItemRow entry) {

        return SceneAssets.GetOrDefault<Sprite>(entry.Icon);
    }

    public static Sprite LoadBackground(ItemRow entry) {

        // Categories other than the four listed give a null sprite.
        switch (entry.SlotCategory) {

            case ItemSlotCategory.Ctg.ATTACK: return SceneAssets.Get<Sprite>("items/item_bg_attack");
            case ItemSlotCategory.Ctg.CONTROL: return SceneAssets.Get<Sprite>("items/item_bg_control");
            case ItemSlotCategory.Ctg.DEFENSE: return SceneAssets.Get<Sprite>("items/item_bg_defence");
            case ItemSlotCategory.Ctg.PASSIVE: return SceneAssets.Get<Sprite>("items/item_bg_passive");
            default: return null;
        }
    }

    public static Sprite LoadBorder(ItemRow entry) {

        return SceneAssets.Get<Sprite>("items/item_border_" + entry.Rarity);
    }

    public static Sprite LoadEvolution(ItemRow entry) {

        return SceneAssets.Get<Sprite>("items/item_tier_" + entry.Evolution);
    }

    public static Sprite LoadLevelBG(ItemRow entry) {

        return SceneAssets.Get<Sprite>("items/item_level_bg_" + entry.Rarity);
    }

    /// <summary>
    /// Every required talent must be in CrewController.UniqueTalents. An empty requirement list
    /// counts as met.
    /// </summary>
    bool CalculateIsTalentRequirementsMet()
    {
        var requirements = ItemData.TalentRequirements;

        for (int i = 0; i < requirements.Length; i++)
        {
            if (!CrewController.UniqueTalents.Contains(requirements[i]))
                return false;
        }

        return true;
    }

    /// <summary>
    /// Reads the lock overlay's state instead of recomputing. It relies on Prepare having run and
    /// on m_locked being assigned.
    /// </summary>
    public bool IsTalentRequirementsMet()
    {
        return !m_locked.activeSelf;
    }
}

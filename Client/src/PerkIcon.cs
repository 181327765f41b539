/*
 * Item icon for a perk. The Create overloads all lead to the row version, which clones the prefab
 * from Resources and sets the rarity border, the perk icon and the type ID. The inventory overload
 * also attaches the item. Prepare copies another icon's data onto an existing one, and the click
 * setters make a tap open a perk info dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerkIcon : BaseItemIcon {

	public Image m_background;
	public Image m_icon;

    public PerkItemRow PerkData { get; protected set; }
	
	public static PerkIcon Create(InventoryPerk item) {
        var ret = Create(item.PerkData);
        // Only this overload sets Item, and PerkInfoDialog falls back to the type ID when Item is
        // missing.
        ret.Item = item;

        return ret;
	}
	
	public static PerkIcon Create(uint id) {
		return Create(BaseItemRow.GetRow<PerkItemRow>(id));
	}
	
	public static PerkIcon Create(PerkItemRow data) {
		var prefab = Resources.Load<GameObject>("prefabs/PerkIcon");
		
		GameObject inst = Instantiate(prefab);
		PerkIcon icon = inst.GetComponent<PerkIcon>();
		icon.PerkData = data;
        icon.m_background.sprite = LoadBackground(data);
        icon.m_icon.sprite = LoadIcon(data);
        icon.TypeID = data.ID;

		return icon;
    }
	
	public void Prepare(PerkIcon icon) {
		PerkData = icon.PerkData;
		m_background.sprite = LoadBackground(PerkData);
		m_icon.sprite = LoadIcon(PerkData);
        TypeID = PerkData.ID;
        // Item is copied too, so the dialog's own icon refers to the same inventory perk.
        Item = icon.Item;
	}
	
	public override void OpenInfoFromClick(ItemInfoDialog.Mode mode, ShopItemIcon shopicon = null) {
        SetClickAction(delegate () {
			PerkInfoDialog dialog = PerkInfoDialog.Create(this, mode, shopicon);
			dialog.Show();
        });
    }

    /// <summary>
    /// Used by perk slots: the dialog opens in salvage mode and carries the item holding the perk
    /// and the slot index, which SalvageClicked later sends.
    /// </summary>
    public void OpenInfoFromClick(InventoryItem attactedTo, uint index) {
        SetClickAction(delegate () {
            var dialog = PerkInfoDialog.Create(this, ItemInfoDialog.Mode.Salvage);
            dialog.AttachedTo = attactedTo;
            dialog.SlotIndex = index;
            dialog.Show();
        });
    }
	
	private static Sprite LoadIcon(PerkItemRow entry) {
        return SceneAssets.GetOrDefault<Sprite>(entry.Icon);
	}
	
	private static Sprite LoadBackground(PerkItemRow entry) {
		// The border path is built from the rarity value, so each rarity needs a matching sprite
		// asset.
		return SceneAssets.Get<Sprite>("items/perk_border_" + entry.Rarity);
	}
}

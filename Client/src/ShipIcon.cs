/*
 * Looks up ship sprites by icon name, falling back to the ship's text ID; the large and small
 * variants differ only in folder. Prepare sets the large one from a ship ID.
 */
using System.Linq;
using Ocean.Data;
using UnityEngine;
using UnityEngine.UI;

public class ShipIcon : MonoBehaviour
{
	public Image m_icon;

	public void Prepare (uint id)
	{
		ShipRow row = StaticData.Ships.Data.Single (r => r.ID == id);
		m_icon.sprite = LargeIcon (row);
	}

	public static Sprite LargeIcon (ShipRow row) {
		string icon = row.Icon ?? row.IDText;
		return SceneAssets.GetOrDefault<Sprite> ("ship-icons-large/" + icon);
	}

	public static Sprite SmallIcon (ShipRow row) {
		string icon = row.Icon ?? row.IDText;
		return SceneAssets.GetOrDefault<Sprite> ("ship-icons/" + icon);
	}
}

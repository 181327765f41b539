/*
 * Debug panel that turns toggle states into cheat messages over RealtimeConnection, either
 * granting items filtered by type, rarity and evo, or clearing the inventory.
 */
using Ocean.Proto;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemCheatPanel : MonoBehaviour
{
	public Toggle items;
	public Toggle perks;
	public Toggle boxes;
	public List<Toggle> rarities;
	public List<Toggle> evos;

	public void OnGiveClicked()
	{
		DebugCheatItems cheat = new DebugCheatItems();
		cheat.items = items.isOn;
		cheat.perks = perks.isOn;
		cheat.boxes = boxes.isOn;

		// Toggle indexes 0–4 become rarity values 1–5, so the third toggle adds 3; rarities must
		// hold at least five toggles.
		for (uint i = 0; i < 5; i++)
		{
			if (rarities[(int)i].isOn)
			{
				cheat.rarity.Add(i + 1);
			}
		}

		// Same mapping for evo: indexes 0–2 become 1–3, and evos needs at least three toggles.
		for (uint i = 0; i < 3; i++)
		{
			if (evos[(int)i].isOn)
			{
				cheat.evo.Add(i + 1);
			}
		}

		RealtimeConnection.Send(cheat);
	}

	public void OnClearClicked()
	{
		// The clear request carries no payload, so null is sent.
		RealtimeConnection.Send<DebugClearInventory>(null);
	}
}

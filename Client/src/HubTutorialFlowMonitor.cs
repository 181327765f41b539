/*
 * Each frame while the tutorial is in Shipyard, it checks for a TypeID 1 item with Context 0 and,
 * if one exists, moves the flow to ShipyardDone.
 */
using System.Linq;
using UnityEngine;
using Ocean.Data;

public class HubTutorialFlowMonitor : MonoBehaviour {
	void Update() {
		if(HubTutorialFlow.CurrentState == HubTutorialFlow.State.Shipyard) {
			if(SingletonBehaviour<InventoryController>.Instance.Items.Where(r => r.Value.Context == 0 && r.Value.TypeID == 1).Count() > 0) {
				SingletonBehaviour<HubTutorialFlow>.Instance.GoToFittedState();
			}
		}
	}
}

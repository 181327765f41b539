using UnityEngine;

using DE.Utils;

public class DialogCloseButton : MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler
{
	public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
	{
		// Closing is blocked in this tutorial step, but the Escape key below is not.
		if(HubTutorial.IsTutorial && HubTutorial.State == "ShipyardFusing")
			return;

		SingletonBehaviour<DialogManager>.Instance.CloseCurrent();		
	}

	/// <summary>
	/// Every active close button polls Escape, so several visible at once may each close a dialog
	/// on one press.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(UnityEngine.KeyCode.Escape) == true)
		{
			SingletonBehaviour<DialogManager>.Instance.CloseCurrent();		
		}	
	}
}

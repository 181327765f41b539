using UnityEngine;

using DE.Utils;

public class DialogCloseButton : MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler
{
	public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
	{
		// Closing is blocked in this tutorial step, for the Escape key below as well, which closes
		// through here.
		if(HubTutorial.IsTutorial && HubTutorial.State == "ShipyardFusing")
			return;

		SingletonBehaviour<DialogManager>.Instance.CloseCurrent();		
	}

	private static int sm_lastEscapeCloseFrame = -1;

	/// <summary>
	/// Every active close button polls Escape, but only one dialog is closed per press.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(UnityEngine.KeyCode.Escape) == true && sm_lastEscapeCloseFrame != Time.frameCount)
		{
			sm_lastEscapeCloseFrame = Time.frameCount;
			OnPointerClick(null);
		}	
	}
}

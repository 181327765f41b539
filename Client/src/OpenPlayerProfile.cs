/*
 * On click, opens the local player's profile unless a dialog from the profile prefab is already
 * held by the dialog manager, so repeated clicks do not stack copies.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OpenPlayerProfile : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick (PointerEventData eventData) {
        if(!SingletonBehaviour<DialogManager>.Instance.HasDialog(SingletonBehaviour<DialogAssets>.Instance.PlayerInfoDialog))
            PlayerInfoDialog.Create(InstanceController.PlayerID).Show();
    }
}

/*
 * Any pointer click on this UI element calls InstanceController.Exit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class InstanceExitButton : MonoBehaviour, IPointerClickHandler
{
  public void OnPointerClick(PointerEventData eventData)
  {
    InstanceController.Exit();
  }
}

/*
 * A toggle button that flips whether the selected aiming allows zoom each time a pointer is
 * released on it, then tints its Image with the on or off color. The toggle starts on, and Start
 * only sets the tint without pushing the state to the aiming. The pointer-down and drag handlers
 * are empty.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ZoomButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler, IEventSystemHandler
{
	private void Start()
	{
		base.GetComponent<Image>().color = ((!this.m_toggle) ? this.m_zoomOff : this.m_zoomOn);
	}

	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		this.m_toggle = !this.m_toggle;
		this.SetZoom(this.m_toggle);
	}

	public void OnDrag(PointerEventData eventData)
	{
	}

	private void SetZoom(bool toggle)
	{
		SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.ZoomAllowed = toggle;
		base.GetComponent<Image>().color = ((!toggle) ? this.m_zoomOff : this.m_zoomOn);
	}

	public Color m_zoomOn;

	public Color m_zoomOff;

	private bool m_toggle = true;
}

/*
 * On any trigger entry, recolours the icon, raises the static OnHit, then deactivates the object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TutorialShootTarget : MonoBehaviour {
	public static event Action OnHit;

	public Image m_icon;

	void OnTriggerEnter(Collider other) {
		m_icon.color = new Color32 (0, 202, 0, 255);
		if(OnHit != null) {
			OnHit();
		}
		gameObject.SetActive(false);
	}
}

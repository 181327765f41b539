/*
 * Marks a target when a camera sees it: it recolours the icon, sets HasBeenVisible and raises the
 * static OnVisible. Visibility is tracked even while disabled, so on re-enable it fires again if
 * still visible and otherwise clears the flag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TutorialLookTarget : MonoBehaviour {
	public static event Action OnVisible;

	public bool HasBeenVisible { get; set; }

	public Image m_icon;

	bool m_isVisible;

	void OnEnable() {
		if(m_isVisible) {
			SetVisible();
		}
		else {
			HasBeenVisible = false;
		}
	}

	void OnBecameVisible() {
		m_isVisible = true;
		if(this.enabled) {
			SetVisible();
		}
	}

	void OnBecameInvisible() {
		m_isVisible = false;
	}

	void SetVisible() {
		m_icon.color = new Color32 (0, 202, 0, 255);
		HasBeenVisible = true;
		if(OnVisible != null) {
			OnVisible();
		}
	}
}

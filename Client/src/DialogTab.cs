/*
 * Makes tabs of the same type T mutually exclusive: enabling one hides the previous current tab,
 * swaps both tab buttons' sprites and then raises OnSelect.
 */
using System;
using UnityEngine;

public class DialogTab<T> : MonoBehaviour where T : DialogTab<T>
{
	/// <summary>
	/// Static per closed generic type, so each T keeps its own current tab.
	/// </summary>
	private static T Current { get; set; }
	public DialogTabButton m_tabButton;
	public Dialog m_parent;
	public Action<DialogTab<T>> OnSelect;

	protected virtual void OnEnable()
	{
		// Disable current tab
		if (Current != null && Current != this)
		{
			Current.gameObject.SetActive(false);
			if (Current.m_tabButton != null)
				Current.m_tabButton.SetActive(false);
		}

		Current = this as T;
		if (Current.m_tabButton != null)
			Current.m_tabButton.SetActive(true);

		if (OnSelect != null)
			OnSelect(this);
	}

	void OnDestroy()
	{
		// Cleared on destroy so a later enable doesn't try to deactivate a destroyed tab.
		if (object.ReferenceEquals(Current, this))
			Current = null;
	}
}

/*
 * Keeps a stack of dialogs in which only the top one is active. Pushing hides the previous top,
 * and popping destroys or hides the top and reactivates the one below. Dimming animators follow
 * the top dialog's Modal flag and turn off once the stack is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogManager : SingletonBehaviour<DialogManager>
{
	public List<Animator> m_dimmings = new List<Animator>();
	private Stack<Dialog> m_stack = new Stack<Dialog>();

	public void PushDialog(Dialog dialog)
	{
		// A dialog object already on the stack is never pushed twice; Dialog.GetInstance clones it
		// to allow that.
		if(HasDialog(dialog.gameObject))
			return;

		ShowDimming(dialog.Modal);

		// If there was previous dialog, pause that one
		if (m_stack.Count > 0)
			m_stack.Peek().gameObject.SetActive(false);

		m_stack.Push(dialog);

		dialog.IsBeingRestored = false;
		dialog.gameObject.SetActive(true);

		// Animate if has animator
		Animator animator = dialog.GetComponent<Animator>();
		if (animator)
			animator.SetBool("show", true);
	}

	public void SetDialog(Dialog dialog)
	{
		// Each popped dialog is closed, so DestroyOnDismiss clones are destroyed before the new
		// dialog is pushed.
		PopAllDialogs();
		PushDialog(dialog);
	}

	public void PopDialog()
	{
		// The Popped hook runs before the dialog is closed, and the revealed dialog sees
		// IsBeingRestored as true only during its own SetActive call, when its OnEnable runs.
		if (m_stack.Count > 1)
		{
			m_stack.Peek().Popped();
			CloseDialog(m_stack.Pop());
			ShowDimming(m_stack.Peek().Modal);
			m_stack.Peek().IsBeingRestored = true;
			m_stack.Peek().gameObject.SetActive(true);
			m_stack.Peek().IsBeingRestored = false;

			// Animate if has animator
			Animator animator = m_stack.Peek().GetComponent<Animator>();
			if (animator)
				animator.SetBool("show", true);
		}
		else if (m_stack.Count == 1)
		{
			m_stack.Peek().Popped();
			CloseDialog(m_stack.Pop());
			// With the stack now empty, dimming goes off regardless of the closed dialog's Modal
			// flag.
			ShowDimming(false);
		}
	}

	public void PopAllDialogs()
	{
		while (m_stack.Count > 0)
			PopDialog();
	}

	public void CloseCurrent()
	{
		if(m_stack.Count > 0)
		{
			// The close handler runs while its dialog is still on top, before PopDialog removes
			// it.
			m_stack.Peek().CloseClicked ();
			PopDialog();
		}
	}

	private void ShowDimming(bool show)
	{
		for (int i = 0; i < m_dimmings.Count; i++)
			m_dimmings[i].SetBool("show", show);
	}

	private void CloseDialog(Dialog dialog)
	{
		if (dialog.DestroyOnDismiss)
			GameObject.Destroy(dialog.gameObject);
		else
			dialog.gameObject.SetActive(false);
	}

	public bool HasDialog(GameObject dialog)
	{
		foreach(var d in m_stack)
			if(d.gameObject == dialog)
				return true;

		return false;
	}

	public bool IsShowingDialog()
	{
		return m_stack.Count > 0;
	}
}

/*
 * Base for dialogs shown through the DialogManager stack; the show and close methods forward to
 * the manager, which calls back into CloseClicked and Popped.
 */
using UnityEngine;

public class Dialog : MonoBehaviour
{
	public delegate void EventHandler();
	private EventHandler m_closeHandler = null;
	public bool Modal = true;
	public bool DestroyOnDismiss { get; private set; }
	/// <summary>
	/// True only while DialogManager.PopDialog reactivates this dialog beneath a popped one, so
	/// OnEnable code can tell a restore from a fresh push.
	/// </summary>
	public bool IsBeingRestored{ get; set; }

	/// <summary>
	/// Reuses the given object unless it is already on the stack; in that case it clones it under
	/// the same parent and marks the clone DestroyOnDismiss, so closing destroys the clone instead
	/// of hiding it.
	/// </summary>
	public static T GetInstance<T>(GameObject instance) where T : Dialog
	{
		GameObject newDialogInstance = instance;
		if(SingletonBehaviour<DialogManager>.Instance.HasDialog(instance))
		{
			// we already have an instance of this dialog on the stack so create new instance to allow that path
			newDialogInstance = Instantiate(instance);
			newDialogInstance.transform.SetParent(instance.transform.parent, false);
		}

		var component = newDialogInstance.GetComponent<T>();
		component.DestroyOnDismiss = (newDialogInstance != instance);
		return component;
	}

	public void Show()
	{
		SingletonBehaviour<DialogManager>.Instance.PushDialog(this);
	}

	public void ShowAlone()
	{
		SingletonBehaviour<DialogManager>.Instance.SetDialog(this);
	}

	public void Pop()
	{
		SingletonBehaviour<DialogManager>.Instance.PopDialog();
	}

	public void PopAll()
	{
		SingletonBehaviour<DialogManager>.Instance.PopAllDialogs();
	}

	public void Close()
	{
		SingletonBehaviour<DialogManager>.Instance.CloseCurrent();
	}

	public void SetClose(EventHandler handler)
	{
		m_closeHandler = handler;
	}

	/// <summary>
	/// Called by DialogManager.CloseCurrent before the pop; does nothing when no handler was set.
	/// </summary>
	public void CloseClicked()
	{
		if(m_closeHandler != null)
			m_closeHandler();
	}

	// After being popped
	public virtual void Popped()
	{}
}

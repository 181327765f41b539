using UnityEngine;

/// <summary>
/// Back button that will not leave the crew view silently while a talent is still waiting to be
/// picked.
/// </summary>
public class CrewBackButton : BackButton
{
	public GameObject m_view;

	public void OnClick()
	{
		// Make the player to pick a talent if he has unlocked a new level but has not picked a talent yet. 
		CrewRow talent = CrewController.HasUnactivatedTalents();
		if (talent != null)
		{
			// Alert-box to make the player know that he has to pick a talent
			ConfirmationDialog dialog = ConfirmationDialog.Create();
			// The talent name is localized before being substituted into the message.
			dialog.SetText("MI_PICK_A_TALENT_TO_CONTINUE", Singleton<Localization>.Instance.Get(talent.Name));
			dialog.SetButtonText("MB_EXIT");
			dialog.SetOk(() => 
			{
				// Pop the alert box
				SingletonBehaviour<DialogManager>.Instance.CloseCurrent();
				// Hide crew info panel
				m_view.SetActive(false);
			});
			dialog.Show();
		}
		else {
			// Hide crew info panel
			m_view.SetActive(false);
		}
	}
}

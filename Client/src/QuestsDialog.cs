using System.Collections;
using Ocean.Proto;
using UnityEngine;

public class QuestsDialog : Dialog
{
	public QuestsButtonNotification m_notification;
	public DailyQuest[] m_daily;
	public DailyQuest m_weekly;
	public bool m_isPopup;

	void OnEnable ()
	{
		QuestsController.OnChanged += Prepare;

		Prepare ();

		// The popup closes itself only when there is nothing to claim, so a claim is never hidden
		// by the timer.
		if (m_isPopup && !QuestsController.HasClaimableQuests ()) {
			// Close after X seconds for the daily claim popup
			StartCoroutine (CloseAfterDelay (3.0f));
		}
	}

	void OnDisable ()
	{
		QuestsController.OnChanged -= Prepare;
	}

	void Prepare ()
	{
		if (QuestsController.State == null) {
			return;
		}

		int i = 0;
		// Fills slots in server order; dailies beyond the slot count are not shown.
		for (; i < Mathf.Min(QuestsController.State.dailies.Count, m_daily.Length); i++) {
			m_daily [i].Prepare (QuestsController.State.dailies [i], QuestsController.State.free_reroll_available, m_isPopup);
		}

		// If we are missing a daily quest, do show the location with the timer which is running, and hide the other ones.
		if (i < m_daily.Length) {
			// Missing quest
			m_daily [i].PrepareEmpty ();
			m_daily [i].ShowCountdown (QuestsController.State.next_quest_frame);
			++i;
		}

		for (; i < m_daily.Length; i++) {
			m_daily [i].PrepareEmpty ();
		}

		m_weekly.PrepareWeekly (QuestsController.State.weekly, QuestsController.State.next_weekly_quest_frame);
	}

	IEnumerator CloseAfterDelay (float delay)
	{
		yield return new WaitForSeconds (delay);
		Pop ();
	}

	/// <summary>
	/// Quests count as seen only when the dialog is closed, so the notification stays until then.
	/// </summary>
	public override void Popped () {
		QuestsController.MarkQuestsSeen ();
		m_notification.Refresh ();
	}
}

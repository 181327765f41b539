/*
 * Sets the leaderboard flag to the captain's country each time the dialog is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderboardsDialog : Dialog
{
	public Image m_flag;

	private void OnEnable()
	{
		m_flag.sprite = Flags.Load(Flags.ToCountryCode(Captain.Country));
	}
}

/*
 * One player row of a leaderboard: Prepare copies rank, level, name, optional guild, points and
 * country flag from the entry and picks a row sprite; clicking the row opens that player's info
 * dialog using the stored id.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LeaderboardEntry : MonoBehaviour, IPointerClickHandler, ILeaderboardEntryBase
{
	public Text m_position;
	public Text m_name;
	public Text m_guildName;
	public Text m_infamy;
	public Text m_level;
	public Image m_flag;

	private uint m_id;

	public MultiImage[] m_images = new MultiImage[0];

	public void Prepare(Leaderboard.Entry entry, int index)
	{
		m_id = entry.id;

		// Rank 3 displays as "3.".
		m_position.text = entry.rank + ".";
		m_level.text = entry.captain_level.ToString();
		m_name.text = entry.name;
		// Guild text is filled only when the entry says a guild id is specified; otherwise it is
		// cleared.
		m_guildName.text = (entry.guild_idSpecified ? PlayerName.Format(entry.guild_name, entry.guild_tag) : string.Empty);
		m_infamy.text = entry.points.ToString();

		m_flag.sprite = Flags.Load(entry.country);

		// The local player's row uses sprite 2; other rows alternate 0/1 by index parity.
		index = (InstanceController.PlayerID == entry.id) ? 2 : (index % 2);

		for (int i = 0; i < m_images.Length; i++)
		{
			m_images[i].SetSprite(index);
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		PlayerInfoDialog.Create(m_id).Show();
	}
}

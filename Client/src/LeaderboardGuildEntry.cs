/*
 * One guild row of a leaderboard. It shows rank, formatted guild name and points, and highlights
 * the player's own guild. Clicking the row opens the guild view, using the full local guild info
 * when the row is the player's own guild and only the guild id otherwise.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LeaderboardGuildEntry : MonoBehaviour, IPointerClickHandler, ILeaderboardEntryBase
{
	public Text m_position;
	public Text m_name;
	public Text m_infamy;

	public MultiImage[] m_images = new MultiImage[0];

	private Leaderboard.Entry m_entry;

	public void Prepare(Leaderboard.Entry entry, int index)
	{
		m_entry = entry;

		m_position.text = entry.rank + ".";
		m_name.text = PlayerName.Format(entry.guild_name, entry.guild_tag);
		m_infamy.text = entry.points.ToString();

		// GuildInfo is null-checked first, so a player without a guild never gets the highlight.
		bool isOwnGuild = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo != null && SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.Group == entry.guild_id;
		// Own guild gets sprite 2; others alternate 0/1, so index 4 gives 0.
		index = isOwnGuild ? 2 : (index % 2);

		for (int i = 0; i < m_images.Length; i++)
		{
			m_images[i].SetSprite(index);
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		// Same own-guild test as in Prepare, repeated at click time against the current GuildInfo.
		if (SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo != null && m_entry.guild_id == SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.Group)
		{
			ViewGuildDialog.Create(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo).Show();
		}
		else
		{
			ViewGuildDialog.Create(m_entry.guild_id, false).Show();
		}
	}
}

/*
 * One row in the guild search results, showing the name with its tag, members over capacity, and
 * the rating. Clicking it opens the guild view by address. The component also runs in edit mode.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using Ocean;
using Ocean.Proto;
using Ocean.Proto.Serialize;

[ExecuteInEditMode]
public class GuildEntry : MonoBehaviour, IPointerClickHandler
{
    public Text m_name;
    public Text m_members;
    public Text m_infamy;
    public MultiImage[] m_images = new MultiImage[0];

    private GuildSearchResults.Guild m_guild;


    public void Prepare(GuildSearchResults.Guild guild, int index)
    {
        m_guild = guild;

        m_infamy.text = guild.rating.ToString();
        m_name.text = PlayerName.Format(guild.properties.name, guild.properties.tag);
        m_members.text = guild.member_count + "/" + guild.capacity;
        // Sprite index 2 marks the player's own guild. Other rows alternate between 0 and 1 by
        // index parity, so index 5 gives 1.
        index = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo != null &&  
                SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.Group == guild.address ?   2 : index % 2;
        for (int i = 0; i < m_images.Length; i++ )
        {
            m_images[i].SetSprite(index);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        ViewGuildDialog.Create(m_guild.address, true).Show();
    }
}

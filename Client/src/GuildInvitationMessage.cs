/*
 * A message card for a guild invitation, with accept and reject buttons. SetGroup must be called
 * before either button is used, because both send m_group.Repr to the server; SetGuild supplies
 * the name for the text. After sending, both hide the buttons and replace the text.
 */
using UnityEngine;

using Ocean.Proto;
using OceanApp = Ocean.App;

public class GuildInvitationMessage : MonoBehaviour
{
    public GameObject m_name;
    public GameObject m_buttonRoot;
    private GroupAddress m_group;
    private string m_guildName;

    public void SetGuild(string guild)
    {
        m_guildName = guild;
        m_name.GetComponent<TextLocalizer>().SetArguments(new object[] { guild });
    }

    public void SetGroup(GroupAddress group)
    {
        m_group = group;
    }

    /// <summary>
    /// Restores the original invitation text and shows the buttons again.
    /// </summary>
    void ResetState()
    {
        m_name.GetComponent<TextLocalizer>().SetTextAndArguments("GUILD_INVITATION", new object[] { m_guildName });
        m_buttonRoot.SetActive(true);
    }

    public void Accept()
    {
        // The join request is sent only when the group controller lets the action start. The
        // controller is given ResetState and a check that matches a membership whose group equals
        // the invited one.
        if (SingletonPersistentBehaviour<GroupController>.Instance.StartGroupAction( 
            new System.Action(ResetState),
            new System.Func<Ocean.Proto.GroupMembership, bool>( 
                (Ocean.Proto.GroupMembership gm) => { return gm.info.Group == m_group.Repr; })))        
        {
            // Sent the [[JoinGroup]] message to the server.
            RealtimeConnection.Send(new JoinGroup()
            {
                Group = m_group.Repr
            });

            // Update the UI.
            m_name.GetComponent<TextLocalizer>().SetTextAndArguments("GUILD_INVITATION_ACCEPTED", new object[] { });
            m_buttonRoot.SetActive(false);
    
        }
    }

    /// <summary>
    /// Sends the refusal at once, without any group controller check.
    /// </summary>
    public void Reject()
    {
        // Sent the [[RefuseInviteOrRetractJoinRequest]] message to the server.
        RealtimeConnection.Send(new RefuseInviteOrRetractJoinRequest()
        {
            Group = m_group.Repr
        });
    
        // Update the UI.
        m_name.GetComponent<TextLocalizer>().SetTextAndArguments("GUILD_INVITATION_REJECTED", new object[] { });
        m_buttonRoot.SetActive(false);
    }
}

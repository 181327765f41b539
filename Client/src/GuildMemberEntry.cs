/*
 * Fills one row of a guild member list, and opens the player info dialog on click or the member
 * dialog from its menu.
 */
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[ExecuteInEditMode]
public class GuildMemberEntry : MonoBehaviour, IPointerClickHandler
{
  public Text m_position;
  public MultiImage m_role;
  public Text m_captainLevel;
  public Text m_name;
  public Text m_infamy;
  public MultiImage[] m_images = new MultiImage[0];
  public uint m_id;

  public void Prepare(int position, MemberInfo entry)
  {
    this.m_id = entry.id;
    // position is zero-based, so 2 shows as "3.".
    this.m_position.text = (position + 1).ToString() + ".";
    this.m_name.text = entry.name;
    this.m_infamy.text = entry.infamy.ToString();
    this.m_captainLevel.text = entry.captain_level.ToString();
    // Officer, leader and none must match the flags exactly, while join request and invitee are
    // bit tests; any other combination leaves the role sprite unchanged.
    if (entry.flags == Group.MemberFlags.MEMBER_OFFICER)
      this.m_role.SetSprite(0, false);
    else if (entry.flags == Group.MemberFlags.MEMBER_LEADER)
      this.m_role.SetSprite(1, false);
    else if (entry.flags == Group.MemberFlags.MEMBER_NONE)
      this.m_role.SetSprite(2, false);
    else if ((entry.flags & Group.MemberFlags.MEMBER_JOIN_REQUEST) != Group.MemberFlags.MEMBER_NONE)
      this.m_role.SetSprite(3, false);
    else if ((entry.flags & Group.MemberFlags.MEMBER_INVITEE) != Group.MemberFlags.MEMBER_NONE)
      this.m_role.SetSprite(4, false);
    // The local player's row uses sprite 2, and other rows alternate between 0 and 1 by sibling
    // index.
    int spriteIndex = InstanceController.PlayerID == entry.id ? 2 : this.transform.GetSiblingIndex() % 2;
    for (int index = 0; index < this.m_images.Length; ++index)
      this.m_images[index].SetSprite(spriteIndex, false);
  }

  public void OnPointerClick(PointerEventData eventData)
  {
    PlayerInfoDialog.Create(this.m_id).Show();
  }

  public void OnMenuClick()
  {
    // The member dialog receives the name as it is currently displayed.
    GuildMemberDialog guildMemberDialog = GuildMemberDialog.Create(this.m_id, this.m_name.text);
    guildMemberDialog.Show();
  }
}

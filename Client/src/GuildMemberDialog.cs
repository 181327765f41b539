/*
 * Shows the actions available for one guild entry and sends the chosen request to the server.
 * Create hides every action button, stores the user ID and then turns on one action set based on
 * the player's rank and the target's relation to the guild. Each action method sends a reliable
 * realtime message and closes the dialog. Leave and Kick first open a confirmation and send only
 * from its OK callback. Reject, Approve and CancelInvite send at once. UserID is set only in
 * Create, so the action methods depend on the dialog having been built through it.
 */
using System;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;
using Channel = Ocean.Proto.Channel;

public class GuildMemberDialog : Dialog
{
  public uint UserID { get; private set; }

  public Text m_name;
  public GameObject m_leave;
  public GameObject m_kick;
  public GameObject m_reject;
  public GameObject m_approve;
  public GameObject m_cancelInvite;

  /// <summary>
  /// At most one action set is shown: leave for oneself, kick for members, approve/reject for join
  /// requests, cancel for sent invites; officer rank or higher is needed for all but leave.
  /// </summary>
  public static GuildMemberDialog Create(uint userID, string name)
  {
    GuildMemberDialog instance = Dialog.GetInstance<GuildMemberDialog>(SingletonBehaviour<DialogAssets>.Instance.GuildMemberDialog);
    instance.UserID = userID;
    // Everything is hidden first so that only the branch chosen below turns a button on. If no
    // branch matches, the dialog shows the name with no actions.
    instance.m_leave.SetActive(false);
    instance.m_kick.SetActive(false);
    instance.m_reject.SetActive(false);
    instance.m_approve.SetActive(false);
    instance.m_cancelInvite.SetActive(false);
    bool isTargetSelf = userID == InstanceController.PlayerID;
    bool isPlayerLeader = GroupInfoExt.IsUserOfficerOrHigher(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo, InstanceController.PlayerID);
    // The branches are tested in order and the first match wins. Viewing oneself when leaving is
    // not allowed skips the kick branch, but the join-request and invite branches are still
    // tested.
    if (isTargetSelf && SingletonPersistentBehaviour<GroupController>.Instance.CanLeaveGuild())
      instance.m_leave.SetActive(true);
    else if (!isTargetSelf && isPlayerLeader && GroupInfoExt.IsMember(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo, userID))
      instance.m_kick.SetActive(true);
    else if (isPlayerLeader && GroupInfoExt.ReceivedJoinRequestFrom(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo, userID))
    {
      instance.m_reject.SetActive(true);
      instance.m_approve.SetActive(true);
    }
    else if (isPlayerLeader && GroupInfoExt.SentInviteTo(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo, userID))
      instance.m_cancelInvite.SetActive(true);
    instance.m_name.text = name;
    return instance;
  }

  public void Leave()
  {
    Debug.Log("gquit " + UserID);

    ConfirmationDialog cd = ConfirmationDialog.Create();
    cd.SetText("GUILD_LEAVE_CONFIRMATION");
    cd.SetButtonText("GUILD_LEAVE_CONFIRM");
    cd.SetOk(() =>
             {
                 // The message names only the group type, not a user, because the sender is the
                 // one leaving.
                 RealtimeConnection.Send<LeaveGroup>(new LeaveGroup { group_type = Group.Type.Guild }, Channel.Semantic.Reliable);
                 // Leaving the guild closes every open dialog, not only this one.
                 SingletonBehaviour<DialogManager>.Instance.PopAllDialogs();
             });
    cd.Show();
  }

  public void Kick()
  {
    Debug.Log("gkick " + UserID);

    ConfirmationDialog cd = ConfirmationDialog.Create();
    cd.SetText("GUILD_KICK_CONFIRMATION");
    cd.SetButtonText("GUILD_KICK_CONFIRM");
    cd.SetOk(() =>
             {
                 // UserID is read when OK is pressed, from the value Create stored.
                 RealtimeConnection.Send<KickFromGroup>(new KickFromGroup { group_type = Group.Type.Guild, user = UserID }, Channel.Semantic.Reliable);
                 // Popped twice so the dialog beneath this one closes as well.
                 Pop();
                 Pop();
             });
    cd.Show();
  }

  public void Reject()
  {
    Debug.Log("greject " + UserID);
    RealtimeConnection.Send<DenyJoinRequest>(new DenyJoinRequest { user = UserID }, Channel.Semantic.Reliable);
    Pop();
  }

  public void Approve()
  {
    Debug.Log("gapprove " + UserID);
    // A join request is approved by sending a guild invite to the requesting user.
    RealtimeConnection.Send(new InviteToGroup { group_type = Ocean.Data.Group.Type.Guild, user = UserID }, Channel.Semantic.Reliable);
    Pop();
  }

  public void CancelInvite()
  {
    Debug.Log("gcancelinv " + UserID);
    // Unlike the other requests, this message sets only the user and no group type.
    RealtimeConnection.Send(new CancelGuildInvite { user = UserID }, Channel.Semantic.Reliable);
    Pop();
  }
}

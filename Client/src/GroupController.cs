/*
 * Keeps the client's copy of the player's guild and fleet in step with realtime server messages
 * and raises events so the UI can refresh. GroupMembership replaces a whole GroupInfo, LeftGroup
 * clears one, GroupMessage applies incremental changes (invites, joins, kicks, leaves, property
 * and flag changes, denials), and GroupError shows a localized dialog. A single pending-action
 * slot, filled through StartGroupAction, lets a caller wait for the reply to its own request: each
 * handler tests its matching predicate and clears the slot on success, while any error clears it
 * and runs its error callback. GroupInfoExt adds null-tolerant membership and rank queries used by
 * the permission checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

using Ocean;
using Ocean.Proto;
using Ocean.Data;

public class GroupController : SingletonPersistentBehaviour<GroupController> {

  public GroupInfo GuildInfo { get; set; }
  /// <summary>
  /// Derived from GuildInfo.Group on each read; null while the player has no guild.
  /// </summary>
  public GroupAddress? GuildAddress { get {
    return GuildInfo == null ? (GroupAddress?)null : GroupAddress.FromRepr(GuildInfo.Group);
  } }

  public GroupInfo FleetInfo { get; set; }

  /// <summary>
  /// Only one of the three predicates is set, chosen by the StartGroupAction overload used; a
  /// predicate returns true when a message is the reply that finishes the action.
  /// </summary>
  struct PendingAction {
    public Action OnError;

    public Func<GroupMembership, bool> SuccessMembership;
    public Func<LeftGroup, bool> SuccessLeftGroup;
    public Func<GroupMessage, bool> SuccessMsg;
  }

  /// <summary>
  /// Holds one request at a time; null means nothing is waiting.
  /// </summary>
  PendingAction? m_pendingAction = null;

  public static Dictionary<uint, string> KnownUserNames = new Dictionary<uint, string>();

  /// <summary>
  /// oldFlags holds the flags before the change; the new flags are already on updatedMemberInfo.
  /// </summary>
  public delegate void MemberStatusChangeDelegate(Group.Type groupType, GroupInfo groupInfo, Group.MemberFlags oldFlags, MemberInfo updatedMemberInfo);

  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberJoined;
  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberLeft;
  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberKicked;
  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberJoinRequested;
  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberJoinCancelled;
  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberInvited;
  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberAccepted;
  public event Action<Group.Type, GroupInfo, MemberInfo> OnMemberDenied;
  public event MemberStatusChangeDelegate OnMemberStatusChanged;

  public event Action<Group.Type, GroupInfo> OnGroupPropertiesChanged;

  /// <summary>
  /// This event fires in cases where the group membership or properties changes,
  /// so you know when you need to refresh the group data UI.
  /// Note that this event does NOT fire for group messages (virtually the same thing
  /// as a group activity change)
  /// </summary>
  public event Action<Group.Type, GroupInfo> OnGroupChanged;

  /// <summary>
  /// Returns false and keeps the existing action while another is pending, so callers should check
  /// the result before sending their request; the rejected onError is never run.
  /// </summary>
  public bool StartGroupAction(Action onError, Func<GroupMembership, bool> successPredicate) {
    if (m_pendingAction != null) { return false; }
    m_pendingAction = new PendingAction { OnError = onError, SuccessMembership = successPredicate };
    return true;
  }

  /// <summary>
  /// Same single-slot rule; here the predicate is tested against LeftGroup messages.
  /// </summary>
  public bool StartGroupAction(Action onError, Func<LeftGroup, bool> successPredicate) {
    if (m_pendingAction != null) { return false; }
    m_pendingAction = new PendingAction { OnError = onError, SuccessLeftGroup = successPredicate };
    return true;
  }

  /// <summary>
  /// Same single-slot rule; here the predicate is tested against live GroupMessage traffic.
  /// </summary>
  public bool StartGroupAction(Action onError, Func<GroupMessage, bool> successPredicate) {
    if (m_pendingAction != null) { return false; }
    m_pendingAction = new PendingAction { OnError = onError, SuccessMsg = successPredicate };
    return true;
  }

  // Use this for initialization
  void Start() {
    // GroupError resolves whichever pending action is waiting, whatever overload started it, while
    // each of the other three message kinds can only resolve a predicate of its own type.
    RealtimeConnection.AddListener<GroupMembership>(new RTC.OnMessageDelegate<GroupMembership>(OnGroupMembership));
    RealtimeConnection.AddListener<LeftGroup>(new RTC.OnMessageDelegate<LeftGroup>(OnLeftGroup));
    RealtimeConnection.AddListener<GroupError>(new RTC.OnMessageDelegate<GroupError>(OnGroupError));
    RealtimeConnection.AddListener<GroupMessage>(new RTC.OnMessageDelegate<GroupMessage>(OnGroupMessage));
  }

  /// <summary>
  /// Matches the raw group id against the guild first, then the fleet; for any other id it returns
  /// null and leaves type at its default.
  /// </summary>
  private GroupInfo GetGroup(ulong gid, out Group.Type type) {
    if (GuildInfo != null && GuildInfo.Group == gid) { type = Group.Type.Guild; return GuildInfo; }
    if (FleetInfo != null && FleetInfo.Group == gid) { type = Group.Type.Fleet; return FleetInfo; }
    type = default(Group.Type);
    return null;
  }

  private void OnGroupMessage(GroupMessage msg) {
    // Messages flagged historical are ignored entirely, so they neither resolve a pending action
    // nor re-apply membership changes.
    if (msg.historical) { return; }

    // The predicate runs before the group lookup, so a message for a group not held here can still
    // finish the pending action.
    if (m_pendingAction != null && m_pendingAction.Value.SuccessMsg != null) {
      if (m_pendingAction.Value.SuccessMsg(msg)) {
        m_pendingAction = null;
      }
    }

    Group.Type type;
    var info = GetGroup(msg.Group, out type);
    if (info == null) { return; }

    // Keeps the highest sequence seen; a stored 12 and an incoming 9 leave 12.
    info.latest_message_sequence = Math.Max(info.latest_message_sequence, msg.sequence);

    if (msg.invite != null) {
      var invitee = msg.invite.invitee;
      var joinee = msg.invite.member_info;
      // Fills an empty member name from invitee_name, or with an empty string when that is null
      // too.
      if (string.IsNullOrEmpty(joinee.name)) { joinee.name = msg.invite.invitee_name ?? string.Empty; }

      // An approval moves the invitee from join_requests into members; a plain invite only adds
      // the member to invites.
      if (msg.invite.is_approval) {
        info.join_requests.RemoveAll(m => m.id == invitee);
        info.members.Add(joinee);

        if (OnMemberAccepted != null) { OnMemberAccepted(type, info, joinee); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      } else {
        info.invites.Add(joinee);

        if (OnMemberInvited != null) { OnMemberInvited(type, info, joinee); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      }
    } else if (msg.join != null) {
      var joiner = msg.join.joiner;
      var joinee = msg.join.member_info;
      // The member record's id is overwritten with the joiner id so later removals by id match it.
      joinee.id = joiner;

      if (msg.join.is_request) {
        info.join_requests.Add(joinee);

        if (OnMemberJoinRequested != null) { OnMemberJoinRequested(type, info, joinee); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      } else {
        info.members.Add(joinee);
        // A direct join also removes any outstanding invite for that user.
        info.invites.RemoveAll(m => m.id == joiner);

        if (OnMemberJoined != null) { OnMemberJoined(type, info, joinee); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      }
    } else if (msg.kick != null) {
      var kicked = msg.kick.kicked;
      // The member is looked up before removal so the event can report it; when no member matches,
      // OnMemberKicked is skipped but OnGroupChanged still fires.
      var kickee = info.members.Where(m => m.id == kicked).FirstOrDefault();
      info.members.RemoveAll(m => m.id == kicked);

      if (OnMemberKicked != null && kickee != null) { OnMemberKicked(type, info, kickee); }
      if (OnGroupChanged != null) { OnGroupChanged(type, info); }
    } else if (msg.leave != null) {
      // The leaving user comes from the sender address, and is removed from both members and
      // join_requests with a separate event pair for each list where it was found, so withdrawing
      // a join request is reported as OnMemberJoinCancelled.
      var leaver = GroupAddress.FromRepr(msg.sender).GetUserId();
      var leavee = info.members.Where(m => m.id == leaver).FirstOrDefault();
      if (leavee != null) {
        info.members.RemoveAll(m => m.id == leaver);
        if (OnMemberLeft != null) { OnMemberLeft(type, info, leavee); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      }

      leavee = info.join_requests.Where(m => m.id == leaver).FirstOrDefault();
      if (leavee != null) {
        info.join_requests.RemoveAll(m => m.id == leaver);
        if (OnMemberJoinCancelled != null) { OnMemberJoinCancelled(type, info, leavee); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      }
    } else if (msg.props != null) {
      // Only fields marked as specified are copied, so a message carrying just a new tag leaves
      // name, description and flags unchanged.
      if (msg.props.nameSpecified) { info.properties.name = msg.props.name; }
      if (msg.props.descriptionSpecified) { info.properties.description = msg.props.description; }
      if (msg.props.tagSpecified) { info.properties.tag = msg.props.tag; }
      if (msg.props.flagsSpecified) { info.properties.flags = msg.props.flags; }

      if (OnGroupPropertiesChanged != null) { OnGroupPropertiesChanged(type, info); }
      if (OnGroupChanged != null) { OnGroupChanged(type, info); }
    } else if (msg.flags != null) {
      // Flag changes for users not in members are dropped without any event.
      var flagged = info.members.Where(m => m.id == msg.flags.user).FirstOrDefault();
      if (flagged != null) {
        var oldFlags = flagged.flags;
        flagged.flags = msg.flags.flags;
        if (OnMemberStatusChanged != null) { OnMemberStatusChanged(type, info, oldFlags, flagged); }

        // When the change makes this user leader, the first other member holding the leader flag
        // is demoted to officer and gets its own status event before OnGroupChanged fires.
        if ((msg.flags.flags & Group.MemberFlags.MEMBER_LEADER) == Group.MemberFlags.MEMBER_LEADER) {
          var existingLeader = info.members.Where(m => m.id != msg.flags.user && (m.flags &
            Group.MemberFlags.MEMBER_LEADER) == Group.MemberFlags.MEMBER_LEADER).FirstOrDefault();
          if (existingLeader != null) {
            var existingOldFlags = existingLeader.flags;
            existingLeader.flags &= ~Group.MemberFlags.MEMBER_LEADER;
            existingLeader.flags |= Group.MemberFlags.MEMBER_OFFICER;
            if (OnMemberStatusChanged != null) { OnMemberStatusChanged(type, info, existingOldFlags, existingLeader); }
          }
        }

        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      }
    } else if (msg.deny != null) {
      // Both invites and join_requests are checked; a user found in both lists produces two
      // OnMemberDenied and two OnGroupChanged events.
      var denied = info.invites.Where(m => m.id == msg.deny.joiner).FirstOrDefault();
      if (denied != null) {
        info.invites.RemoveAll(m => m.id == msg.deny.joiner);
        if (OnMemberDenied != null) { OnMemberDenied(type, info, denied); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      }

      denied = info.join_requests.Where(m => m.id == msg.deny.joiner).FirstOrDefault();
      if (denied != null) {
        info.join_requests.RemoveAll(m => m.id == msg.deny.joiner);
        if (OnMemberDenied != null) { OnMemberDenied(type, info, denied); }
        if (OnGroupChanged != null) { OnGroupChanged(type, info); }
      }
    }
  }

  private void OnGroupError(GroupError err) {
    // With no dialog available, the pending action is still cleared and notified, but nothing is
    // shown.
    if (!ConfirmationDialog.Available) {
      var pending = m_pendingAction;
      m_pendingAction = null;
      if (pending != null) { pending.Value.OnError(); }
      return;
    }

    var confirmDlg = ConfirmationDialog.Create();
    var localizationGuid = "GROUP_UNKNOWN_ERROR";

    // A server-supplied localization id wins; otherwise the code maps to a fixed key, with
    // PERMISSION, INSUFFICIENT_RESOURCES and unlisted codes all falling back to
    // GROUP_UNKNOWN_ERROR.
    if (err.localization_idSpecified) {
      localizationGuid = err.localization_id;
    } else {
      switch (err.error) {
        case GroupError.Code.NAME_TAKEN:
          localizationGuid = "GROUP_NAME_TAKEN"; break;
        case GroupError.Code.SERVICE_UNAVAILABLE:
          localizationGuid = "GROUP_SERVICE_UNAVAILABLE"; break;
        case GroupError.Code.JOIN_REDUNDANT:
          localizationGuid = "GROUP_ALREADY_IN_GROUP"; break;
        case GroupError.Code.INSUFFICIENT_CURRENCY:
          localizationGuid = "GROUP_INSUFFICIENT_CURRENCY"; break;
        case GroupError.Code.GROUP:
          localizationGuid = "GROUP_NO_GROUP"; break;
        case GroupError.Code.PERMISSION:
          localizationGuid = "GROUP_UNKNOWN_ERROR"; break;
        case GroupError.Code.INSUFFICIENT_RESOURCES:
          localizationGuid = "GROUP_UNKNOWN_ERROR"; break;
        default:
          localizationGuid = "GROUP_UNKNOWN_ERROR"; break;
      }
    }

    confirmDlg.SetText(localizationGuid);
    confirmDlg.ShowButton(false);
    confirmDlg.Show();

    // The slot is cleared before OnError runs, so the callback can start a new group action.
    var notif = m_pendingAction;
    m_pendingAction = null;
    if (notif != null) { notif.Value.OnError(); }
  }

  private void OnGroupMembership(GroupMembership gm) {
    // The type comes from the address encoded in the group id; for a type other than Fleet or
    // Guild nothing is stored, but the pending predicate is still tested.
    switch (GroupAddress.FromRepr(gm.info.Group).Type) {
      case Group.Type.Fleet:
        FleetInfo = gm.info;
        break;
      case Group.Type.Guild:
        GuildInfo = gm.info;
        break;
    }

    if (m_pendingAction != null) {
      if (m_pendingAction.Value.SuccessMembership != null) {
        if (m_pendingAction.Value.SuccessMembership(gm)) {
          m_pendingAction = null;
        }
      }
    }
  }

  private void OnLeftGroup(LeftGroup msg) {
    var g = GroupAddress.FromRepr(msg.Group);
    switch (g.Type) {
      case Group.Type.Fleet:
        // Info is cleared only when the ids match; otherwise an error is logged and the stored
        // group is kept, and the pending predicate is tested either way.
        if (FleetInfo != null && FleetInfo.Group == g.Repr) {
          FleetInfo = null;
        } else { Debug.LogErrorFormat("LeftGroup for {0} but not a member", g); }
        break;
      case Group.Type.Guild:
        if (GuildInfo != null && GuildInfo.Group == g.Repr) {
          GuildInfo = null;
        } else { Debug.LogErrorFormat("LeftGroup for {0} but not a member", g); }
        break;
    }

    if (m_pendingAction != null && m_pendingAction.Value.SuccessLeftGroup != null) {
      if (m_pendingAction.Value.SuccessLeftGroup(msg)) {
        m_pendingAction = null;
      }
    }
  }

  /// <summary>
  /// Returns false when guilds are disabled in config or the player has no guild.
  /// </summary>
  public bool CanInviteToGuild(uint id) {
    if (!StaticData.GetConfigBool("ENABLE_GUILDS"))
      return false;

    bool areInGuild = GuildInfo != null;
    if (!areInGuild) {
      return false;
    }

    // Can invite if: 
    // 1. We are in the guild, and...
    //    (a) The guild is open (no approval or invite-only flag) OR
    //    (b) We are an officer or higher.
    // 2. The user is not currently a member, already invited, or requested to join the guild by the other user
    Group.GroupFlags needsOfficerFlags = Group.GroupFlags.GROUP_BYREQUEST | Group.GroupFlags.GROUP_INVITEONLY;
    // True when neither BYREQUEST nor INVITEONLY is set, meaning any member may invite; with
    // INVITEONLY set it is false, so only an officer or the leader passes the next line.
    bool guildIsOfficerInvite = (GuildInfo.properties.flags & needsOfficerFlags) == 0;
    bool canInviteSpecificUser = guildIsOfficerInvite || GuildInfo.IsUserOfficerOrHigher(InstanceController.PlayerID);
    bool isInAlready = GuildInfo.IsMember(id);
    bool isInvitePending = GuildInfo.SentInviteTo(id);
    bool isReqPending = GuildInfo.ReceivedJoinRequestFrom(id);
    // An id already in members, invites or join_requests cannot be invited again.
    bool isNotMemberOfGuild = !isInAlready && !isInvitePending && !isReqPending;

    return canInviteSpecificUser && isNotMemberOfGuild;
  }

  public bool CanLeaveGuild() {
    if (GuildInfo == null) {
      return false;
    }
    // SingleOrDefault throws if the player appears more than once in members.
    var me = GuildInfo.members.Where(m => m.id == InstanceController.PlayerID).SingleOrDefault();
    if (me == null) {
      return false;
    }

    // A leader may leave only as the sole member; a leader of a 3-member guild gets false, while
    // any non-leader gets true.
    bool iLeadAlone = (me.flags & Group.MemberFlags.MEMBER_LEADER) != 0 && GuildInfo.members.Count == 1;
    return (me.flags & Group.MemberFlags.MEMBER_LEADER) == 0 || iLeadAlone;
  }
}

/// <summary>
/// Each helper returns false for a null GroupInfo, so they can be called while the player has no
/// group.
/// </summary>
public static class GroupInfoExt {
  public static bool IsUserOfficerOrHigher(this GroupInfo info, uint id) {
    if (info == null)
      return false;

    var member = info.members.Where(m => m.id == id).FirstOrDefault();
    if (member == null)
      return false;
    // A leader counts as officer or higher even without the officer flag.
    bool isOfficer = (member.flags & Group.MemberFlags.MEMBER_LEADER) != 0 || (member.flags & Group.MemberFlags.MEMBER_OFFICER) != 0;
    return isOfficer;
  }

  public static bool IsUserLeader(this GroupInfo info, uint id) {
    if (info == null)
      return false;

    var member = info.members.Where(m => m.id == id).FirstOrDefault();
    if (member == null)
      return false;
    bool isLeader = (member.flags & Group.MemberFlags.MEMBER_LEADER) != 0;
    return isLeader;
  }

  public static bool IsMember(this GroupInfo info, uint id) {
    if (info == null)
      return false;

    // Only members is checked; pending invites and join requests do not count.
    return info.members.Where(m => m.id == id).Any();
  }

  public static bool ReceivedJoinRequestFrom(this GroupInfo info, uint id) {
    if (info == null)
      return false;

    return info.join_requests.Where(m => m.id == id).Any();
  }

  public static bool SentInviteTo(this GroupInfo info, uint id) {
    if (info == null)
      return false;

    return info.invites.Where(m => m.id == id).Any();
  }
}

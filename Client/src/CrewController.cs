/*
 * Tracks each crew member's level, chosen talents and at most one training timer and one respec
 * timer, keeping it all in static state fed by realtime server messages. OnCrew rebuilds
 * everything from a full Crew message: each static crew row first gets a level-0 placeholder, then
 * the members the server sent replace them and any running timers are picked up. Player actions
 * such as StartTraining, StartRespecting, ActivateTalent and the Hurry methods send a message and
 * then apply the expected result locally at once. Update compares frame ids each frame to finish
 * timers. GatherTalents rebuilds the flat talent lists from each member's per-level picks, and
 * most changes end with NotifyAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fabric;
using Ocean.Proto;
using UnityEngine;
using Ocean.Data;

public class CrewController : MonoBehaviour
{
	#region Statics

	public static OceanEvent OnChanged = new OceanEvent();
	public static OceanEvent OnCaptainLevelChanged = new OceanEvent();
	public static OceanEvent OnCrewLevelChanged = new OceanEvent();
	public static OceanEvent OnTalentsChanged = new OceanEvent();
	public static OceanEvent OnTrainingStarted = new OceanEvent();
	public static OceanEvent OnTrainingCompleted = new OceanEvent();
	/// <summary>
	/// Keyed by crew row ID and null until the first Crew message, which is why CanHire and
	/// HasUnactivatedTalents check it. After OnCrew it holds every static crew row, with level 0
	/// for members the server did not send.
	/// </summary>
	private static Dictionary<uint, CrewMember> Crew { get; set; }
	/// <summary>
	/// Holds talent ID strings with duplicates collapsed, while Talents keeps one row per pick.
	/// GatherTalents rebuilds both, and ActivateTalent appends to both.
	/// </summary>
	public static HashSet<string> UniqueTalents { get; private set; }
	public static List<TalentRow> Talents { get; private set; }
	private static CrewMember sm_currentlyTraining = null;
	private static CrewMember sm_currentlyRespecing = null;
	/// <summary>
	/// Crew id whose respec draft is being edited; separate from sm_currentlyRespecing, which is
	/// the timed respec that starts after StartRespecting.
	/// </summary>
	private static uint? sm_inRespecMode = null;
	public static bool DebugDisableCaptainLevelPopUp { get; set; }
	
	#endregion
	
	public static bool HasCrewData { get; private set; }

	private void Start()
	{
		// Listeners are bound to this instance, so OnDestroy can drop them all through
		// RemoveListenersForTarget.
		RealtimeConnection.AddListener<Crew>(OnCrew);
		RealtimeConnection.AddListener<CrewTraining>(OnCrewTraining);
		RealtimeConnection.AddListener<TalentsRespeccing>(OnTalentsRespeccing);
		RealtimeConnection.AddListener<CaptainLevelUp>(OnCaptainLevelUp);
		RealtimeConnection.AddListener<CaptainLevel>(OnCaptainLevel);
	}

	// On destroy clean up the handlers
	private void OnDestroy()
	{
		RealtimeConnection.RemoveListenersForTarget(this);
		DebugMenu.Remove(this);
	}

	public static CrewMember CurrentlyTraining()
	{
		return sm_currentlyTraining;
	}
	
	public static CrewMember CurrentlyRespecing()
	{
		return sm_currentlyRespecing;
	}

	public static bool IsTraining()
	{
		return sm_currentlyTraining != null;
	}

	public static bool IsTraining(uint id)
	{
		return sm_currentlyTraining != null && sm_currentlyTraining.id == id;
	}

	public static int TrainingTimeRemaining()
	{
		// Turns the finish frame id into a time, subtracts the current frame time, rounds up and
		// clamps at 0; for example 12.2 seconds left gives 13.
		return sm_currentlyTraining != null ? Mathf.Max(0, Mathf.CeilToInt(RealtimeConnection.Instance.MakeFrame(sm_currentlyTraining.training_finishes_at).Time - RealtimeConnection.Instance.Frame.Time)) : 0;
	}

	/// <summary>
	/// A wall-clock estimate set only when training is assigned; it is not recomputed as frames
	/// advance.
	/// </summary>
	public static DateTime TrainingFinishes { get; private set; }

	public static bool IsRespecing()
	{
		return sm_currentlyRespecing != null;
	}

	public static bool IsRespecing(uint id)
	{
		return sm_currentlyRespecing != null && sm_currentlyRespecing.id == id;
	}

	public static bool IsRespecMode()
	{
		return sm_inRespecMode != null;
	}

	public static bool IsRespecMode(uint id)
	{
		return sm_inRespecMode != null && sm_inRespecMode.Value == id;
	}

	public static int RespecingTimeRemaining()
	{
		return sm_currentlyRespecing != null ? Mathf.Max(0, Mathf.CeilToInt(RealtimeConnection.Instance.MakeFrame(sm_currentlyRespecing.respec_finishes_at).Time - RealtimeConnection.Instance.Frame.Time)) : 0;
	}

	public static DateTime RespecingFinishes { get; private set; }
	
	public static void HurryTraining()
	{
		// The HC price comes from the seconds left when this is called; the callback then
		// completes training locally without waiting for the server.
		int seconds = TrainingTimeRemaining();
		OceanResources.Spend(() =>
		{
			RealtimeConnection.Send(new HurryCrewTraining { crew_member_id = sm_currentlyTraining.id });
			TrainingCompleted();
		}, null, new Price(ResourceType.Type.HC, OceanResources.TimeToHC(seconds)));
	}
	
	public static void HurryRespec()
	{
		int seconds = RespecingTimeRemaining();
		OceanResources.Spend(() =>
		{
			RealtimeConnection.Send(new HurryRespec { crew_member_id = sm_currentlyRespecing.id });
			RespeccingCompleted();
		}, null, new Price(ResourceType.Type.HC, OceanResources.TimeToHC(seconds)));
	}

	public static void ActivateTalent(uint id, int level, uint index)
	{
		// Talent index is 1-based and 0 means unpicked; level is 1-based, so slot level-1 is
		// written in both the live and draft lists, which must already be sized to the member's
		// level.
		RealtimeConnection.Send(new PickTalent { crew_member_id = id, level = (uint)level, talent_index = index });
		Crew[id].talents[level - 1] = index;
		Crew[id].respec_talents[level - 1] = index;

		// tier ids are the same as the id of the row
		// the talent's IDText should match the crew's ID with the corresponding level and index fields
		
		//apply talents
		string crewID = CrewRow.Get(id).IDText;
		// Single throws unless exactly one CrewLevels row matches this crew and level; index-1
		// converts the 1-based pick into the array slot.
		string TalentID = StaticData.CrewLevels.Data.Single(r => r.IDText == crewID && r.Level == level).Talents[index - 1];
		UniqueTalents.Add(TalentID);
		var talentRow = TalentRow.Get(TalentID);
		// Appends directly instead of rebuilding through GatherTalents; only UNLOCK talents also
		// refresh the inventory.
		Talents.Add(talentRow);
		if (talentRow.Type == TalentType.Type.UNLOCK)
		{
			SingletonBehaviour<InventoryController>.Instance.UpdateAll();
		}

		OnTalentsChanged.Invoke();
		NotifyAll();
	}

	public static void RespecTalent(uint id, int level, uint index)
	{
		// Edits only the local draft; nothing reaches the server until StartRespecting sends the
		// whole list.
		Crew[id].respec_talents[level - 1] = index;
	}
	
	public static void StartTraining(uint id)
	{
		RealtimeConnection.Send(new TrainCrew { crew_member_id = id });
		OnTrainingStarted.Invoke();
		// The finish frame is the current frame id plus the next level's TrainingTime times 30, so
		// a TrainingTime of 120 adds 3600 frame ids.
		var msg = new CrewTraining { crew_member_id = id,
			finishes_at = RealtimeConnection.Instance.Frame.Id + (uint)(StaticData.CrewLevels.Data.Single(r => r.IDText == CrewRow.Get(id).IDText && r.Level == GetLevel(id) + 1).TrainingTime*30)
		};
		// Goes through the same path as a server CrewTraining message, so sm_currentlyTraining is
		// set before NotifyAll runs.
		OnCrewTrainingImpl(msg);
		NotifyAll();
		AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.CrewTrainingStartEvent);
	}

	public static void StartRespecting(uint id)
	{
		var msg = new RespecTalents { crew_member_id = id };
		// Sends the full draft for every level, not only the changed ones.
		msg.talent_indexes.AddRange(Crew[id].respec_talents);
		RealtimeConnection.Send(msg);

		// Edit mode ends before the timed respec starts, so IsRespecMode and IsRespecing do not
		// overlap for this flow.
		sm_inRespecMode = null;

		// GetRespecTime gives seconds, times 30 for frames; Value needs at least one picked level
		// to differ in the draft, otherwise it is null and throws.
		OnTalentsRespeccingImpl(new TalentsRespeccing { crew_member_id = id, finishes_at = RealtimeConnection.Instance.Frame.Id + (uint)(GetRespecTime(id).Value * 30) });
		NotifyAll();
		AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.CrewTalentRespecEvent);
	}

	public static void NotifyAll()
	{
		OnChanged.Invoke();
	}

	private void OnCrew(Crew crew)
	{
		Crew = new Dictionary<uint, CrewMember>();

		// fill crew with placeholder data, indicating they're not unlocked
		for (int i = 0; i < StaticData.Crew.Data.Count; ++i)
		{
			// A placeholder has only its id set, so its level is 0, which the rest of the class
			// reads as not hired.
			Crew[StaticData.Crew.Data[i].ID] = new CrewMember { id = StaticData.Crew.Data[i].ID };
		}

		UniqueTalents = new HashSet<string>();
		Talents = new List<TalentRow>();
		
		// clear out currently training
		sm_currentlyTraining = null;
		sm_currentlyRespecing = null;
		sm_inRespecMode = null;

		HasCrewData = true;

		for (int i = 0; i < crew.members.Count; ++i)
		{
			Crew[crew.members[i].id] = crew.members[i];
			// Only one member is tracked as training; if several have a finish time set, the last
			// one in the list wins.
			if (crew.members[i].training_finishes_atSpecified)
			{
				sm_currentlyTraining = crew.members[i];
				TrainingFinishes = DateTime.Now.AddSeconds(Mathf.CeilToInt(RealtimeConnection.Instance.MakeFrame(sm_currentlyTraining.training_finishes_at).Time - RealtimeConnection.Instance.Frame.Time));
			}
			if (crew.members[i].respec_finishes_atSpecified)
			{
				sm_currentlyRespecing = crew.members[i];
				RespecingFinishes = DateTime.Now.AddSeconds(Mathf.CeilToInt(RealtimeConnection.Instance.MakeFrame(sm_currentlyRespecing.respec_finishes_at).Time - RealtimeConnection.Instance.Frame.Time));
			}
			
			// ensure proper size
			Crew[crew.members[i].id].talents.Resize((int)crew.members[i].level, 0);
			Crew[crew.members[i].id].respec_talents.Resize((int)crew.members[i].level, 0);
		}

		GatherTalents();

		NotifyAll();
		OnCrewLevelChanged.Invoke();
	}

	private static void OnCrewTrainingImpl(CrewTraining msg)
	{
		// The crew member must already be in Crew, which OnCrew guarantees for every static crew
		// row.
		var cm = Crew[msg.crew_member_id];
		cm.training_finishes_atSpecified = true;
		cm.training_finishes_at = msg.finishes_at;
		sm_currentlyTraining = cm;
		TrainingFinishes = DateTime.Now.AddSeconds(Mathf.CeilToInt(RealtimeConnection.Instance.MakeFrame(sm_currentlyTraining.training_finishes_at).Time - RealtimeConnection.Instance.Frame.Time));
	}
	
	private void OnCrewTraining(CrewTraining msg)
	{
		// A server update is applied only to the member already training locally; messages for any
		// other member are ignored.
		if (sm_currentlyTraining != null && sm_currentlyTraining.id == msg.crew_member_id)
		{
			OnCrewTrainingImpl(msg);
		}
	}

	private static void OnTalentsRespeccingImpl(TalentsRespeccing msg)
	{
		var cm = Crew[msg.crew_member_id];
		cm.respec_finishes_atSpecified = true;
		cm.respec_finishes_at = msg.finishes_at;
		sm_currentlyRespecing = cm;
		RespecingFinishes = DateTime.Now.AddSeconds(Mathf.CeilToInt(RealtimeConnection.Instance.MakeFrame(sm_currentlyRespecing.respec_finishes_at).Time - RealtimeConnection.Instance.Frame.Time));
	}

	private void OnTalentsRespeccing(TalentsRespeccing msg)
	{
		// Same rule as training: only the member already respecing locally is updated.
		if (sm_currentlyRespecing != null && sm_currentlyRespecing.id == msg.crew_member_id)
		{
			OnTalentsRespeccingImpl(msg);
		}
	}

	private static void TrainingCompleted()
	{
		// The reference is kept for the popup because the field is cleared below.
		var cm = sm_currentlyTraining;
		sm_currentlyTraining.training_finishes_atSpecified = false;
		// The level rises locally, and both lists grow by one 0 slot for the new level's pick.
		sm_currentlyTraining.level++;
		sm_currentlyTraining.talents.Resize((int)sm_currentlyTraining.level, 0);
		sm_currentlyTraining.respec_talents.Resize((int)sm_currentlyTraining.level, 0);
		sm_currentlyTraining = null;
		NotifyAll();
		OnCrewLevelChanged.Invoke();
		OnTrainingCompleted.Invoke();
		CrewCompletedPopup.ShowLevelUp(cm);
		AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.CrewLevelupEvent);
	}

	private static void RespeccingCompleted()
	{
		var cm = sm_currentlyRespecing;
		sm_currentlyRespecing.respec_finishes_atSpecified = false;
		// The confirmed draft replaces the live picks, then GatherTalents rebuilds the talent
		// lists from them.
		sm_currentlyRespecing.talents.Clear();
		sm_currentlyRespecing.talents.AddRange(sm_currentlyRespecing.respec_talents);
		sm_currentlyRespecing = null;
		GatherTalents();
		NotifyAll();
		CrewCompletedPopup.ShowRespec(cm);
	}

	public static void GatherTalents()
	{
		UniqueTalents.Clear();
		Talents.Clear();
		
		foreach (var cm in Crew)
		{
			// The CrewLevels rows of this member; the lazy query runs again on each Single below.
			var rows = StaticData.CrewLevels.Data.Where(r => r.IDText == CrewRow.Get(cm.Key).IDText);
			for (int i = 0; i < cm.Value.talents.Count; ++i)
			{
				var talentdex = cm.Value.talents[i];
				// Slot i is level i+1 and picks are 1-based; for talents [2,0,1], level 1 takes
				// its second talent, level 2 is skipped and level 3 takes its first.
				if (talentdex > 0)
				{
					var talentID = rows.Single(r => r.Level == i+1).Talents[talentdex-1];
					UniqueTalents.Add(talentID);
					var talentRow = TalentRow.Get(talentID);
					Talents.Add(talentRow);
				}
			}
		}
		// The inventory is refreshed on every rebuild, whatever talent types were found.
		SingletonBehaviour<InventoryController>.Instance.UpdateAll();
		OnTalentsChanged.Invoke();
	}

	void Update()
	{
		// check if training has completed
		if (sm_currentlyTraining != null)
		{
			// Completion fires on the first Update whose frame id reaches the stored finish frame.
			if (sm_currentlyTraining.training_finishes_at <= RealtimeConnection.Instance.Frame.Id)
			{
				TrainingCompleted();
			}
		}
		
		// check if respec has completed
		if (sm_currentlyRespecing != null)
		{
			if (sm_currentlyRespecing.respec_finishes_at <= RealtimeConnection.Instance.Frame.Id)
			{
				RespeccingCompleted();
			}
		}
	}

	public static void EnterRespecMode(uint id)
	{
		sm_inRespecMode = id;
		// The draft starts as a copy of the current picks, so an untouched draft means nothing to
		// respec.
		Crew[id].respec_talents.Clear();
		Crew[id].respec_talents.AddRange(Crew[id].talents);
	}

	public static void CancelRespecMode(uint id)
	{
		sm_inRespecMode = null;
		Crew[id].respec_talents.Clear();
		Crew[id].respec_talents.AddRange(Crew[id].talents);
	}

	public static int? GetRespecTime(uint id)
	{
		int count = 0;
		var cm = Crew[id];
		// Counts levels whose pick changes; unpicked levels never count, so talents [1,2,0] with
		// draft [2,2,1] gives 1.
		for (int i = 0; i < cm.talents.Count && i < cm.respec_talents.Count; ++i)
		{
			if (cm.talents[i] > 0 && cm.talents[i] != cm.respec_talents[i])
			{
				count++;
			}
		}
		// The UnlearningCosts row whose Points equals the count gives Time, times 60 for seconds;
		// null when nothing changes.
		return count > 0 ? (int?)StaticData.UnlearningCosts.Data.Single(r => r.Points == count).Time * 60 : null;
	}

	public static uint CaptainXP(uint level)
	{
		// Sums the XP of every CrewLevels row up to each hired member's level, then subtracts the
		// XPReq of captain levels up to level; for example 500 minus (100+300) gives 100.
		uint xp = (uint)(Crew.Where(c => c.Value.level != 0).Select(c => StaticData.CrewLevels.Data.Where(lr=>lr.IDText == CrewRow.Get(c.Key).IDText && lr.Level <= c.Value.level).Sum(lr=>lr.XP)).Sum());
		uint past = (uint)(StaticData.Captain.Data.Where(r => r.LevelID <= level).Sum(r => (int)r.XPReq));
		return xp - past;
	}

	public static uint CaptainXPMax(uint level)
	{
		// Single throws when no next level exists, so callers check IsCaptainMaxLevel first.
		return StaticData.Captain.Data.Single(r => r.LevelID == level+1).XPReq;
	}
	
	public static bool IsCaptainMaxLevel(uint level)
	{
		return level >= StaticData.Captain.Data.Select(r => r.LevelID).Max();
	}
	
	public static bool IsCrewMaxLevel()
	{
		if (!IsCaptainMaxLevel(Captain.Level))
		{
			// there is no way our crew should be higher level than our captain
			return false;
		}
		
		foreach (var cm in Crew)
		{
			var id = CrewRow.Get(cm.Key).IDText;
			var crews = StaticData.CrewLevels.Data.Where(r => r.IDText == id);
			foreach (var row in crews)
			{
				// Any row above a member's level, including every row of an unhired level-0
				// member, means the crew is not maxed.
				if (row.Level > cm.Value.level)
				{
					// if one of our crew is not at a level high enough, we are not max level
					return false;
				}
			}
		}
		
		return true;
	}

	private void OnCaptainLevelUp(CaptainLevelUp msg)
	{
		Captain.Level = msg.level;
		if (!DebugDisableCaptainLevelPopUp)
		{
			CaptainLevelUpDialog.Create().Show();
		}
		if (OnCaptainLevelChanged != null)
		{
			OnCaptainLevelChanged.Invoke();
		}
	}

	private void OnCaptainLevel(CaptainLevel msg)
	{
		Captain.Level = msg.level;
		if (OnCaptainLevelChanged != null)
		{
			OnCaptainLevelChanged.Invoke();
		}
	}

	#region Data Getter

	/// <returns>the level of a crew member where 0 means they are not unlocked</returns>
	public static int GetLevel(uint id)
	{
		return (int)Crew[id].level;
	}
	
	public static int GetActiveTalent(uint id, int level)
	{
		// Converts the 1-based level to an index; a level beyond the stored list reports 0,
		// meaning unpicked.
		--level;
		var cm = Crew[id];
		return level < cm.talents.Count ? (int)cm.talents[level] : 0;
	}

	public static int GetRespeccingTalent(uint id, int level)
	{
		--level;
		// Draft picks are shown only while respecing or editing; otherwise 0.
		if (!IsRespecing(id) && !IsRespecMode(id))
		{
			return 0;
		}
		var cm = Crew[id];
		return level < cm.respec_talents.Count ? (int)cm.respec_talents[level] : 0;
	}

	public static bool HasTalentsToRespec(uint id)
	{
		// True when any slot or the list length differs.
		return !Crew[id].talents.SequenceEqual(Crew[id].respec_talents);
	}

	#endregion

	#region Debug

	public static void DebugClearTalents()
	{
		foreach (var cm in Crew)
		{
			var msg = new DebugSetTalents();
			msg.crew_member_id = cm.Key;
			// One 0 slot per level clears every pick, both locally and on the server.
			msg.talent_indexes.Resize((int)cm.Value.level, 0);
			cm.Value.talents.Clear();
			cm.Value.talents.AddRange(msg.talent_indexes);
			RealtimeConnection.Send(msg);
		}
		
		GatherTalents();

		NotifyAll();
	}

	public static void DebugPickFirstTalents()
	{
		foreach (var cm in Crew)
		{
			var msg = new DebugSetTalents();
			msg.crew_member_id = cm.Key;
			// A fill value of 1 picks the first talent at every level.
			msg.talent_indexes.Resize((int)cm.Value.level, 1);
			cm.Value.talents.Clear();
			cm.Value.talents.AddRange(msg.talent_indexes);
			RealtimeConnection.Send(msg);
		}
		
		GatherTalents();

		NotifyAll();
	}

	public static void DebugPickUnlockTalents()
	{
		var unlockTalents = new HashSet<TalentRow>();
		
		foreach (var cm in Crew)
		{
			var msg = new DebugSetTalents();
			msg.crew_member_id = cm.Key;
			var cmrow = CrewRow.Get(cm.Key);
			// Rows are taken in StaticData order, and position i is paired with talents[i] below.
			var rows = StaticData.CrewLevels.Data.Where(r => r.IDText == cmrow.IDText && r.Level <= cm.Value.level).ToArray();
			msg.talent_indexes.Resize(rows.Length, 0);
			for (int i = 0; i < rows.Length; ++i)
			{
				// Each level keeps its current pick unless its row offers an UNLOCK talent no
				// earlier level or member has taken; then the first such talent is picked,
				// 1-based.
				msg.talent_indexes[i] = cm.Value.talents[i];
				for (int j = 0; j < rows[i].Talents.Length; ++j)
				{
					var row = TalentRow.Get(rows[i].Talents[j]);
					if (row.Type == TalentType.Type.UNLOCK)
					{
						if (!unlockTalents.Contains(row))
						{
							unlockTalents.Add(row);
							msg.talent_indexes[i] = (uint)(j+1);
							break;
						}
					}
				}
			}
			cm.Value.talents.Clear();
			cm.Value.talents.AddRange(msg.talent_indexes);
			RealtimeConnection.Send(msg);
		}
		
		GatherTalents();

		NotifyAll();
	}
	
	#endregion

	public static int GetLastLevelWithPickedTalent(uint id)
	{
		var talents = Crew[id].talents;
		int i;
		// Finds the first unpicked slot: [1,2,0,0] returns 3, [1,1] returns 2 after clamping to
		// Count, and an empty list returns 0.
		for (i = 0; i < talents.Count; ++i)
		{
			if (talents[i] == 0)
			{
				break;
			}
		}
		return Mathf.Min(i+1, talents.Count);
	}

	// returns true if there's a crew member of high enough level to be available to unlock
	public static bool CanHire()
	{
		// Hiring is blocked while any timer runs.
		if (Crew == null || sm_currentlyTraining != null || sm_currentlyRespecing != null)
		{
			return false;
		}
		
		foreach (var cm in Crew)
		{
			if (cm.Value.level == 0)
			{
				// crew member is not hired
				var id = CrewRow.Get(cm.Key).IDText;
				// The captain level needed comes from the member's level 1 row.
				int captainRequirement = StaticData.CrewLevels.Data.Single(r=>r.IDText == id && r.Level == 1).CaptainRequirement;
				if (Captain.Level >= captainRequirement)
				{
					return true;
				}
			}
		}

		return false;
	}

	public static CrewRow HasUnactivatedTalents()
	{
		if (Crew == null)
		{
			return null;
		}
		
		foreach (var cm in Crew)
		{
			// Returns the first member found in dictionary order that has an unpicked level.
			for (int i = 0; i < cm.Value.level; ++i)
			{
				if (cm.Value.talents[i] == 0)
				{
					return CrewRow.Get(cm.Value.id);
				}
			}
		}

		return null;
	}

	public static bool HasUnactivatedTalents(uint id)
	{
		if (Crew == null)
		{
			return false;
		}
		
		var cm = Crew[id];
		for (int i = 0; i < cm.level; ++i)
		{
			if (cm.talents[i] == 0)
			{
				return true;
			}
		}

		return false;
	}

	public static bool IsTalentUnpicked(uint id, int level)
	{
		// The length check runs first, so a level past the list returns true without indexing.
		return Crew[id].talents.Count < level || Crew[id].talents[level-1] == 0;
	}
}

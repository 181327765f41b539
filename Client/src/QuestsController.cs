/*
 * Keeps the client's copy of the daily and weekly quests in step with the server. Server messages
 * registered in Start either replace the whole DailyQuestState or patch it in place, and each
 * handler then raises OnChanged so the UI can redraw. The static Claim, Reroll and Expire calls
 * change the same shared state locally, without waiting for a server reply. After login has shown
 * the map, Start uses a stored day index and the quest flags to decide whether to push the login
 * dialog. Claimability is worked out from static quest data rather than taken from the server
 * state.
 */
using System.Collections;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;

public class QuestsController : SingletonBehaviour<QuestsController>
{
	/// <summary>
	/// Null until the first DailyQuestState message arrives; the patch handlers below read it
	/// directly, so they expect that snapshot to come first.
	/// </summary>
	public static DailyQuestState State { get; private set; }
	/// <summary>
	/// Set by any QuestProgressed message and cleared only when a full state snapshot replaces
	/// State.
	/// </summary>
	public static bool HasNewProgress { get; private set; }
	/// <summary>
	/// Local wall-clock estimates derived from server frames, recomputed whenever the matching
	/// frame field changes.
	/// </summary>
	public static System.DateTime NextQuestTime { get; private set; }
	public static System.DateTime NextWeeklyQuestTime { get; private set; }
	public Dialog m_questLoginDialog;

	// Event to occur when the daily or weekly quests are changed
	public delegate void ChangedAction();
	/// <summary>
	/// Raised after every change made here except MarkQuestsSeen; subscribers get no arguments and
	/// read the static State themselves.
	/// </summary>
	public static event ChangedAction OnChanged;

	IEnumerator Start()
	{
		DebugMenu.AddAction (this, "Reroll daily quests", () => {
			RealtimeConnection.Send<DebugRerollAllDailyQuests> (null);
		});

		// Sends debug progress for the first daily quest that is not yet claimable, so each use
		// completes only one quest.
		DebugMenu.AddAction (this, "Complete quest", () => {
			if (State != null) {
				for (int i = 0; i < State.dailies.Count; i++) {
					if (!IsClaimable (State.dailies [i])) {
						DebugComplete (State.dailies [i]);
						break;
					}
				}
			}
		});

		DebugMenu.AddAction (this, "Request new daily quest", () => {
			DebugGiveDailyQuest msg = new DebugGiveDailyQuest ();
			RealtimeConnection.Send (msg);
		});

		DebugMenu.AddAction (this, "Request new weekly quest", () => {
			DebugGiveWeeklyQuest msg = new DebugGiveWeeklyQuest ();
			RealtimeConnection.Send (msg);
		});

		// Register Listeners
		RealtimeConnection.AddListener<DailyQuestState> (OnDailyQuestState);
		RealtimeConnection.AddListener<QuestProgressed> (OnQuestProgressed);
		RealtimeConnection.AddListener<NewDailyQuest> (OnNewDailyQuest);
		RealtimeConnection.AddListener<NewWeeklyQuest> (OnNewWeeklyQuest);
		RealtimeConnection.AddListener<RemoveQuest> (OnRemoveQuest);
		RealtimeConnection.AddListener<DailyQuestRerollAvailable> (OnDailyQuestRerollAvailable);

		// Wait until logging in is complete
		while (!InstanceController.Instance.HasShowMapCalled) {
			yield return null;
		}

		// If logging in on a new day, or with claimable/new missions, show dialog.
		// Get last login day index (the new day starts at 4AM)
		System.DateTime epoch = new System.DateTime (1970, 1, 1, 4, 0, 0, 0);
		// Shifting the epoch to 04:00 makes the day roll over at 4 AM local time, and the cast
		// truncates: 1970-01-02 03:00 is 23 hours, or 0.96 days, giving index 0, while 05:00 gives
		// index 1.
		int dayIndex = (int)((System.DateTime.Now - epoch).TotalDays);
		// With nothing stored, the default of 0 is below any real day index, so a first launch
		// shows the dialog.
		int lastDayIndex = PlayerPrefs.GetInt ("last_login_day", 0);
		// The new index is saved before the tutorial check, so a day spent in the tutorial still
		// counts as seen.
		PlayerPrefs.SetInt ("last_login_day", dayIndex);

		if (!HubTutorial.IsTutorial) {
			if (dayIndex > lastDayIndex || HasClaimableQuests () || HasNewQuests ()) {
				// Show dialog
				SingletonBehaviour<DialogManager>.Instance.PushDialog (m_questLoginDialog);
			}
		}
	}

	public override void OnDestroy ()
	{
		// Debug actions and network listeners are both keyed to this instance, so both are removed
		// here.
		DebugMenu.Remove (this);
		base.OnDestroy ();

		RealtimeConnection.RemoveListenersForTarget (this);
	}

	void OnDailyQuestState (DailyQuestState msg)
	{
		State = msg;
		// A full snapshot replaces everything, so any pending progress is treated as seen.
		HasNewProgress = false;
		// The gap between the target frame's Time and the current frame's Time is added to
		// DateTime.Now as seconds; a target 3600 ahead yields now plus one hour.
		NextQuestTime = System.DateTime.Now.AddSeconds (RealtimeConnection.Instance.MakeFrame (State.next_quest_frame).Time - RealtimeConnection.Instance.Frame.Time);
		NextWeeklyQuestTime = System.DateTime.Now.AddSeconds (RealtimeConnection.Instance.MakeFrame (State.next_weekly_quest_frame).Time - RealtimeConnection.Instance.Frame.Time);

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	void OnQuestProgressed (QuestProgressed msg)
	{
		// Find matching quest
		if (State.weekly != null && State.weekly.quest_id == msg.quest_id) {
			// The weekly quest is matched first and at most one quest is updated; the message
			// carries an increment, which is added to the objective's stored count rather than
			// replacing it.
			State.weekly.progress [ (int)msg.objective_index ] += msg.progress;
		} else if (State.dailies != null) {
			for (int i = 0; i < State.dailies.Count; i++) {
				if (State.dailies [i].quest_id == msg.quest_id) {
					State.dailies [i].progress [ (int)msg.objective_index ] += msg.progress;
					break;
				}
			}
		}
		// Set even when no quest matched the ID.
		HasNewProgress = true;

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	void OnNewDailyQuest (NewDailyQuest msg)
	{
		// This check only logs; the quest is still appended below.
		if (State.dailies.Count == 3) {
			Debug.LogError ("NewDailyQuest received but quests are already full");
		}
		// Only overwritten when the optional field is present; otherwise the earlier countdown
		// stays.
		if (msg.next_quest_frameSpecified) {
			State.next_quest_frame = msg.next_quest_frame;
			NextQuestTime = System.DateTime.Now.AddSeconds (RealtimeConnection.Instance.MakeFrame (State.next_quest_frame).Time - RealtimeConnection.Instance.Frame.Time);
		}
		State.dailies.Add (msg.daily);

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	void OnDailyQuestRerollAvailable (DailyQuestRerollAvailable msg)
	{
		State.free_reroll_available = true;

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	void OnNewWeeklyQuest (NewWeeklyQuest msg)
	{
		State.weekly = msg.weekly;
		// Unlike the daily case, the next frame is copied without checking whether it was
		// specified.
		State.next_weekly_quest_frame = msg.next_weekly_quest_frame;
		NextWeeklyQuestTime = System.DateTime.Now.AddSeconds (RealtimeConnection.Instance.MakeFrame (State.next_weekly_quest_frame).Time - RealtimeConnection.Instance.Frame.Time);

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	void OnRemoveQuest (RemoveQuest msg)
	{
		// Delete either weekly or daily quest with this ID
		if (State.dailies != null) {
			// Removes every daily with this ID and then also checks the weekly slot, so one ID
			// clears whichever slot holds it.
			State.dailies.RemoveAll (r => r.quest_id == msg.quest_id);
		}

		if (State.weekly != null && State.weekly.quest_id == msg.quest_id) {
			State.weekly = null;
		}

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	// If the player hits the "claim" button
	public static void Claim (QuestState state)
	{
		// The quest is dropped locally before the claim is sent, so the UI updates at once; it is
		// also compared against the weekly slot, so this serves both kinds.
		State.dailies.Remove (state);
		if (State.weekly == state) {
			State.weekly = null;
		}

		ClaimQuestReward msg = new ClaimQuestReward ();
		msg.quest_id = state.quest_id;
		RealtimeConnection.Send (msg);

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	// If the player uses their reroll
	public static void Reroll (QuestState state)
	{
		// We discard the quest state, but wait until the next new quest arrives to show a timer again
		State.free_reroll_available = false;
		// Same local removal as Claim; the free reroll flag is cleared at once and is set again
		// only by a DailyQuestRerollAvailable message.
		State.dailies.Remove (state);
		if (State.weekly == state) {
			State.weekly = null;
		}

		RerollDailyQuest msg = new RerollDailyQuest ();
		msg.quest_id = state.quest_id;
		RealtimeConnection.Send (msg);

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	// If the player sees the timer on the UI run out.
	// Note that the server still has the daily quest until a new one arrives!
	public static void Expire (QuestState state)
	{
		// Local only; nothing is sent to the server.
		State.dailies.Remove (state);
		if (State.weekly == state) {
			State.weekly = null;
		}

		if (OnChanged != null) {
			OnChanged ();
		}
	}

	/// <summary>
	/// Turns NEW quests into IN_PROGRESS without raising OnChanged, so callers must refresh any
	/// badge themselves.
	/// </summary>
	public static void MarkQuestsSeen ()
	{
		if (State == null) {
			return;
		}

		for (int i = 0; State.dailies != null && i < State.dailies.Count; i++) {
			if (State.dailies [i].state == QuestState.State.NEW) {
				State.dailies [i].state = QuestState.State.IN_PROGRESS;
			}
		}

		if (State.weekly != null && State.weekly.state == QuestState.State.NEW) {
			State.weekly.state = QuestState.State.IN_PROGRESS;
		}
	}

	/// <summary>
	/// Returns false before any state has arrived; it stops at the first NEW daily and only then
	/// checks the weekly slot.
	/// </summary>
	public static bool HasNewQuests ()
	{
		if (State == null) {
			return false;
		}

		for (int i = 0; State.dailies != null && i < State.dailies.Count; i++) {
			if (State.dailies [i].state == QuestState.State.NEW) {
				return true;
			}
		}

		if (State.weekly != null && State.weekly.state == QuestState.State.NEW) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// The same scan as HasNewQuests, using IsClaimable on each quest; Start uses it for the login
	/// dialog check.
	/// </summary>
	public static bool HasClaimableQuests ()
	{
		if (State == null) {
			return false;
		}

		for (int i = 0; State.dailies != null && i < State.dailies.Count; i++) {
			if (IsClaimable (State.dailies [i])) {
				return true;
			}
		}

		if (State.weekly != null && IsClaimable (State.weekly)) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Claimable means the quest is on its final step and every recorded progress value reaches
	/// that step's objective Count; each Single throws if a quest type, step or objective is
	/// missing or duplicated in static data.
	/// </summary>
	public static bool IsClaimable (QuestState state)
	{
		// Did we reach the last step?
		Quest quest = StaticData.Quests.Data.Single (r => r.ID == state.quest_type_id);

		// For a quest with 3 steps, step_index 0 or 1 returns false here, while step_index 2 goes
		// on to the objective check.
		if (state.step_index < quest.Steps.Length - 1) {
			return false;
		}

		// Did we complete the last step?
		int stepIndex = Mathf.Clamp ((int)state.step_index, 0, quest.Steps.Length - 1);
		QuestStep questStep = StaticData.QuestSteps.Data.Single (r => r.TextID == quest.Steps [stepIndex]);
		QuestObjective[] questObjectives = questStep.Objectives.Select (r => StaticData.QuestObjectives.Data.Single (r2 => r2.TextID == r)).ToArray ();

		// The loop runs over the server's progress list, so an empty list counts as complete.
		for (int i = 0; i < state.progress.Count; i++) {
			if (state.progress [i] < questObjectives [i].Count) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Debug only: sends one DebugAddQuestProgress per objective of the current step, each carrying
	/// the objective's full Count, and leaves the result to the server's replies; it always returns
	/// true.
	/// </summary>
	public static bool DebugComplete (QuestState state)
	{
		// Get objectives
		Quest quest = StaticData.Quests.Data.Single (r => r.ID == state.quest_type_id);

		// Did we complete the last step?
		int stepIndex = Mathf.Clamp ((int)state.step_index, 0, quest.Steps.Length - 1);
		QuestStep questStep = StaticData.QuestSteps.Data.Single (r => r.TextID == quest.Steps [stepIndex]);
		QuestObjective[] questObjectives = questStep.Objectives.Select (r => StaticData.QuestObjectives.Data.Single (r2 => r2.TextID == r)).ToArray ();

		for (int i = 0; i < questObjectives.Length; i++) {
			DebugAddQuestProgress msg = new DebugAddQuestProgress ();
			msg.quest = state.quest_id;
			msg.objective = (uint)i;
			msg.amount = questObjectives [i].Count;
			RealtimeConnection.Send (msg);
		}

		return true;
	}
}

/*
 * Shows crew training and respec completion popups one at a time. ShowLevelUp and ShowRespec build
 * an inactive popup from a prefab, fill its icon and localized text, and append it to a static
 * queue shared by all popups, where only the head is active. Close starts the "close" animation,
 * Closed removes the head and activates the next, and OnDestroy drops a destroyed popup from
 * anywhere in the queue.
 */
using System.Collections.Generic;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;
using Resources = UnityEngine.Resources;

public class CrewCompletedPopup : MonoBehaviour {

	public Image m_icon;
	public TextLocalizer m_text;
	public Animator m_animation;

	private static Queue<CrewCompletedPopup> sm_queue = new Queue<CrewCompletedPopup>();

	public static void ShowLevelUp(CrewMember cm) {
		GameObject element = GameObject.Instantiate(Resources.Load<GameObject>("prefabs/CrewCompletedPopup"));
		element.SetActive(false);
		CrewCompletedPopup popup = element.GetComponent<CrewCompletedPopup>();
		CrewRow data = CrewRow.Get(cm.id);
		popup.m_icon.sprite = SceneAssets.Get<Sprite>(data.Icon + "_iteminfo");
		// The XP shown is read from the level row matching the member's crew text ID and current
		// level.
		int XP = Extensions.Single<CrewLevelRow>(StaticData.CrewLevels.Data, r => r.IDText == data.IDText && r.Level == (long)cm.level).XP;
		popup.m_text.SetTextAndArguments("MI_CREW_TRAINING_COMPLETED_POPUP", Localization.Instance.Get(data.Name), cm.level, XP);
		sm_queue.Enqueue(popup);
		//if we have 1 element it means that it has not been shown yet
		if (sm_queue.Count == 1) {
			sm_queue.Peek().Show();
		}
	}

	public static void ShowRespec(CrewMember cm) {
		GameObject element = GameObject.Instantiate(Resources.Load<GameObject>("prefabs/CrewCompletedPopup"));
		element.SetActive(false);
		CrewCompletedPopup popup = element.GetComponent<CrewCompletedPopup>();
		CrewRow data = CrewRow.Get(cm.id);
		popup.m_icon.sprite = SceneAssets.Get<Sprite>(data.Icon + "_iteminfo");
		popup.m_text.SetTextAndArguments("MI_CREW_RESPEC_COMPLETED_POPUP", Localization.Instance.Get(data.Name));
		sm_queue.Enqueue(popup);
		//if we have 1 element it means that it has not been shown yet
		if (sm_queue.Count == 1) {
			sm_queue.Peek().Show();
		}
	}


	void OnDestroy() {
		int count = sm_queue.Count;
		// The count is taken before looping so each entry is rotated exactly once, keeping the
		// others in their order.
		for (int i = 0; i < count; i++) {
			CrewCompletedPopup p = sm_queue.Dequeue();
			if (!ReferenceEquals(p, this))
				sm_queue.Enqueue(p);
		}
	}

	void Show() {
		gameObject.SetActive(true);
	}

	public void Closed() {
		Destroy(gameObject);
		// This popup is taken to be the head, since only the head is ever shown.
		if (sm_queue.Count > 0)
			sm_queue.Dequeue();
		if (sm_queue.Count > 0)
			sm_queue.Peek().Show();
	}

	public void Close() {
		m_animation.SetTrigger("close");
	}


}

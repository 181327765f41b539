/*
 * Renders one quest card from a server QuestState. It looks up the quest, step and objective rows
 * in static data and sends claim, reroll and expiry actions back to QuestsController. Prepare
 * stores the state that Reroll, ClaimReward and Update later read, so those only act after a
 * Prepare. PrepareWeekly adds a deadline check on top of Prepare. PrepareEmpty clears the state
 * and hides the content, and ShowCountdown then shows the timer for a slot that has no quest.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;

using Ocean.Data;
using Ocean.Proto;
using Vector2 = UnityEngine.Vector2;

public class DailyQuest : MonoBehaviour
{
    public GameObject m_objectivePrefab;
    public Sprite[] m_borders;
    public GameObject m_content;
    public GameObject m_timerContent;
    public Transform m_objectives;

    public Image m_border;
    public Transform m_objectiveItem;
    public Image m_icon;
    public TextLocalizer m_name;
    public TextLocalizer m_stepDesc;
    public TextLocalizer m_objectiveDesc;
    public Attributebar m_progress;
    public PriceLabel m_reward;
    public Transform m_rewardIcon;
    public GameObject m_claimButton;
    public GameObject m_claimNotification;
    public GameObject m_newNotification;
    public GameObject m_rerollButton;
    
    public CountdownTimer m_countdown;
	public CountdownTimer m_weeklyCountdown;
	
    /// <summary>
    /// The last quest shown. PrepareEmpty sets it to null, which also stops Update from expiring
    /// anything.
    /// </summary>
    QuestState m_state;

    public void Prepare(QuestState msg, bool rerollAvailable = false, bool isPopup = false)
    {
		m_state = msg;
		m_content.SetActive(true);
		m_timerContent.SetActive(false);
		// Single throws unless exactly one quest row has this id; the same holds for the step and
		// objective lookups below.
		var quest = StaticData.Quests.Data.Single(r => r.ID == msg.quest_type_id);
		// Rarity is 1-based: rarity 1 picks m_borders[0] and rarity 3 picks m_borders[2].
		m_border.sprite = m_borders[quest.Rarity-1];

        m_icon.gameObject.SetActive(true);
        // If the quest icon names an item row, an item icon stretched over m_objectiveItem
        // replaces the sprite. Otherwise the name is loaded as a sprite, and the image is hidden
        // when none is found.
        var iconItem = BaseItemRow.GetRow<BaseItemRow>(quest.Icon);
        if (iconItem != null)
        {
            m_objectiveItem.DestroyChildren();
            var icon = BaseItemIcon.Create(iconItem.ID);
            var rt = icon.transform as RectTransform;
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            rt.sizeDelta = Vector2.zero;
            icon.DisableDragging();
            icon.transform.SetParent(m_objectiveItem, false);
            m_icon.gameObject.SetActive(false);
        }
        else
        {
            if (m_objectiveItem != null)
            {
                m_objectiveItem.DestroyChildren();
            }
            m_icon.gameObject.SetActive(true);
            m_icon.sprite = SceneAssets.Get<Sprite>(quest.Icon);
            m_icon.SetNativeSize();
            m_icon.gameObject.SetActive(m_icon.sprite != null);
        }

        m_name.TextID = quest.Name;
        // Clamped so an out-of-range step still shows a valid one: with 3 steps, a step_index of 5
        // shows step 2.
        var stepIndex = Mathf.Clamp((int) msg.step_index, 0, quest.Steps.Length - 1);
        var step = StaticData.QuestSteps.Data.Single(r => r.TextID == quest.Steps[stepIndex]);
        var objectives = step.Objectives
                             .Select(r => StaticData.QuestObjectives.Data.Single(r2 => r2.TextID == r))
                             .ToArray();

        if (m_stepDesc != null)
        {
            m_stepDesc.TextID = step.Description;
        }

        // Progress entries match objectives by position. The quest counts as completed when every
        // reported value reaches its objective count, so an empty progress list leaves it
        // completed.
        var completed = true;
        for (var i = 0; i < msg.progress.Count; ++i)
        {
            if (msg.progress[i] < objectives[i].Count)
            {
                completed = false;
                break;
            }
        }

        if (m_objectives != null)
        {
            m_objectives.DestroyChildren();
        }

        // A single objective gets inline text with its count and condition name, plus a bar that
        // is hidden once done. Several objectives each get a prefab row with a done flag, and no
        // bar.
        if (objectives.Length == 1)
        {
            m_objectiveDesc.gameObject.SetActive(true);
            m_objectiveDesc.SetTextAndArguments(objectives[0].Description, new object[] {
                objectives[0].Count,
                Singleton<Localization>.Instance.Get(objectives[0].ConditionName)
            });
            m_progress.gameObject.SetActive(!completed);
            // The format shows current over maximum, so 3 of 5 reads "3/5".
            m_progress.SetValues((float)msg.progress[0], 0, objectives[0].Count, "{0}/{2}");
        }
        else
        {
            m_objectiveDesc.gameObject.SetActive(false);

            for (var i = 0; i < objectives.Length; ++i)
            {
                var go = GameObject.Instantiate<GameObject>(m_objectivePrefab);
                go.GetComponent<QuestObjectiveUI>().Prepare(
                    msg.progress[i] >= objectives[i].Count,
                    objectives[i].Description,
                    new object[] {
                        Singleton<Localization>.Instance.Get(objectives[i].ConditionName)
                    }
                );
                go.transform.SetParent(m_objectives, false);
            }
            m_progress.gameObject.SetActive(false);
        }

        // The claim button's active state doubles as the completion flag that PrepareWeekly and
        // Update read.
        m_claimButton.SetActive(completed);
        m_claimNotification.SetActive(completed);
		m_newNotification.SetActive(msg.state == QuestState.State.NEW);
		m_rewardIcon.DestroyChildren();
        
        if (m_rerollButton != null)
        {
            // Reroll is offered only when the caller allows it, the quest is unfinished and the
            // card is not a popup.
            m_rerollButton.SetActive(rerollAvailable && !completed && !isPopup);
        }

        // Only the first reward entry is shown: nothing, an item icon that opens its info on
        // click, or a resource price label.
        if (msg.reward.Count == 0)
        {
            if (m_reward != null)
            {
                m_reward.gameObject.SetActive(false);
            }
        }
        else if (msg.reward[0].item_idSpecified)
        {
            if (m_reward != null)
            {
                m_reward.gameObject.SetActive(false);
            }
            var icon = BaseItemIcon.Create(msg.reward[0].item_id);
            var rt = icon.transform as RectTransform;
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            rt.sizeDelta = Vector2.zero;
            icon.DisableDragging();
            icon.OpenInfoFromClick(ItemInfoDialog.Mode.View);
            icon.transform.SetParent(m_rewardIcon, false);
        }
        else
        {
            m_reward.gameObject.SetActive(true);
            m_reward.Prepare(msg.reward[0].resource, true, true, false, false, false);
        }
	}

	public void PrepareWeekly(QuestState msg, uint countdownFrame)
	{
		if (msg != null)
		{
			Prepare(msg);
			m_weeklyCountdown.TargetFrame = countdownFrame;
			// An unfinished weekly quest whose time has already run out is expired as soon as it is shown.
			if (m_weeklyCountdown.TimeRemainding() <= 0 && !m_claimButton.activeSelf)
			{
				QuestsController.Expire(msg);
			}
		}
		else
		{
			// With no quest, the card is emptied and shows the countdown to the next one.
			PrepareEmpty();
			ShowCountdown(countdownFrame);
		}
	}
	
	public void PrepareEmpty()
	{
		m_state = null;
		m_content.SetActive(false);
		m_timerContent.SetActive(false);
		m_border.sprite = m_borders[0];
		m_countdown.gameObject.SetActive(false);
	}

	public void ShowCountdown(uint frame)
	{
		m_timerContent.SetActive(true);
		m_countdown.gameObject.SetActive(true);
		m_countdown.TargetFrame = frame;
	}

    public void Reroll()
    {
        QuestsController.Reroll(m_state);
    }

    public void ClaimReward()
    {
        // Only the first reward entry is claimed.
        var reward = m_state.reward[0];

        if (reward.item_idSpecified)
        {
            // An item reward needs one free inventory place, so the claim is sent from the
            // callback of the inventory check.
            SingletonBehaviour<InventoryController>.Instance.OutOfInventoryCheck(
                1, delegate {
                    QuestsController.Claim(m_state);
                });
        }
        else
        {
            var overCap = OceanResources.Cap(reward.resource.type);
            // A resource reward that would push the held amount above its cap asks for
            // confirmation first. A null cap means there is no limit.
            if (overCap != null && OceanResources.Get(reward.resource.type) + reward.resource.amount > overCap)
            {
                var dialog = ConfirmationDialog.Create();

                // The gold key is the default; VICTORY_TOKEN and SC_CREW use their own keys.
                var msg = "MI_GOLD_CLAIM_OVERFLOW";
                
                if (reward.resource.type == ResourceType.Type.VICTORY_TOKEN)
                {
                    msg = "MI_TOKEN_CLAIM_OVERFLOW";
                }
                else if (reward.resource.type == ResourceType.Type.SC_CREW)
                {
                    msg = "MI_SUGAR_CLAIM_OVERFLOW";
                }

                // The argument is the amount that would be lost: holding 900 with a cap of 1000
                // and a reward of 200 gives 100.
                dialog.SetText(msg, new object[] {
                    OceanResources.Cap(reward.resource.type) == null ?
                        null :
                        OceanResources.Get(reward.resource.type) + reward.resource.amount - OceanResources.Cap(reward.resource.type)
                });

                dialog.SetButtonText("MB_CLAIM");

                // The claim is sent only if the player confirms, and the dialog then pops itself.
                dialog.SetOk(delegate {
                    QuestsController.Claim(m_state);

                    dialog.Pop();
                } );

                dialog.Show();
            }
            else
            {
                QuestsController.Claim(m_state);
            }
        }
    }

    void Update()
    {
	    // Checked every frame, so a weekly quest that runs out while shown and is not claimable
	    // gets expired. Cards without a weekly countdown never expire here.
	    if (m_state != null && m_weeklyCountdown != null && m_weeklyCountdown.TimeRemainding() <= 0 && !m_claimButton.activeSelf)
	    {
		    QuestsController.Expire(m_state);
	    }
    }
}

/*
 * Shows one achievement in a list. It finds the static-data row for the next tier to claim, or the
 * last claimed tier when no higher one exists, and uses it to fill the name, description, icon,
 * progress bar, alternating row background and reward preview. Prepare(id, index) must run first
 * to set the achievement ID and row index. While enabled, the entry re-renders on every
 * AchievementsController.OnChanged. ClaimReward first runs an inventory space check, then asks for
 * confirmation when a capped currency reward would overflow, and finally asks the controller to
 * claim.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class AchievementEntry : MonoBehaviour {

	public MultiImage[] m_images = {};
	public TextLocalizer m_name;
	public TextLocalizer m_description;
	public Image m_icon;
	public Text m_rewardText;
	public Text m_rewardCount;
	public Image m_rewardIcon;
	public GameObject m_rewardItems;
	public GameObject m_claimButton;
	public GameObject m_completed;
	public Attributebar m_progress;
	
	uint m_id;
	int m_index;
	AchievementRow m_row;
	
	void OnEnable() {
		AchievementsController.OnChanged += Prepare;
	}
	
	void OnDisable() {
		AchievementsController.OnChanged -= Prepare;
	}
	
	public void Prepare(uint id, int index) {
		m_id = id;
		m_index = index;
		Prepare();
	}
	
	public void Prepare() {
		AchievementStatus status = AchievementsController.GetAchievementStatus(m_id);
		
		// Looks for the tier after the last claimed one, so Claimed = 2 selects tier 3.
		// SingleOrDefault throws if two rows share the same ID and Tier.
		m_row = StaticData.Achievements.Data.SingleOrDefault(r => r.ID == m_id && r.Tier == status.Claimed + 1);
		// Becomes true only when no row exists above the claimed tier, meaning every tier is
		// claimed. It then drives m_completed rather than the claim button.
		bool tierClaimable = false;
		if (m_row == null) {
			tierClaimable = true;
			// Falls back to the tier already claimed, which gives the final tier once everything
			// is claimed.
			m_row = StaticData.Achievements.Data.SingleOrDefault(r => r.ID == m_id && r.Tier == status.Claimed);
		}
		// Null here means neither Claimed + 1 nor Claimed matches any row for this ID. An example
		// is Claimed = 0 with no tier 1 defined.
		if (m_row == null) {
			Debug.LogError("Player has achievement which is not in data: " + m_id);
			return;
		}
		
		m_name.SetTextAndArguments(m_row.Name, m_row.Tier);
		m_description.SetTextAndArguments(m_row.Description, m_row.Requirement);
		m_icon.sprite = SceneAssets.Get<Sprite>(m_row.Icon);
		
		for (int i = 0; i < m_images.Length; i++) {
			// Index parity picks sprite 0 or 1, so neighbouring rows alternate their background.
			m_images[i].SetSprite(m_index % 2, false);
		}
		
		// Tier counts tiers reached and Claimed counts tiers collected, so Tier 3 with Claimed 1
		// shows the button.
		m_claimButton.SetActive(status.Claimed < status.Tier);
		// The label reads like "1,200/5,000" and is passed to Attributebar as its format string.
		// The potential fill is set to 0.
		m_progress.SetValues(status.Progress, 0, m_row.Requirement, StringUtils.ToStringWithThousandSeparators(status.Progress) + "/" + StringUtils.ToStringWithThousandSeparators(m_row.Requirement));
		m_completed.SetActive(tierClaimable);
		
		// Tier equals Claimed only in the fallback case, when everything is claimed. There is then
		// no reward left to preview.
		if (m_row.Tier != status.Claimed) {
			// Single throws unless exactly one bundle matches the reward ID.
			BundleRow reward = StaticData.Bundles.Data.Single(r => r.BundleID == m_row.Reward);
			
			// Reward kinds are tested in order and the first non-null one wins, so a bundle with
			// both HC and Items previews only HC. If none match, the reward widgets keep their
			// previous state.
			if (reward.HC != null) {
				// HC Reward
				m_rewardText.gameObject.SetActive(true);
				m_rewardCount.text = reward.HC.ToString();
				m_rewardCount.gameObject.SetActive(true);
				m_rewardIcon.sprite = OceanResources.GetIcon(Ocean.Data.ResourceType.Type.HC);
				m_rewardIcon.color = Color.white;
				m_rewardIcon.gameObject.SetActive(true);
				m_rewardItems.SetActive(false);
				
			} else if (reward.SC_ITEM != null) {
				// SC Item Reward
				m_rewardText.gameObject.SetActive(true);
				m_rewardCount.text = reward.SC_ITEM.ToString();
				m_rewardCount.gameObject.SetActive(true);
				m_rewardIcon.sprite = OceanResources.GetIcon(Ocean.Data.ResourceType.Type.SC_ITEM);
				m_rewardIcon.color = Color.white;
				m_rewardIcon.gameObject.SetActive(true);
				m_rewardItems.SetActive(false);
				
			} else if (reward.SC_CREW != null) {
				// SC Crew Reward
				m_rewardText.gameObject.SetActive(true);
				m_rewardCount.text = reward.SC_CREW.ToString();
				m_rewardCount.gameObject.SetActive(true);
				m_rewardIcon.sprite = OceanResources.GetIcon(Ocean.Data.ResourceType.Type.SC_CREW);
				m_rewardIcon.color = Color.white;
				m_rewardIcon.gameObject.SetActive(true);
				m_rewardItems.SetActive(false);
				
			} else if (reward.VICTORY_TOKEN != null) {
				// Victory token Reward
				m_rewardText.gameObject.SetActive(true);
				m_rewardCount.text = reward.VICTORY_TOKEN.ToString();
				m_rewardCount.gameObject.SetActive(true);
				m_rewardIcon.sprite = OceanResources.GetIcon(Ocean.Data.ResourceType.Type.VICTORY_TOKEN);
				m_rewardIcon.color = Color.white;
				m_rewardIcon.gameObject.SetActive(true);
				m_rewardItems.SetActive(false);
				
			} else if (reward.Items != null) {
				// Item Reward
				m_rewardText.gameObject.SetActive(true);
				m_rewardCount.gameObject.SetActive(false);
				m_rewardIcon.gameObject.SetActive(false);
				// Entries are re-prepared on every OnChanged, so old item icons are removed before
				// new ones are added.
				m_rewardItems.transform.DestroyChildren();
				
				for (int i = 0; i < reward.Items.Length; i++) {
					BaseItemIcon icon = BaseItemIcon.Create(reward.Items[i]);
					icon.OpenInfoFromClick(ItemInfoDialog.Mode.View);
					icon.transform.SetParent(m_rewardItems.transform, false);
					icon.DisableDragging();
				}
				m_rewardItems.SetActive(true);
				
			} else if (reward.InventorySlots != null) {
				// Inventory slot Reward
				m_rewardText.gameObject.SetActive(true);
				m_rewardCount.text = reward.InventorySlots.ToString();
				m_rewardCount.gameObject.SetActive(true);
				m_rewardIcon.sprite = SceneAssets.Get<Sprite>("items/item_slot");
				// Dark tint at roughly half alpha (128 of 255) applied to the slot sprite.
				m_rewardIcon.color = new Color32(0, 0, 0, 128);
				m_rewardIcon.gameObject.SetActive(true);
				m_rewardItems.SetActive(false);
			}
			
		} else {
			m_rewardText.gameObject.SetActive(false);
			m_rewardCount.gameObject.SetActive(false);
			m_rewardIcon.gameObject.SetActive(false);
			m_rewardItems.SetActive(false);
		}
	}
	
	/// <summary>
	/// Uses m_row from the last Prepare, so Prepare must have run first.
	/// </summary>
	public void ClaimReward() {
		BundleRow reward = StaticData.Bundles.Data.Single(r => r.BundleID == m_row.Reward);

		// Only item rewards need inventory space, so the count is the number of reward items, or 0
		// otherwise. The claim logic runs as the continuation of this check.
		SingletonBehaviour<InventoryController>.Instance.OutOfInventoryCheck(reward.Items != null ? reward.Items.Length : 0, delegate {
			if (reward.SC_CREW != null) {
				int? cap = OceanResources.Cap(Ocean.Data.ResourceType.Type.SC_CREW);
				// Example: with 900 held, a reward of 200 and a cap of 1000, the dialog reports
				// 100 over the cap. The claim is sent only from the dialog's OK button.
				if (cap != null && OceanResources.Get(Ocean.Data.ResourceType.Type.SC_CREW) + reward.SC_CREW.Value > cap) {
					ConfirmationDialog dialog = ConfirmationDialog.Create();
					dialog.SetText("MI_SUGAR_CLAIM_OVERFLOW", new object[] { OceanResources.Get(Ocean.Data.ResourceType.Type.SC_CREW) + reward.SC_CREW.Value - OceanResources.Cap(Ocean.Data.ResourceType.Type.SC_CREW) });
					dialog.SetButtonText("MB_CLAIM");
					dialog.SetOk(delegate {
						AchievementsController.ClaimAchievement(m_id);
						dialog.Pop();
					});
					dialog.Show();
					// Returns so the direct claim at the end is not sent as well. Any later
					// overflow checks are also skipped.
					return;
				}
			}
			
			if (reward.SC_ITEM != null) {
				int? cap = OceanResources.Cap(Ocean.Data.ResourceType.Type.SC_ITEM);
				if (cap != null && OceanResources.Get(Ocean.Data.ResourceType.Type.SC_ITEM) + reward.SC_ITEM.Value > cap) {
					ConfirmationDialog dialog = ConfirmationDialog.Create();
					dialog.SetText("MI_GOLD_CLAIM_OVERFLOW", new object[] { OceanResources.Get(Ocean.Data.ResourceType.Type.SC_ITEM) + reward.SC_ITEM.Value - OceanResources.Cap(Ocean.Data.ResourceType.Type.SC_ITEM) });
					dialog.SetButtonText("MB_CLAIM");
					dialog.SetOk(delegate {
						AchievementsController.ClaimAchievement(m_id);
						dialog.Pop();
					});
					dialog.Show();
					return;
				}
			}
			
			if (reward.VICTORY_TOKEN != null) {
				int? cap = OceanResources.Cap(Ocean.Data.ResourceType.Type.VICTORY_TOKEN);
				if (cap != null && OceanResources.Get(Ocean.Data.ResourceType.Type.VICTORY_TOKEN) + reward.VICTORY_TOKEN.Value > cap) {
					ConfirmationDialog dialog = ConfirmationDialog.Create();
					dialog.SetText("MI_TOKEN_CLAIM_OVERFLOW", new object[] { OceanResources.Get(Ocean.Data.ResourceType.Type.VICTORY_TOKEN) + reward.VICTORY_TOKEN.Value - OceanResources.Cap(Ocean.Data.ResourceType.Type.VICTORY_TOKEN) });
					dialog.SetButtonText("MB_CLAIM");
					dialog.SetOk(delegate {
						AchievementsController.ClaimAchievement(m_id);
						dialog.Pop();
					});
					dialog.Show();
					return;
				}
			}
			
			// Reached when no capped currency in the reward would go over its cap.
			AchievementsController.ClaimAchievement(m_id);
		});
	}
	
	/// <summary>
	/// Mirrors the claim button state set in Prepare.
	/// </summary>
	public bool IsUnclaimed() {
		return m_claimButton.activeSelf;
	}
}

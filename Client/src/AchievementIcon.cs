/*
 * Shows an achievement's icon, taken from the first static-data row with that ID, together with a
 * count badge.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class AchievementIcon : MonoBehaviour {

	public Image m_icon;
	public CountBubble m_count;
	
	public void Prepare(uint id, uint count) {
		m_icon.sprite = SceneAssets.Get<Sprite>(StaticData.Achievements.Data.First(r => r.ID == id).Icon);
		m_count.Count = (int)count;
	}
}

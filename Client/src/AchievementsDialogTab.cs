/*
 * Fills one achievements tab with an entry for each distinct enabled achievement ID in its group.
 * It reuses existing child rows, creates more from the hidden template prefab and destroys any
 * surplus rows. A frame later it scrolls to the first unclaimed entry.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Ocean.Data;

public class AchievementsDialogTab : DialogTab<AchievementsDialogTab>
{
    public Transform m_root;
    public GameObject m_achievementPrefab;
    public Achievement.Group m_group;

    protected override void OnEnable()
    {
        base.OnEnable();
        m_achievementPrefab.SetActive(false);

        uint[] achievements = StaticData.Achievements.Data.Where(r => r.Group == m_group && r.Status == AchievementRow.AchievementStatus.ENABLED).Select(r => r.ID).Distinct().ToArray();

        // Existing children are reused up to the smaller count; for example, 5 children and 8 IDs
        // reuse 5 rows, create 3 in the next loop and destroy none.
        int i = Mathf.Min(achievements.Length, (int)m_root.childCount);
        int? firstUnclaimedIndex = null;
        for (int j = 0; j < i; ++j)
        {
            AchievementEntry entry = m_root.GetChild(j).GetComponent<AchievementEntry>();
            entry.Prepare(achievements[j], j);
            if (!firstUnclaimedIndex.HasValue && entry.IsUnclaimed())
            {
                firstUnclaimedIndex = j;
            }
        }

        for (int j = i; j < achievements.Length; ++j)
        {
            GameObject obj = Instantiate(m_achievementPrefab);
            obj.transform.SetParent(m_root, false);
            AchievementEntry entry = obj.GetComponent<AchievementEntry>();
            entry.Prepare(achievements[j], j);
            obj.SetActive(true);
            if (!firstUnclaimedIndex.HasValue && entry.IsUnclaimed())
            {
                firstUnclaimedIndex = j;
            }
        }

        // With 8 children and 5 IDs this destroys children 7, 6 and 5.
        for (int j = (int)m_root.childCount - 1; j >= (int)achievements.Length; --j)
        {
            Destroy(m_root.GetChild(j).gameObject);
        }

        if (firstUnclaimedIndex.HasValue)
        {
            StartCoroutine(CoScroll(firstUnclaimedIndex.Value));
        }
    }

    private IEnumerator CoScroll(int i)
    {
        yield return null;
        // Waiting one frame lets the rows destroyed this frame drop out of childCount. Index 3
        // with 10 children gives 1 - 3/7.3, about 0.59, where 1 is the top.
        float offset = 1f - (i / (m_root.childCount - 2.7f));
        GetComponentInParent<ScrollRect>().verticalNormalizedPosition = offset;
    }
}

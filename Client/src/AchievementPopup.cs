using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The toast shown when an achievement tier unlocks. Unlocks that arrive while one is showing wait
/// their turn.
/// </summary>
public class AchievementPopup : SingletonBehaviour<AchievementPopup>
{
    public GameObject m_root;
    public TextLocalizer m_name;
    public Image m_icon;
    public float m_showTime = 3f;

    readonly Queue<AchievementRow> m_queue = new Queue<AchievementRow>();
    bool m_showing;

    public override void Awake()
    {
        base.Awake();
        m_root.SetActive(false);
    }

    /// <summary>
    /// Shows the unlocked tier; without a popup in the scene, or for a tier missing from the data,
    /// nothing is shown.
    /// </summary>
    public static void Show(uint achievementId, uint tier)
    {
        var row = StaticData.Achievements.Data.FirstOrDefault(r => r.ID == achievementId && r.Tier == tier);
        if (Instance == null || row == null)
        {
            return;
        }

        Instance.m_queue.Enqueue(row);
        if (!Instance.m_showing)
        {
            Instance.StartCoroutine(Instance.CoShow());
        }
    }

    IEnumerator CoShow()
    {
        m_showing = true;
        while (m_queue.Count > 0)
        {
            var row = m_queue.Dequeue();
            m_name.SetTextAndArguments(row.Name, row.Tier);
            m_icon.sprite = SceneAssets.Get<Sprite>(row.Icon);
            m_root.SetActive(true);

            yield return new WaitForSeconds(m_showTime);

            m_root.SetActive(false);
        }
        m_showing = false;
    }
}

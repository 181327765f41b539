/*
 * HUD widget for one buff. Create instantiates the prefab and styles it from the perk row. Each
 * Update sets the cooldown fill and the remaining-seconds text by comparing the connection's
 * current frame with StartFrame and EndFrame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuffIcon : MonoBehaviour {

    public Image m_icon;
    public Image m_bg;
    public Image m_ring;
    public Image m_cooldown;
    public Text m_timer;

    public uint StartFrame { get; set; }
    public uint EndFrame { get; set; }

    public static BuffIcon Create(EffectPerksRow buff) {
        GameObject icon_prefab = Resources.Load<GameObject>("prefabs/BuffIcon");
        GameObject icon = Instantiate(icon_prefab);

        BuffIcon ret = icon.GetComponent<BuffIcon>();
        ret.m_icon.sprite = SceneAssets.Get<Sprite>(buff.BuffIcon);
        // BuffColor and BuffRingColor must have values, since .Value throws on null.
        ret.m_bg.color = buff.BuffColor.Value;
        ret.m_ring.color = buff.BuffRingColor.Value;

        return ret;
    }
    void Update() {
        this.m_cooldown.fillAmount = Cooldown();
        // Shown with at most one decimal: 3.0 as 3, 2.5 as 2.5.
        this.m_timer.text = TimeRemaining().ToString("0.#");
    }

    private float TimeRemaining() {
        return Mathf.Max(0, SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(EndFrame).Time - SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Time);
    }

    private float Cooldown() {
        // InverseLerp from EndFrame to StartFrame gives 1 at the start and falls to 0 at the end,
        // clamped. With start 100, end 200 and frame 175, the fill is 0.25.
        return Mathf.InverseLerp(EndFrame, StartFrame, SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id);
    }
}

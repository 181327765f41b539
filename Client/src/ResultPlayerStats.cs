/*
 * Fills one row of the arena results screen. Name, guild, level, ship icon and flag come from the
 * arena player entry matched by user id, and the damage, kills, infamy change and tokens come from
 * the result entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultPlayerStats : MonoBehaviour
{
    public Text m_name;
    public Text m_guild;
    public Text m_captainLevel;
    public Image m_shipIcon;
    public Image m_flag;

    public GameObject m_killed;
    public GameObject m_playerHighlight;

    public Text m_damage;
    public Text m_kills;
    public Text m_infamy;
    public Text m_stars;

    public void Init(Ocean.Proto.ArenaResult.Player result, bool isPlayerTeam)
    {
        Ocean.Proto.ArenaInfo.Player player = InstanceController.GetPlayer(InstanceController.ArenaInfo, result.user_id);
        ShipRow ship = BaseItemRow.GetRow<ShipRow>(player.ship);
        // Name and guild are cut to 15 characters; an empty or null guild shows as empty text.
        m_name.text = PlayerName.LimitLength(player.name, 15);
        m_guild.text = !string.IsNullOrEmpty(player.guild) ? PlayerName.LimitLength(player.guild, 15) : string.Empty;
        m_captainLevel.text = player.captain_level.ToString();
        m_shipIcon.sprite = ShipIcon.LargeIcon(ship);
        m_flag.sprite = Flags.Load(player.country);

        m_damage.text = result.damage_done.ToString();
        m_kills.text = result.kills.ToString();
        // The "+#;-#;0" format puts an explicit sign on the change. For example, 120 to 135 shows
        // "+15", a drop of 5 shows "-5", and no change shows "0".
        m_infamy.text = (result.new_infamy - (int)result.old_infamy).ToString("+#;-#;0");
        m_infamy.color = result.new_infamy == result.old_infamy ? Color.white : (result.new_infamy > result.old_infamy) ? Color.green : Color.red;
        m_stars.text = result.tokens.ToString();

        // The killed marker appears at zero or lower health, and the highlight appears only on the
        // local player's row.
        m_killed.SetActive(result.health <= 0);
        m_playerHighlight.SetActive(result.user_id == InstanceController.PlayerID);
    }
}

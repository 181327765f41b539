/*
 * Fills one player row of the arena info view from a server ArenaInfo.Player record: name, guild,
 * captain level, ship icon, country flag and infamy. It lights the optional highlight only on the
 * local player's row.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;

public class ArenaInfoPlayerLabel : MonoBehaviour
{
    public Text m_name;
    public Text m_guild;
    public Text m_captainLevel;
    public Image m_shipIcon;
    public Image m_flag;
    public Text m_infamy;
    public GameObject m_highlight;

    public void Init(Ocean.Proto.ArenaInfo.Player player)
    {
        var playerShip = BaseItemRow.GetRow<ShipRow>(player.ship);

        m_name.text = player.name;
        m_guild.text = player.guild;
        m_captainLevel.text = player.captain_level.ToString();
        m_shipIcon.sprite = ShipIcon.LargeIcon(playerShip);
        m_flag.sprite = Flags.Load(player.country);
        m_infamy.text = player.infamy.ToString();
        if (m_highlight != null)
        {
            m_highlight.SetActive(player.user_id == InstanceController.PlayerID);
        }
    }
}

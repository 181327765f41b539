/*
 * Shows a player's ship icon and name, cut to 13 characters, and SetDead blackens both and shows a
 * death marker; Init keeps the name's starting color so SetDead(false) can restore it.
 */
using UnityEngine;
using UnityEngine.UI;


public class StatusBarPlayerIndicator : MonoBehaviour {

    public Image m_image;
    public GameObject m_dead;
    public Text m_name;

	private Color m_color;

	public void Init( ShipRow ship, string name) {
		m_image.sprite = ShipIcon.SmallIcon( ship );
		m_name.text = PlayerName.LimitLength( name, 13 );
		m_color = m_name.color;
		SetDead(false);
	}

	public void SetDead( bool dead ) {
        m_image.color = dead ? Color.black : Color.white ;
        m_dead.gameObject.SetActive( dead );
		m_name.color =  dead ? Color.black : m_color;
	}
}

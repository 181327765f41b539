/*
 * Each frame compares the player's HP with the bar's shown value. A drop triggers the damage
 * indicator with the lost fraction of max HP, and then the bar is updated.
 */
using UnityEngine;

public class PlayerHealthbar : MonoBehaviour {

	public Healthbar m_playerHealthbar;
	public PlayerDamagedIndicator m_playerDamaged;


	void Update () {

		PlayerBoat player = SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat;
		if (player != null) {

			if (player.HP.HasValue) {

				float deltaHp = player.HP.Value - m_playerHealthbar.Value ();

				if (deltaHp < 0) {

					m_playerDamaged.DamageReceived (-deltaHp / player.Player.HP);

				}

				m_playerHealthbar.SetValue (player.HP.Value, true);
				m_playerHealthbar.SetMaxValue ((int) player.Player.HP, true);
			
			} 
		}
}
}

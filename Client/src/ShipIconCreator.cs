/*
 * Only holds two inspector-set references, a render texture and a transform.
 */
using UnityEngine;

public class ShipIconCreator : MonoBehaviour
{
	public RenderTexture m_renderTexture;
	public Transform m_allShips;
}

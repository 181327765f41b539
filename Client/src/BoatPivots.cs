/*
 * Holds two inspector-assigned transforms marking a high and a low pivot.
 */
using UnityEngine;

public class BoatPivots : MonoBehaviour {
    public Transform m_high;
    public Transform m_low;
}

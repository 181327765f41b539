/*
 * Sets the object's world rotation to identity once, in Awake, whatever its parent.
 */
using UnityEngine;

public class VerticalEffect : MonoBehaviour
{
	private void Awake()
	{
		base.transform.rotation = Quaternion.identity;
	}
}

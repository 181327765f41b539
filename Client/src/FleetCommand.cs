/*
 * Inspector-set action that one command button sends, ATTACK by default.
 */
using UnityEngine;
using System;
using Ocean.Proto;

[Serializable]
class FleetCommand : MonoBehaviour {
	public Emote.Action Action = Emote.Action.ATTACK;
}

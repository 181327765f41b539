/*
 * Supplies a coroutine that throws DebugCrashException when it is resumed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class DebugCrash
{
	public static void Crash()
	{
	}

	public static IEnumerator SoftCrash()
	{
		yield return null;

		throw new DebugCrashException();
	}
}

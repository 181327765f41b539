/*
 * Plain data holder for an achievement's tier, claimed value and progress count.
 */
using System;

public class AchievementStatus
{
	public uint Tier;

	public uint Claimed;

	public ulong Progress;
}

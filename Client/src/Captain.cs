/// <summary>
/// The local player's captain: level (from CaptainLevel/CaptainLevelUp), infamy (from Infamy and
/// Self) and country (from Self).
/// </summary>
public static class Captain
{
	public static uint Level { get; set; }

	public static uint Infamy { get; set; }

	public static uint Country { get; set; }

	/// <summary>
	/// The captain table row of the current level; null when the table has none for it.
	/// </summary>
	public static CaptainRow Data
	{
		get
		{
			if (StaticData.Captain == null)
				return null;
			foreach (var row in StaticData.Captain.Data)
			{
				if (row.LevelID == Level)
					return row;
			}
			return null;
		}
	}
}

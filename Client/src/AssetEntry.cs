/// <summary>
/// Plain data records: an asset's name, hash and URI; a status with an asset array; and an
/// account's ID, display name and level.
/// </summary>
public class AssetEntry
{
	public AssetEntry () {}

	public string Name { get; set; }
	public string Hash { get; set; }
	public string URI { get; set; }
}

public class AssetsInfo
{
	public AssetsInfo () {}

	public int Status { get; set; }
	public AssetEntry[] AssetsIndex { get; set; }
}

public class AccountEntry
{
	public AccountEntry () {}

	public string AccountID { get; set; }
	public string DisplayName { get; set; }
	public int Level { get; set; }
}

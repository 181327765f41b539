using System.Collections.Generic;

/// <summary>
/// Downloaded asset texts by asset name. Add has the shape of Downloader.Callback, so it can be
/// handed to Downloader.Download as is.
/// </summary>
public class Assets
{
	Dictionary<string, string> m_data = new Dictionary<string, string>();

	/// <summary>
	/// Keyed by entry.Name; a later asset with the same name replaces the earlier one.
	/// </summary>
	public void Add(AssetEntry entry, string data)
	{
		m_data[entry.Name] = data;
	}

	/// <summary>
	/// Returns null for an asset that was not downloaded, unless it is required, which throws
	/// KeyNotFoundException.
	/// </summary>
	public string GetData(string name, bool required)
	{
		string data;
		if (!m_data.TryGetValue(name, out data) && required)
		{
			throw new KeyNotFoundException("Missing asset " + name);
		}
		return data;
	}
}

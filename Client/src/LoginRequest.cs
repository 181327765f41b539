/// <summary>
/// Login request body: token, optional debug map ID, version, asset index, current and replaced
/// Hatch data, account ID, and per-platform user and token pairs.
/// </summary>
public class LoginRequest
{
	public LoginRequest () {}

	public string Token{ get; set; }

	public int? DebugMapID{ get; set; }

	public string Version{ get; set; }

	public AssetEntry[] AssetsIndex { get; set; }

	public HatchData HatchData { get; set; }

	public HatchData ReplacedHatchData { get; set; }

	public string OceanAccountID { get; set; }

	// For Game center
	public string SelectedAccount { get; set; }
	public string GameCenterUser { get; set; }
	public string GameCenterToken { get; set; }

	// For Google Play
	public string GooglePlayUser { get; set; }
	public string GooglePlayToken { get; set; }

	// For Facebook
	public string FaceBookUser { get; set; }
	public string FaceBookToken { get; set; }
}

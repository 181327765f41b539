/// <summary>
/// Holds Hatch refresh and access tokens, two app-environment strings and a client signature.
/// </summary>
public class HatchData
{
	public HatchData () {}

	public string RefreshToken { get; set; }
	public string AccessToken { get; set; }
	public string AppEnvHeader { get; set; }
	public string RefreshAppEnv { get; set; }
	public string ClientSignature { get; set; }
}

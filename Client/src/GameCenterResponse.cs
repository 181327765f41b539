/// <summary>
/// Game Center login data: key URL, signature, salt, timestamp and player ID, plus a
/// status-and-token reply.
/// </summary>
public class GameCenterInfo
{
	public GameCenterInfo() {}

	public string PublicKeyURL { get; set; }
	public string Signature { get; set; }
	public string Salt { get; set; }
	public long Timestamp { get; set; }
	public string PlayerID { get; set; }
}

public class GameCenterResponse
{
	public GameCenterResponse() {}

	public int Status { get; set; }
	public string Token { get; set; }
}

/// <summary>
/// Facebook login data: an access token and user ID sent, and a status-and-token reply.
/// </summary>
public class FaceBookInfo
{
	public FaceBookInfo () {}
	public string AccessToken { get; set; }
	public string UserID { get; set; }
}

public class FaceBookResponse
{
	public FaceBookResponse () {}

	public int Status { get; set; }
	public string Token { get; set; }
}

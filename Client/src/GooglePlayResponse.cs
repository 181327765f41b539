/// <summary>
/// Google Play login data: user ID and single-use token, plus a status-and-token reply.
/// </summary>
public class GooglePlayInfo
{
    public string UserID;
    public string SingleUseToken;
}

public class GooglePlayResponse
{
    public GooglePlayResponse() {}

    public int Status { get; set; }
    public string Token { get; set; }
}

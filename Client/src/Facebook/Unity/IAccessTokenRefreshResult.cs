/*
 * Result extending IResult with the access token returned by a token refresh.
 */
namespace Facebook.Unity
{
    public interface IAccessTokenRefreshResult : IResult
    {
        AccessToken AccessToken { get; }
    }
}

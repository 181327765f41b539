// Stand-in for the Google Play Games plug-in for Unity: the status enums and the types the
// plug-in files in Client/src/GooglePlayGames and /Com name. Data holders only.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
        Success = 0,
        SignInRequired = 4,
        NetworkError = 7,
        InternalError = 8,
        Timeout = 15,
        Canceled = 16,
        ApiNotConnected = 17
    }

    public enum UIStatus
    {
        Valid = 1,
        InternalError = -2,
        NotAuthorized = -3,
        Timeout = -5,
        UserClosedUI = -6
    }

    public enum ResponseStatus
    {
        Success = 1,
        InternalError = -2,
        NotAuthorized = -3,
        Timeout = -5
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
        string Id { get; }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
        public Invitation(string invitationId)
        {
            InvitationId = invitationId;
        }

        public string InvitationId { get; private set; }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
        public Status(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; private set; }
    }
}

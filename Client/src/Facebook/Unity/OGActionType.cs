/*
 * Enumerates three action kinds, with SEND as the zero default value.
 */
namespace Facebook.Unity
{
    public enum OGActionType
    {
        SEND = 0,
        ASKFOR = 1,
        TURN = 2
    }
}

/*
 * Enumerates three HTTP verbs, with GET as the zero default value.
 */
namespace Facebook.Unity
{
    public enum HttpMethod
    {
        GET = 0,
        POST = 1,
        DELETE = 2
    }
}

/*
 * Internal platform enumeration, with Unknown as the zero default value.
 */
namespace Facebook.Unity
{
    internal enum FacebookUnityPlatform
    {
        Unknown = 0,
        Android = 1,
        IOS = 2, 
        WebGL = 3,
        WebPlayer = 4
    }
}

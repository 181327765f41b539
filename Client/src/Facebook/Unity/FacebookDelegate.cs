/*
 * Declares callback delegates; FacebookDelegate accepts only result types that implement IResult.
 */
namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public delegate void HideUnityDelegate(bool isUnityShown);
}

/*
 * Internal abstraction over static Java class calls: one is typed and returns a value, the other
 * returns nothing and takes arguments.
 */
namespace Facebook.Unity.Mobile.Android
{
    internal interface IAndroidJavaClass
    {
        T CallStatic<T>(string methodName);

        void CallStatic(string methodName, params object[] args);
    }
}

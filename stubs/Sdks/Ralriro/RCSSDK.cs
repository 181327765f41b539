// Stand-in for the publisher's RCS SDK module class (SWIG): the pending-exception slot the
// wrappers check after native calls, and the SDK version string.
using System;

namespace Ralriro
{
    public class RCSSDK
    {
        /// <summary>
        /// Holds an exception raised on the "native" side until the wrapper rethrows it. One slot per
        /// thread; Retrieve clears it.
        /// </summary>
        public static class SWIGPendingException
        {
            [ThreadStatic] private static Exception s_pending;

            public static bool Pending
            {
                get { return s_pending != null; }
            }

            public static void Set(Exception e)
            {
                s_pending = e;
            }

            public static Exception Retrieve()
            {
                Exception e = s_pending;
                s_pending = null;
                return e;
            }
        }

        public static class SdkVersion
        {
            /// <summary>Reported as the SDK version; marks this build as running on the stand-in.</summary>
            public static string String
            {
                get { return "0.0.0-standin"; }
            }
        }
    }

    /// <summary>
    /// Marks a static method that native code calls back (needed for ahead-of-time compilation on
    /// device). Carries no behaviour here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }
}

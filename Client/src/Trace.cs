/*
 * Routes trace messages through a static listener that can be replaced. The default listener
 * forwards each level to the matching Unity Debug log method. The static Trace methods pass the
 * format and arguments unchanged to whatever Listener holds at call time.
 */
using UnityEngine;

/// Tracing library
public class Trace {
    /// Listener
    public interface IListener {
        /// Output the string
        void LogFormat(string fmt, params object[] args);
        /// <summary>
        /// The warning and error levels use the same format-and-arguments shape as LogFormat.
        /// </summary>
        void LogWarningFormat(string fmt, params object[] args);
        void LogErrorFormat(string fmt, params object[] args);
    }

    /// Debug outputter
    public class UnityDebugListener : IListener {
        public UnityDebugListener() {
        }

        /// Output the string
        public void LogFormat(string fmt, params object[] args) {
            Debug.LogFormat(fmt, args);
        }


        /// Output the string
        public void LogWarningFormat(string fmt, params object[] args)
        {
            Debug.LogWarningFormat(fmt, args);
        }

        /// Output the string
        public void LogErrorFormat(string fmt, params object[] args) {
            Debug.LogErrorFormat(fmt, args);
        }
    }

    /// <summary>
    /// Volatile, so a listener assigned on one thread is seen by reads on other threads. Replacing
    /// it redirects every later trace call.
    /// </summary>
    public static volatile IListener Listener = new UnityDebugListener();

    public static void TraceInformation(string fmt, params object[] args) {
        // Reads the current Listener on each call instead of caching it.
        Listener.LogFormat(fmt, args);
    }

    public static void TraceWarning(string fmt, params object[] args) {
        Listener.LogWarningFormat(fmt, args);
    }

    public static void TraceError(string fmt, params object[] args) {
        Listener.LogErrorFormat(fmt, args);
    }
}

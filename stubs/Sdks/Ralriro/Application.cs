// Stand-in for the RCS SDK's application hooks (per-frame update, suspend, resume). The update
// makes the services' queued reports (the ads service's); the rest only keeps the state for tests.
namespace Ralriro
{
    public static class Application
    {
        private static int s_updateCount;
        private static bool s_suspended;

        public static void Update()
        {
            System.Threading.Interlocked.Increment(ref s_updateCount);
            RCSSDKPINVOKE.DeliverReports();
        }

        public static void Suspend()
        {
            s_suspended = true;
        }

        public static void Activate()
        {
            s_suspended = false;
        }

        /// <summary>True between Suspend and the next Activate.</summary>
        public static bool IsSuspended
        {
            get { return s_suspended; }
        }

        /// <summary>Number of Update calls so far.</summary>
        public static int UpdateCount
        {
            get { return s_updateCount; }
        }
    }
}

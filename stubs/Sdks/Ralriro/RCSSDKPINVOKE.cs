// Stand-in for the managed side of the publisher's native RCS SDK (the SWIG P/Invoke layer).
// There is no native library: a handle table keyed by IntPtr keeps managed objects that play the
// native ones, so the SWIG wrappers in Client/src/Ralriro work unchanged. Entry points keep
// the wrappers' signatures. Events logged through Analytics/AppTrack are kept for tests to read.
// The ads service loads and shows its placements' ads and reports their states and reward results
// through the directors the wrapper connected, on the SDK's update (Application.Update).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralriro
{
    /// <summary>
    /// Invalid or released handles and a null event name throw straight out of these methods as
    /// ArgumentException or ArgumentNullException, whereas a SWIG-generated layer catches
    /// exceptions raised on the native side and hands them to the wrapper through
    /// RCSSDK.SWIGPendingException for rethrowing after the call; these methods never set that
    /// slot.
    /// </summary>
    public static class RCSSDKPINVOKE
    {
        // ---- handle table -------------------------------------------------------------------

        private static readonly object s_lock = new object();
        private static readonly Dictionary<long, object> s_objects = new Dictionary<long, object>();
        private static long s_next = 0x1000;

        internal static IntPtr Alloc(object obj)
        {
            lock (s_lock)
            {
                long id = s_next++;
                s_objects[id] = obj;
                return new IntPtr(id);
            }
        }

        internal static void Free(IntPtr handle)
        {
            lock (s_lock) { s_objects.Remove(handle.ToInt64()); }
        }

        internal static T Lookup<T>(IntPtr handle) where T : class
        {
            if (handle == IntPtr.Zero) return null;
            lock (s_lock)
            {
                object obj;
                return s_objects.TryGetValue(handle.ToInt64(), out obj) ? obj as T : null;
            }
        }

        private static T Require<T>(IntPtr handle, string what) where T : class
        {
            T obj = Lookup<T>(handle);
            if (obj == null) throw new ArgumentException("invalid or released " + what + " handle", "self");
            return obj;
        }

        /// <summary>Number of live objects in the handle table (for tests).</summary>
        public static int TestLiveHandleCount
        {
            get { lock (s_lock) { return s_objects.Count; } }
        }

        // ---- the objects that play the native side ---------------------------------------------

        internal sealed class ManagerObject
        {
            public int AuthMode;
            public IntPtr Parameters;
            public readonly Dictionary<string, IntPtr> Services = new Dictionary<string, IntPtr>();
        }

        internal sealed class ServiceObject
        {
            public string Kind;
            public string Config;
            public int RefCount;
            public IntPtr[] Directors;
            public IntPtr[] Handlers;
            public readonly Dictionary<string, Ads.State> Placements = new Dictionary<string, Ads.State>();
            public readonly List<LoggedEvent> Events = new List<LoggedEvent>();
        }

        // ---- ServiceManager ------------------------------------------------------------------

        public static IntPtr new_ServiceManager_0(IntPtr parameters, int authMode)
        {
            return Alloc(new ManagerObject { Parameters = parameters, AuthMode = authMode });
        }

        public static IntPtr new_ServiceManager_1(IntPtr parameters)
        {
            return new_ServiceManager_0(parameters, 2);
        }

        public static void delete_ServiceManager(IntPtr self)
        {
            ManagerObject manager = Lookup<ManagerObject>(self);
            if (manager == null) return;
            lock (s_lock)
            {
                foreach (IntPtr service in manager.Services.Values)
                {
                    ServiceObject released = s_objects[service.ToInt64()] as ServiceObject;
                    if (released != null && released.Handlers != null)
                        Array.ForEach(released.Handlers, h => GCHandle.FromIntPtr(h).Free());
                    s_objects.Remove(service.ToInt64());
                }
                manager.Services.Clear();
            }
            Free(self);
        }

        /// <summary>One native service per manager, kind and configuration; every call returns it.</summary>
        private static IntPtr GetService(IntPtr self, string kind, params object[] config)
        {
            ManagerObject manager = Require<ManagerObject>(self, "ServiceManager");
            string key = kind + "|" + string.Join("|", Array.ConvertAll(config, c => c == null ? "" : c.ToString()));
            lock (s_lock)
            {
                IntPtr handle;
                if (!manager.Services.TryGetValue(key, out handle))
                {
                    handle = Alloc(new ServiceObject { Kind = kind, Config = key });
                    manager.Services[key] = handle;
                }
                return handle;
            }
        }

        public static IntPtr ServiceManager_GetServiceAds(IntPtr self) { return GetService(self, "Ads"); }
        public static IntPtr ServiceManager_GetServiceAnalytics(IntPtr self) { return GetService(self, "Analytics"); }
        public static IntPtr ServiceManager_GetServiceTime(IntPtr self) { return GetService(self, "Time"); }
        public static IntPtr ServiceManager_GetServiceNetworkTime(IntPtr self) { return GetService(self, "NetworkTime"); }
        public static IntPtr ServiceManager_GetServiceIdentity(IntPtr self) { return GetService(self, "Identity"); }
        public static IntPtr ServiceManager_GetServiceSession(IntPtr self) { return GetService(self, "Session"); }
        public static IntPtr ServiceManager_GetServiceAppTrack_0(IntPtr self, IntPtr parameters, bool debugMode) { return GetService(self, "AppTrack", debugMode); }
        public static IntPtr ServiceManager_GetServiceAppTrack_1(IntPtr self, IntPtr parameters) { return GetService(self, "AppTrack", false); }
        public static IntPtr ServiceManager_GetServiceAssets(IntPtr self) { return GetService(self, "Assets"); }
        public static IntPtr ServiceManager_GetServiceFriends(IntPtr self, IntPtr socialNetworks) { return GetService(self, "Friends"); }
        public static IntPtr ServiceManager_GetServiceFriendsCache(IntPtr self, IntPtr backend) { return GetService(self, "FriendsCache"); }
        public static IntPtr ServiceManager_GetServiceLeaderboard(IntPtr self) { return GetService(self, "Leaderboard"); }
        public static IntPtr ServiceManager_GetServiceMailbox(IntPtr self) { return GetService(self, "Mailbox"); }
        public static IntPtr ServiceManager_GetServiceMessaging_0(IntPtr self, string serviceName) { return GetService(self, "Messaging", serviceName); }
        public static IntPtr ServiceManager_GetServiceMessaging_1(IntPtr self) { return GetService(self, "Messaging", null); }
        public static IntPtr ServiceManager_GetServiceNotifications(IntPtr self, string deviceToken) { return GetService(self, "Notifications"); }
        public static IntPtr ServiceManager_GetServiceOfflineMatchmaker(IntPtr self) { return GetService(self, "OfflineMatchmaker"); }
        public static IntPtr ServiceManager_GetServiceOnlineMatchmaker(IntPtr self) { return GetService(self, "OnlineMatchmaker"); }

        public static IntPtr ServiceManager_GetServicePayment_0(IntPtr self, int mode, string providerName, string param1, bool isWalletEnabled, bool isApCatalogEnabled) { return GetService(self, "Payment", mode, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_1(IntPtr self, int mode, string providerName, string param1, bool isWalletEnabled) { return GetService(self, "Payment", mode, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_2(IntPtr self, int mode, string providerName, string param1) { return GetService(self, "Payment", mode, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_3(IntPtr self, int mode, string providerName) { return GetService(self, "Payment", mode, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_4(IntPtr self, int mode) { return GetService(self, "Payment", mode, null); }
        public static IntPtr ServiceManager_GetServicePayment_5(IntPtr self, string providerName, string bundleId, bool isWalletEnabled, bool isApCatalogEnabled) { return GetService(self, "Payment", 0, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_6(IntPtr self, string providerName, string bundleId, bool isWalletEnabled) { return GetService(self, "Payment", 0, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_7(IntPtr self, string providerName, string bundleId) { return GetService(self, "Payment", 0, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_8(IntPtr self, string providerName) { return GetService(self, "Payment", 0, providerName); }
        public static IntPtr ServiceManager_GetServicePayment_9(IntPtr self) { return GetService(self, "Payment", 0, null); }

        public static IntPtr ServiceManager_GetServiceStorage_0(IntPtr self, int scope) { return GetService(self, "Storage", scope); }
        public static IntPtr ServiceManager_GetServiceStorage_1(IntPtr self) { return GetService(self, "Storage", 0); }

        // ---- services: upcast (the base view is the same object), references, directors ----------

        public static IntPtr ServiceAds_Upcast(IntPtr self) { return self; }
        public static IntPtr ServiceAnalytics_Upcast(IntPtr self) { return self; }
        public static IntPtr ServiceAppTrack_Upcast(IntPtr self) { return self; }
        public static IntPtr ServiceMailbox_Upcast(IntPtr self) { return self; }

        private static void AddRef(IntPtr self)
        {
            ServiceObject service = Lookup<ServiceObject>(self);
            if (service != null) lock (s_lock) { service.RefCount++; }
        }

        public static void ServiceAds_AddRef(IntPtr self) { AddRef(self); }
        public static void ServiceAnalytics_AddRef(IntPtr self) { AddRef(self); }
        public static void ServiceAppTrack_AddRef(IntPtr self) { AddRef(self); }
        public static void ServiceMailbox_AddRef(IntPtr self) { AddRef(self); }

        /// <summary>
        /// Stores the six callback pointers. The ads service calls back through them; no mailbox
        /// message or state change ever arrives in this stand-in.
        /// </summary>
        public static void ServiceAds_director_connect(IntPtr self, IntPtr d0, IntPtr d1, IntPtr d2, IntPtr d3, IntPtr d4, IntPtr d5)
        {
            ServiceObject service = Lookup<ServiceObject>(self);
            if (service != null) service.Directors = new[] { d0, d1, d2, d3, d4, d5 };
        }

        public static void ServiceMailbox_director_connect(IntPtr self, IntPtr d0, IntPtr d1, IntPtr d2, IntPtr d3, IntPtr d4, IntPtr d5)
        {
            ServiceAds_director_connect(self, d0, d1, d2, d3, d4, d5);
        }

        // ---- Ads: placements' states and reward results, reported on Application.Update ------------

        // The directors' signatures; the pointers the wrapper connected give back its own delegates.
        private delegate void StateChangedDirector(IntPtr cb, string placement, int state);
        private delegate void RewardResultDirector(IntPtr cb, string placement, int result, string voucherId);

        private static readonly Queue<Action> s_reports = new Queue<Action>();
        private static int s_vouchers;
        internal static bool AdsDeclined;

        public static void Ads_SetHandlers(IntPtr self, Delegate stateChanged, Delegate rewardResult)
        {
            ServiceObject service = Require<ServiceObject>(self, "Ads");
            lock (s_lock)
            {
                if (service.Handlers != null)
                    Array.ForEach(service.Handlers, h => GCHandle.FromIntPtr(h).Free());
                service.Handlers = new[] { GCHandle.ToIntPtr(GCHandle.Alloc(stateChanged)), GCHandle.ToIntPtr(GCHandle.Alloc(rewardResult)) };
            }
        }

        public static void Ads_Load(IntPtr self, string placement)
        {
            Require<ServiceObject>(self, "Ads");
            ReportState(self, placement, Ads.State.Loading);
            ReportState(self, placement, Ads.State.Ready);
        }

        public static void Ads_Show(IntPtr self, string placement)
        {
            ServiceObject service = Require<ServiceObject>(self, "Ads");
            Ads.State state;
            lock (s_lock) { service.Placements.TryGetValue(placement, out state); }
            if (state != Ads.State.Ready)
            {
                ReportState(self, placement, Ads.State.Failed);
                return;
            }
            ReportState(self, placement, Ads.State.Showing);
            Ads.RewardResult result = AdsDeclined ? Ads.RewardResult.Declined : Ads.RewardResult.Granted;
            string voucher = result == Ads.RewardResult.Granted ? "ad-voucher-" + ++s_vouchers : null;
            Report(self, (d, h) => Marshal.GetDelegateForFunctionPointer(d[5], typeof(RewardResultDirector)).DynamicInvoke(h[1], placement, (int)result, voucher));
            ReportState(self, placement, Ads.State.Closed);
        }

        private static void ReportState(IntPtr self, string placement, Ads.State state)
        {
            lock (s_lock) { Lookup<ServiceObject>(self).Placements[placement] = state; }
            Report(self, (d, h) => Marshal.GetDelegateForFunctionPointer(d[3], typeof(StateChangedDirector)).DynamicInvoke(h[0], placement, (int)state));
        }

        /// <summary>
        /// Queues a call through the service's directors with the game's handlers, made on the next
        /// update unless the service has been released by then.
        /// </summary>
        private static void Report(IntPtr self, Action<IntPtr[], IntPtr[]> call)
        {
            lock (s_lock)
            {
                s_reports.Enqueue(() =>
                {
                    ServiceObject service = Lookup<ServiceObject>(self);
                    if (service != null && service.Directors != null && service.Handlers != null)
                        call(service.Directors, service.Handlers);
                });
            }
        }

        /// <summary>Makes the queued reports (Application.Update).</summary>
        internal static void DeliverReports()
        {
            while (true)
            {
                Action report;
                lock (s_lock)
                {
                    if (s_reports.Count == 0) return;
                    report = s_reports.Dequeue();
                }
                report();
            }
        }

        /// <summary>Reference count a service has received through AddRef (for tests).</summary>
        public static int TestGetRefCount(IntPtr service)
        {
            ServiceObject obj = Lookup<ServiceObject>(service);
            return obj == null ? 0 : obj.RefCount;
        }

        // ---- Analytics / AppTrack event log ---------------------------------------------------

        public static void Analytics_LogEvent(IntPtr self, string name, IDictionary<string, string> parameters)
        {
            LogEvent(self, "Analytics", name, parameters);
        }

        public static void AppTrack_LogEvent(IntPtr self, string name, IDictionary<string, string> parameters)
        {
            LogEvent(self, "AppTrack", name, parameters);
        }

        private static void LogEvent(IntPtr self, string kind, string name, IDictionary<string, string> parameters)
        {
            if (name == null) throw new ArgumentNullException("name");
            ServiceObject service = Require<ServiceObject>(self, kind);
            var copy = parameters == null ? new Dictionary<string, string>() : new Dictionary<string, string>(parameters);
            lock (s_lock) { service.Events.Add(new LoggedEvent(kind, name, copy)); }
        }

        internal static IList<LoggedEvent> GetEvents(IntPtr self)
        {
            ServiceObject service = Lookup<ServiceObject>(self);
            if (service == null) return new LoggedEvent[0];
            lock (s_lock) { return service.Events.ToArray(); }
        }
    }

    /// <summary>An event recorded by the Analytics or AppTrack stand-in.</summary>
    public sealed class LoggedEvent
    {
        public LoggedEvent(string service, string name, IDictionary<string, string> parameters)
        {
            Service = service;
            Name = name;
            Parameters = parameters;
        }

        public string Service { get; private set; }
        public string Name { get; private set; }
        public IDictionary<string, string> Parameters { get; private set; }
    }
}

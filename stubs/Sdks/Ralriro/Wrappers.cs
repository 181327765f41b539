// Stand-in for the publisher's RCS SDK wrapper classes (SWIG-style): the base classes and the
// service, parameter and data types that Client/src/Ralriro/*.cs derive from or pass on.
// Each holds a handle from RCSSDKPINVOKE's handle table.
using System;
using System.Collections.Generic;

namespace Ralriro
{
    /// <summary>Common shape of a wrapper around a handle: ownership flag and Dispose.</summary>
    public abstract class HandleWrapper : IDisposable
    {
        protected IntPtr swigCPtr;
        protected bool swigCMemOwn;

        protected HandleWrapper(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCPtr = cPtr;
            swigCMemOwn = cMemoryOwn;
        }

        /// <summary>The handle this wrapper refers to (IntPtr.Zero once disposed).</summary>
        public IntPtr Handle
        {
            get { return swigCPtr; }
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        RCSSDKPINVOKE.Free(swigCPtr);
                    }
                    swigCPtr = IntPtr.Zero;
                }
                GC.SuppressFinalize(this);
            }
        }
    }

    /// <summary>A parameter object: owns its handle, made with a public constructor.</summary>
    public abstract class ParameterWrapper : HandleWrapper
    {
        protected ParameterWrapper() : base(IntPtr.Zero, true)
        {
            swigCPtr = RCSSDKPINVOKE.Alloc(this);
        }

        ~ParameterWrapper()
        {
            Dispose();
        }

        protected static IntPtr CPtr(ParameterWrapper obj)
        {
            return obj == null ? IntPtr.Zero : obj.swigCPtr;
        }
    }

    // ---- base classes of the wrappers in Client/src/Ralriro ----------------------------------

    public class Ads : HandleWrapper
    {
        protected Ads(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }

        /// <summary>
        /// Hands the service the game's handlers (ServiceAds.StateChangedHandler and
        /// RewardResultHandler); each report comes back with them through the directors.
        /// </summary>
        public void SetHandlers(Delegate stateChanged, Delegate rewardResult)
        {
            RCSSDKPINVOKE.Ads_SetHandlers(swigCPtr, stateChanged, rewardResult);
        }

        /// <summary>Fetches an ad for the placement: reported Loading, then Ready.</summary>
        public void Load(string placement)
        {
            RCSSDKPINVOKE.Ads_Load(swigCPtr, placement);
        }

        /// <summary>
        /// Shows the placement's ad: reported Showing, then the reward result and Closed; a
        /// placement without a ready ad is reported Failed. Another Load fetches the next ad.
        /// </summary>
        public void Show(string placement)
        {
            RCSSDKPINVOKE.Ads_Show(swigCPtr, placement);
        }

        /// <summary>
        /// Test hook: the viewer closes the ads shown from now on before their end (the reward
        /// declined) or, with false, watches them to the end (granted, the default).
        /// </summary>
        public static void TestSetDeclined(bool declined)
        {
            RCSSDKPINVOKE.AdsDeclined = declined;
        }

        public enum State
        {
            Idle = 0,
            Loading = 1,
            Ready = 2,
            Showing = 3,
            Closed = 4,
            Failed = 5
        }

        public enum RewardResult
        {
            Granted = 0,
            Declined = 1,
            Failed = 2
        }
    }

    public class Analytics : HandleWrapper
    {
        protected Analytics(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }

        /// <summary>Records the event in the stand-in's log; nothing is sent anywhere.</summary>
        public void LogEvent(string name, IDictionary<string, string> parameters = null)
        {
            RCSSDKPINVOKE.Analytics_LogEvent(swigCPtr, name, parameters);
        }

        /// <summary>Test hook: the events logged on this service so far.</summary>
        public IList<LoggedEvent> TestGetLoggedEvents()
        {
            return RCSSDKPINVOKE.GetEvents(swigCPtr);
        }
    }

    public class AppTrack : HandleWrapper
    {
        protected AppTrack(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }

        /// <summary>Records the event in the stand-in's log; nothing is sent anywhere.</summary>
        public void LogEvent(string name, IDictionary<string, string> parameters = null)
        {
            RCSSDKPINVOKE.AppTrack_LogEvent(swigCPtr, name, parameters);
        }

        /// <summary>Test hook: the events logged on this service so far.</summary>
        public IList<LoggedEvent> TestGetLoggedEvents()
        {
            return RCSSDKPINVOKE.GetEvents(swigCPtr);
        }

        public class Params : ParameterWrapper
        {
            public Params() { }

            public static IntPtr getCPtr(Params obj) { return CPtr(obj); }
        }
    }

    public class Mailbox : HandleWrapper
    {
        protected Mailbox(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }

        public enum ErrorCode
        {
            NoError = 0,
            NetworkError = 1,
            InvalidRecipient = 2,
            MessageTooLarge = 3,
            UnknownError = 4
        }

        public enum StateType
        {
            Disconnected = 0,
            Connecting = 1,
            Connected = 2
        }
    }

    public class Storage
    {
        protected Storage() { }

        public enum Scope
        {
            Device = 0,
            Account = 1
        }
    }

    // ---- data passed back from "native" callbacks --------------------------------------------

    public class Messages : HandleWrapper
    {
        public Messages(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }
    }

    public class ByteList : HandleWrapper
    {
        public ByteList(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }
    }

    // ---- parameter objects ---------------------------------------------------------------

    public class IdentitySessionParameters : ParameterWrapper
    {
        public IdentitySessionParameters() { }

        public static IntPtr getCPtr(IdentitySessionParameters obj) { return CPtr(obj); }
    }

    public class SocialNetworks : ParameterWrapper
    {
        public SocialNetworks() { }

        public static IntPtr getCPtr(SocialNetworks obj) { return CPtr(obj); }
    }

    public class Friends : ParameterWrapper
    {
        public Friends() { }

        public static IntPtr getCPtr(Friends obj) { return CPtr(obj); }
    }

    // ---- services returned by ServiceManager without a client-side wrapper ----------------------
    // The manager builds a new wrapper per call with cMemoryOwn = false, so Dispose never frees
    // the shared service.

    public class ServiceTime : HandleWrapper { public ServiceTime(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceNetworkTime : HandleWrapper { public ServiceNetworkTime(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceIdentity : HandleWrapper { public ServiceIdentity(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceSession : HandleWrapper { public ServiceSession(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceAssets : HandleWrapper { public ServiceAssets(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceFriends : HandleWrapper { public ServiceFriends(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceFriendsCache : HandleWrapper { public ServiceFriendsCache(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceLeaderboard : HandleWrapper { public ServiceLeaderboard(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceMessaging : HandleWrapper { public ServiceMessaging(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceNotifications : HandleWrapper { public ServiceNotifications(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceOfflineMatchmaker : HandleWrapper { public ServiceOfflineMatchmaker(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceOnlineMatchmaker : HandleWrapper { public ServiceOnlineMatchmaker(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServicePayment : HandleWrapper { public ServicePayment(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
    public class ServiceStorage : HandleWrapper { public ServiceStorage(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
}

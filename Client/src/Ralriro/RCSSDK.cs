/*
 * Wraps a native mailbox service and a native service manager so managed code can use them through
 * the P/Invoke entry points in RCSSDKPINVOKE. ServiceManager holds one native pointer and may own
 * it. Its getters wrap native service pointers in new managed objects created with ownership
 * false, so the manager's native side keeps those objects. ServiceMailbox registers six static
 * forwarding delegates with native code when it is built. Native code then calls them with a
 * GCHandle pointer to a user delegate plus an int or pointer argument, which is cast and passed
 * on. After calls that take arguments, a pending-exception check rethrows any error that native
 * code recorded.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralriro {
public class ServiceMailbox : Mailbox {
  /// <summary>
  /// The base class gets the pointer converted to the Mailbox type, and swigCPtr keeps the
  /// ServiceMailbox pointer. swigCPtr must be set before SwigDirectorConnect and AddRef, because
  /// both pass it to native code; calling them first would send IntPtr.Zero.
  /// </summary>
  internal ServiceMailbox(IntPtr cPtr, bool cMemoryOwn) : base(RCSSDKPINVOKE.ServiceMailbox_Upcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
    SwigDirectorConnect();
    AddRef();
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, so native calls receive a null pointer rather than
  /// throwing on the managed side.
  /// </summary>
  internal static IntPtr getCPtr(ServiceMailbox obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer goes through the same Dispose path, which also suppresses any further
  /// finalization.
  /// </summary>
  ~ServiceMailbox() {
    Dispose();
  }

  /// <summary>
  /// Only clears this class's pointer, then calls base.Dispose for the base-typed pointer. The lock
  /// serialises this against other threads and the finalizer. A second call finds swigCPtr already
  /// zero and still calls base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr != IntPtr.Zero) {
        swigCPtr = IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Passes the native pointer to ServiceMailbox_AddRef; the constructor calls it once, after the
  /// pointer is set.
  /// </summary>
  internal void AddRef() {
    RCSSDKPINVOKE.ServiceMailbox_AddRef(swigCPtr);
  }

  /// <summary>
  /// The delegates are stored in fields so they stay reachable while native code holds the function
  /// pointers made from them; if they were only locals, the garbage collector could reclaim them
  /// and a later callback would jump into a freed thunk. The argument order here (send error, erase
  /// success, state changed, send success, messages received, erase error) must match the native
  /// connect signature.
  /// </summary>
  private void SwigDirectorConnect() {
    swigDelegate0 = new SwigDelegateServiceMailbox_0(SwigDirectorOnSendErrorCallback);
    swigDelegate1 = new SwigDelegateServiceMailbox_1(SwigDirectorOnEraseSuccessCallback);
    swigDelegate2 = new SwigDelegateServiceMailbox_2(SwigDirectorOnStateChangedCallback);
    swigDelegate3 = new SwigDelegateServiceMailbox_3(SwigDirectorOnSendSuccessCallback);
    swigDelegate4 = new SwigDelegateServiceMailbox_4(SwigDirectorOnMessagesReceivedCallback);
    swigDelegate5 = new SwigDelegateServiceMailbox_5(SwigDirectorOnEraseErrorCallback);
    RCSSDKPINVOKE.ServiceMailbox_director_connect(swigCPtr, Marshal.GetFunctionPointerForDelegate(swigDelegate0), Marshal.GetFunctionPointerForDelegate(swigDelegate1), Marshal.GetFunctionPointerForDelegate(swigDelegate2), Marshal.GetFunctionPointerForDelegate(swigDelegate3), Marshal.GetFunctionPointerForDelegate(swigDelegate4), Marshal.GetFunctionPointerForDelegate(swigDelegate5));
  }

  /// <summary>
  /// Finds an instance method of any visibility with exactly these parameter types on the runtime
  /// type. It returns true when the method is declared in a class derived from ServiceMailbox, so a
  /// method declared here gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ServiceMailbox));
    return hasDerivedMethod;
  }

  /// <summary>
  /// User-facing callback shapes; native code refers to an instance of one of these only through a
  /// GCHandle pointer.
  /// </summary>
  public delegate void SendErrorCallback(Mailbox.ErrorCode error);
  public delegate void EraseSuccessCallback();
  public delegate void StateChangedCallback(Mailbox.StateType state);
  public delegate void SendSuccessCallback();
  public delegate void MessagesReceivedCallback(Messages messages);
  public delegate void EraseErrorCallback(Mailbox.ErrorCode error);

  /// <summary>
  /// Static because native code calls through a plain function pointer with no instance. The
  /// attribute names the delegate type it is marshalled as. cb is a GCHandle turned into an IntPtr;
  /// its Target must be a SendErrorCallback or the cast throws InvalidCastException. The int is
  /// cast with no range check, so an error value of 3 becomes (Mailbox.ErrorCode)3 even if no
  /// member has that value. The handle is not freed here, so the same pointer stays usable for
  /// later callbacks.
  /// </summary>
  [MonoPInvokeCallback(typeof(SwigDelegateServiceMailbox_0))]
  private static void SwigDirectorOnSendErrorCallback(IntPtr cb, int error) {
    GCHandle handle0 = GCHandle.FromIntPtr(cb);
    SendErrorCallback sendErrorCB = (SendErrorCallback) handle0.Target;
    OnSendErrorCallback(sendErrorCB, (Mailbox.ErrorCode)error);
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceMailbox_1))]
  private static void SwigDirectorOnEraseSuccessCallback(IntPtr cb) {
    GCHandle handle1 = GCHandle.FromIntPtr(cb);
    EraseSuccessCallback eraseSuccessCB = (EraseSuccessCallback) handle1.Target;
    OnEraseSuccessCallback(eraseSuccessCB);
  }

  /// <summary>
  /// Same handle recovery as the error callbacks; the native state int is cast straight to
  /// Mailbox.StateType.
  /// </summary>
  [MonoPInvokeCallback(typeof(SwigDelegateServiceMailbox_2))]
  private static void SwigDirectorOnStateChangedCallback(IntPtr cb, int state) {
    GCHandle handle2 = GCHandle.FromIntPtr(cb);
    StateChangedCallback stateChangedCB = (StateChangedCallback) handle2.Target;
    OnStateChangedCallback(stateChangedCB, (Mailbox.StateType)state);
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceMailbox_3))]
  private static void SwigDirectorOnSendSuccessCallback(IntPtr cb) {
    GCHandle handle3 = GCHandle.FromIntPtr(cb);
    SendSuccessCallback sendSuccessCB = (SendSuccessCallback) handle3.Target;
    OnSendSuccessCallback(sendSuccessCB);
  }

  /// <summary>
  /// The native message list is wrapped with ownership false, so the managed Messages object does
  /// not delete it.
  /// </summary>
  [MonoPInvokeCallback(typeof(SwigDelegateServiceMailbox_4))]
  private static void SwigDirectorOnMessagesReceivedCallback(IntPtr cb, IntPtr messages) {
    GCHandle handle4 = GCHandle.FromIntPtr(cb);
    MessagesReceivedCallback messagesReceivedCB = (MessagesReceivedCallback) handle4.Target;
    OnMessagesReceivedCallback(messagesReceivedCB, new Messages(messages, false));
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceMailbox_5))]
  private static void SwigDirectorOnEraseErrorCallback(IntPtr cb, int error) {
    GCHandle handle5 = GCHandle.FromIntPtr(cb);
    EraseErrorCallback eraseErrorCB = (EraseErrorCallback) handle5.Target;
    OnEraseErrorCallback(eraseErrorCB, (Mailbox.ErrorCode)error);
  }

  /// <summary>
  /// Public, so it can be called directly as well as from the native forwarder; a null delegate
  /// throws ArgumentNullException instead of being skipped.
  /// </summary>
  public static void OnSendErrorCallback(SendErrorCallback cb, Mailbox.ErrorCode error) {
    if (cb == null) {
      throw new System.ArgumentNullException("cb");
    }
    cb(error);
  }

  public static void OnEraseSuccessCallback(EraseSuccessCallback cb) {
    if (cb == null) {
      throw new System.ArgumentNullException("cb");
    }
    cb();
  }

  public static void OnStateChangedCallback(StateChangedCallback cb, Mailbox.StateType state) {
    if (cb == null) {
      throw new System.ArgumentNullException("cb");
    }
    cb(state);
  }

  public static void OnSendSuccessCallback(SendSuccessCallback cb) {
    if (cb == null) {
      throw new System.ArgumentNullException("cb");
    }
    cb();
  }

  public static void OnMessagesReceivedCallback(MessagesReceivedCallback cb, Messages messages) {
    // The only forwarder that checks for a pending native exception first; if one is recorded, it
    // is thrown and cb is never invoked.
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    if (cb == null) {
      throw new System.ArgumentNullException("cb");
    }
    cb(messages);
  }

  public static void OnEraseErrorCallback(EraseErrorCallback cb, Mailbox.ErrorCode error) {
    if (cb == null) {
      throw new System.ArgumentNullException("cb");
    }
    cb(error);
  }

  /// <summary>
  /// Signatures native code calls. The first argument is always the GCHandle pointer, and enum
  /// values cross as int, then are cast back in the forwarders.
  /// </summary>
  public delegate void SwigDelegateServiceMailbox_0(IntPtr cb, int error);
  public delegate void SwigDelegateServiceMailbox_1(IntPtr cb);
  public delegate void SwigDelegateServiceMailbox_2(IntPtr cb, int state);
  public delegate void SwigDelegateServiceMailbox_3(IntPtr cb);
  public delegate void SwigDelegateServiceMailbox_4(IntPtr cb, IntPtr messages);
  public delegate void SwigDelegateServiceMailbox_5(IntPtr cb, int error);

  /// <summary>
  /// Native pointer typed as ServiceMailbox, separate from the upcast pointer held by the base
  /// class; zero after Dispose.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Kept only to hold the registered delegates alive for as long as this wrapper lives.
  /// </summary>
  private SwigDelegateServiceMailbox_0 swigDelegate0;
  private SwigDelegateServiceMailbox_1 swigDelegate1;
  private SwigDelegateServiceMailbox_2 swigDelegate2;
  private SwigDelegateServiceMailbox_3 swigDelegate3;
  private SwigDelegateServiceMailbox_4 swigDelegate4;
  private SwigDelegateServiceMailbox_5 swigDelegate5;
}
}

namespace Ralriro {
public class ServiceManager : IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the getters on this class never
  /// use this constructor.
  /// </summary>
  internal ServiceManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Creates the native manager and passes true, so this wrapper owns it. authMode crosses as its
  /// int value: 1 for ModeOldIdentityBased, 2 for ModeSessionBased. If a pending exception is
  /// thrown here, the fields are already set, so the finalizer still runs and deletes the native
  /// object.
  /// </summary>
  public ServiceManager(IdentitySessionParameters arg0, ServiceManager.ServiceAuthenticationMode authMode) : this(RCSSDKPINVOKE.new_ServiceManager_0(IdentitySessionParameters.getCPtr(arg0), (int)authMode), true) {
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses a separate native entry point with no mode argument, so the mode is whatever the native
  /// side picks.
  /// </summary>
  public ServiceManager(IdentitySessionParameters arg0) : this(RCSSDKPINVOKE.new_ServiceManager_1(IdentitySessionParameters.getCPtr(arg0)), true) {
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
  }

  internal static IntPtr getCPtr(ServiceManager obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~ServiceManager() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete, so a repeat call or the finalizer cannot delete the
  /// same object twice. The pointer is zeroed even when not owned, so later getters pass
  /// IntPtr.Zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          RCSSDKPINVOKE.delete_ServiceManager(swigCPtr);
        }
        swigCPtr = IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each getter returns a new wrapper built with ownership false; disposing it leaves the native
  /// service alone. None of the getters checks whether the manager is disposed.
  /// </summary>
  public ServiceAds GetServiceAds() {
    ServiceAds ret = new ServiceAds(RCSSDKPINVOKE.ServiceManager_GetServiceAds(swigCPtr), false);
    return ret;
  }

  public ServiceAnalytics GetServiceAnalytics() {
    ServiceAnalytics ret = new ServiceAnalytics(RCSSDKPINVOKE.ServiceManager_GetServiceAnalytics(swigCPtr), false);
    return ret;
  }

  public ServiceTime GetServiceTime() {
    ServiceTime ret = new ServiceTime(RCSSDKPINVOKE.ServiceManager_GetServiceTime(swigCPtr), false);
    return ret;
  }

  public ServiceNetworkTime GetServiceNetworkTime() {
    ServiceNetworkTime ret = new ServiceNetworkTime(RCSSDKPINVOKE.ServiceManager_GetServiceNetworkTime(swigCPtr), false);
    return ret;
  }

  public ServiceIdentity GetServiceIdentity() {
    ServiceIdentity ret = new ServiceIdentity(RCSSDKPINVOKE.ServiceManager_GetServiceIdentity(swigCPtr), false);
    return ret;
  }

  public ServiceSession GetServiceSession() {
    ServiceSession ret = new ServiceSession(RCSSDKPINVOKE.ServiceManager_GetServiceSession(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Getters that take object or string arguments check for a pending exception after the native
  /// call; the argument-free getters do not.
  /// </summary>
  public ServiceAppTrack GetServiceAppTrack(AppTrack.Params arg0, bool debugMode) {
    ServiceAppTrack ret = new ServiceAppTrack(RCSSDKPINVOKE.ServiceManager_GetServiceAppTrack_0(swigCPtr, AppTrack.Params.getCPtr(arg0), debugMode), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServiceAppTrack GetServiceAppTrack(AppTrack.Params arg0) {
    ServiceAppTrack ret = new ServiceAppTrack(RCSSDKPINVOKE.ServiceManager_GetServiceAppTrack_1(swigCPtr, AppTrack.Params.getCPtr(arg0)), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServiceAssets GetServiceAssets() {
    ServiceAssets ret = new ServiceAssets(RCSSDKPINVOKE.ServiceManager_GetServiceAssets(swigCPtr), false);
    return ret;
  }

  public ServiceFriends GetServiceFriends(SocialNetworks socialNetworks) {
    ServiceFriends ret = new ServiceFriends(RCSSDKPINVOKE.ServiceManager_GetServiceFriends(swigCPtr, SocialNetworks.getCPtr(socialNetworks)), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServiceFriendsCache GetServiceFriendsCache(Friends backend) {
    ServiceFriendsCache ret = new ServiceFriendsCache(RCSSDKPINVOKE.ServiceManager_GetServiceFriendsCache(swigCPtr, Friends.getCPtr(backend)), false);
    return ret;
  }

  public ServiceLeaderboard GetServiceLeaderboard() {
    ServiceLeaderboard ret = new ServiceLeaderboard(RCSSDKPINVOKE.ServiceManager_GetServiceLeaderboard(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Builds a new ServiceMailbox on every call, so each call connects a new set of callbacks and
  /// calls AddRef again on whatever pointer the native getter returns.
  /// </summary>
  public ServiceMailbox GetServiceMailbox() {
    ServiceMailbox ret = new ServiceMailbox(RCSSDKPINVOKE.ServiceManager_GetServiceMailbox(swigCPtr), false);
    return ret;
  }

  public ServiceMessaging GetServiceMessaging(string serviceName) {
    ServiceMessaging ret = new ServiceMessaging(RCSSDKPINVOKE.ServiceManager_GetServiceMessaging_0(swigCPtr, serviceName), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServiceMessaging GetServiceMessaging() {
    ServiceMessaging ret = new ServiceMessaging(RCSSDKPINVOKE.ServiceManager_GetServiceMessaging_1(swigCPtr), false);
    return ret;
  }

  public ServiceNotifications GetServiceNotifications(string deviceToken) {
    ServiceNotifications ret = new ServiceNotifications(RCSSDKPINVOKE.ServiceManager_GetServiceNotifications(swigCPtr, deviceToken), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServiceOfflineMatchmaker GetServiceOfflineMatchmaker() {
    ServiceOfflineMatchmaker ret = new ServiceOfflineMatchmaker(RCSSDKPINVOKE.ServiceManager_GetServiceOfflineMatchmaker(swigCPtr), false);
    return ret;
  }

  public ServiceOnlineMatchmaker GetServiceOnlineMatchmaker() {
    ServiceOnlineMatchmaker ret = new ServiceOnlineMatchmaker(RCSSDKPINVOKE.ServiceManager_GetServiceOnlineMatchmaker(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The ten GetServicePayment overloads each call their own native entry point, so defaults for
  /// dropped trailing arguments come from the native side. mode crosses as an int: OfflineCatalog
  /// is 1 and OnlineCatalog is 2.
  /// </summary>
  public ServicePayment GetServicePayment(ServiceManager.CatalogConfig mode, string providerName, string param1, bool isWalletEnabled, bool isApCatalogEnabled) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_0(swigCPtr, (int)mode, providerName, param1, isWalletEnabled, isApCatalogEnabled), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServicePayment GetServicePayment(ServiceManager.CatalogConfig mode, string providerName, string param1, bool isWalletEnabled) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_1(swigCPtr, (int)mode, providerName, param1, isWalletEnabled), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServicePayment GetServicePayment(ServiceManager.CatalogConfig mode, string providerName, string param1) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_2(swigCPtr, (int)mode, providerName, param1), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServicePayment GetServicePayment(ServiceManager.CatalogConfig mode, string providerName) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_3(swigCPtr, (int)mode, providerName), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only an enum crosses here, so there is no pending-exception check, unlike the overloads that
  /// also pass strings.
  /// </summary>
  public ServicePayment GetServicePayment(ServiceManager.CatalogConfig mode) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_4(swigCPtr, (int)mode), false);
    return ret;
  }

  /// <summary>
  /// This family takes a bundle identifier in place of a catalog mode and otherwise drops trailing
  /// flags the same way.
  /// </summary>
  public ServicePayment GetServicePayment(string providerName, string bundleId, bool isWalletEnabled, bool isApCatalogEnabled) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_5(swigCPtr, providerName, bundleId, isWalletEnabled, isApCatalogEnabled), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServicePayment GetServicePayment(string providerName, string bundleId, bool isWalletEnabled) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_6(swigCPtr, providerName, bundleId, isWalletEnabled), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServicePayment GetServicePayment(string providerName, string bundleId) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_7(swigCPtr, providerName, bundleId), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServicePayment GetServicePayment(string providerName) {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_8(swigCPtr, providerName), false);
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No arguments, so no pending-exception check, as with the mode-only overload.
  /// </summary>
  public ServicePayment GetServicePayment() {
    ServicePayment ret = new ServicePayment(RCSSDKPINVOKE.ServiceManager_GetServicePayment_9(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// scope crosses as its int value; the overload without it leaves the scope to the native side.
  /// </summary>
  public ServiceStorage GetServiceStorage(Storage.Scope scope) {
    ServiceStorage ret = new ServiceStorage(RCSSDKPINVOKE.ServiceManager_GetServiceStorage_0(swigCPtr, (int)scope), false);
    return ret;
  }

  public ServiceStorage GetServiceStorage() {
    ServiceStorage ret = new ServiceStorage(RCSSDKPINVOKE.ServiceManager_GetServiceStorage_1(swigCPtr), false);
    return ret;
  }

  public enum ServiceAuthenticationMode {
    ModeOldIdentityBased=1,
    ModeSessionBased=2
  }

  public enum CatalogConfig {
    OfflineCatalog=1,
    OnlineCatalog=2
  }

  /// <summary>
  /// Zero after Dispose; every getter passes it to native code unchecked.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// True only for managers built by the public constructors or by internal callers passing true;
  /// protected so derived classes can see whether this instance deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;
}

}

/*
 * Wraps a native ads service object and relays its native callbacks to managed handler delegates.
 * The constructor gives the base class an upcast pointer, keeps the derived pointer, registers six
 * function pointers with the native side and adds a native reference. Each native callback lands
 * in a static SwigDirector method with a GCHandle pointer. That method turns the pointer back into
 * the matching handler delegate and converts enum arguments. The public On...Handler method then
 * checks for a pending native exception and a null delegate before invoking it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralriro {

public class ServiceAds : Ads {
  /// <summary>
  /// Native pointer to this derived object, separate from the upcast pointer passed to the base
  /// constructor; Dispose sets it to zero.
  /// </summary>
  private IntPtr swigCPtr;
  
  /// <summary>
  /// swigCPtr must be assigned before SwigDirectorConnect and AddRef, because both pass it to
  /// native calls.
  /// </summary>
  internal ServiceAds(IntPtr cPtr, bool cMemoryOwn) : base(RCSSDKPINVOKE.ServiceAds_Upcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
    SwigDirectorConnect();
    AddRef();
  }

  /// <summary>
  /// Gives IntPtr.Zero for a null wrapper, otherwise the derived-object pointer.
  /// </summary>
  internal static IntPtr getCPtr(ServiceAds obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~ServiceAds() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls; this class only zeroes its own pointer, making
  /// no native call of its own, and then defers to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr != IntPtr.Zero) {
        swigCPtr = IntPtr.Zero;
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Adds a reference on the native object; the constructor calls it once, after the director is
  /// connected.
  /// </summary>
  internal void AddRef() {
    RCSSDKPINVOKE.ServiceAds_AddRef(swigCPtr);
  }

  public delegate void SizeChangedHandler(string placement, int width, int height);

  public static void OnSizeChangedHandler(SizeChangedHandler cb, string placement, int width, int height) {
    // The same two checks open all six On...Handler methods: a pending native exception is
    // rethrown before the handler runs, and a null delegate raises ArgumentNullException.
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    if (cb == null) throw new System.ArgumentNullException("cb");
    cb(placement, width, height);
  }

  public delegate bool ActionInvokedHandler(string placement, string action);

  public static bool OnActionInvokedHandler(ActionInvokedHandler cb, string placement, string action) {
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    if (cb == null) throw new System.ArgumentNullException("cb");
    return cb(placement, action);
  }

  public delegate bool RendererHandler(string placement, string contentType, ByteList content);

  public static bool OnRendererHandler(RendererHandler cb, string placement, string contentType, ByteList content) {
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    if (cb == null) throw new System.ArgumentNullException("cb");
    return cb(placement, contentType, content);
  }

  public delegate void StateChangedHandler(string placement, Ads.State state);

  public static void OnStateChangedHandler(StateChangedHandler cb, string placement, Ads.State state) {
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    if (cb == null) throw new System.ArgumentNullException("cb");
    cb(placement, state);
  }

  public delegate void NewContentHandler(string placement, int numberOfNewItems);

  public static void OnNewContentHandler(NewContentHandler cb, string placement, int numberOfNewItems) {
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    if (cb == null) throw new System.ArgumentNullException("cb");
    cb(placement, numberOfNewItems);
  }

  public delegate void RewardResultHandler(string placement, Ads.RewardResult result, string voucherId);

  public static void OnRewardResultHandler(RewardResultHandler cb, string placement, Ads.RewardResult result, string voucherId) {
    if (RCSSDK.SWIGPendingException.Pending) throw RCSSDK.SWIGPendingException.Retrieve();
    if (cb == null) throw new System.ArgumentNullException("cb");
    cb(placement, result, voucherId);
  }

  /// <summary>
  /// Native-facing signatures: cb is a GCHandle pointer to the managed handler, and enum values
  /// travel as int, cast back in the SwigDirector methods.
  /// </summary>
  public delegate void SwigDelegateServiceAds_0(IntPtr cb, string placement, int width, int height);
  public delegate bool SwigDelegateServiceAds_1(IntPtr cb, string placement, string action);
  public delegate bool SwigDelegateServiceAds_2(IntPtr cb, string placement, string contentType, IntPtr content);
  public delegate void SwigDelegateServiceAds_3(IntPtr cb, string placement, int state);
  public delegate void SwigDelegateServiceAds_4(IntPtr cb, string placement, int numberOfNewItems);
  public delegate void SwigDelegateServiceAds_5(IntPtr cb, string placement, int result, string voucherId);

  /// <summary>
  /// These fields keep the delegates reachable: a pointer from
  /// Marshal.GetFunctionPointerForDelegate does not keep its delegate alive, so without them native
  /// code could call into a collected delegate.
  /// </summary>
  private SwigDelegateServiceAds_0 swigDelegate0;
  private SwigDelegateServiceAds_1 swigDelegate1;
  private SwigDelegateServiceAds_2 swigDelegate2;
  private SwigDelegateServiceAds_3 swigDelegate3;
  private SwigDelegateServiceAds_4 swigDelegate4;
  private SwigDelegateServiceAds_5 swigDelegate5;

  private void SwigDirectorConnect() {
    swigDelegate0 = new SwigDelegateServiceAds_0(SwigDirectorOnSizeChangedHandler);
    swigDelegate1 = new SwigDelegateServiceAds_1(SwigDirectorOnActionInvokedHandler);
    swigDelegate2 = new SwigDelegateServiceAds_2(SwigDirectorOnRendererHandler);
    swigDelegate3 = new SwigDelegateServiceAds_3(SwigDirectorOnStateChangedHandler);
    swigDelegate4 = new SwigDelegateServiceAds_4(SwigDirectorOnNewContentHandler);
    swigDelegate5 = new SwigDelegateServiceAds_5(SwigDirectorOnRewardResultHandler);
    // The pointers follow the order of delegates 0 to 5; reordering them would route native events
    // to the wrong handler.
    RCSSDKPINVOKE.ServiceAds_director_connect(swigCPtr, Marshal.GetFunctionPointerForDelegate(swigDelegate0), Marshal.GetFunctionPointerForDelegate(swigDelegate1), Marshal.GetFunctionPointerForDelegate(swigDelegate2), Marshal.GetFunctionPointerForDelegate(swigDelegate3), Marshal.GetFunctionPointerForDelegate(swigDelegate4), Marshal.GetFunctionPointerForDelegate(swigDelegate5));
  }

  /// <summary>
  /// Finds an instance method with exactly these parameter types and reports whether it is declared
  /// in a class derived from ServiceAds.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ServiceAds));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Static and marked MonoPInvokeCallback so native code can call it under ahead-of-time
  /// compilation; the handler is reached only through the handle.
  /// </summary>
  [MonoPInvokeCallback(typeof(SwigDelegateServiceAds_0))]
  private static void SwigDirectorOnSizeChangedHandler(IntPtr cb, string placement, int width, int height) {
    // Recovers the handle for the managed handler; the cast throws InvalidCastException if the
    // handle targets another delegate type.
    GCHandle gch = GCHandle.FromIntPtr(cb);
    SizeChangedHandler cbDelegate = (SizeChangedHandler)gch.Target;

    OnSizeChangedHandler(cbDelegate, placement, width, height);
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceAds_1))]
  private static bool SwigDirectorOnActionInvokedHandler(IntPtr cb, string placement, string action) {
    GCHandle gch = GCHandle.FromIntPtr(cb);
    ActionInvokedHandler cbDelegate = (ActionInvokedHandler)gch.Target;

    return OnActionInvokedHandler(cbDelegate, placement, action);
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceAds_2))]
  private static bool SwigDirectorOnRendererHandler(IntPtr cb, string placement, string contentType, IntPtr content) {
    GCHandle gch = GCHandle.FromIntPtr(cb);
    RendererHandler cbDelegate = (RendererHandler)gch.Target;

    // The native content pointer is wrapped in a new ByteList, with false as the second argument,
    // before the handler sees it.
    return OnRendererHandler(cbDelegate, placement, contentType, new ByteList(content, false));
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceAds_3))]
  private static void SwigDirectorOnStateChangedHandler(IntPtr cb, string placement, int state) {
    GCHandle gch = GCHandle.FromIntPtr(cb);
    StateChangedHandler cbDelegate = (StateChangedHandler)gch.Target;

    // An int cast to Ads.State is not range-checked, so an unknown native value reaches the
    // handler as an unnamed enum value.
    OnStateChangedHandler(cbDelegate, placement, (Ads.State)state);
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceAds_4))]
  private static void SwigDirectorOnNewContentHandler(IntPtr cb, string placement, int numberOfNewItems) {
    GCHandle gch = GCHandle.FromIntPtr(cb);
    NewContentHandler cbDelegate = (NewContentHandler)gch.Target;

    OnNewContentHandler(cbDelegate, placement, numberOfNewItems);
  }

  [MonoPInvokeCallback(typeof(SwigDelegateServiceAds_5))]
  private static void SwigDirectorOnRewardResultHandler(IntPtr cb, string placement, int result, string voucherId) {
    GCHandle gch = GCHandle.FromIntPtr(cb);
    RewardResultHandler cbDelegate = (RewardResultHandler)gch.Target;

    // Same unchecked int-to-enum cast as for state, here to Ads.RewardResult.
    OnRewardResultHandler(cbDelegate, placement, (Ads.RewardResult)result, voucherId);
  }
}

}

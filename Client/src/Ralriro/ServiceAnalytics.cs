/*
 * Wraps a native analytics service object. The constructor passes the upcast pointer to Analytics,
 * keeps the derived pointer and adds a native reference. Dispose zeroes that pointer before
 * calling base.Dispose.
 */
using System;

namespace Ralriro {
public class ServiceAnalytics : Analytics {
  private IntPtr swigCPtr;

  internal ServiceAnalytics(IntPtr cPtr, bool cMemoryOwn) : base(RCSSDKPINVOKE.ServiceAnalytics_Upcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
    // Runs after swigCPtr is set, because it passes that pointer to native code.
    AddRef();
  }

  internal static IntPtr getCPtr(ServiceAnalytics obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~ServiceAnalytics() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr != IntPtr.Zero) {
        swigCPtr = IntPtr.Zero;
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  internal void AddRef() {
    RCSSDKPINVOKE.ServiceAnalytics_AddRef(swigCPtr);
  }
}

}

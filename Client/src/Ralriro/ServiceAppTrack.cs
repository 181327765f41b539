/*
 * Wraps a native app-tracking service object. The constructor passes the upcast pointer to
 * AppTrack, keeps the derived pointer and adds a native reference. Dispose zeroes that pointer
 * before calling base.Dispose.
 */
using System;

namespace Ralriro {
public class ServiceAppTrack : AppTrack {
  private IntPtr swigCPtr;

  internal ServiceAppTrack(IntPtr cPtr, bool cMemoryOwn) : base(RCSSDKPINVOKE.ServiceAppTrack_Upcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
    // Runs after swigCPtr is set, because it passes that pointer to native code.
    AddRef();
  }

  internal static IntPtr getCPtr(ServiceAppTrack obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~ServiceAppTrack() {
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
    RCSSDKPINVOKE.ServiceAppTrack_AddRef(swigCPtr);
  }
}

}

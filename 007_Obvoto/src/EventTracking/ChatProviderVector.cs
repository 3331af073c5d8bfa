// C# proxy of a std::vector<ChatProvider> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class ChatProviderVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ChatProviderVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ChatProviderVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ChatProviderVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_ChatProviderVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}

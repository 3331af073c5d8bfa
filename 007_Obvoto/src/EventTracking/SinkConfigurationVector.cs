// C# proxy of a std::vector<SinkConfiguration> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class SinkConfigurationVector : IDisposable, System.Collections.IEnumerable, IEnumerable<SinkConfiguration> {
  /// <summary>
  /// Holds the native vector's address in a HandleRef tied to this proxy, so the proxy stays
  /// reachable while a native call is using the pointer; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this proxy must delete the native vector; Dispose clears it before deleting, so
  /// a second Dispose or the finalizer cannot delete the vector twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal SinkConfigurationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so native callers receive a null pointer rather than a
  /// managed exception.
  /// </summary>
  internal static HandleRef getCPtr(SinkConfigurationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SinkConfigurationVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The lock plus this zero check make repeated Dispose calls a no-op; the handle is cleared
      // even when the vector is not owned.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_SinkConfigurationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      return (int)ObvotoEventtrackingPINVOKE.SinkConfigurationVector_size(swigCPtr);
    }
  }

  private SinkConfiguration getitem(int index) {
    // The element proxy is built with cMemoryOwn false, so disposing it never frees the element,
    // which stays under the vector's ownership.
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.SinkConfigurationVector_getitem(swigCPtr, index), false);
    // Errors raised on the native side are stored as a pending exception and rethrown here, after
    // the call returns.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IEnumerator<SinkConfiguration> GetEnumerator() {
    // Count is re-read from native code on every step, so items added during enumeration extend
    // the loop.
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public void Add(SinkConfiguration x) {
    ObvotoEventtrackingPINVOKE.SinkConfigurationVector_Add(swigCPtr, SinkConfiguration.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new empty native vector that this proxy owns and deletes on Dispose.
  /// </summary>
  public SinkConfigurationVector() : this(ObvotoEventtrackingPINVOKE.new_SinkConfigurationVector__SWIG_0(), true) {
  }

}

}

// C# proxy of a std::vector<WaveLinkSnapshotChannelData> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotChannelDataVector : IDisposable, System.Collections.IEnumerable, IEnumerable<WaveLinkSnapshotChannelData> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the public constructor, so disposal deletes the native vector; a wrapper made from a
  /// pointer with cMemoryOwn false only forgets the pointer when disposed.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WaveLinkSnapshotChannelDataVector() {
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
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Read from the native vector on every access, not cached, so it always reflects Adds made so
  /// far.
  /// </summary>
  public int Count {
    get {
      return (int)ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelDataVector_size(swigCPtr);
    }
  }

  /// <summary>
  /// The element proxy is made with ownership false, so disposing or finalizing it frees nothing.
  /// The native memory it points at stays under the vector's control.
  /// </summary>
  private WaveLinkSnapshotChannelData getitem(int index) {
    WaveLinkSnapshotChannelData ret = new WaveLinkSnapshotChannelData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelDataVector_getitem(swigCPtr, index), false);
    // An error the native call recorded is checked right after it and rethrown as a managed
    // exception before the borrowed proxy is handed out.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count is re-read on each pass, so an Add during enumeration extends the loop. Each step yields
  /// a fresh non-owning proxy: for three elements, indices 0, 1 and 2 give three new wrappers.
  /// </summary>
  public IEnumerator<WaveLinkSnapshotChannelData> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// A null x reaches the native Add as a zero pointer through getCPtr. Any native error raised by
  /// the call is rethrown here.
  /// </summary>
  public void Add(WaveLinkSnapshotChannelData x) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelDataVector_Add(swigCPtr, WaveLinkSnapshotChannelData.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Starts an empty native vector owned by this proxy.
  /// </summary>
  public WaveLinkSnapshotChannelDataVector() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelDataVector__SWIG_0(), true) {
  }

}

}

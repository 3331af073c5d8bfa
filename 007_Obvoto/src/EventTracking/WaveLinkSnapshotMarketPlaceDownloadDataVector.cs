// C# proxy of a std::vector<WaveLinkSnapshotMarketPlaceDownloadData> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotMarketPlaceDownloadDataVector : IDisposable, System.Collections.IEnumerable, IEnumerable<WaveLinkSnapshotMarketPlaceDownloadData> {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for a wrapper over a borrowed vector: disposal then clears the pointer without deleting
  /// the native object. The public constructor sets it to true.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotMarketPlaceDownloadDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw pointer. A null vector becomes IntPtr.Zero instead of throwing
  /// here.
  /// </summary>
  internal static HandleRef getCPtr(WaveLinkSnapshotMarketPlaceDownloadDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WaveLinkSnapshotMarketPlaceDownloadDataVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs from both Dispose and the finalizer. The flag is cleared before the delete, and the
  /// handle is zeroed afterwards, so repeat calls find IntPtr.Zero and do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotMarketPlaceDownloadDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read asks the native side for the size and narrows it to int; nothing is cached between
  /// calls.
  /// </summary>
  public int Count {
    get {
      return (int)ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadDataVector_size(swigCPtr);
    }
  }

  /// <summary>
  /// The returned proxy does not own its element: disposing it never deletes native memory, which
  /// stays with the vector.
  /// </summary>
  private WaveLinkSnapshotMarketPlaceDownloadData getitem(int index) {
    WaveLinkSnapshotMarketPlaceDownloadData ret = new WaveLinkSnapshotMarketPlaceDownloadData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadDataVector_getitem(swigCPtr, index), false);
    // The native call reports failure through the pending-exception slot; checking it here turns
    // that into a managed throw instead of returning the proxy.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because the bound is Count, re-read each step, an empty vector yields nothing and elements
  /// appended mid-loop are also visited. Every yield builds a new borrowed proxy.
  /// </summary>
  public IEnumerator<WaveLinkSnapshotMarketPlaceDownloadData> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// The element goes in by its pointer; getCPtr turns a null element into a zero pointer. A native
  /// error surfaces as an exception thrown right after the call.
  /// </summary>
  public void Add(WaveLinkSnapshotMarketPlaceDownloadData x) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadDataVector_Add(swigCPtr, WaveLinkSnapshotMarketPlaceDownloadData.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an empty native vector that this proxy owns and deletes on disposal.
  /// </summary>
  public WaveLinkSnapshotMarketPlaceDownloadDataVector() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMarketPlaceDownloadDataVector__SWIG_0(), true) {
  }

}

}

// C# proxy of a std::vector<WaveLinkSnapshotMixOutputData> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotMixOutputDataVector : IDisposable, System.Collections.IEnumerable, IEnumerable<WaveLinkSnapshotMixOutputData> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while the native vector must be deleted with this proxy; the public constructor sets it,
  /// a borrowed pointer leaves it false.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotMixOutputDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null proxies map to a zero handle, so native calls receive a null pointer instead of the
  /// caller hitting a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(WaveLinkSnapshotMixOutputDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WaveLinkSnapshotMixOutputDataVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Disposal under the lock clears ownership before deleting and zeroes the handle last, so
  /// Dispose is idempotent. A non-owning wrapper never triggers the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotMixOutputDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Queried from native code on each access; the size is narrowed to int.
  /// </summary>
  public int Count {
    get {
      return (int)ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixOutputDataVector_size(swigCPtr);
    }
  }

  /// <summary>
  /// Built with ownership false, so the element wrapper never deletes native memory on Dispose or
  /// finalization; the vector keeps that memory.
  /// </summary>
  private WaveLinkSnapshotMixOutputData getitem(int index) {
    WaveLinkSnapshotMixOutputData ret = new WaveLinkSnapshotMixOutputData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixOutputDataVector_getitem(swigCPtr, index), false);
    // Any native error recorded by getitem is rethrown at once, before the wrapper is returned.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With Count checked on every step, an empty vector yields nothing, and elements added while
  /// iterating are reached too. Each step creates a new borrowed wrapper.
  /// </summary>
  public IEnumerator<WaveLinkSnapshotMixOutputData> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// The element is passed by pointer, and a null one becomes a zero pointer. The pending-exception
  /// check rethrows anything the native Add reported.
  /// </summary>
  public void Add(WaveLinkSnapshotMixOutputData x) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixOutputDataVector_Add(swigCPtr, WaveLinkSnapshotMixOutputData.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// An empty native vector, owned and later deleted by this proxy.
  /// </summary>
  public WaveLinkSnapshotMixOutputDataVector() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMixOutputDataVector__SWIG_0(), true) {
  }

}

}

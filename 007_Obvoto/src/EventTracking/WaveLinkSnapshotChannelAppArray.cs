/*
 * Wraps a native collection of channel-to-application entries, with ways to fill it and to read it
 * out as json. Entries can be added one at a time, either from two strings and an index or from an
 * existing entry wrapper, or in bulk from a WaveLinkSnapshotChannelAppDataVector. After each
 * native call that can fail, the pending-exception slot in ObvotoEventtrackingPINVOKE is checked
 * and any stored exception is rethrown, so native errors surface as managed exceptions on the
 * calling thread. Ownership and disposal follow the same handle-and-flag pattern as
 * WaveLinkSnapshotBaseInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotChannelAppArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelAppArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelAppArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(WaveLinkSnapshotChannelAppArray obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~WaveLinkSnapshotChannelAppArray() {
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
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelAppArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public WaveLinkSnapshotChannelAppArray() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelAppArray__SWIG_0(), true) {
  }

  /// <summary>
  /// Only the vector's handle is passed and the vector is not released, so the caller still owns it
  /// and must dispose it; a null vector is passed as a zero handle.
  /// </summary>
  public WaveLinkSnapshotChannelAppArray(WaveLinkSnapshotChannelAppDataVector inChannelApps) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelAppArray__SWIG_1(WaveLinkSnapshotChannelAppDataVector.getCPtr(inChannelApps)), true) {
    // Native failures are recorded instead of thrown, and this check turns a recorded failure into
    // a managed exception once the wrapper is built.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The strings are marshalled for this call only; any recorded native failure is rethrown right
  /// after it.
  /// </summary>
  public void AddChannelAppData(string inChannelName, string inBundleId, int inChannelIndex) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppArray_AddChannelAppData__SWIG_0(swigCPtr, inChannelName, inBundleId, inChannelIndex);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the entry's handle is passed, so the managed entry keeps its ownership flag and is not
  /// released.
  /// </summary>
  public void AddChannelAppData(WaveLinkSnapshotChannelAppData inChannelAppData) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppArray_AddChannelAppData__SWIG_1(swigCPtr, WaveLinkSnapshotChannelAppData.getCPtr(inChannelAppData));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Append and Set each pass the vector's handle to their own native function, and neither call
  /// releases the vector.
  /// </summary>
  public void AppendChannelAppDataList(WaveLinkSnapshotChannelAppDataVector inChannelApps) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppArray_AppendChannelAppDataList(swigCPtr, WaveLinkSnapshotChannelAppDataVector.getCPtr(inChannelApps));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetChannelAppDataList(WaveLinkSnapshotChannelAppDataVector inChannelApps) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppArray_SetChannelAppDataList(swigCPtr, WaveLinkSnapshotChannelAppDataVector.getCPtr(inChannelApps));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning json wrapper.
  /// </summary>
  public SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppArray_GetJson(swigCPtr), true);
  }

  /// <summary>
  /// The copy comes back as a separate owning wrapper that needs its own Dispose.
  /// </summary>
  public WaveLinkSnapshotChannelAppArray GetUTF8SafeCopy() {
    return new WaveLinkSnapshotChannelAppArray(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppArray_GetUTF8SafeCopy(swigCPtr), true);
  }

}

/*
 * Wraps a native array of channel-effect entries behind a managed handle, so callers can build it,
 * add or replace entries, and read it back as JSON or as a copy. Each instance holds a native
 * pointer and an ownership flag. Dispose or the finalizer deletes the native object only when that
 * flag is set. After each call that can fail natively, any exception the native side queued is
 * rethrown in the calling thread.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotChannelEffectArray : IDisposable {
  /// <summary>
  /// Native object pointer held in a HandleRef, which keeps this wrapper reachable for the length
  /// of each native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is false for borrowed pointers and
  /// after ownership was released.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelEffectArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  internal static HandleRef getCPtr(WaveLinkSnapshotChannelEffectArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to another owner. This throws unless this wrapper owns it, and it
  /// clears the flag before Dispose so the object is not deleted. Dispose still zeroes this
  /// wrapper's pointer, so the wrapper is unusable afterward.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotChannelEffectArray obj) {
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

  ~WaveLinkSnapshotChannelEffectArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The zero-pointer check and the flag reset inside the lock make repeated calls harmless, so an
  /// explicit Dispose followed by the finalizer deletes the object at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelEffectArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public WaveLinkSnapshotChannelEffectArray() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelEffectArray__SWIG_0(), true) {
  }

  public WaveLinkSnapshotChannelEffectArray(WaveLinkSnapshotChannelEffectDataVector inChannelEffects) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelEffectArray__SWIG_1(WaveLinkSnapshotChannelEffectDataVector.getCPtr(inChannelEffects)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddChannelEffectData(int inChannelIndex, string inChannelName, bool inIsAppChannel, string inEffectName, bool inIsActive, int inIndex) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectArray_AddChannelEffectData__SWIG_0(swigCPtr, inChannelIndex, inChannelName, inIsAppChannel, inEffectName, inIsActive, inIndex);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddChannelEffectData(WaveLinkSnapshotChannelEffectData inChannelEffectData) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectArray_AddChannelEffectData__SWIG_1(swigCPtr, WaveLinkSnapshotChannelEffectData.getCPtr(inChannelEffectData));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AppendChannelEffectDataList(WaveLinkSnapshotChannelEffectDataVector inChannelEffects) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectArray_AppendChannelEffectDataList(swigCPtr, WaveLinkSnapshotChannelEffectDataVector.getCPtr(inChannelEffects));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetChannelEffectDataList(WaveLinkSnapshotChannelEffectDataVector inChannelEffects) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectArray_SetChannelEffectDataList(swigCPtr, WaveLinkSnapshotChannelEffectDataVector.getCPtr(inChannelEffects));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns the native JSON value and deletes it when it is disposed.
  /// </summary>
  public SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectArray_GetJson(swigCPtr), true);
  }

  /// <summary>
  /// The result is wrapped with ownership, so it must be disposed separately from this array.
  /// </summary>
  public WaveLinkSnapshotChannelEffectArray GetUTF8SafeCopy() {
    return new WaveLinkSnapshotChannelEffectArray(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectArray_GetUTF8SafeCopy(swigCPtr), true);
  }

}

}

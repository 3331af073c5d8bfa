/*
 * Wraps a native collection of channel-to-mix routing records in a disposable managed object that
 * holds a native pointer and a flag saying whether this object must delete it. Records go in one
 * at a time, either as six field values or as a record object, or in bulk from a routing data
 * vector. They come back out as a native JSON object or as a new array wrapper. Each native call
 * that can fail is followed by a check of a pending-exception slot, which rethrows the failure as
 * a managed exception.
 */
namespace Obvoto.EventTracking {
using System;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotChannelMixRoutingArray : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call runs, so the finalizer cannot
  /// delete the native object in the middle of that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, the pointer belongs to another owner and disposing this wrapper frees nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelMixRoutingArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelMixRoutingArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer over to the caller. The flag is cleared before Dispose, so Dispose
  /// only zeroes the handle without deleting, and whoever takes the returned pointer must free it.
  /// Throws if this wrapper never owned the memory.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotChannelMixRoutingArray obj) {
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

  ~WaveLinkSnapshotChannelMixRoutingArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and the finalizer from both deleting. The flag is cleared
    // before the delete and the handle is zeroed after it, so repeated calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelMixRoutingArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public WaveLinkSnapshotChannelMixRoutingArray() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelMixRoutingArray__SWIG_0(), true) {
  }

  /// <summary>
  /// A null vector passes a zero handle to the native constructor.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingArray(WaveLinkSnapshotChannelMixRoutingDataVector inChannelMixRoutings) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelMixRoutingArray__SWIG_1(WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(inChannelMixRoutings)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddChannelMixRoutingData(int inChannelIndex, string inChannelName, int inMixIndex, string inMixName, int inVolume, bool inMute) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingArray_AddChannelMixRoutingData__SWIG_0(swigCPtr, inChannelIndex, inChannelName, inMixIndex, inMixName, inVolume, inMute);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddChannelMixRoutingData(WaveLinkSnapshotChannelMixRoutingData inChannelMixRoutingData) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingArray_AddChannelMixRoutingData__SWIG_1(swigCPtr, WaveLinkSnapshotChannelMixRoutingData.getCPtr(inChannelMixRoutingData));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AppendChannelMixRoutingDataList(WaveLinkSnapshotChannelMixRoutingDataVector inChannelMixRoutings) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingArray_AppendChannelMixRoutingDataList(swigCPtr, WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(inChannelMixRoutings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetChannelMixRoutingDataList(WaveLinkSnapshotChannelMixRoutingDataVector inChannelMixRoutings) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingArray_SetChannelMixRoutingDataList(swigCPtr, WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(inChannelMixRoutings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The returned wrapper owns the JSON object and deletes it when it is disposed or finalized.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingArray_GetJson(swigCPtr), true);
    return ret;
  }

  public WaveLinkSnapshotChannelMixRoutingArray GetUTF8SafeCopy() {
    // The new wrapper owns its pointer, so it must be disposed separately from this array.
    WaveLinkSnapshotChannelMixRoutingArray ret = new WaveLinkSnapshotChannelMixRoutingArray(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingArray_GetUTF8SafeCopy(swigCPtr), true);
    return ret;
  }
}

}

/*
 * Wraps a native snapshot object that extends WaveLinkSnapshotBaseInfo. It keeps its own handle,
 * while the base class receives the upcast handle from WaveLinkSnapshotInfo_SWIGUpcast. The public
 * constructors create the native object through ObvotoEventtrackingPINVOKE and take ownership, so
 * Dispose deletes it; swigRelease instead hands that ownership to a caller. GetJson and
 * GetUTF8SafeCopy each return a new owning wrapper around a native result, and the caller must
 * dispose that wrapper in turn.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotInfo : WaveLinkSnapshotBaseInfo {
  /// <summary>
  /// Handle to the derived native object, kept apart from the handle held by the base, which comes
  /// from the upcast call and may differ from it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag goes to the base constructor, so the swigCMemOwn used below is the
  /// inherited field. Wrapping this in a HandleRef keeps the wrapper reachable while a native call
  /// that uses the handle is running.
  /// </summary>
  internal WaveLinkSnapshotInfo(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a .NET
  /// null reference exception.
  /// </summary>
  internal static HandleRef getCPtr(WaveLinkSnapshotInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership out of this wrapper: it throws if the wrapper does not own the memory,
  /// otherwise it clears the flag so the following Dispose only zeroes the handle without deleting,
  /// and then returns the original handle. A second call on the same object throws, because the
  /// flag is false by then.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotInfo obj) {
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

  /// <summary>
  /// Under the lock, the native object is deleted only when the handle is non-zero and owned, and
  /// the handle is then zeroed so a repeat call skips this block. The flag is already cleared
  /// before base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public WaveLinkSnapshotInfo() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotInfo__SWIG_0(), true) {
  }

  public WaveLinkSnapshotInfo(int inAppUptimeSeconds, int inChannelsTotal, int inChannelTotalDevice, int inChannelTotalApp, int inMixesTotal, WaveLinkSnapshotChannelArray inChannelArray, WaveLinkSnapshotChannelAppArray inChannelAppArray, WaveLinkSnapshotMixesArray inMixesArray, WaveLinkSnapshotMixOutputArray inMixOutputArray, WaveLinkSnapshotChannelMixRoutingArray inChannelMixRoutingArray, WaveLinkSnapshotMarketPlaceData inMarketPlaceData, WaveLinkSnapshotStreamDeckData inStreamDeckData, WaveLinkSnapshotChannelEffectArray inChannelEffectArray, WaveLinkSnapshotMainOutputData inMainOutputData) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotInfo__SWIG_1(inAppUptimeSeconds, inChannelsTotal, inChannelTotalDevice, inChannelTotalApp, inMixesTotal, WaveLinkSnapshotChannelArray.getCPtr(inChannelArray), WaveLinkSnapshotChannelAppArray.getCPtr(inChannelAppArray), WaveLinkSnapshotMixesArray.getCPtr(inMixesArray), WaveLinkSnapshotMixOutputArray.getCPtr(inMixOutputArray), WaveLinkSnapshotChannelMixRoutingArray.getCPtr(inChannelMixRoutingArray), WaveLinkSnapshotMarketPlaceData.getCPtr(inMarketPlaceData), WaveLinkSnapshotStreamDeckData.getCPtr(inStreamDeckData), WaveLinkSnapshotChannelEffectArray.getCPtr(inChannelEffectArray), WaveLinkSnapshotMainOutputData.getCPtr(inMainOutputData)), true) {
    // Throws any exception the native constructor left pending, after this wrapper has already
    // taken ownership of the returned pointer.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public WaveLinkSnapshotInfo(int inAppUptimeSeconds, int inChannelsTotal, int inChannelTotalDevice, int inChannelTotalApp, int inMixesTotal, WaveLinkSnapshotChannelDataVector inChannels, WaveLinkSnapshotChannelAppDataVector inChannelApps, WaveLinkSnapshotMixesDataVector inMixes, WaveLinkSnapshotMixOutputDataVector inMixOutputs, WaveLinkSnapshotChannelMixRoutingDataVector inChannelMixRoutings, WaveLinkSnapshotMarketPlaceData inMarketPlaceData, WaveLinkSnapshotStreamDeckData inStreamDeckData, WaveLinkSnapshotChannelEffectDataVector inChannelEffects, WaveLinkSnapshotMainOutputData inMainOutputData) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotInfo__SWIG_2(inAppUptimeSeconds, inChannelsTotal, inChannelTotalDevice, inChannelTotalApp, inMixesTotal, WaveLinkSnapshotChannelDataVector.getCPtr(inChannels), WaveLinkSnapshotChannelAppDataVector.getCPtr(inChannelApps), WaveLinkSnapshotMixesDataVector.getCPtr(inMixes), WaveLinkSnapshotMixOutputDataVector.getCPtr(inMixOutputs), WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(inChannelMixRoutings), WaveLinkSnapshotMarketPlaceData.getCPtr(inMarketPlaceData), WaveLinkSnapshotStreamDeckData.getCPtr(inStreamDeckData), WaveLinkSnapshotChannelEffectDataVector.getCPtr(inChannelEffects), WaveLinkSnapshotMainOutputData.getCPtr(inMainOutputData)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base version; the returned json wrapper owns its native object.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotInfo_GetJson(swigCPtr), true);
  }

  /// <summary>
  /// Hides the base method so callers get the derived type; the copy is a separate owned native
  /// object.
  /// </summary>
  public new WaveLinkSnapshotInfo GetUTF8SafeCopy() {
    return new WaveLinkSnapshotInfo(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotInfo_GetUTF8SafeCopy(swigCPtr), true);
  }

}

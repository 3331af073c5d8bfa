// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The class name is the native type's name; Dispose(bool) decides from swigCMemOwn whether
/// disposing deletes the native object or only drops the pointer.
/// </summary>
public class WaveLinkSnapshotChannelData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this proxy must delete the native object. It is cleared before the delete
  /// call, so a second Dispose, or the finalizer after one, cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle rather than throwing, so a null argument reaches the native
  /// call as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(WaveLinkSnapshotChannelData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WaveLinkSnapshotChannelData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps an explicit Dispose and the finalizer from freeing the same pointer at once. A
  /// borrowed pointer is only dropped, never deleted, and the handle is zeroed either way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The proxy built here owns its native object, so disposing or finalizing it deletes that
  /// object.
  /// </summary>
  public WaveLinkSnapshotChannelData(int inIndex, string inChannelName, bool inIsAppChannel, string inHardwareId, string inIconSource, string inDeviceName, string inManufacturer, int inAppCount, int inVolumePercentage, bool inIsMuted, int inPluginTotalCount, int inPluginActiveCount, int inCurrentOutCount) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelData__SWIG_1(inIndex, inChannelName, inIsAppChannel, inHardwareId, inIconSource, inDeviceName, inManufacturer, inAppCount, inVolumePercentage, inIsMuted, inPluginTotalCount, inPluginActiveCount, inCurrentOutCount), true) {
  }

}

}

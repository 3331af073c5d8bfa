// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotMixesData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotMixesData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotMixesData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WaveLinkSnapshotMixesData() {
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
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotMixesData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public WaveLinkSnapshotMixesData(string inMixName, int inIndex, int inVolumePercentage, bool inIsMuted, bool inIsSendMix, int inCurrentOutCount, int inCurrentInCount) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMixesData__SWIG_1(inMixName, inIndex, inVolumePercentage, inIsMuted, inIsSendMix, inCurrentOutCount, inCurrentInCount), true) {
  }

}

}

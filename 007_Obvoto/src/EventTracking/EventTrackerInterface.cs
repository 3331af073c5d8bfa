/*
 * Wraps a native event tracker behind a managed handle. Each tracking call passes the stored
 * pointer through ObvotoEventtrackingPINVOKE, then rethrows any exception the native side left
 * pending. Instances come only from the internal constructor, which records whether this wrapper
 * owns the native object. Dispose or the finalizer deletes the native object only when this
 * wrapper owns it, and afterwards the handle is zero.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class EventTrackerInterface : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal EventTrackerInterface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, so the wrapper cannot be collected and finalized
    // while a native call that uses it is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EventTrackerInterface obj) {
    // A null wrapper maps to a zero pointer, and the native call receives that zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EventTrackerInterface() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose with the finalizer, so the ownership check and the
    // delete happen as one step.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before the delete, so a second Dispose under the same lock never
          // deletes twice.
          swigCMemOwnBase = false;
          ObvotoEventtrackingPINVOKE.delete_EventTrackerInterface(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls skip all work, whether the wrapper owned the
        // object or not.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void TrackEvent(TrackingData inTrackingData) {
    ObvotoEventtrackingPINVOKE.EventTrackerInterface_TrackEvent(swigCPtr, TrackingData.getCPtr(inTrackingData));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload sends several sink targets at once through a native vector. The single-target
  /// overload below passes the enum as its int value instead.
  /// </summary>
  public virtual void TrackCustomEvent(SWIGTYPE_p_std__vectorT_EventTracking__EET_SinkTarget_t inSinks, string inEventKey, string inInformation) {
    ObvotoEventtrackingPINVOKE.EventTrackerInterface_TrackCustomEvent__SWIG_0(swigCPtr, SWIGTYPE_p_std__vectorT_EventTracking__EET_SinkTarget_t.getCPtr(inSinks), inEventKey, inInformation);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void TrackCustomEvent(EET_SinkTarget inTarget, string inEventKey, string inInformation) {
    ObvotoEventtrackingPINVOKE.EventTrackerInterface_TrackCustomEvent__SWIG_1(swigCPtr, (int)inTarget, inEventKey, inInformation);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void StopEventTracking() {
    ObvotoEventtrackingPINVOKE.EventTrackerInterface_StopEventTracking(swigCPtr);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetTrackingListForSink(EET_SinkTarget inTarget, EventIdVector inEventList) {
    ObvotoEventtrackingPINVOKE.EventTrackerInterface_SetTrackingListForSink(swigCPtr, (int)inTarget, EventIdVector.getCPtr(inEventList));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

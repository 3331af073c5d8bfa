/*
 * Wraps a native session interface. StartSession takes a SinkMParticleConfig, StopSession ends the
 * session, and the two event methods pass a screen name, and in one case a JSON value, to native
 * code. Each call forwards the stored pointer and then rethrows any exception the native side left
 * pending, so native errors surface as managed exceptions. The native object is deleted on Dispose
 * or finalization only if this wrapper owns it.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class MParticleInterface : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This field is private, so subclasses cannot change it. Only the internal constructor sets it,
  /// and it is cleared when the native object is deleted.
  /// </summary>
  private bool swigCMemOwnBase;

  internal MParticleInterface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MParticleInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MParticleInterface() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          ObvotoEventtrackingPINVOKE.delete_MParticleInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void StartSession(SinkMParticleConfig inConfig) {
    ObvotoEventtrackingPINVOKE.MParticleInterface_StartSession(swigCPtr, SinkMParticleConfig.getCPtr(inConfig));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void StopSession() {
    ObvotoEventtrackingPINVOKE.MParticleInterface_StopSession(swigCPtr);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ScreenViewEvent(string inScreenName) {
    ObvotoEventtrackingPINVOKE.MParticleInterface_ScreenViewEvent(swigCPtr, inScreenName);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void CustomEvent(string inScreenName, SWIGTYPE_p_nlohmann__json inData) {
    // A null inData is sent as a zero pointer. This call does not dispose the JSON wrapper; the
    // caller keeps it.
    ObvotoEventtrackingPINVOKE.MParticleInterface_CustomEvent(swigCPtr, inScreenName, SWIGTYPE_p_nlohmann__json.getCPtr(inData));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native data-master object that exposes a session lifecycle and event tracking to C#.
 * This class holds the pointer and ownership flag itself and deletes the native object on Dispose
 * or finalization. It has no public constructor, so an instance comes only from code that already
 * holds a native pointer. StartSession, StopSession and TrackEvent forward to the native object,
 * and the two that take arguments rethrow any native error afterwards.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DataMasterInterface : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The cMemoryOwn value decides whether Dispose deletes the native object or only forgets the
  /// pointer.
  /// </summary>
  internal DataMasterInterface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DataMasterInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the flag before Dispose keeps the object alive for its new owner. A non-owning
  /// wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(DataMasterInterface obj) {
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

  ~DataMasterInterface() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops the finalizer and an explicit Dispose from both passing the ownership check.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DataMasterInterface(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// A null config becomes a zero handle through getCPtr. Any native error, including one caused by
  /// that, is rethrown after the call.
  /// </summary>
  public virtual void StartSession(SinkDataMasterConfig inConfig) {
    ObvotoEventtrackingPINVOKE.DataMasterInterface_StartSession(swigCPtr, SinkDataMasterConfig.getCPtr(inConfig));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void StopSession() {
    ObvotoEventtrackingPINVOKE.DataMasterInterface_StopSession(swigCPtr);
  }

  /// <summary>
  /// The JSON is passed by pointer without transferring ownership, so the caller still disposes
  /// inData.
  /// </summary>
  public virtual void TrackEvent(string inScreenName, SWIGTYPE_p_nlohmann__json inData) {
    ObvotoEventtrackingPINVOKE.DataMasterInterface_TrackEvent(swigCPtr, inScreenName, SWIGTYPE_p_nlohmann__json.getCPtr(inData));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

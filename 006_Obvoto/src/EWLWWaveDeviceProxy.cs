/*
 * Wraps a native device object that it reaches through a pointer held in a HandleRef, and passes
 * each call on to the matching EWLWApiPINVOKE entry point. The public constructor builds the
 * native object from an EWLWAudioEngineApi and an EWLW_DEVICE_HANDLE and takes ownership of it.
 * That ownership flag then decides whether Dispose or the finalizer deletes the native object. The
 * constructor and every call that takes a string key check the pending exception slot after the
 * native call and rethrow whatever was stored there.
 */
using System;
using System.Runtime.InteropServices;

public class EWLWWaveDeviceProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a native call returns, so the finalizer cannot
  /// delete the object while the call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; when false the pointer is borrowed and is
  /// only forgotten on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal EWLWWaveDeviceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWWaveDeviceProxy obj) {
    // A null wrapper reaches native code as a zero pointer instead of causing a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EWLWWaveDeviceProxy obj) {
    if (obj != null) {
      // Ownership moves to the caller here: the flag is cleared before Dispose so the native
      // object survives, the wrapper's own pointer is zeroed, and the saved pointer is returned; a
      // wrapper that does not own its memory throws instead.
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

  ~EWLWWaveDeviceProxy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check turn a second Dispose, or the finalizer running after
  /// Dispose, into a no-op; the handle is zeroed even when the memory was borrowed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWApiPINVOKE.delete_EWLWWaveDeviceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EWLWWaveDeviceProxy(EWLWAudioEngineApi inApi, EWLW_DEVICE_HANDLE inDeviceHandle) : this(EWLWApiPINVOKE.new_EWLWWaveDeviceProxy(EWLWAudioEngineApi.getCPtr(inApi), EWLW_DEVICE_HANDLE.getCPtr(inDeviceHandle)), true) {
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InitMixerForApplicationMode() {
    EWLWApiPINVOKE.EWLWWaveDeviceProxy_InitMixerForApplicationMode(swigCPtr);
  }

  public void ResetMixerToStandaloneMode() {
    EWLWApiPINVOKE.EWLWWaveDeviceProxy_ResetMixerToStandaloneMode(swigCPtr);
  }

  public void SetPreferredASIODevice() {
    EWLWApiPINVOKE.EWLWWaveDeviceProxy_SetPreferredASIODevice(swigCPtr);
  }

  public bool GetBoolValueForKey(string inKey) {
    bool ret = EWLWApiPINVOKE.EWLWWaveDeviceProxy_GetBoolValueForKey(swigCPtr, inKey);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBoolValueForKey(bool inValue, string inKey) {
    EWLWApiPINVOKE.EWLWWaveDeviceProxy_SetBoolValueForKey(swigCPtr, inValue, inKey);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// inDoNormalization is passed through unchanged, so any scaling of the value happens on the
  /// native side.
  /// </summary>
  public float GetFloatValueForKey(string inKey, bool inDoNormalization) {
    float ret = EWLWApiPINVOKE.EWLWWaveDeviceProxy_GetFloatValueForKey(swigCPtr, inKey, inDoNormalization);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFloatValueForKey(float inValue, string inKey, bool inDoNormalization) {
    EWLWApiPINVOKE.EWLWWaveDeviceProxy_SetFloatValueForKey(swigCPtr, inValue, inKey, inDoNormalization);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetIntValueForKey(string inKey) {
    int ret = EWLWApiPINVOKE.EWLWWaveDeviceProxy_GetIntValueForKey(swigCPtr, inKey);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIntValueForKey(int inValue, string inKey) {
    EWLWApiPINVOKE.EWLWWaveDeviceProxy_SetIntValueForKey(swigCPtr, inValue, inKey);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsWave1() {
    return EWLWApiPINVOKE.EWLWWaveDeviceProxy_IsWave1(swigCPtr);
  }

  public bool IsWave3() {
    return EWLWApiPINVOKE.EWLWWaveDeviceProxy_IsWave3(swigCPtr);
  }

  public bool IsWaveNeo() {
    return EWLWApiPINVOKE.EWLWWaveDeviceProxy_IsWaveNeo(swigCPtr);
  }

  public bool IsWaveXLR() {
    return EWLWApiPINVOKE.EWLWWaveDeviceProxy_IsWaveXLR(swigCPtr);
  }

  public bool IsWaveXLRDock() {
    return EWLWApiPINVOKE.EWLWWaveDeviceProxy_IsWaveXLRDock(swigCPtr);
  }

  public bool IsEmulatedDevice() {
    return EWLWApiPINVOKE.EWLWWaveDeviceProxy_IsEmulatedDevice(swigCPtr);
  }

  public bool IsWaveXLRPro() {
    return EWLWApiPINVOKE.EWLWWaveDeviceProxy_IsWaveXLRPro(swigCPtr);
  }

}

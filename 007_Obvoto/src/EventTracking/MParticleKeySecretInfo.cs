/*
 * Wraps a native record of two string fields. Each property access reads or writes the native
 * field directly instead of caching it in managed memory. One constructor fills both fields from
 * its arguments and the other takes no arguments; both own the new native object. swigRelease
 * passes ownership on, leaving this wrapper with a zero handle.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class MParticleKeySecretInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MParticleKeySecretInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MParticleKeySecretInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MParticleKeySecretInfo obj) {
    if (obj != null) {
      // A non-owning wrapper has no ownership to give up, so it throws instead of returning a
      // pointer.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Ownership is already cleared, so Dispose only zeroes the handle and does not delete; the
      // pointer returned below stays live.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~MParticleKeySecretInfo() {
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
          ObvotoEventtrackingPINVOKE.delete_MParticleKeySecretInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string mEncryptedKey {
    set {
      ObvotoEventtrackingPINVOKE.MParticleKeySecretInfo_mEncryptedKey_set(swigCPtr, value);
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.MParticleKeySecretInfo_mEncryptedKey_get(swigCPtr);
      return ret;
    } 
  }

  public string mEncryptedSecret {
    set {
      ObvotoEventtrackingPINVOKE.MParticleKeySecretInfo_mEncryptedSecret_set(swigCPtr, value);
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.MParticleKeySecretInfo_mEncryptedSecret_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The two strings are passed as given to the native constructor. The wrapper owns the result and
  /// deletes it on Dispose or finalization.
  /// </summary>
  public MParticleKeySecretInfo(string encryptedKey, string encryptedSecret) : this(ObvotoEventtrackingPINVOKE.new_MParticleKeySecretInfo__SWIG_0(encryptedKey, encryptedSecret), true) {
  }

  public MParticleKeySecretInfo() : this(ObvotoEventtrackingPINVOKE.new_MParticleKeySecretInfo__SWIG_1(), true) {
  }

}

}

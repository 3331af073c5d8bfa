/*
 * Wraps a native application configuration record with two string fields and three integer fields,
 * read and written straight through EWLWCastEngineApiPINVOKE with no copy kept in the wrapper. The
 * swigCMemOwn flag decides whether Dispose or the finalizer deletes the native object, and
 * swigRelease hands that duty to the caller.
 */
namespace Obvoto.WaveCast.Engine {

using System;
using System.Runtime.InteropServices;

public class EGWCAppConfig : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGWCAppConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGWCAppConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this wrapper does not own its object. Otherwise it clears ownership before
  /// Dispose, so the returned handle still points at a live native object.
  /// </summary>
  internal static HandleRef swigRelease(EGWCAppConfig obj) {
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

  ~EGWCAppConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make sure deletion happens at most once, even across
  /// repeated or concurrent calls.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWCastEngineApiPINVOKE.delete_EGWCAppConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The int is stored as given; the wrapper defines no named values or range for appVariant,
  /// environment or licensingEnvironment.
  /// </summary>
  public int appVariant {
    set {
      EWLWCastEngineApiPINVOKE.EGWCAppConfig_appVariant_set(swigCPtr, value);
    } 
    get {
      int ret = EWLWCastEngineApiPINVOKE.EGWCAppConfig_appVariant_get(swigCPtr);
      return ret;
    } 
  }

  public string version {
    set {
      EWLWCastEngineApiPINVOKE.EGWCAppConfig_version_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCAppConfig_version_get(swigCPtr);
      return ret;
    } 
  }

  public int environment {
    set {
      EWLWCastEngineApiPINVOKE.EGWCAppConfig_environment_set(swigCPtr, value);
    } 
    get {
      int ret = EWLWCastEngineApiPINVOKE.EGWCAppConfig_environment_get(swigCPtr);
      return ret;
    } 
  }

  public int licensingEnvironment {
    set {
      EWLWCastEngineApiPINVOKE.EGWCAppConfig_licensingEnvironment_set(swigCPtr, value);
    } 
    get {
      int ret = EWLWCastEngineApiPINVOKE.EGWCAppConfig_licensingEnvironment_get(swigCPtr);
      return ret;
    } 
  }

  public string variantId {
    set {
      EWLWCastEngineApiPINVOKE.EGWCAppConfig_variantId_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCAppConfig_variantId_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The only public constructor: it creates the native record and owns it. Fields are then set
  /// through the properties.
  /// </summary>
  public EGWCAppConfig() : this(EWLWCastEngineApiPINVOKE.new_EGWCAppConfig(), true) {
  }

}

}

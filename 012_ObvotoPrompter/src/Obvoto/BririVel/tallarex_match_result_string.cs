// C# side of the native BririVel library, written in the shape SWIG gives its proxies: the native
// library itself is not part of this source and is not rebuilt; every member forwards to
// BririVelPINVOKE.
using System.Runtime.InteropServices;

namespace Obvoto.BririVel {

/// <summary>
/// Read-only match result: every property asks the native object on each access, so nothing is
/// cached on this side.
/// </summary>
public class tallarex_match_result_string : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set for results made with the public constructor, so Dispose deletes them; wrapped pointers
  /// keep the ownership they were given.
  /// </summary>
  protected bool swigCMemOwn;

  internal tallarex_match_result_string(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tallarex_match_result_string obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tallarex_match_result_string() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so that only one of Dispose and the finalizer frees the native result; the flag is
  /// cleared first and the handle zeroed afterwards.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BririVelPINVOKE.delete_tallarex_match_result_string(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public tallarex_match_result_string() : this(BririVelPINVOKE.new_tallarex_match_result_string(), true) {
  }

  public bool is_match {
    get {
      return BririVelPINVOKE.tallarex_match_result_string_is_match_get(swigCPtr);
    }
  }

  public int score {
    get {
      return BririVelPINVOKE.tallarex_match_result_string_score_get(swigCPtr);
    }
  }

  public uint match_index {
    get {
      return BririVelPINVOKE.tallarex_match_result_string_match_index_get(swigCPtr);
    }
  }

  public string value {
    get {
      return BririVelPINVOKE.tallarex_match_result_string_value_get(swigCPtr);
    }
  }

  /// <summary>
  /// The native int is cast straight to the enum, so a number with no named member comes through as
  /// that number rather than failing.
  /// </summary>
  public tallarex_matching_type type {
    get {
      return (tallarex_matching_type)BririVelPINVOKE.tallarex_match_result_string_type_get(swigCPtr);
    }
  }
}

}

// C# side of the native BririVel library, written in the shape SWIG gives its proxies: the native
// library itself is not part of this source and is not rebuilt; every member forwards to
// BririVelPINVOKE.
using System.Runtime.InteropServices;

namespace Obvoto.BririVel {

/// <summary>
/// Tuning values for matching; each getter and setter reads or writes the native field directly,
/// with no copy held here.
/// </summary>
public class tallarex_match_thresholds : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object, as for an instance from the public
  /// constructor.
  /// </summary>
  protected bool swigCMemOwn;

  internal tallarex_match_thresholds(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tallarex_match_thresholds obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tallarex_match_thresholds() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the flag cleared before the delete keep the native thresholds from being freed
  /// twice; after this the handle is zero and every accessor passes that zero handle on.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BririVelPINVOKE.delete_tallarex_match_thresholds(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A fresh native object is created per instance and owned by it, so setting fields on one
  /// instance never changes another.
  /// </summary>
  public tallarex_match_thresholds() : this(BririVelPINVOKE.new_tallarex_match_thresholds(), true) {
  }

  /// <summary>
  /// Setters forward the double unchecked; negative numbers or NaN are passed to the native field
  /// as given, and any range is enforced, if at all, on the native side.
  /// </summary>
  public double token_match {
    set {
      BririVelPINVOKE.tallarex_match_thresholds_token_match_set(swigCPtr, value);
    }
    get {
      return BririVelPINVOKE.tallarex_match_thresholds_token_match_get(swigCPtr);
    }
  }

  public double token_match_short {
    set {
      BririVelPINVOKE.tallarex_match_thresholds_token_match_short_set(swigCPtr, value);
    }
    get {
      return BririVelPINVOKE.tallarex_match_thresholds_token_match_short_get(swigCPtr);
    }
  }

  public double line_match {
    set {
      BririVelPINVOKE.tallarex_match_thresholds_line_match_set(swigCPtr, value);
    }
    get {
      return BririVelPINVOKE.tallarex_match_thresholds_line_match_get(swigCPtr);
    }
  }

  public double token_position_decay {
    set {
      BririVelPINVOKE.tallarex_match_thresholds_token_position_decay_set(swigCPtr, value);
    }
    get {
      return BririVelPINVOKE.tallarex_match_thresholds_token_position_decay_get(swigCPtr);
    }
  }

  public double token_distance_decay {
    set {
      BririVelPINVOKE.tallarex_match_thresholds_token_distance_decay_set(swigCPtr, value);
    }
    get {
      return BririVelPINVOKE.tallarex_match_thresholds_token_distance_decay_get(swigCPtr);
    }
  }
}

}

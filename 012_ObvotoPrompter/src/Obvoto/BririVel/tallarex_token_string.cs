// C# side of the native BririVel library, written in the shape SWIG gives its proxies: the native
// library itself is not part of this source and is not rebuilt; every member forwards to
// BririVelPINVOKE.
using System.Runtime.InteropServices;

namespace Obvoto.BririVel {

public class tallarex_token_string : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tallarex_token_string(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tallarex_token_string obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tallarex_token_string() {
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
          BririVelPINVOKE.delete_tallarex_token_string(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public tallarex_token_string() : this(BririVelPINVOKE.new_tallarex_token_string(), true) {
  }

  public int index {
    set {
      BririVelPINVOKE.tallarex_token_string_index_set(swigCPtr, value);
    }
    get {
      return BririVelPINVOKE.tallarex_token_string_index_get(swigCPtr);
    }
  }

  public tallarex_token_type type {
    set {
      BririVelPINVOKE.tallarex_token_string_type_set(swigCPtr, (int)value);
    }
    get {
      return (tallarex_token_type)BririVelPINVOKE.tallarex_token_string_type_get(swigCPtr);
    }
  }

  public string value {
    set {
      BririVelPINVOKE.tallarex_token_string_value_set(swigCPtr, value);
    }
    get {
      return BririVelPINVOKE.tallarex_token_string_value_get(swigCPtr);
    }
  }
}

}

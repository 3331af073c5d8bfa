// C# side of the native BririVel library, written in the shape SWIG gives its proxies: the native
// library itself is not part of this source and is not rebuilt; every member forwards to
// BririVelPINVOKE.
using System.Runtime.InteropServices;

namespace Obvoto.BririVel {

public class TokenVector : IDisposable, System.Collections.Generic.IEnumerable<tallarex_token_string> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector: true when the public constructor made it,
  /// otherwise whatever the wrapping caller passed.
  /// </summary>
  protected bool swigCMemOwn;

  internal TokenVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TokenVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TokenVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, ownership is cleared before the native delete so a second Dispose or the
  /// finalizer cannot free it again; the handle is reset even for a vector this proxy never owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BririVelPINVOKE.delete_TokenVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public TokenVector() : this(BririVelPINVOKE.new_TokenVector(), true) {
  }

  public int Count {
    get {
      return (int)BririVelPINVOKE.TokenVector_size(swigCPtr);
    }
  }

  public bool IsEmpty {
    get {
      return BririVelPINVOKE.TokenVector_empty(swigCPtr);
    }
  }

  /// <summary>
  /// Each read wraps the returned pointer in a new proxy that owns it, so two reads of the same
  /// index give two objects, each freed on its own Dispose or finalizer.
  /// </summary>
  public tallarex_token_string this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return new tallarex_token_string(BririVelPINVOKE.TokenVector_getitemcopy(swigCPtr, index), true);
    }
  }

  /// <summary>
  /// A null item reaches the native call as a zero handle through getCPtr.
  /// </summary>
  public void Add(tallarex_token_string x) {
    BririVelPINVOKE.TokenVector_Add(swigCPtr, tallarex_token_string.getCPtr(x));
  }

  public void Clear() {
    BririVelPINVOKE.TokenVector_Clear(swigCPtr);
  }

  /// <summary>
  /// The loop re-reads Count, so a Clear during enumeration ends it at the next check, and items
  /// added meanwhile are yielded.
  /// </summary>
  public System.Collections.Generic.IEnumerator<tallarex_token_string> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return this[i];
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

// C# side of the native BririVel library, written in the shape SWIG gives its proxies: the native
// library itself is not part of this source and is not rebuilt; every member forwards to
// BririVelPINVOKE.
using System.Runtime.InteropServices;

namespace Obvoto.BririVel {

public class StringVector : IDisposable, System.Collections.Generic.IEnumerable<string> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native vector itself; the public constructor sets it,
  /// while wrapped pointers take the caller's choice.
  /// </summary>
  protected bool swigCMemOwn;

  internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps a finalizer and an explicit Dispose from deleting twice, and clearing the flag
  /// before the delete means a repeated call finds nothing to free; the handle is zeroed whether or
  /// not the vector was owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BririVelPINVOKE.delete_StringVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StringVector() : this(BririVelPINVOKE.new_StringVector(), true) {
  }

  public int Count {
    get {
      return (int)BririVelPINVOKE.StringVector_size(swigCPtr);
    }
  }

  /// <summary>
  /// Bounds are checked against Count, so each read costs two native calls; with three items, index
  /// 3 or -1 throws before the native side is reached.
  /// </summary>
  public string this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return BririVelPINVOKE.StringVector_getitemcopy(swigCPtr, index);
    }
  }

  public void Add(string x) {
    BririVelPINVOKE.StringVector_Add(swigCPtr, x);
  }

  /// <summary>
  /// Count is read again on every step, so strings added during the loop are also yielded.
  /// </summary>
  public System.Collections.Generic.IEnumerator<string> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return this[i];
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

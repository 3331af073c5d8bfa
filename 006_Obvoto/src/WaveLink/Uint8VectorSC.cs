// C# side of the native EWLWSoundCheck_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWSoundCheck_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

namespace WaveLink;

/// <summary>
/// Keeps a native byte vector behind the pointer in swigCPtr and exposes it as an
/// IEnumerable&lt;byte&gt;. Bytes go in one at a time through Add and come out through the
/// bounds-checked indexer, which enumeration also uses. swigCMemOwn decides whether Dispose or the
/// finalizer deletes the native vector.
/// </summary>
public class Uint8VectorSC : IDisposable, System.Collections.Generic.IEnumerable<byte> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false this object only borrows the vector: Dispose then clears the pointer
  /// without deleting anything.
  /// </summary>
  internal Uint8VectorSC(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Uint8VectorSC obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Uint8VectorSC() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Once the pointer is zeroed, later Dispose calls, the finalizer's included, do nothing, so
      // the native delete runs at most once.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWSoundCheck_APIPINVOKE.delete_Uint8VectorSC(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Uint8VectorSC() : this(EWLWSoundCheck_APIPINVOKE.new_Uint8VectorSC(), true) {
  }

  public Uint8VectorSC(System.Collections.Generic.IEnumerable<byte> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (byte element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)EWLWSoundCheck_APIPINVOKE.Uint8VectorSC_size(swigCPtr);
    }
  }

  public byte this[int index] {
    get {
      // Count is asked of native code on every access; for a 3-byte vector, index 3 throws here
      // before any native read.
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return EWLWSoundCheck_APIPINVOKE.Uint8VectorSC_getitemcopy(swigCPtr, index);
    }
  }

  public void Add(byte x) {
    EWLWSoundCheck_APIPINVOKE.Uint8VectorSC_Add(swigCPtr, x);
  }

  public System.Collections.Generic.IEnumerator<byte> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return this[i];
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

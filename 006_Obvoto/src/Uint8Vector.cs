// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed face of a native byte vector, used for the plugin settings that IPluginInstanceCallback
/// passes. It supports appending, indexed reads and enumeration.
/// </summary>
public class Uint8Vector : IDisposable, System.Collections.Generic.IEnumerable<byte> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// IPluginInstanceCallback wraps incoming settings here with cMemoryOwn false, so Dispose leaves
  /// that native vector alone.
  /// </summary>
  internal Uint8Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Uint8Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Uint8Vector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owned flag is cleared before the delete, so a second Dispose or a finalizer run does
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWPluginManager_APIPINVOKE.delete_Uint8Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Uint8Vector() : this(EWLWPluginManager_APIPINVOKE.new_Uint8Vector(), true) {
  }

  /// <summary>
  /// this() allocates the native vector before c is checked. A null c throws afterwards, and the
  /// finalizer frees that vector. Bytes are appended one native call each, in c's order.
  /// </summary>
  public Uint8Vector(System.Collections.Generic.IEnumerable<byte> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (byte element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)EWLWPluginManager_APIPINVOKE.Uint8Vector_size(swigCPtr);
    }
  }

  /// <summary>
  /// The index is checked against Count, itself a native call, before the read. Example: Count 4
  /// accepts 0 to 3 and throws on 4 or -1.
  /// </summary>
  public byte this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return EWLWPluginManager_APIPINVOKE.Uint8Vector_getitemcopy(swigCPtr, index);
    }
  }

  public void Add(byte x) {
    EWLWPluginManager_APIPINVOKE.Uint8Vector_Add(swigCPtr, x);
  }

  /// <summary>
  /// Count is re-evaluated every step, so each byte costs two native calls. Enumerating ten bytes
  /// makes about twenty calls plus the final size check.
  /// </summary>
  public System.Collections.Generic.IEnumerator<byte> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return this[i];
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

// C# side of the native EWLWSoundCheck_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWSoundCheck_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

namespace WaveLink;

public class EWLWFilterConfigurationList : IDisposable, System.Collections.Generic.IEnumerable<EWLWFilterConfigurationSC> {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call it is passed to,
  /// so the finalizer cannot free the list mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list; a wrapper with false only points at memory
  /// that is freed elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal EWLWFilterConfigurationList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWFilterConfigurationList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EWLWFilterConfigurationList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// In effect this runs once: ownership is dropped before the native delete and the handle is
  /// zeroed after it, so a later Dispose or the finalizer finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWSoundCheck_APIPINVOKE.delete_EWLWFilterConfigurationList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EWLWFilterConfigurationList() : this(EWLWSoundCheck_APIPINVOKE.new_EWLWFilterConfigurationList(), true) {
  }

  public EWLWFilterConfigurationList(System.Collections.Generic.IEnumerable<EWLWFilterConfigurationSC> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (EWLWFilterConfigurationSC element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationList_size(swigCPtr);
    }
  }

  /// <summary>
  /// The returned wrapper is marked as owner, so its own Dispose or finalizer frees the pointer
  /// that getitemcopy returned.
  /// </summary>
  public EWLWFilterConfigurationSC this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return new EWLWFilterConfigurationSC(EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationList_getitemcopy(swigCPtr, index), true);
    }
  }

  public void Add(EWLWFilterConfigurationSC x) {
    EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationList_Add(swigCPtr, EWLWFilterConfigurationSC.getCPtr(x));
  }

  /// <summary>
  /// Count is fetched from the native side on every step, so enumerating n items costs 2n+1 size
  /// calls: n+1 loop tests plus one bounds check in each of the n indexer calls.
  /// </summary>
  public System.Collections.Generic.IEnumerator<EWLWFilterConfigurationSC> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return this[i];
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

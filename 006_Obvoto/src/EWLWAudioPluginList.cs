// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Presents a native list of audio-plugin records as an appendable, indexable
/// IEnumerable&lt;EWLWAudioPlugin&gt; with no managed copy: Count, the indexer and Add each call
/// native code. The enumerator walks the indices through the indexer, which wraps every fetched
/// item in a new owning EWLWAudioPlugin. Disposal frees the list at most once, and only when this
/// wrapper owns it.
/// </summary>
public class EWLWAudioPluginList : IDisposable, System.Collections.Generic.IEnumerable<EWLWAudioPlugin> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EWLWAudioPluginList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWAudioPluginList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EWLWAudioPluginList() {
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
          EWLWPluginManager_APIPINVOKE.delete_EWLWAudioPluginList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EWLWAudioPluginList() : this(EWLWPluginManager_APIPINVOKE.new_EWLWAudioPluginList(), true) {
  }

  /// <summary>
  /// The owned empty native list already exists when c is checked, so a null c throws after the
  /// native allocation. Items are appended in c's enumeration order.
  /// </summary>
  public EWLWAudioPluginList(System.Collections.Generic.IEnumerable<EWLWAudioPlugin> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (EWLWAudioPlugin element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)EWLWPluginManager_APIPINVOKE.EWLWAudioPluginList_size(swigCPtr);
    }
  }

  /// <summary>
  /// With a Count of 3, index 3 or -1 throws before any native call. Two reads of index 0 give two
  /// distinct wrappers, and each frees its own copy.
  /// </summary>
  public EWLWAudioPlugin this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return new EWLWAudioPlugin(EWLWPluginManager_APIPINVOKE.EWLWAudioPluginList_getitemcopy(swigCPtr, index), true);
    }
  }

  public void Add(EWLWAudioPlugin x) {
    EWLWPluginManager_APIPINVOKE.EWLWAudioPluginList_Add(swigCPtr, EWLWAudioPlugin.getCPtr(x));
  }

  /// <summary>
  /// Count is read again before each step, so items added during the loop are yielded too.
  /// </summary>
  public System.Collections.Generic.IEnumerator<EWLWAudioPlugin> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return this[i];
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

// C# proxy of a std::vector<string> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Exposes only construction and Add, with no way to read items back or enumerate them from C#.
/// </summary>
public class StringList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringList() {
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
          ObvotoEventtrackingPINVOKE.delete_StringList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void Add(string x) {
    ObvotoEventtrackingPINVOKE.StringList_Add(swigCPtr, x);
    // A native failure inside Add surfaces as the pending exception rethrown here.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an empty native list owned by this proxy.
  /// </summary>
  public StringList() : this(ObvotoEventtrackingPINVOKE.new_StringList__SWIG_0(), true) {
  }

  /// <summary>
  /// Appends items in enumeration order, so ["a", "b"] becomes two Add calls and a native list of
  /// size 2.
  /// </summary>
  public StringList(IEnumerable<string> c) : this() {
    // This check runs after this() has already allocated the native list, which is freed later by
    // the finalizer if the exception escapes.
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (string element in c) {
      this.Add(element);
    }
  }

}

}

/*
 * Wraps a native PROMPTER_RECT record of four int fields: x, y, width and height. Each field is
 * read or written in native memory through EGAVDSPINVOKE. A PROMPTER_RECT from the public
 * constructor owns its record and deletes it once, in Dispose or the finalizer. One returned by
 * PROMPTER_DEVICE_INFO.displayRect is built non-owning and only forgets its pointer when disposed.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class PROMPTER_RECT : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PROMPTER_RECT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PROMPTER_RECT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership out of this wrapper. It refuses a non-owning wrapper by throwing, and for a
  /// null argument it returns a zero handle instead.
  /// </summary>
  internal static HandleRef swigRelease(PROMPTER_RECT obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~PROMPTER_RECT() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // lock(this) serializes the finalizer and explicit Dispose calls on one instance, so together
    // with the flag reset the delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_PROMPTER_RECT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int x {
    set {
      EGAVDSPINVOKE.PROMPTER_RECT_x_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_RECT_x_get(swigCPtr);
    } 
  }

  public int y {
    set {
      EGAVDSPINVOKE.PROMPTER_RECT_y_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_RECT_y_get(swigCPtr);
    } 
  }

  public int width {
    set {
      EGAVDSPINVOKE.PROMPTER_RECT_width_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_RECT_width_get(swigCPtr);
    } 
  }

  public int height {
    set {
      EGAVDSPINVOKE.PROMPTER_RECT_height_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_RECT_height_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Starts as the owner of a freshly allocated record, so swigRelease is allowed on it until
  /// ownership has been given up.
  /// </summary>
  public PROMPTER_RECT() : this(EGAVDSPINVOKE.new_PROMPTER_RECT(), true) {
  }

}

}

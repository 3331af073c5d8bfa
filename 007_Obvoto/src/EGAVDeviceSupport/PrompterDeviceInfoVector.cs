// C# proxy of a std::vector<PROMPTER_DEVICE_INFO> of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of prompter device infos, such as the one
/// PrompterManager.GetConnectedDevices returns.
/// </summary>
public class PrompterDeviceInfoVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PrompterDeviceInfoVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PrompterDeviceInfoVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PrompterDeviceInfoVector() {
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
          EGAVDSPINVOKE.delete_PrompterDeviceInfoVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read asks the native vector for its size and narrows that size to int.
  /// </summary>
  public int Count {
    get {
      return (int)EGAVDSPINVOKE.PrompterDeviceInfoVector_size(swigCPtr);
    }
  }

  /// <summary>
  /// Each item proxy is built with false as its ownership flag, and a native-side error is rethrown
  /// as the pending managed exception.
  /// </summary>
  private PROMPTER_DEVICE_INFO getitem(int index) {
    PROMPTER_DEVICE_INFO ret = new PROMPTER_DEVICE_INFO(EGAVDSPINVOKE.PrompterDeviceInfoVector_getitem(swigCPtr, index), false);
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Supports foreach through the GetEnumerator pattern; Count is read again on each step, so every
  /// iteration makes one more native size call.
  /// </summary>
  public IEnumerator<PROMPTER_DEVICE_INFO> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

}

}

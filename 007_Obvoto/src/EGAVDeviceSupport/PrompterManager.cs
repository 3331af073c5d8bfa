// C# proxy of the PrompterManager class of the native EGAVDS device-support library, in the shape SWIG
// generates, written from its callers. The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opens, lists and closes the prompter devices; one instance serves the process.
/// </summary>
public class PrompterManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PrompterManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PrompterManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PrompterManager() {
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
          EGAVDSPINVOKE.delete_PrompterManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every call creates a new managed proxy with ownership false, so disposing one never deletes
  /// the native manager.
  /// </summary>
  public static PrompterManager GetInstance() {
    return new PrompterManager(EGAVDSPINVOKE.PrompterManager_GetInstance(), false);
  }

  /// <summary>
  /// Static and independent of any manager instance; the caller owns the result, and disposing it
  /// frees the native object.
  /// </summary>
  public static PROMPTER_DEVICE_INFO DescribeUsbDevice(ushort inVendorId, ushort inProductId, string inSerialNumber) {
    return new PROMPTER_DEVICE_INFO(EGAVDSPINVOKE.PrompterManager_DescribeUsbDevice(inVendorId, inProductId, inSerialNumber), true);
  }

  /// <summary>
  /// The caller owns the returned vector, and disposing it (or letting the finalizer run) deletes
  /// the native vector.
  /// </summary>
  public PrompterDeviceInfoVector GetConnectedDevices() {
    return new PrompterDeviceInfoVector(EGAVDSPINVOKE.PrompterManager_GetConnectedDevices(swigCPtr), true);
  }

  /// <summary>
  /// The returned Prompter owns its native object, so disposing it deletes that object.
  /// </summary>
  public Prompter OpenDevice(ushort inVendorId, ushort inProductId, string inSerialNumber) {
    return new Prompter(EGAVDSPINVOKE.PrompterManager_OpenDevice(swigCPtr, inVendorId, inProductId, inSerialNumber), true);
  }

  /// <summary>
  /// A null handle is passed as a zero pointer and is not rejected on this side.
  /// </summary>
  public void CloseDevice(PROMPTER_DEVICE_HANDLE inHandle) {
    EGAVDSPINVOKE.PrompterManager_CloseDevice(swigCPtr, PROMPTER_DEVICE_HANDLE.getCPtr(inHandle));
  }

  /// <summary>
  /// The status from the native call is cast straight to EGAVDSResult; a null id is passed as a
  /// zero pointer.
  /// </summary>
  public EGAVDSResult BeginDeviceOperation(PROMPTER_DEVICE_ID inDeviceId) {
    return (EGAVDSResult)EGAVDSPINVOKE.PrompterManager_BeginDeviceOperation(swigCPtr, PROMPTER_DEVICE_ID.getCPtr(inDeviceId));
  }

  /// <summary>
  /// Takes the same kind of device id as BeginDeviceOperation and also returns the native status
  /// cast to EGAVDSResult.
  /// </summary>
  public EGAVDSResult EndDeviceOperation(PROMPTER_DEVICE_ID inDeviceId) {
    return (EGAVDSResult)EGAVDSPINVOKE.PrompterManager_EndDeviceOperation(swigCPtr, PROMPTER_DEVICE_ID.getCPtr(inDeviceId));
  }

  public EGAVDSResult ExtendDisplay(PROMPTER_DEVICE_ID inDeviceId) {
    return (EGAVDSResult)EGAVDSPINVOKE.PrompterManager_ExtendDisplay(swigCPtr, PROMPTER_DEVICE_ID.getCPtr(inDeviceId));
  }

}

}

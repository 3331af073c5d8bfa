// C# proxy of the Prompter class of the native EGAVDS device-support library, in the shape SWIG
// generates, written from its callers. The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One opened prompter device. Each call returns the native result, and values are read into the ref argument.
/// </summary>
public class Prompter : IDisposable {
  /// <summary>
  /// Holds the native Prompter pointer with this object as the HandleRef wrapper, so the proxy
  /// stays reachable while a native call using it runs; it becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this proxy must delete the native object; OpenDevice creates its proxies with
  /// it set.
  /// </summary>
  protected bool swigCMemOwn;

  internal Prompter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle instead of throwing, so the native side receives a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(Prompter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees an owned native object that the caller never disposed.
  /// </summary>
  ~Prompter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make repeated or concurrent disposal harmless, because only
  /// the first pass that sees a live handle can reach the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later pass can delete the same object
          // twice.
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_Prompter(swigCPtr);
        }
        // From here on every method of this proxy hands the native side a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The handle proxy is built with false as its ownership flag; this is the value
  /// PrompterManager.CloseDevice takes.
  /// </summary>
  public PROMPTER_DEVICE_HANDLE GetHandle() {
    return new PROMPTER_DEVICE_HANDLE(EGAVDSPINVOKE.Prompter_GetHandle(swigCPtr), false);
  }

  /// <summary>
  /// Unlike the other calls, this one returns the native bool directly instead of an EGAVDSResult.
  /// </summary>
  public bool IsOpen() {
    return EGAVDSPINVOKE.Prompter_IsOpen(swigCPtr);
  }

  /// <summary>
  /// The caller's variable is passed by reference and receives whatever the native call writes into
  /// it.
  /// </summary>
  public EGAVDSResult IsDisplayOn(ref bool outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_IsDisplayOn(swigCPtr, ref outValue);
  }

  public EGAVDSResult TurnDisplayOn(bool inPowerOn) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_TurnDisplayOn(swigCPtr, inPowerOn);
  }

  public EGAVDSResult IsFlippedHorizontal(ref bool outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_IsFlippedHorizontal(swigCPtr, ref outValue);
  }

  public EGAVDSResult SetFlipHorizontal(bool inFlipHorizontal) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_SetFlipHorizontal(swigCPtr, inFlipHorizontal);
  }

  public EGAVDSResult GetBrightness(ref double outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_GetBrightness(swigCPtr, ref outValue);
  }

  /// <summary>
  /// Brightness and contrast are sent as doubles without any range check on this side.
  /// </summary>
  public EGAVDSResult SetBrightness(double inBrightness) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_SetBrightness(swigCPtr, inBrightness);
  }

  public EGAVDSResult GetContrast(ref double outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_GetContrast(swigCPtr, ref outValue);
  }

  public EGAVDSResult SetContrast(double inContrast) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_SetContrast(swigCPtr, inContrast);
  }

  public EGAVDSResult GetIdleTimeout(ref int outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_GetIdleTimeout(swigCPtr, ref outValue);
  }

  /// <summary>
  /// The value is passed through unchanged and is not range-checked here.
  /// </summary>
  public EGAVDSResult SetIdleTimeout(int inTimeoutMinutes) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_SetIdleTimeout(swigCPtr, inTimeoutMinutes);
  }

  /// <summary>
  /// The enum is passed by reference as it is, while SetRotation converts it to int first.
  /// </summary>
  public EGAVDSResult GetRotation(ref PROMPTER_ROTATION_STATE outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_GetRotation(swigCPtr, ref outValue);
  }

  public EGAVDSResult SetRotation(PROMPTER_ROTATION_STATE inRotation) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_SetRotation(swigCPtr, (int)inRotation);
  }

  /// <summary>
  /// Each of these support queries reports a capability through its ref bool, separately from the
  /// status it returns.
  /// </summary>
  public EGAVDSResult IsPowerControlSupported(ref bool outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_IsPowerControlSupported(swigCPtr, ref outValue);
  }

  public EGAVDSResult IsHorizontalFlippingModeSupported(ref bool outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_IsHorizontalFlippingModeSupported(swigCPtr, ref outValue);
  }

  public EGAVDSResult IsContrastControlSupported(ref bool outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_IsContrastControlSupported(swigCPtr, ref outValue);
  }

  public EGAVDSResult IsIdleTimeoutSupported(ref bool outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_IsIdleTimeoutSupported(swigCPtr, ref outValue);
  }

  public EGAVDSResult IsConnectedViaUsbCAltMode(ref bool outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Prompter_IsConnectedViaUsbCAltMode(swigCPtr, ref outValue);
  }

}

}

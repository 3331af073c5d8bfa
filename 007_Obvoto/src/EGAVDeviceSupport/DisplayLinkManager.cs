/*
 * Wraps a shared native display-link manager taken from GetInstance without ownership. Its methods
 * start and stop a watchdog and query the installed version, installation and running state, each
 * forwarding the held pointer to EGAVDSPINVOKE. Disposal matches CaptureManager: borrowed pointers
 * are only zeroed, while owned ones throw.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class DisplayLinkManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DisplayLinkManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DisplayLinkManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DisplayLinkManager obj) {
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

  ~DisplayLinkManager() {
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
          // Deleting an owned pointer is not possible from .NET, so this throws after clearing the
          // flag. GetInstance wrappers are unowned and never reach it.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static DisplayLinkManager GetInstance() {
    // Each call creates a fresh non-owning wrapper around the returned pointer.
    return new DisplayLinkManager(EGAVDSPINVOKE.DisplayLinkManager_GetInstance(), false);
  }

  /// <summary>
  /// The restart flag is forwarded unchanged, and the native bool result is returned directly.
  /// </summary>
  public bool StartWatchdog(bool restartDisplayLinkAfterCrash) {
    return EGAVDSPINVOKE.DisplayLinkManager_StartWatchdog(swigCPtr, restartDisplayLinkAfterCrash);
  }

  public void StopWatchdog() {
    EGAVDSPINVOKE.DisplayLinkManager_StopWatchdog(swigCPtr);
  }

  public string GetDisplayLinkVersion() {
    return EGAVDSPINVOKE.DisplayLinkManager_GetDisplayLinkVersion(swigCPtr);
  }

  public bool IsInstalledDisplayLinkVersionSupported() {
    return EGAVDSPINVOKE.DisplayLinkManager_IsInstalledDisplayLinkVersionSupported(swigCPtr);
  }

  public bool IsDisplayLinkInstalled() {
    return EGAVDSPINVOKE.DisplayLinkManager_IsDisplayLinkInstalled(swigCPtr);
  }

  public bool IsDisplayLinkRunning() {
    return EGAVDSPINVOKE.DisplayLinkManager_IsDisplayLinkRunning(swigCPtr);
  }

}

}

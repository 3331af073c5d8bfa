/*
 * Wraps a native EDID entry record. It holds a name, file path, type, description, SHA-256 text,
 * download URL and a download-required flag, plus a minimum firmware requirement given as a flag,
 * a firmware type and a 64-bit number. Each property forwards straight to EGAVDSPINVOKE, and the
 * object checks none of the values against one another, so hasMinimumFirmwareVersion,
 * minimumFirmwareType and minimumFirmwareVersionNumber are set independently. The public
 * constructor allocates and owns the record, and Dispose or finalization deletes it at most once.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_EDID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_EDID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_EDID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_EDID obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The address is saved before Dispose zeroes it. The flag is cleared first so that Dispose
      // does not delete the record the caller now owns.
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~EGAVDS_EDID() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero address means the wrapper was built around no record, or the record was already
      // released or deleted, so the body is skipped.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_EDID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string name {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_name_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_name_set(swigCPtr, value);
    }
  }

  public string filePath {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_filePath_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_filePath_set(swigCPtr, value);
    }
  }

  public EGAVDS_EDID_TYPE edidType {
    get {
      return (EGAVDS_EDID_TYPE)EGAVDSPINVOKE.EGAVDS_EDID_edidType_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_edidType_set(swigCPtr, (int)value);
    }
  }

  public string description {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_description_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_description_set(swigCPtr, value);
    }
  }

  public string sha256 {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_sha256_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_sha256_set(swigCPtr, value);
    }
  }

  public string downloadUrl {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_downloadUrl_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_downloadUrl_set(swigCPtr, value);
    }
  }

  public bool isDownloadRequired {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_isDownloadRequired_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_isDownloadRequired_set(swigCPtr, value);
    }
  }

  public bool hasMinimumFirmwareVersion {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_hasMinimumFirmwareVersion_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_hasMinimumFirmwareVersion_set(swigCPtr, value);
    }
  }

  public EGAVDSFirmwareType minimumFirmwareType {
    get {
      // The cast does not validate the int, so an unnamed value comes back as a raw enum value;
      // the setter sends the enum's int.
      return (EGAVDSFirmwareType)EGAVDSPINVOKE.EGAVDS_EDID_minimumFirmwareType_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_minimumFirmwareType_set(swigCPtr, (int)value);
    }
  }

  public long minimumFirmwareVersionNumber {
    get {
      return EGAVDSPINVOKE.EGAVDS_EDID_minimumFirmwareVersionNumber_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EDID_minimumFirmwareVersionNumber_set(swigCPtr, value);
    }
  }

  public EGAVDS_EDID() : this(EGAVDSPINVOKE.new_EGAVDS_EDID(), true) {
  }
}
}

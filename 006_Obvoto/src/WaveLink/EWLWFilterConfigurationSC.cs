/*
 * Wraps one native filter configuration object behind a HandleRef and forwards each getter and
 * setter to a matching entry point in EWLWSoundCheck_APIPINVOKE. A wrapper either owns the native
 * object, so that Dispose or the finalizer deletes it, or only points at an object managed
 * elsewhere. swigRelease hands ownership on by clearing the flag before disposing. Public
 * constructors create an owned object. After a native call that can report an error, the code
 * checks SWIGPendingException and rethrows. Once disposed, the handle is zero, so any later call
 * passes a null pointer.
 */
namespace WaveLink;

using System;
using System.Runtime.InteropServices;


public class EWLWFilterConfigurationSC : global::System.IDisposable
{
    /// <summary>
    /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
    /// the wrapper while a call using the pointer is still running.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
    /// deletion happens at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Pass false for an object whose lifetime another owner manages; disposing this wrapper then
    /// zeroes the handle but leaves the native object alive.
    /// </summary>
    internal EWLWFilterConfigurationSC(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so callers can pass null straight through to native
    /// code without checking first.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(EWLWFilterConfigurationSC obj)
    {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Transfers ownership of the native object to the caller. The flag is cleared first, so the
    /// following Dispose zeroes this wrapper's handle without deleting, while the returned
    /// HandleRef still carries the original pointer. Releasing a non-owning wrapper throws, because
    /// it has nothing to give; a null wrapper yields a zero handle.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef swigRelease(EWLWFilterConfigurationSC obj)
    {
        if (obj != null)
        {
            if (!obj.swigCMemOwn)
                throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
            global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
            obj.swigCMemOwn = false;
            obj.Dispose();
            return ptr;
        }
        else
        {
            return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
    }

    /// <summary>
    /// Runs only for wrappers never disposed, and goes through the same cleanup path as Dispose;
    /// the disposing flag does not change what happens.
    /// </summary>
    ~EWLWFilterConfigurationSC()
    {
      Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // Skips the finalizer once cleanup has run; a repeated Dispose would find a zero handle
        // and do nothing anyway.
        global::System.GC.SuppressFinalize(this);
    }

  protected virtual void Dispose(bool disposing)
  {
    // The lock stops two threads calling Dispose together from both seeing an owned, non-zero
    // handle and deleting the object twice.
    lock(this)
    {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWSoundCheck_APIPINVOKE.delete_EWLWFilterConfigurationSC(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so this wrapper never touches
        // that native object again.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Copies otherConfig into a new native object owned by this wrapper; a null otherConfig passes a
  /// zero handle. The pending-exception check turns an error recorded during the native constructor
  /// into a managed exception thrown from here.
  /// </summary>
  public EWLWFilterConfigurationSC(EWLWFilterConfigurationSC otherConfig) : this(EWLWSoundCheck_APIPINVOKE.new_EWLWFilterConfigurationSC__SWIG_0(EWLWFilterConfigurationSC.getCPtr(otherConfig)), true) {
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public EWLWFilterConfigurationSC(string inFilterConfigUUID, string inPluginID, string inOriginalName, string inDisplayName, string inCategory, string inVendor, string inURL, string inFilePath) : this(EWLWSoundCheck_APIPINVOKE.new_EWLWFilterConfigurationSC__SWIG_1(inFilterConfigUUID, inPluginID, inOriginalName, inDisplayName, inCategory, inVendor, inURL, inFilePath), true) {
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// mFilterSettings is passed by handle only. Its wrapper's ownership flag is left unchanged, so
  /// the caller still disposes it.
  /// </summary>
  public EWLWFilterConfigurationSC(string inFilterConfigUUID, string inPluginID, string inOriginalName, string inDisplayName, string inCategory, string inVendor, string inURL, string inFilePath, bool inBypassState, Uint8VectorSC mFilterSettings) : this(EWLWSoundCheck_APIPINVOKE.new_EWLWFilterConfigurationSC__SWIG_2(inFilterConfigUUID, inPluginID, inOriginalName, inDisplayName, inCategory, inVendor, inURL, inFilePath, inBypassState, Uint8VectorSC.getCPtr(mFilterSettings)), true) {
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetFilterConfigID() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetFilterConfigID(swigCPtr);
    return ret;
  }

  public void SetFilterConfigID(string inConfigID) {
    EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_SetFilterConfigID(swigCPtr, inConfigID);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPluginID() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetPluginID(swigCPtr);
    return ret;
  }

  public string GetOriginalName() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetOriginalName(swigCPtr);
    return ret;
  }

  public void SetOriginalName(string inName) {
    EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_SetOriginalName(swigCPtr, inName);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetDisplayName() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetDisplayName(swigCPtr);
    return ret;
  }

  public void SetDisplayName(string inName) {
    EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_SetDisplayName(swigCPtr, inName);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetCategory() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetCategory(swigCPtr);
    return ret;
  }

  public string GetVendor() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetVendor(swigCPtr);
    return ret;
  }

  public string GetURL() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetURL(swigCPtr);
    return ret;
  }

  public string GetFilePath() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetFilePath(swigCPtr);
    return ret;
  }

  public void SetIsAvailable(bool inAvailable) {
    EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_SetIsAvailable(swigCPtr, inAvailable);
  }

  public bool GetIsAvailable() {
    bool ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetIsAvailable(swigCPtr);
    return ret;
  }

  public bool GetBypassState() {
    bool ret = EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetBypassState(swigCPtr);
    return ret;
  }

  public void SetBypassState(bool inBypassState) {
    EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_SetBypassState(swigCPtr, inBypassState);
  }

  public Uint8VectorSC GetFilterSettings() {
    // Each call wraps a fresh native vector with ownership set, so the caller must dispose every
    // Uint8VectorSC it gets back.
    Uint8VectorSC ret = new Uint8VectorSC(EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_GetFilterSettings(swigCPtr), true);
    return ret;
  }

  public void SetFilterSettings(Uint8VectorSC inFilterSettings) {
    // The argument's wrapper keeps its ownership flag, so the caller still disposes it; a null
    // argument passes a zero handle.
    EWLWSoundCheck_APIPINVOKE.EWLWFilterConfigurationSC_SetFilterSettings(swigCPtr, Uint8VectorSC.getCPtr(inFilterSettings));
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }
}

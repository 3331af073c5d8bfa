/*
 * Wraps a second native sound-check object with PascalCase methods that mirror EWLWSoundCheck. It
 * forwards each call through its HandleRef to an EWLWSoundCheckApi entry point in
 * EWLWSoundCheck_APIPINVOKE. Ownership works as in the other wrappers: the public constructor owns
 * the native object, and Dispose, the finalizer or swigRelease end it once. Configuration wrappers
 * and lists are passed by handle, so their owners still dispose them. Every method except the
 * constructor and GetCurrentInputId rethrows a pending native error after the call.
 */
namespace WaveLink;

using System;
using System.Runtime.InteropServices;


public class EWLWSoundCheckApi : global::System.IDisposable
{
    /// <summary>
    /// HandleRef keeps this wrapper alive for the length of each native call that uses the pointer.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// When false, disposal only forgets the pointer and leaves the native object to its other
    /// owner.
    /// </summary>
    protected bool swigCMemOwn;

    internal EWLWSoundCheckApi(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(EWLWSoundCheckApi obj)
    {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Clears ownership before Dispose, so the native object survives and its pointer is returned
    /// to the caller. It throws for a wrapper that does not own its object.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef swigRelease(EWLWSoundCheckApi obj)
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

    ~EWLWSoundCheckApi()
    {
      Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
    }

  protected virtual void Dispose(bool disposing)
  {
    // Under the lock, the owned check, the flag reset and the delete happen as one step, so
    // repeated or concurrent disposal deletes at most once.
    lock(this)
    {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWSoundCheck_APIPINVOKE.delete_EWLWSoundCheckApi(swigCPtr);
        }
        // After this line every method passes a zero handle to native code.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates and owns a new native object, which is separate from any EWLWSoundCheck instance.
  /// </summary>
  public EWLWSoundCheckApi() : this(EWLWSoundCheck_APIPINVOKE.new_EWLWSoundCheckApi(), true) {
  }

  /// <summary>
  /// A native error is thrown before the float is returned.
  /// </summary>
  public float GetParameter(string inputId, string parameterId) { 
    float ret = EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_GetParameter(swigCPtr, inputId, parameterId); 
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// inputId comes first here, but parameterId leads in the three longer overloads below.
  /// </summary>
  public void SetParameter(string inputId, string parameterId, float newValue) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetParameter__SWIG_0(swigCPtr, inputId, parameterId, newValue);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// There are three long overloads, each dropping one more trailing argument (xlrChannel, then
  /// isXlrPro) down to useASIO. Unlike EWLWSoundCheck, there is no form that stops at
  /// filterConfigurations.
  /// </summary>
  public void SetParameter(string parameterId, float newValue, string inputId, string inputDeviceName, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro, int xlrChannel) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetParameter__SWIG_1(swigCPtr, parameterId, newValue, inputId, inputDeviceName, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro, xlrChannel);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetParameter(string parameterId, float newValue, string inputId, string inputDeviceName, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetParameter__SWIG_2(swigCPtr, parameterId, newValue, inputId, inputDeviceName, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetParameter(string parameterId, float newValue, string inputId, string inputDeviceName, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetParameter__SWIG_3(swigCPtr, parameterId, newValue, inputId, inputDeviceName, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The configuration wrapper keeps its ownership flag, so the caller still disposes it.
  /// </summary>
  public void AddPlugin(string inputID, EWLWFilterConfigurationSC filterConfiguration) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_AddPlugin(swigCPtr, inputID, EWLWFilterConfigurationSC.getCPtr(filterConfiguration));
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The plugin is chosen by its configuration id string, not by a wrapper.
  /// </summary>
  public void RemovePlugin(string inputID, string filterConfigId) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_RemovePlugin(swigCPtr, inputID, filterConfigId);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdatePluginParameterState(string inputId, EWLWFilterConfigurationSC filterConfig) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_UpdatePluginParameterState(swigCPtr, inputId, EWLWFilterConfigurationSC.getCPtr(filterConfig));
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the counterpart of EWLWSoundCheck.setPluginBypassState and takes the same arguments.
  /// </summary>
  public void UpdatePluginBypassState(string inputId, string filterConfigId, bool newBypassState) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_UpdatePluginBypassState(swigCPtr, inputId, filterConfigId, newBypassState);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// newPosition is passed on as an int with no range check in this method.
  /// </summary>
  public void SetPluginPosition(string inputId, string filterConfigId, int newPosition) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetPluginPosition(swigCPtr, inputId, filterConfigId, newPosition);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVoiceFocusParameter(string inputId, string parameterId, float newValue) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetVoiceFocusParameter(swigCPtr, inputId, parameterId, newValue);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetCurrentInputId() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_GetCurrentInputId(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The shorter overloads drop xlrChannel and then isXlrPro, each calling a separate native entry
  /// point.
  /// </summary>
  public void SetOutputDevice(string inputId, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro, int xlrChannel) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetOutputDevice__SWIG_0(swigCPtr, inputId, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro, xlrChannel);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOutputDevice(string inputId, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetOutputDevice__SWIG_1(swigCPtr, inputId, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOutputDevice(string inputId, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheckApi_SetOutputDevice__SWIG_2(swigCPtr, inputId, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

}

/*
 * Wraps a native sound-check object and forwards parameter, plugin and output-device calls through
 * its HandleRef to EWLWSoundCheck_APIPINVOKE. The public constructor creates and owns the native
 * object, which Dispose, the finalizer or swigRelease end in the same way as for the filter
 * configuration wrapper. Filter configurations and configuration lists are passed by handle via
 * getCPtr, so the caller keeps ownership of them. The overloads of setParameter and
 * setOutputDevice each call their own native entry point. Every method except the constructor and
 * GetCurrentInputId checks SWIGPendingException after the native call and rethrows.
 */
namespace WaveLink;

using System;
using System.Runtime.InteropServices;


public class EWLWSoundCheck : global::System.IDisposable
{
    /// <summary>
    /// Handle to the native object; it is kept in a HandleRef so this wrapper stays reachable for
    /// the whole of each native call.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native object or only drops the handle.
    /// </summary>
    protected bool swigCMemOwn;

    internal EWLWSoundCheck(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(EWLWSoundCheck obj)
    {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Gives the native pointer to the caller and leaves this wrapper disposed but undeleted. It
    /// throws when this wrapper never owned the object, and returns a zero handle for null.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef swigRelease(EWLWSoundCheck obj)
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
    /// The finalizer takes the same path as Dispose, so an undisposed owned object is still
    /// deleted, but only when the collector gets to it.
    /// </summary>
    ~EWLWSoundCheck()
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
    // Clearing the flag before calling delete, inside the lock, means a second Dispose or a
    // finalizer run finds nothing left to delete.
    lock(this)
    {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWSoundCheck_APIPINVOKE.delete_EWLWSoundCheck(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates the native object and takes ownership of it; no pending-exception check follows this
  /// constructor.
  /// </summary>
  public EWLWSoundCheck() : this(EWLWSoundCheck_APIPINVOKE.new_EWLWSoundCheck(), true) {
  }

  /// <summary>
  /// Any error recorded by the native call is thrown before ret is returned, so the caller never
  /// sees a value from a failed read.
  /// </summary>
  public float getParameter(string inputId, string parameterId) { 
    float ret = EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_getParameter(swigCPtr, inputId, parameterId); 
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes inputId first and parameterId second, while the longer overloads put
  /// parameterId first; swapping the two strings between overloads still compiles.
  /// </summary>
  public void setParameter(string inputId, string parameterId, float newValue) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setParameter__SWIG_0(swigCPtr, inputId, parameterId, newValue);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the longest overload. Each shorter one below drops one more trailing argument
  /// (xlrChannel, then isXlrPro, then useASIO) and calls its own native entry point instead of
  /// filling in a managed default.
  /// </summary>
  public void setParameter(string parameterId, float newValue, string inputId, string inputDeviceName, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro, int xlrChannel) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setParameter__SWIG_1(swigCPtr, parameterId, newValue, inputId, inputDeviceName, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro, xlrChannel);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setParameter(string parameterId, float newValue, string inputId, string inputDeviceName, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setParameter__SWIG_2(swigCPtr, parameterId, newValue, inputId, inputDeviceName, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setParameter(string parameterId, float newValue, string inputId, string inputDeviceName, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setParameter__SWIG_3(swigCPtr, parameterId, newValue, inputId, inputDeviceName, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shortest form passes only the device names and configuration list after the value; any
  /// default for the dropped flags and channel is chosen on the native side.
  /// </summary>
  public void setParameter(string parameterId, float newValue, string inputId, string inputDeviceName, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setParameter__SWIG_4(swigCPtr, parameterId, newValue, inputId, inputDeviceName, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations));
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVoiceFocusParameter(string inputId, string parameterId, float newValue) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setVoiceFocusParameter(swigCPtr, inputId, parameterId, newValue);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The configuration is passed by handle. Its wrapper's ownership flag is untouched, so the
  /// caller still disposes it after adding.
  /// </summary>
  public void addPlugin(string inputID, EWLWFilterConfigurationSC filterConfiguration) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_addPlugin(swigCPtr, inputID, EWLWFilterConfigurationSC.getCPtr(filterConfiguration));
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The plugin is named by filterConfigId, the string that the configuration's GetFilterConfigID
  /// returns, rather than by a wrapper.
  /// </summary>
  public void removePlugin(string inputID, string filterConfigId) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_removePlugin(swigCPtr, inputID, filterConfigId);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void updatePluginParameterState(string inputId, EWLWFilterConfigurationSC filterConfig) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_updatePluginParameterState(swigCPtr, inputId, EWLWFilterConfigurationSC.getCPtr(filterConfig));
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPluginBypassState(string inputId, string filterConfigId, bool newBypassState) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setPluginBypassState(swigCPtr, inputId, filterConfigId, newBypassState);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// newPosition is passed through as an int with no range check here.
  /// </summary>
  public void setPluginPosition(string inputId, string filterConfigId, int newPosition) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setPluginPosition(swigCPtr, inputId, filterConfigId, newPosition);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetCurrentInputId() {
    string ret = EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_GetCurrentInputId(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Uses the same trailing-argument pattern as setParameter: the two shorter overloads drop
  /// xlrChannel and then isXlrPro.
  /// </summary>
  public void setOutputDevice(string inputId, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro, int xlrChannel) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setOutputDevice__SWIG_0(swigCPtr, inputId, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro, xlrChannel);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setOutputDevice(string inputId, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO, bool isXlrPro) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setOutputDevice__SWIG_1(swigCPtr, inputId, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO, isXlrPro);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setOutputDevice(string inputId, string outputDeviceName, EWLWFilterConfigurationList filterConfigurations, bool useASIO) {
    EWLWSoundCheck_APIPINVOKE.EWLWSoundCheck_setOutputDevice__SWIG_2(swigCPtr, inputId, outputDeviceName, EWLWFilterConfigurationList.getCPtr(filterConfigurations), useASIO);
    if (EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Pending) throw EWLWSoundCheck_APIPINVOKE.SWIGPendingException.Retrieve();
  }

}

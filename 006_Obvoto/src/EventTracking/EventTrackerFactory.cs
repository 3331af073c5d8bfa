/*
 * Wraps a native event-tracking factory for C#, with each call going through
 * ObvotoEventtrackingPINVOKE. Callers first build SinkConfiguration objects with the static
 * Create...SinkConfiguration methods, which pass strings and bools as they are, enums as ints and
 * other wrappers as HandleRefs from their getCPtr. They then put those configurations in a
 * SinkConfigurationVector and pass it to CreateTrackerInstance to get an EventTrackerInterface.
 * After the native call, most of these methods check SWIGPendingException and rethrow whatever the
 * native side recorded. The instance side holds only a native pointer and an ownership flag, which
 * Dispose, the finalizer and swigRelease keep consistent.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every Create and SetLog member is static, so an instance matters only for the lifetime of the
/// native factory object it points to.
/// </summary>
public class EventTrackerFactory : IDisposable {
  /// <summary>
  /// Pairs this wrapper with the native address. Dispose resets it to a zero handle, which later
  /// Dispose calls and getCPtr then see. As a HandleRef it also keeps the wrapper reachable while a
  /// native call that received it is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose deletes only when it is set,
  /// and swigRelease clears it to hand that duty to native code.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper is only a view: disposing it forgets the pointer without
  /// deleting the native object. The public constructor passes true.
  /// </summary>
  internal EventTrackerFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(EventTrackerFactory obj) {
    // A null wrapper becomes a zero HandleRef, so native code receives a null pointer rather than
    // C# throwing. Otherwise the stored handle is returned and ownership does not change.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out of C#. For an owned object with handle H, it saves H, clears
  /// swigCMemOwn, and disposes, which now only zeroes swigCPtr. It then returns H, and whoever
  /// receives H must free it. A null argument yields a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(EventTrackerFactory obj) {
    if (obj != null) {
      // Fails for a non-owning view. It also fails for a second release of the same object,
      // because the first release cleared the flag.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      // The flag must be cleared before Dispose. Otherwise Dispose would call
      // delete_EventTrackerFactory on the very object being handed over.
      obj.swigCMemOwn = false;
      // Dispose also suppresses the finalizer, so the released wrapper never touches H again.
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It then
  /// frees an owned native object from the finalizer thread.
  /// </summary>
  ~EventTrackerFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Without this call, the finalizer would run Dispose(false) again later. That would do
    // nothing, since the handle is already zero, but it would keep the object alive for an extra
    // GC cycle.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing argument is not consulted, so explicit disposal and finalization take the same
  /// steps. Calling it twice is harmless: the second call sees a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent callers, such as two threads disposing the same wrapper, so
    // only one of them can see a non-zero owned handle and delete it.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete means that, if the lock is re-entered on the same
          // thread, the native object cannot be deleted a second time.
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_EventTrackerFactory(swigCPtr);
        }
        // Zeroing the handle applies to owned and non-owning wrappers alike, so after disposal
        // getCPtr hands native code a null pointer instead of a stale address.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Builds a tracker from the configurations collected in the vector. This is the step that
  /// consumes the SinkConfiguration objects produced by the methods below.
  /// </summary>
  public static EventTrackerInterface CreateTrackerInstance(SinkConfigurationVector inConfigurationList) {
    // The vector goes through getCPtr rather than swigRelease, so the C# SinkConfigurationVector
    // keeps its own ownership flag and stays the caller's to dispose. A null vector reaches native
    // code as a zero pointer.
    IntPtr cPtr = ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateTrackerInstance(SinkConfigurationVector.getCPtr(inConfigurationList));
    // A zero pointer from native code becomes null, so callers must check the result before using
    // it. A non-zero pointer gets an owning wrapper, and disposing that wrapper is left to the
    // caller.
    EventTrackerInterface ret = (cPtr == IntPtr.Zero) ? null : new EventTrackerInterface(cPtr, true);
    // The check comes after wrapping. On a pending exception, the wrapper built just before is
    // discarded and the caller receives only the exception.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# overload resolution on the static type of the handle picks between this overload and the
  /// next one. This one takes a SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t and calls
  /// the _SWIG_0 entry point.
  /// </summary>
  public static SinkConfiguration CreateFileLoggerSinkConfiguration(SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t inLogCallBack) {
    // The returned pointer is wrapped with ownership true without a zero check, unlike
    // CreateTrackerInstance, so the result is never null here.
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateFileLoggerSinkConfiguration__SWIG_0(SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t.getCPtr(inLogCallBack)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a SWIGTYPE_p_f_p_q_const__char__void, the same handle type the SetLogCallback methods
  /// use, and calls the _SWIG_1 entry point.
  /// </summary>
  public static SinkConfiguration CreateFileLoggerSinkConfiguration(SWIGTYPE_p_f_p_q_const__char__void inLogCallBack) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateFileLoggerSinkConfiguration__SWIG_1(SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inLogCallBack)), true);
    return ret;
  }

  /// <summary>
  /// Passes app identity strings, the production flag and the key info, the two enums and an
  /// MParticleInterface to the _SWIG_0 entry point. Here the version and build are both strings,
  /// whereas the data-master builders take the build as an int.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfiguration(string inAppName, string inVersionNumber, string inBuildNumber, string inAppPackageName, bool inIsProductionVersion, MParticleKeySecretInfo inKeySecretInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, MParticleInterface inMParticleInterface) {
    // The casts send each enum's underlying integer. For example, a ReleaseChannel member with
    // value 2 arrives as 2, so renumbering or reordering enum members changes what native code
    // receives.
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfiguration__SWIG_0(inAppName, inVersionNumber, inBuildNumber, inAppPackageName, inIsProductionVersion, MParticleKeySecretInfo.getCPtr(inKeySecretInfo), (int)inReleaseChannel, (int)inColorTheme, MParticleInterface.getCPtr(inMParticleInterface)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same as the previous overload without the MParticleInterface argument. It routes to the
  /// _SWIG_1 entry point, so dropping the last argument picks a different native function rather
  /// than passing null.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfiguration(string inAppName, string inVersionNumber, string inBuildNumber, string inAppPackageName, bool inIsProductionVersion, MParticleKeySecretInfo inKeySecretInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfiguration__SWIG_1(inAppName, inVersionNumber, inBuildNumber, inAppPackageName, inIsProductionVersion, MParticleKeySecretInfo.getCPtr(inKeySecretInfo), (int)inReleaseChannel, (int)inColorTheme), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the version and build strings cross the boundary. Any other setting the resulting
  /// configuration carries comes from the native side.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfigurationCameraHub(string inVersionNumber, string inBuildNumber) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfigurationCameraHub(inVersionNumber, inBuildNumber), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With inForceDevelopmentVersion this calls the _SWIG_0 entry point. The four-argument overload
  /// below calls _SWIG_1.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfigurationObvotoStudio(string inVersionNumber, string inBuildNumber, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, bool inForceDevelopmentVersion) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfigurationObvotoStudio__SWIG_0(inVersionNumber, inBuildNumber, (int)inReleaseChannel, (int)inColorTheme, inForceDevelopmentVersion), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the force flag. What the native side uses in its place is decided there, not in C#.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfigurationObvotoStudio(string inVersionNumber, string inBuildNumber, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfigurationObvotoStudio__SWIG_1(inVersionNumber, inBuildNumber, (int)inReleaseChannel, (int)inColorTheme), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same pairing as the ObvotoStudio variant: the _SWIG_0 entry point takes the force
  /// flag and _SWIG_1 does not.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfigurationWaveLink3(string inVersionNumber, string inBuildNumber, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, bool inForceDevelopmentVersion) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfigurationWaveLink3__SWIG_0(inVersionNumber, inBuildNumber, (int)inReleaseChannel, (int)inColorTheme, inForceDevelopmentVersion), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four-argument form, which calls _SWIG_1 just as the ObvotoStudio version does.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfigurationWaveLink3(string inVersionNumber, string inBuildNumber, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfigurationWaveLink3__SWIG_1(inVersionNumber, inBuildNumber, (int)inReleaseChannel, (int)inColorTheme), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same pairing as the ObvotoStudio variant: the _SWIG_0 entry point takes the force
  /// flag and _SWIG_1 does not.
  /// </summary>
  public static SinkConfiguration CreateMParticleSinkConfigurationWaveCast(string inVersionNumber, string inBuildNumber, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, bool inForceDevelopmentVersion) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfigurationWaveCast__SWIG_0(inVersionNumber, inBuildNumber, (int)inReleaseChannel, (int)inColorTheme, inForceDevelopmentVersion), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SinkConfiguration CreateMParticleSinkConfigurationWaveCast(string inVersionNumber, string inBuildNumber, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateMParticleSinkConfigurationWaveCast__SWIG_1(inVersionNumber, inBuildNumber, (int)inReleaseChannel, (int)inColorTheme), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts a ladder of four overloads. Each shorter one drops the last parameter and calls the
  /// next-numbered entry point: _SWIG_1 drops inDataMasterInterface, _SWIG_2 also drops
  /// inForceDevelopmentVersion, and _SWIG_3 also drops inOldDataDump. The build number is an int
  /// here, unlike the string builds of the builders above.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveLink3(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t inDataMasterInterface) {
    // Object arguments such as EET_MachineInfo and EET_OsInfo go through getCPtr. The C# wrappers
    // therefore keep their ownership and must stay undisposed until this call returns.
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_0(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t.getCPtr(inDataMasterInterface)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops the data-master interface handle and calls _SWIG_1.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveLink3(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_1(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops the force flag as well and calls _SWIG_2.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveLink3(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_2(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The shortest WaveLink3 form. It keeps the callback handle but no old data dump, and calls
  /// _SWIG_3.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveLink3(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_3(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-step ladder and argument order as the WaveLink3 data-master builders, calling the
  /// WaveCast entry points _SWIG_0 to _SWIG_3.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveCast(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t inDataMasterInterface) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_0(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t.getCPtr(inDataMasterInterface)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops the data-master interface handle and calls _SWIG_1.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveCast(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_1(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops the force flag as well and calls _SWIG_2.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveCast(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_2(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keeps only the arguments up to the callback and calls _SWIG_3.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationWaveCast(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_3(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the same parameters and overload ladder as the WaveLink3 data-master builders, but calls
  /// the ObvotoStudio entry points.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationObvotoStudio(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t inDataMasterInterface) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_0(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t.getCPtr(inDataMasterInterface)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SinkConfiguration CreateDataMasterSinkConfigurationObvotoStudio(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_1(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SinkConfiguration CreateDataMasterSinkConfigurationObvotoStudio(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_2(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The shortest ObvotoStudio form, calling _SWIG_3.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationObvotoStudio(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_3(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from the other data-master ladders by an extra inUpdateTrack string between the force
  /// flag and the interface handle, which gives it five overloads. Entry points _SWIG_1 to _SWIG_4
  /// drop, in turn, the interface, the update track, the force flag and the old data dump.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationCameraHub(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion, string inUpdateTrack, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t inDataMasterInterface) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_0(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion, inUpdateTrack, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t.getCPtr(inDataMasterInterface)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops the interface handle but keeps inUpdateTrack, and calls _SWIG_1.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationCameraHub(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion, string inUpdateTrack) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_1(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion, inUpdateTrack), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops inUpdateTrack as well and calls _SWIG_2.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationCameraHub(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump, bool inForceDevelopmentVersion) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_2(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump, inForceDevelopmentVersion), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops the force flag as well and calls _SWIG_3.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationCameraHub(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_3(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The shortest CameraHub form, with no old data dump, calling _SWIG_4.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfigurationCameraHub(string inVersionNumber, int inBuildNumber, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, ReleaseChannel inReleaseChannel, ColorTheme inColorTheme, string inUserId, string inDistinctId, SWIGTYPE_p_f_p_q_const__char__void inCallBack) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_4(inVersionNumber, inBuildNumber, EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), (int)inReleaseChannel, (int)inColorTheme, inUserId, inDistinctId, SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an EET_AppInfo and MParticleKeySecretInfo instead of version and build values, and has
  /// no release channel. The interface handle comes before the callback here, so this ladder drops,
  /// in turn, inOldDataDump (_SWIG_1), inCallBack (_SWIG_2) and inDataMasterInterface (_SWIG_3).
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfiguration(EET_AppInfo inAppInfo, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, bool inIsProductionVersion, MParticleKeySecretInfo inKeySecretInfo, ColorTheme inColorTheme, string inAppId, string inUserId, string inDistinctId, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t inDataMasterInterface, SWIGTYPE_p_f_p_q_const__char__void inCallBack, string inOldDataDump) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_0(EET_AppInfo.getCPtr(inAppInfo), EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), inIsProductionVersion, MParticleKeySecretInfo.getCPtr(inKeySecretInfo), (int)inColorTheme, inAppId, inUserId, inDistinctId, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t.getCPtr(inDataMasterInterface), SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack), inOldDataDump), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keeps the callback but not the old data dump, and calls _SWIG_1.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfiguration(EET_AppInfo inAppInfo, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, bool inIsProductionVersion, MParticleKeySecretInfo inKeySecretInfo, ColorTheme inColorTheme, string inAppId, string inUserId, string inDistinctId, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t inDataMasterInterface, SWIGTYPE_p_f_p_q_const__char__void inCallBack) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_1(EET_AppInfo.getCPtr(inAppInfo), EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), inIsProductionVersion, MParticleKeySecretInfo.getCPtr(inKeySecretInfo), (int)inColorTheme, inAppId, inUserId, inDistinctId, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t.getCPtr(inDataMasterInterface), SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallBack)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops the callback as well and calls _SWIG_2.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfiguration(EET_AppInfo inAppInfo, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, bool inIsProductionVersion, MParticleKeySecretInfo inKeySecretInfo, ColorTheme inColorTheme, string inAppId, string inUserId, string inDistinctId, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t inDataMasterInterface) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_2(EET_AppInfo.getCPtr(inAppInfo), EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), inIsProductionVersion, MParticleKeySecretInfo.getCPtr(inKeySecretInfo), (int)inColorTheme, inAppId, inUserId, inDistinctId, SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t.getCPtr(inDataMasterInterface)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The shortest form, with neither interface handle nor callback, calling _SWIG_3.
  /// </summary>
  public static SinkConfiguration CreateDataMasterSinkConfiguration(EET_AppInfo inAppInfo, EET_MachineInfo inMachineInfo, EET_OsInfo inOsInfo, bool inIsProductionVersion, MParticleKeySecretInfo inKeySecretInfo, ColorTheme inColorTheme, string inAppId, string inUserId, string inDistinctId) {
    SinkConfiguration ret = new SinkConfiguration(ObvotoEventtrackingPINVOKE.EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_3(EET_AppInfo.getCPtr(inAppInfo), EET_MachineInfo.getCPtr(inMachineInfo), EET_OsInfo.getCPtr(inOsInfo), inIsProductionVersion, MParticleKeySecretInfo.getCPtr(inKeySecretInfo), (int)inColorTheme, inAppId, inUserId, inDistinctId), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and independent of any EventTrackerFactory instance. The handle is passed through
  /// getCPtr and nothing is returned or wrapped.
  /// </summary>
  public static void SetLogCallbackError(SWIGTYPE_p_f_p_q_const__char__void inCallback) {
    ObvotoEventtrackingPINVOKE.EventTrackerFactory_SetLogCallbackError(SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallback));
  }

  /// <summary>
  /// Same pattern as SetLogCallbackError, for the warning level.
  /// </summary>
  public static void SetLogCallbackWarning(SWIGTYPE_p_f_p_q_const__char__void inCallback) {
    ObvotoEventtrackingPINVOKE.EventTrackerFactory_SetLogCallbackWarning(SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallback));
  }

  /// <summary>
  /// Same pattern, for the info level.
  /// </summary>
  public static void SetLogCallbackInfo(SWIGTYPE_p_f_p_q_const__char__void inCallback) {
    ObvotoEventtrackingPINVOKE.EventTrackerFactory_SetLogCallbackInfo(SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallback));
  }

  /// <summary>
  /// Same pattern, for the debug level.
  /// </summary>
  public static void SetLogCallbackDebug(SWIGTYPE_p_f_p_q_const__char__void inCallback) {
    ObvotoEventtrackingPINVOKE.EventTrackerFactory_SetLogCallbackDebug(SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inCallback));
  }

  /// <summary>
  /// Arguments are positional in the order error, warning, info, debug. All four share one type, so
  /// swapping two of them compiles and silently routes one level's messages to the other's handler.
  /// </summary>
  public static void SetAllLogCallbacks(SWIGTYPE_p_f_p_q_const__char__void inErrorCallback, SWIGTYPE_p_f_p_q_const__char__void inWarningCallback, SWIGTYPE_p_f_p_q_const__char__void inInfoCallback, SWIGTYPE_p_f_p_q_const__char__void inDebugCallback) {
    ObvotoEventtrackingPINVOKE.EventTrackerFactory_SetAllLogCallbacks(SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inErrorCallback), SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inWarningCallback), SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inInfoCallback), SWIGTYPE_p_f_p_q_const__char__void.getCPtr(inDebugCallback));
  }

  /// <summary>
  /// Creates a native factory and owns it, so Dispose or the finalizer will delete it unless
  /// swigRelease hands it over first.
  /// </summary>
  public EventTrackerFactory() : this(ObvotoEventtrackingPINVOKE.new_EventTrackerFactory(), true) {
  }
}

}

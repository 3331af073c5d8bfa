// C# side of the native EWLWApi library: SWIG's P/Invoke class, written the way the wrappers call
// it. The native library itself is not part of this source and is not rebuilt; where it is absent,
// each call throws DllNotFoundException.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one static extern per native export. Each import names its export through EntryPoint,
/// which is the method name with a CSharp_ prefix, so a method can be renamed here without changing
/// what it binds to. The runtime resolves an export on the first call of its method, so a
/// misspelled export fails only then, with EntryPointNotFoundException. The class has no access
/// modifier, which makes it internal, so only wrappers in this assembly reach it.
/// </summary>
class EWLWApiPINVOKE {
  /// <summary>
  /// Given without a folder or file extension. The runtime's native library probing adds the
  /// platform suffix and searches the application folder and the usual library paths. Every import
  /// shares this constant, so changing it rebinds all of them at once.
  /// </summary>
  private const string LibraryName = "EWLWApi";

  /// <summary>
  /// An exception that the native side recorded during a call; the wrapper rethrows it once the
  /// call has returned.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot. The null initializer runs only once, in the
    /// static constructor on the first thread that touches the class. Null is also the default
    /// value, though, so every thread still starts with an empty slot.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Not thread-static: this is one count shared by all threads, the number of exceptions set and
    /// not yet retrieved across the process. Pending and Retrieve check it first, before they look
    /// at the calling thread's own slot.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Guards only the increments and decrements of the shared count. The slot needs no lock,
    /// because each thread reads and writes only its own.
    /// </summary>
    private static readonly object exceptionsLock = new object();

    public static bool Pending {
      get {
        // Pending is true only when both checks pass. Example: thread A calls Set, which makes the
        // count 1. Thread B then asks Pending and gets false, because the count is above zero but
        // B's own slot is null. Thread A gets true.
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // A thread holds at most one pending exception. A second Set before Retrieve throws
      // ApplicationException, with the earlier exception's text in the message and the new one as
      // InnerException. The earlier exception stays in the slot and the count does not change.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not rethrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the shared count is raised under the lock. Other threads never
      // read this slot, so all they see change is the count.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      // Hands out the calling thread's exception at most once. It clears the slot and lowers the
      // shared count, so a second Retrieve straight after returns null. Example: after one Set the
      // count is 1; Retrieve returns the exception and the count drops to 0.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      // Null means nothing was pending for this thread, either because the count was zero or
      // because the nonzero count came from another thread's exception.
      return e;
    }
  }

  /// <summary>
  /// jarg1 is the wrapper's swigCPtr, as DoublePair's properties pass it. A HandleRef, unlike a
  /// bare pointer, keeps the wrapper object reachable until the call returns, so its finalizer
  /// cannot run delete_DoublePair while the native side is still reading the pair.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_DoublePair_first_get")]
  public static extern double DoublePair_first_get(HandleRef jarg1);

  /// <summary>
  /// Setters take the new value by value after the object handle and return nothing. The double
  /// crosses unchanged as a 64-bit floating-point value.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_DoublePair_first_set")]
  public static extern void DoublePair_first_set(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_DoublePair_second_get")]
  public static extern double DoublePair_second_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_DoublePair_second_set")]
  public static extern void DoublePair_second_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Engine calls take the engine object as jarg1. jarg2 here is a second wrapped object, also
  /// passed as a HandleRef, so that object's wrapper stays alive through the call as well.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_CloseDevice")]
  public static extern void EWLWAudioEngineApi_CloseDevice(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each string argument becomes a temporary UTF-8 buffer that exists only for the call, so the
  /// native side must copy any text it keeps. The returned UTF-8 text is copied into a new managed
  /// string. Under the default interop rules the marshaller then frees the returned buffer with
  /// CoTaskMemFree.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_CreateAudioPipeline")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioEngineApi_CreateAudioPipeline(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  /// <summary>
  /// Takes no object handle, unlike the other engine calls, so no managed wrapper is passed and
  /// none is kept alive during the call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_DestroyInstance")]
  public static extern void EWLWAudioEngineApi_DestroyInstance();

  /// <summary>
  /// Object results come back as a raw IntPtr, not a HandleRef. The caller wraps the pointer in a
  /// proxy and sets its ownership flag, and that flag decides whether the proxy's Dispose calls the
  /// matching delete_ import, as DoublePair's constructor and Dispose do.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_DoFirmwareUpdate")]
  public static extern IntPtr EWLWAudioEngineApi_DoFirmwareUpdate(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_DumpTUSBAudioMixer")]
  public static extern void EWLWAudioEngineApi_DumpTUSBAudioMixer(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_EWLWApi_Deinitialize")]
  public static extern void EWLWAudioEngineApi_EWLWApi_Deinitialize(HandleRef jarg1);

  /// <summary>
  /// Initialize and Deinitialize both take the engine handle. Initialize also takes a second
  /// wrapped object and returns a pointer, which the caller wraps like any other object result.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_EWLWApi_Initialize")]
  public static extern IntPtr EWLWAudioEngineApi_EWLWApi_Initialize(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// GetAttachedDevices and GetDetachedDevices each take only the engine and return a raw pointer
  /// for the caller to wrap.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetAttachedDevices")]
  public static extern IntPtr EWLWAudioEngineApi_GetAttachedDevices(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetDetachedDevices")]
  public static extern IntPtr EWLWAudioEngineApi_GetDetachedDevices(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetDeviceInfo")]
  public static extern IntPtr EWLWAudioEngineApi_GetDeviceInfo(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetFirmwareFileInfo")]
  public static extern IntPtr EWLWAudioEngineApi_GetFirmwareFileInfo(HandleRef jarg1);

  /// <summary>
  /// Progress arrives as a plain 32-bit int, with no conversion on this side.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetFirmwareUpdateProgress")]
  public static extern int EWLWAudioEngineApi_GetFirmwareUpdateProgress(HandleRef jarg1);

  /// <summary>
  /// Returned as nint, the same native-sized value as IntPtr, with no managed owner attached.
  /// Whatever wraps it decides whether anything is ever deleted.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetInstance")]
  public static extern nint EWLWAudioEngineApi_GetInstance();

  /// <summary>
  /// The int argument crosses as a 32-bit signed value, so a negative number from C# reaches the
  /// native side unchanged.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetLookupTable")]
  public static extern IntPtr EWLWAudioEngineApi_GetLookupTable(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetOpenDeviceHandles")]
  public static extern IntPtr EWLWAudioEngineApi_GetOpenDeviceHandles(HandleRef jarg1);

  /// <summary>
  /// Same UTF-8 rules as CreateAudioPipeline: the argument's buffer lives only for the call, and
  /// the returned text becomes a new managed string while the marshaller frees the native buffer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_GetSerialKeyFromContainerId")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioEngineApi_GetSerialKeyFromContainerId(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// With no MarshalAs, a bool result is read as a 4-byte Win32 BOOL, and any nonzero value means
  /// true. The same default applies to every bool parameter and result below.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_IsDeviceOpen")]
  public static extern bool EWLWAudioEngineApi_IsDeviceOpen(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes keep two native overloads apart as separate exports. They
  /// differ only in whether a second handle comes before the string, and the caller picks one by
  /// which arguments it has.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_PrepareFirmwareUpdate__SWIG_0")]
  public static extern IntPtr EWLWAudioEngineApi_PrepareFirmwareUpdate__SWIG_0(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_PrepareFirmwareUpdate__SWIG_1")]
  public static extern IntPtr EWLWAudioEngineApi_PrepareFirmwareUpdate__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_Refresh")]
  public static extern IntPtr EWLWAudioEngineApi_Refresh(HandleRef jarg1);

  /// <summary>
  /// Another pair of overloads: __SWIG_0 sends an int after the string, and __SWIG_1 sends no int
  /// at all.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_StartAudioPipeline__SWIG_0")]
  public static extern IntPtr EWLWAudioEngineApi_StartAudioPipeline__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_StartAudioPipeline__SWIG_1")]
  public static extern IntPtr EWLWAudioEngineApi_StartAudioPipeline__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// Takes the same kind of UTF-8 string argument as StartAudioPipeline and returns nothing.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_StopAudioPipeline")]
  public static extern void EWLWAudioEngineApi_StopAudioPipeline(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// jarg3 is a bool parameter, marshalled as the same 4-byte BOOL as bool results: true arrives as
  /// 1 and false as 0.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioEngineApi_Tick")]
  public static extern void EWLWAudioEngineApi_Tick(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  /// <summary>
  /// Firmware info fields are 16-bit unsigned values, read and written one field per call with the
  /// object as jarg1. There are five such fields, and the constructor new_EWLWFirmwareInfo__SWIG_1
  /// takes five ushort arguments.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_PID_get")]
  public static extern ushort EWLWFirmwareInfo_PID_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_PID_set")]
  public static extern void EWLWFirmwareInfo_PID_set(HandleRef jarg1, ushort jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_VID_get")]
  public static extern ushort EWLWFirmwareInfo_VID_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_VID_set")]
  public static extern void EWLWFirmwareInfo_VID_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// major, minor and patch each cross as their own ushort, so reading a whole version takes three
  /// native calls.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_major_get")]
  public static extern ushort EWLWFirmwareInfo_major_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_major_set")]
  public static extern void EWLWFirmwareInfo_major_set(HandleRef jarg1, ushort jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_minor_get")]
  public static extern ushort EWLWFirmwareInfo_minor_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_minor_set")]
  public static extern void EWLWFirmwareInfo_minor_set(HandleRef jarg1, ushort jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_patch_get")]
  public static extern ushort EWLWFirmwareInfo_patch_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFirmwareInfo_patch_set")]
  public static extern void EWLWFirmwareInfo_patch_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// Calls the log callback's native method directly with the callback object, an int and three
  /// UTF-8 strings. Each string is a temporary copy that lasts only for the call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLogCallback_OnLog")]
  public static extern void EWLWLogCallback_OnLog(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5);

  /// <summary>
  /// Gives native code a delegate, marshalled as a function pointer. The pointer does not keep the
  /// delegate alive. The managed side must hold a reference to the delegate for as long as native
  /// code may call it; otherwise the garbage collector can collect the delegate and a later native
  /// call lands on freed memory.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLogCallback_director_connect")]
  public static extern void EWLWLogCallback_director_connect(HandleRef jarg1, global::EWLWLogCallback.SwigDelegateEWLWLogCallback_0 jarg2);

  /// <summary>
  /// Lookup table calls take the table as jarg1. Add and AddRange also take a second wrapped object
  /// as a HandleRef, which keeps its wrapper alive for the call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_Add")]
  public static extern void EWLWLookupTable_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_AddRange")]
  public static extern void EWLWLookupTable_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_Clear")]
  public static extern void EWLWLookupTable_Clear(HandleRef jarg1);

  /// <summary>
  /// Index and count pairs, such as jarg2 and jarg3 here, cross as 32-bit signed ints. The result
  /// is a nint pointer that the caller has to wrap.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_GetRange")]
  public static extern nint EWLWLookupTable_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_Insert")]
  public static extern void EWLWLookupTable_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_InsertRange")]
  public static extern void EWLWLookupTable_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_RemoveAt")]
  public static extern void EWLWLookupTable_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_RemoveRange")]
  public static extern void EWLWLookupTable_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_Repeat")]
  public static extern nint EWLWLookupTable_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Reverse has two exports: __SWIG_0 takes only the table, and __SWIG_1 adds two ints.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_Reverse__SWIG_0")]
  public static extern void EWLWLookupTable_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_Reverse__SWIG_1")]
  public static extern void EWLWLookupTable_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_SetRange")]
  public static extern void EWLWLookupTable_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// capacity and size come back as uint, while the index arguments of the other table calls are
  /// signed int.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_capacity")]
  public static extern uint EWLWLookupTable_capacity(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_empty")]
  public static extern bool EWLWLookupTable_empty(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy both take the table and an int index and return a raw pointer. Whether
  /// the resulting wrapper owns that pointer depends on the flag passed when it is wrapped.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_getitem")]
  public static extern IntPtr EWLWLookupTable_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_getitemcopy")]
  public static extern IntPtr EWLWLookupTable_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// reserve takes an unsigned count, the same type that capacity returns.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_reserve")]
  public static extern void EWLWLookupTable_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// setitem, Insert and InsertRange all take the int index before the wrapped object.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_setitem")]
  public static extern void EWLWLookupTable_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLookupTable_size")]
  public static extern uint EWLWLookupTable_size(HandleRef jarg1);

  /// <summary>
  /// Device proxy reads take the proxy as jarg1 and a UTF-8 key string as jarg2.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_GetBoolValueForKey")]
  public static extern bool EWLWWaveDeviceProxy_GetBoolValueForKey(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// The float read takes one more bool after the key, marshalled as a 4-byte BOOL.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_GetFloatValueForKey")]
  public static extern float EWLWWaveDeviceProxy_GetFloatValueForKey(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, bool jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_GetIntValueForKey")]
  public static extern int EWLWWaveDeviceProxy_GetIntValueForKey(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_InitMixerForApplicationMode")]
  public static extern void EWLWWaveDeviceProxy_InitMixerForApplicationMode(HandleRef jarg1);

  /// <summary>
  /// Seven separate checks, IsEmulatedDevice through IsWaveXLRPro, each take only the proxy and
  /// return one bool, so a caller that tests several makes one native call for each.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_IsEmulatedDevice")]
  public static extern bool EWLWWaveDeviceProxy_IsEmulatedDevice(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_IsWave1")]
  public static extern bool EWLWWaveDeviceProxy_IsWave1(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_IsWave3")]
  public static extern bool EWLWWaveDeviceProxy_IsWave3(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_IsWaveNeo")]
  public static extern bool EWLWWaveDeviceProxy_IsWaveNeo(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_IsWaveXLR")]
  public static extern bool EWLWWaveDeviceProxy_IsWaveXLR(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_IsWaveXLRDock")]
  public static extern bool EWLWWaveDeviceProxy_IsWaveXLRDock(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_IsWaveXLRPro")]
  public static extern bool EWLWWaveDeviceProxy_IsWaveXLRPro(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_ResetMixerToStandaloneMode")]
  public static extern void EWLWWaveDeviceProxy_ResetMixerToStandaloneMode(HandleRef jarg1);

  /// <summary>
  /// Setters put the value before the key: the value is jarg2 and the key jarg3, the reverse of the
  /// reads, where the key follows the proxy directly. The key is a string and the value is not, so
  /// passing them in swapped order does not compile.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_SetBoolValueForKey")]
  public static extern void EWLWWaveDeviceProxy_SetBoolValueForKey(HandleRef jarg1, bool jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  /// <summary>
  /// The float setter also ends with a bool after the key, mirroring the extra bool of
  /// GetFloatValueForKey.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_SetFloatValueForKey")]
  public static extern void EWLWWaveDeviceProxy_SetFloatValueForKey(HandleRef jarg1, float jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_SetIntValueForKey")]
  public static extern void EWLWWaveDeviceProxy_SetIntValueForKey(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWWaveDeviceProxy_SetPreferredASIODevice")]
  public static extern void EWLWWaveDeviceProxy_SetPreferredASIODevice(HandleRef jarg1);

  /// <summary>
  /// Handle list calls take the list as jarg1. Clear, RemoveFirst and RemoveLast change the list
  /// and return nothing.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_Clear")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_Clear(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_RemoveFirst")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_RemoveFirst(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_RemoveLast")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_RemoveLast(HandleRef jarg1);

  /// <summary>
  /// Iterators cross as bare nint values, not HandleRef, so they keep no managed object alive. Each
  /// iterator call also takes the list as jarg1, and deleteIter and eraseIter are separate exports
  /// with the same arguments.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_deleteIter")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_deleteIter(HandleRef jarg1, nint jarg2);

  /// <summary>
  /// Compares two iterator values, jarg2 and jarg3, of the list jarg1, and returns the result as a
  /// 4-byte BOOL.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_equals")]
  public static extern bool EWLW_DEVICE_HANDLE_LIST_equals(HandleRef jarg1, nint jarg2, nint jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_eraseIter")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_eraseIter(HandleRef jarg1, nint jarg2);

  /// <summary>
  /// getFirstIter and getLastIter return iterators from the list alone. getNextIter and getPrevIter
  /// step from a given iterator. All four return nint.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_getFirstIter")]
  public static extern nint EWLW_DEVICE_HANDLE_LIST_getFirstIter(HandleRef jarg1);

  /// <summary>
  /// getItem reads the element at an iterator as a raw pointer, and setItem writes a wrapped
  /// element at an iterator.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_getItem")]
  public static extern IntPtr EWLW_DEVICE_HANDLE_LIST_getItem(HandleRef jarg1, nint jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_getLastIter")]
  public static extern nint EWLW_DEVICE_HANDLE_LIST_getLastIter(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_getNextIter")]
  public static extern nint EWLW_DEVICE_HANDLE_LIST_getNextIter(HandleRef jarg1, nint jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_getPrevIter")]
  public static extern nint EWLW_DEVICE_HANDLE_LIST_getPrevIter(HandleRef jarg1, nint jarg2);

  /// <summary>
  /// Takes an iterator and a wrapped element, and returns another nint iterator.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_insertNode")]
  public static extern nint EWLW_DEVICE_HANDLE_LIST_insertNode(HandleRef jarg1, nint jarg2, HandleRef jarg3);

  /// <summary>
  /// push_back and push_front take the element as a HandleRef, so the element's wrapper stays alive
  /// for the call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_push_back")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_push_back(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_push_front")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_push_front(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_setItem")]
  public static extern void EWLW_DEVICE_HANDLE_LIST_setItem(HandleRef jarg1, nint jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns uint, like the lookup table's size.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_LIST_size")]
  public static extern uint EWLW_DEVICE_HANDLE_LIST_size(HandleRef jarg1);

  /// <summary>
  /// handle is a native-sized nint, isLegacyDevice is a bool and tag is a 32-bit int. Each field
  /// has its own get and set export.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_handle_get")]
  public static extern nint EWLW_DEVICE_HANDLE_handle_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_handle_set")]
  public static extern void EWLW_DEVICE_HANDLE_handle_set(HandleRef jarg1, nint jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_isLegacyDevice_get")]
  public static extern bool EWLW_DEVICE_HANDLE_isLegacyDevice_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_isLegacyDevice_set")]
  public static extern void EWLW_DEVICE_HANDLE_isLegacyDevice_set(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_tag_get")]
  public static extern int EWLW_DEVICE_HANDLE_tag_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLW_DEVICE_HANDLE_tag_set")]
  public static extern void EWLW_DEVICE_HANDLE_tag_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A result object is read through three calls, Failed, Succeeded and GetResultCode, each taking
  /// the result object as jarg1.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ObvotoResult_Failed")]
  public static extern bool ObvotoResult_Failed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ObvotoResult_GetResultCode")]
  public static extern int ObvotoResult_GetResultCode(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ObvotoResult_Succeeded")]
  public static extern bool ObvotoResult_Succeeded(HandleRef jarg1);

  /// <summary>
  /// Global values are read through getter exports that take no arguments. Each read is a native
  /// call, so reading one inside a loop crosses the boundary on every pass.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ObvotoUSBVendorID_get")]
  public static extern int ObvotoUSBVendorID_get();

  /// <summary>
  /// Device info fields follow the same get and set pattern: PID and VID are ushort, and inDFU is a
  /// bool.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_PID_get")]
  public static extern ushort PelnenixDeviceInfo_PID_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_PID_set")]
  public static extern void PelnenixDeviceInfo_PID_set(HandleRef jarg1, ushort jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_VID_get")]
  public static extern ushort PelnenixDeviceInfo_VID_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_VID_set")]
  public static extern void PelnenixDeviceInfo_VID_set(HandleRef jarg1, ushort jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_inDFU_get")]
  public static extern bool PelnenixDeviceInfo_inDFU_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_inDFU_set")]
  public static extern void PelnenixDeviceInfo_inDFU_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// String fields are read as UTF-8 results and written from temporary UTF-8 copies, under the
  /// same rules as the string engine calls.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_product_name_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string PelnenixDeviceInfo_product_name_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_product_name_set")]
  public static extern void PelnenixDeviceInfo_product_name_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_serial_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string PelnenixDeviceInfo_serial_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_serial_set")]
  public static extern void PelnenixDeviceInfo_serial_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// fwVersion is a nested object. The getter returns a raw pointer to it, and the setter takes a
  /// wrapped object as jarg2.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_fwVersion_get")]
  public static extern IntPtr PelnenixDeviceInfo_fwVersion_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_fwVersion_set")]
  public static extern void PelnenixDeviceInfo_fwVersion_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_device_container_id_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string PelnenixDeviceInfo_device_container_id_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixDeviceInfo_device_container_id_set")]
  public static extern void PelnenixDeviceInfo_device_container_id_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// new_PelnenixFirmwareVersion and delete_PelnenixFirmwareVersion form a create and destroy pair,
  /// like the one that DoublePair's constructor and Dispose use for their object.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_PelnenixFirmwareVersion")]
  public static extern IntPtr new_PelnenixFirmwareVersion();

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PelnenixFirmwareVersion")]
  public static extern void delete_PelnenixFirmwareVersion(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixFirmwareVersion_major_get")]
  public static extern ushort PelnenixFirmwareVersion_major_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixFirmwareVersion_major_set")]
  public static extern void PelnenixFirmwareVersion_major_set(HandleRef jarg1, ushort jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixFirmwareVersion_minor_get")]
  public static extern ushort PelnenixFirmwareVersion_minor_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixFirmwareVersion_minor_set")]
  public static extern void PelnenixFirmwareVersion_minor_set(HandleRef jarg1, ushort jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixFirmwareVersion_patch_get")]
  public static extern ushort PelnenixFirmwareVersion_patch_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PelnenixFirmwareVersion_patch_set")]
  public static extern void PelnenixFirmwareVersion_patch_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// Called from DoublePair.Dispose only while swigCMemOwn is true. Dispose clears the flag first
  /// and zeroes the handle afterwards, so a second Dispose, or the finalizer after a Dispose, does
  /// not call it again.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_DoublePair")]
  public static extern void delete_DoublePair(HandleRef jarg1);

  /// <summary>
  /// Each delete_ takes its object as a HandleRef and returns nothing. The proxies' ownership flags
  /// decide which objects reach these calls.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWAudioEngineApi")]
  public static extern void delete_EWLWAudioEngineApi(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWFirmwareInfo")]
  public static extern void delete_EWLWFirmwareInfo(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWLogCallback")]
  public static extern void delete_EWLWLogCallback(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWLookupTable")]
  public static extern void delete_EWLWLookupTable(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWWaveDeviceProxy")]
  public static extern void delete_EWLWWaveDeviceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLW_DEVICE_HANDLE")]
  public static extern void delete_EWLW_DEVICE_HANDLE(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLW_DEVICE_HANDLE_LIST")]
  public static extern void delete_EWLW_DEVICE_HANDLE_LIST(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ObvotoResult")]
  public static extern void delete_ObvotoResult(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PelnenixDeviceIDList")]
  public static extern void delete_PelnenixDeviceIDList(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PelnenixDeviceInfo")]
  public static extern void delete_PelnenixDeviceInfo(HandleRef jarg1);

  /// <summary>
  /// kInputVolumeSWMixerMin and kInputVolumeSWMixerMax come back as float. Each read is a separate
  /// native call with no arguments.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kInputVolumeSWMixerMax_get")]
  public static extern float kInputVolumeSWMixerMax_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kInputVolumeSWMixerMin_get")]
  public static extern float kInputVolumeSWMixerMin_get();

  /// <summary>
  /// Five kMixerMix getters, Aux, Chat, Personal, Record and Stream, each return a uint.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kMixerMixAux_get")]
  public static extern uint kMixerMixAux_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerMixChat_get")]
  public static extern uint kMixerMixChat_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerMixPersonal_get")]
  public static extern uint kMixerMixPersonal_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerMixRecord_get")]
  public static extern uint kMixerMixRecord_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerMixStream_get")]
  public static extern uint kMixerMixStream_get();

  /// <summary>
  /// Twelve kMixerNodeId getters follow, from Aux1 to WaveMic4, each a separate uint read.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdAux1_get")]
  public static extern uint kMixerNodeIdAux1_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdAux2_get")]
  public static extern uint kMixerNodeIdAux2_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdBrowser_get")]
  public static extern uint kMixerNodeIdBrowser_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdChat_get")]
  public static extern uint kMixerNodeIdChat_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdGame_get")]
  public static extern uint kMixerNodeIdGame_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdMusic_get")]
  public static extern uint kMixerNodeIdMusic_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdSFX_get")]
  public static extern uint kMixerNodeIdSFX_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdSystem_get")]
  public static extern uint kMixerNodeIdSystem_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdWaveMic1_get")]
  public static extern uint kMixerNodeIdWaveMic1_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdWaveMic2_get")]
  public static extern uint kMixerNodeIdWaveMic2_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdWaveMic3_get")]
  public static extern uint kMixerNodeIdWaveMic3_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kMixerNodeIdWaveMic4_get")]
  public static extern uint kMixerNodeIdWaveMic4_get();

  /// <summary>
  /// kNumAudioChannels is a uint, and kPIDEmu below is a ushort, the same width as the PID fields.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kNumAudioChannels_get")]
  public static extern uint kNumAudioChannels_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kPIDEmu_get")]
  public static extern ushort kPIDEmu_get();

  /// <summary>
  /// Each kSessionField getter takes no arguments and returns UTF-8 text copied into a fresh
  /// managed string on every call, so results must be compared by string equality, not by
  /// reference.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldAutoGainProgress_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldAutoGainProgress_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldAutoGainResult_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldAutoGainResult_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldBackgroundBrightness_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldBackgroundBrightness_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldBetterMakerKnob_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldBetterMakerKnob_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldBetterMaker_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldBetterMaker_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldBrightnessRed_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldBrightnessRed_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldBrightnessWhite_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldBrightnessWhite_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldClipguard_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldClipguard_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorAttack_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorAttack_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorAttenuation_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorAttenuation_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorKeyLevel_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorKeyLevel_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorMakeUpGain_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorMakeUpGain_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorOutLevel_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorOutLevel_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorRatio_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorRatio_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorRelease_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorRelease_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldCompressorThreshold_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldCompressorThreshold_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldDirectMonitor_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldDirectMonitor_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldDuckingAttack_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldDuckingAttack_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldDuckingKeySignal_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldDuckingKeySignal_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldDuckingReduction_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldDuckingReduction_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldDuckingRelease_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldDuckingRelease_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldDuckingThreshold_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldDuckingThreshold_get();

  /// <summary>
  /// Equalizer bands are numbered 0 to 3, and each band has five getters (Enabled, Freq, Gain,
  /// Quality and Type), twenty in all, one native call each.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand0Enabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand0Enabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand0Freq_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand0Freq_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand0Gain_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand0Gain_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand0Quality_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand0Quality_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand0Type_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand0Type_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand1Enabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand1Enabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand1Freq_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand1Freq_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand1Gain_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand1Gain_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand1Quality_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand1Quality_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand1Type_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand1Type_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand2Enabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand2Enabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand2Freq_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand2Freq_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand2Gain_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand2Gain_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand2Quality_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand2Quality_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand2Type_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand2Type_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand3Enabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand3Enabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand3Freq_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand3Freq_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand3Gain_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand3Gain_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand3Quality_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand3Quality_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerBand3Type_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerBand3Type_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldEqualizerEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldEqualizerEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderAttack_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderAttack_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderAttenuation_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderAttenuation_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderKeyLevel_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderKeyLevel_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderMaxReduction_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderMaxReduction_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderOutLevel_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderOutLevel_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderRatio_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderRatio_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderRelease_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderRelease_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldExpanderThreshold_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldExpanderThreshold_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldFXSelect_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldFXSelect_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldFirmwareVersionMajor_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldFirmwareVersionMajor_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldFirmwareVersionMinor_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldFirmwareVersionMinor_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldFirmwareVersionPatch_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldFirmwareVersionPatch_get();

  /// <summary>
  /// The GR, Headphone, Microphone, Mix and Mute colours each have separate Red, Green and Blue
  /// getters, so one colour takes three reads.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldGRColorRGBBlue_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldGRColorRGBBlue_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldGRColorRGBGreen_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldGRColorRGBGreen_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldGRColorRGBRed_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldGRColorRGBRed_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldGREnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldGREnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldGainLock_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldGainLock_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldGain_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldGain_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHP1_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHP1_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHP2_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHP2_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHWOutput_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHWOutput_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHWOutputs_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHWOutputs_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphone1Connected_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphone1Connected_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphone2Connected_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphone2Connected_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphoneBackground_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphoneBackground_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphoneColorRGBBlue_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphoneColorRGBBlue_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphoneColorRGBGreen_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphoneColorRGBGreen_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphoneColorRGBRed_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphoneColorRGBRed_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphoneMute_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphoneMute_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHeadphoneVolume_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHeadphoneVolume_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldHiImpedance_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldHiImpedance_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldIndicatorBrightness_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldIndicatorBrightness_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldInputEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldInputEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldInputGain_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldInputGain_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldInputMute_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldInputMute_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldInputVolume_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldInputVolume_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldInput_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldInput_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLedFlip_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLedFlip_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLevelDB_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLevelDB_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLimiterBypass_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLimiterBypass_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLimiterMode_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLimiterMode_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLineInConnected_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLineInConnected_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLineOutConnected_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLineOutConnected_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLineVSTEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLineVSTEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLine_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLine_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLowCut1Enabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLowCut1Enabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLowCut2Enabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLowCut2Enabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLowCutEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLowCutEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLowImpendanceEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLowImpendanceEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldLowcut_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldLowcut_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMXInputs_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMXInputs_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMainVolume_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMainVolume_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMasterMute_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMasterMute_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMasterVolume_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMasterVolume_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMaximizerAmount_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMaximizerAmount_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMaximizerAttenuation_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMaximizerAttenuation_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMaximizerBypassed_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMaximizerBypassed_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMaximizerKeyLevel_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMaximizerKeyLevel_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMicBackground_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMicBackground_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMicDetectionDisabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMicDetectionDisabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMicrophoneColorRGBBlue_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMicrophoneColorRGBBlue_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMicrophoneColorRGBGreen_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMicrophoneColorRGBGreen_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMicrophoneColorRGBRed_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMicrophoneColorRGBRed_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMixColorRGBBlue_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMixColorRGBBlue_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMixColorRGBGreen_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMixColorRGBGreen_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMixColorRGBRed_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMixColorRGBRed_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMixerCrossfade_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMixerCrossfade_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMixerMode_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMixerMode_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMixer_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMixer_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMuteBackground_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMuteBackground_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMuteBrightness_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMuteBrightness_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMuteColorRGBBlue_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMuteColorRGBBlue_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMuteColorRGBGreen_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMuteColorRGBGreen_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMuteColorRGBRed_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMuteColorRGBRed_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldMute_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldMute_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldP48Enabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldP48Enabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldPhantomPower_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldPhantomPower_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldSampleRecorder_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldSampleRecorder_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldSourceSelect_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldSourceSelect_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldUSBInConnected_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldUSBInConnected_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldUSBOutputs_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldUSBOutputs_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldUSBVSTEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldUSBVSTEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldUSB_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldUSB_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldVSTEnabled_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldVSTEnabled_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldVolumeSelect_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldVolumeSelect_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldVolume_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldVolume_get();

  /// <summary>
  /// XLR1 and XLR2 each have three getters: the plain field, Connected and PhantomMuted.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldXLR1Connected_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldXLR1Connected_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldXLR1PhantomMuted_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldXLR1PhantomMuted_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldXLR1_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldXLR1_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldXLR2Connected_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldXLR2Connected_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldXLR2PhantomMuted_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldXLR2PhantomMuted_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionFieldXLR2_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionFieldXLR2_get();

  /// <summary>
  /// The kSessionInfo getters are a separate group of ten, following the same pattern of no
  /// arguments and a UTF-8 result as kSessionField.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoConfig_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoConfig_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoDucking_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoDucking_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoInput_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoInput_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoLEDs_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoLEDs_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoLevel_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoLevel_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoOutput_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoOutput_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoRouting_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoRouting_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoStatus_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoStatus_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoTriggerEvent_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoTriggerEvent_get();

  [DllImport(LibraryName, EntryPoint="CSharp_kSessionInfoVersion_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string kSessionInfoVersion_get();

  /// <summary>
  /// Used by DoublePair's public constructor, which passes true as cMemoryOwn, so a pair created
  /// this way is deleted in Dispose.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_DoublePair")]
  public static extern IntPtr new_DoublePair();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWAudioEngineApi")]
  public static extern IntPtr new_EWLWAudioEngineApi();

  /// <summary>
  /// Two constructors as separate exports: __SWIG_0 takes nothing, and __SWIG_1 takes five ushorts.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWFirmwareInfo__SWIG_0")]
  public static extern IntPtr new_EWLWFirmwareInfo__SWIG_0();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWFirmwareInfo__SWIG_1")]
  public static extern IntPtr new_EWLWFirmwareInfo__SWIG_1(ushort jarg1, ushort jarg2, ushort jarg3, ushort jarg4, ushort jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWLogCallback")]
  public static extern IntPtr new_EWLWLogCallback();

  /// <summary>
  /// Three lookup table constructors: one with no arguments, one taking a wrapped object as a
  /// HandleRef, and one taking an int.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWLookupTable__SWIG_0")]
  public static extern IntPtr new_EWLWLookupTable__SWIG_0();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWLookupTable__SWIG_1")]
  public static extern IntPtr new_EWLWLookupTable__SWIG_1(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWLookupTable__SWIG_2")]
  public static extern IntPtr new_EWLWLookupTable__SWIG_2(int jarg1);

  /// <summary>
  /// Takes two wrapped objects, and their HandleRefs keep both wrappers alive for the call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWWaveDeviceProxy")]
  public static extern IntPtr new_EWLWWaveDeviceProxy(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLW_DEVICE_HANDLE")]
  public static extern IntPtr new_EWLW_DEVICE_HANDLE();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLW_DEVICE_HANDLE_LIST")]
  public static extern IntPtr new_EWLW_DEVICE_HANDLE_LIST();

  /// <summary>
  /// Builds a result from a 32-bit int, the same type that GetResultCode returns.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_ObvotoResult")]
  public static extern IntPtr new_ObvotoResult(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_PelnenixDeviceIDList")]
  public static extern IntPtr new_PelnenixDeviceIDList();

  /// <summary>
  /// Takes no arguments and returns a raw pointer for the caller to wrap, as the other object
  /// results in this class do.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_PelnenixDeviceInfo")]
  public static extern IntPtr new_PelnenixDeviceInfo();
}

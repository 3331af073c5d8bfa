// C# side of the native EWLWPluginManager_API library: SWIG's P/Invoke class, written the way the wrappers call
// it. The native library itself is not part of this source and is not rebuilt; where it is absent,
// each call throws DllNotFoundException.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Declares the native entry points that the wrappers call, plus a per-thread slot for exceptions
/// raised on the native side. Each declaration binds by DllImport to a CSharp_-prefixed export of
/// the library named by LibraryName. Wrappers pass their HandleRef first, which keeps their managed
/// owner reachable for the length of the call. Strings cross as UTF-8, plain values as int, uint,
/// float, byte or bool, and native objects come back as IntPtr for the caller to wrap with an
/// ownership flag. The new_ and delete_ entries pair up per native type, and the director_connect
/// entries take delegate types declared on the callback classes.
/// </summary>
class EWLWPluginManager_APIPINVOKE {
  /// <summary>
  /// A bare name: the runtime's DllImport probing adds the platform's file prefix and extension
  /// when it loads the library.
  /// </summary>
  private const string LibraryName = "EWLWPluginManager_API";

  /// <summary>
  /// An exception that the native side recorded during a call; the wrapper rethrows it once the
  /// call has returned.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so Retrieve only returns an exception set on the calling
    /// thread. The initializer runs only once, but null is also the default value on every other
    /// thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under exceptionsLock. A nonzero count means that some
    /// thread may have an exception waiting.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// True only if the shared count is above zero and this thread's slot is filled. An exception
    /// waiting on another thread, on its own, gives false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Only one exception may wait per thread. A second Set before Retrieve throws
    /// ApplicationException, with e as the inner exception and the earlier exception's text in the
    /// message, and leaves both the earlier exception and the count as they were.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not rethrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns and clears this thread's exception and lowers the count. After Set(e), the first
    /// Retrieve returns e and moves the count from 1 to 0; the next call returns null and changes
    /// nothing.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Each entry is bound on its first call, so an export absent from the loaded library shows up as
  /// EntryPointNotFoundException at that call rather than at startup. Here the item goes over as a
  /// handle: EWLWAudioPlugin.getCPtr(null) yields a zero handle, which reaches native code as a
  /// null pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPluginList_Add")]
  public static extern void EWLWAudioPluginList_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// There is no bounds check here. EWLWAudioPluginList's indexer compares the index with size
  /// first, then wraps the returned pointer with ownership so that delete_EWLWAudioPlugin frees it
  /// on Dispose.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPluginList_getitemcopy")]
  public static extern IntPtr EWLWAudioPluginList_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Read on every Count access. Enumerating a three-item list therefore calls it seven times: four
  /// loop tests plus three indexer checks.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPluginList_size")]
  public static extern int EWLWAudioPluginList_size(HandleRef jarg1);

  /// <summary>
  /// For a string return declared LPUTF8Str, the marshaller decodes the returned bytes into a new
  /// managed string and then frees the native buffer with CoTaskMemFree. The export must therefore
  /// return memory from that allocator, or a null pointer, which becomes a null string.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPlugin_GetCategory")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioPlugin_GetCategory(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPlugin_GetDisplayName")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioPlugin_GetDisplayName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPlugin_GetFileName")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioPlugin_GetFileName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPlugin_GetIdentifier")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioPlugin_GetIdentifier(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPlugin_GetVendor")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioPlugin_GetVendor(HandleRef jarg1);

  /// <summary>
  /// Unlike the other getters, the version has no matching parameter among new_EWLWAudioPlugin's
  /// five strings.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWAudioPlugin_GetVersion")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWAudioPlugin_GetVersion(HandleRef jarg1);

  /// <summary>
  /// A bool without MarshalAs uses the four-byte Win32 BOOL layout: any nonzero value reads as
  /// true, and true is sent as 1.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetBypassState")]
  public static extern bool EWLWFilterConfiguration_GetBypassState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetCategory")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetCategory(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetDisplayName")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetDisplayName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetFilePath")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetFilePath(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetFilterConfigID")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetFilterConfigID(HandleRef jarg1);

  /// <summary>
  /// EWLWFilterConfiguration.GetFilterSettings wraps this pointer as an owning Uint8Vector.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetFilterSettings")]
  public static extern IntPtr EWLWFilterConfiguration_GetFilterSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetOriginalName")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetOriginalName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetPluginID")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetPluginID(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetURL")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetURL(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_GetVendor")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfiguration_GetVendor(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_SetBypassState")]
  public static extern void EWLWFilterConfiguration_SetBypassState(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// A string argument marked LPUTF8Str is copied into a temporary null-terminated UTF-8 buffer
  /// that is freed when the call returns, so native code must copy any text it keeps. A null string
  /// is sent as a null pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_SetDisplayName")]
  public static extern void EWLWFilterConfiguration_SetDisplayName(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// Only the vector's handle crosses. The HandleRef keeps the managed Uint8Vector reachable until
  /// the call returns, and no longer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfiguration_SetFilterSettings")]
  public static extern void EWLWFilterConfiguration_SetFilterSettings(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The level crosses as an int: EWLWLogCallbackPM.OnLog casts its enum argument to int, and its
  /// director method casts the int back.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLogCallbackPM_OnLog")]
  public static extern void EWLWLogCallbackPM_OnLog(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5);

  /// <summary>
  /// The delegate is turned into a native function pointer for this call. The marshaller does not
  /// keep it alive afterwards, which is why EWLWLogCallbackPM stores it in swigDelegate0. A null
  /// delegate is sent as a null pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWLogCallbackPM_director_connect")]
  public static extern void EWLWLogCallbackPM_director_connect(HandleRef jarg1, global::EWLWLogCallbackPM.SwigDelegateEWLWLogCallbackPM_0 jarg2);

  /// <summary>
  /// Every EWLWPluginManagerApi_ entry takes the API object's handle first. Those returning IntPtr
  /// give back native objects whose wrapper and ownership the caller decides; those returning int
  /// or bool give plain values.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ClearAllBlacklistedPlugins")]
  public static extern int EWLWPluginManagerApi_ClearAllBlacklistedPlugins(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ClearBlacklistedPlugin")]
  public static extern bool EWLWPluginManagerApi_ClearBlacklistedPlugin(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_CloseAllPluginWindows")]
  public static extern void EWLWPluginManagerApi_CloseAllPluginWindows(HandleRef jarg1);

  /// <summary>
  /// Returns a native pointer rather than a plain value, as do several setters below, such as
  /// SetPluginPosition and SetPluginBypassState. The bool comes last, after the two strings.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ClosePluginWindow")]
  public static extern IntPtr EWLWPluginManagerApi_ClosePluginWindow(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  /// <summary>
  /// Takes nine arguments in fixed order: the API handle, two unsigned 32-bit values, two UTF-8
  /// strings, an int and three object handles. A HandleRef keeps its managed owner alive only for
  /// the call, so the caller must keep referencing any object behind those three handles that
  /// native code goes on using.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_CreatePluginManager")]
  public static extern IntPtr EWLWPluginManagerApi_CreatePluginManager(HandleRef jarg1, uint jarg2, uint jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8, HandleRef jarg9);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_CreateWindowController")]
  public static extern IntPtr EWLWPluginManagerApi_CreateWindowController(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_EWLWApiPM_Deinitialize")]
  public static extern void EWLWPluginManagerApi_EWLWApiPM_Deinitialize(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_EWLWApiPM_Initialize")]
  public static extern IntPtr EWLWPluginManagerApi_EWLWApiPM_Initialize(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The per-window auto-scale value crosses as an int, both here and in SetAutoScalePluginWindow.
  /// The default value instead uses bool, in GetDefaultAutoScalePluginWindowValue and in its
  /// setter.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetAutoScalePluginWindow")]
  public static extern int EWLWPluginManagerApi_GetAutoScalePluginWindow(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  /// <summary>
  /// List-returning entries give only a pointer; nothing in the declaration says which wrapper type
  /// or which ownership fits it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetAvailablePlugins")]
  public static extern IntPtr EWLWPluginManagerApi_GetAvailablePlugins(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetBrokenPluginFilenames")]
  public static extern IntPtr EWLWPluginManagerApi_GetBrokenPluginFilenames(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetCanHostBeBypassed")]
  public static extern bool EWLWPluginManagerApi_GetCanHostBeBypassed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetCurrentBufferSize")]
  public static extern int EWLWPluginManagerApi_GetCurrentBufferSize(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetDefaultAutoScalePluginWindowValue")]
  public static extern bool EWLWPluginManagerApi_GetDefaultAutoScalePluginWindowValue(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetIncompatibleFilenames")]
  public static extern IntPtr EWLWPluginManagerApi_GetIncompatibleFilenames(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetInstrumentPluginFilenames")]
  public static extern IntPtr EWLWPluginManagerApi_GetInstrumentPluginFilenames(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginBypassState")]
  public static extern bool EWLWPluginManagerApi_GetPluginBypassState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginDirectoryPath")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWPluginManagerApi_GetPluginDirectoryPath(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginExistsOnInput")]
  public static extern bool EWLWPluginManagerApi_GetPluginExistsOnInput(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginForIdentifier")]
  public static extern IntPtr EWLWPluginManagerApi_GetPluginForIdentifier(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginParameterState")]
  public static extern IntPtr EWLWPluginManagerApi_GetPluginParameterState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginPosition")]
  public static extern int EWLWPluginManagerApi_GetPluginPosition(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginsCrashedDuringLastScan")]
  public static extern IntPtr EWLWPluginManagerApi_GetPluginsCrashedDuringLastScan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginsFoundFromLastScan")]
  public static extern IntPtr EWLWPluginManagerApi_GetPluginsFoundFromLastScan(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetPluginsThatCrashedHost")]
  public static extern IntPtr EWLWPluginManagerApi_GetPluginsThatCrashedHost(HandleRef jarg1);

  /// <summary>
  /// Takes a single handle and returns a UTF-8 string, which is decoded and freed in the same way
  /// as the other string returns.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_GetXmlTreeFromPluginParameterState")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWPluginManagerApi_GetXmlTreeFromPluginParameterState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_InsertEffectPlugin")]
  public static extern IntPtr EWLWPluginManagerApi_InsertEffectPlugin(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_IsPluginDirectoryPathReasonable")]
  public static extern bool EWLWPluginManagerApi_IsPluginDirectoryPathReasonable(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// ReScanPlugins has one export per C# overload. __SWIG_0 takes the string and the bool, __SWIG_1
  /// only the string, and __SWIG_2 neither, so leaving off a trailing argument means calling a
  /// different export.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ReScanPlugins__SWIG_0")]
  public static extern void EWLWPluginManagerApi_ReScanPlugins__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, bool jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ReScanPlugins__SWIG_1")]
  public static extern void EWLWPluginManagerApi_ReScanPlugins__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ReScanPlugins__SWIG_2")]
  public static extern void EWLWPluginManagerApi_ReScanPlugins__SWIG_2(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_RemoveAllEffectPluginsForInput")]
  public static extern void EWLWPluginManagerApi_RemoveAllEffectPluginsForInput(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_RemoveEffectPluginForInput")]
  public static extern IntPtr EWLWPluginManagerApi_RemoveEffectPluginForInput(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SaveAllFilterSettingsForInput")]
  public static extern void EWLWPluginManagerApi_SaveAllFilterSettingsForInput(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ScanPluginsInDirectory")]
  public static extern IntPtr EWLWPluginManagerApi_ScanPluginsInDirectory(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetAutoScalePluginWindow")]
  public static extern IntPtr EWLWPluginManagerApi_SetAutoScalePluginWindow(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, int jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetDefaultAutoScalePluginWindowValue")]
  public static extern IntPtr EWLWPluginManagerApi_SetDefaultAutoScalePluginWindowValue(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The parameter value crosses as a 32-bit float, after three UTF-8 strings.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetDefaultPluginParameter")]
  public static extern IntPtr EWLWPluginManagerApi_SetDefaultPluginParameter(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, float jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetPluginBypassState")]
  public static extern IntPtr EWLWPluginManagerApi_SetPluginBypassState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetPluginDirectoryPath")]
  public static extern void EWLWPluginManagerApi_SetPluginDirectoryPath(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetPluginParameterState")]
  public static extern IntPtr EWLWPluginManagerApi_SetPluginParameterState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetPluginPosition")]
  public static extern IntPtr EWLWPluginManagerApi_SetPluginPosition(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, int jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_SetPluginWindowBounds")]
  public static extern IntPtr EWLWPluginManagerApi_SetPluginWindowBounds(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_ShowPluginWindow")]
  public static extern IntPtr EWLWPluginManagerApi_ShowPluginWindow(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_UpdateHostTheme")]
  public static extern void EWLWPluginManagerApi_UpdateHostTheme(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManagerApi_WriteGraphJsonToFile")]
  public static extern IntPtr EWLWPluginManagerApi_WriteGraphJsonToFile(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// The EWLWPluginManager_ entries mirror several EWLWPluginManagerApi_ ones under their own
  /// exports and expect an EWLWPluginManager handle. Because every handle is a HandleRef, passing
  /// the wrong object's handle still compiles.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_ClearAllBlacklistedPlugins")]
  public static extern int EWLWPluginManager_ClearAllBlacklistedPlugins(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_ClearBlacklistedPlugin")]
  public static extern bool EWLWPluginManager_ClearBlacklistedPlugin(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetAvailablePlugins")]
  public static extern IntPtr EWLWPluginManager_GetAvailablePlugins(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetBrokenPluginFilenames")]
  public static extern IntPtr EWLWPluginManager_GetBrokenPluginFilenames(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetIncompatibleFilenames")]
  public static extern IntPtr EWLWPluginManager_GetIncompatibleFilenames(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetInstrumentPluginFilenames")]
  public static extern IntPtr EWLWPluginManager_GetInstrumentPluginFilenames(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetPluginDirectoryPath")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWPluginManager_GetPluginDirectoryPath(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetPluginForIdentifier")]
  public static extern IntPtr EWLWPluginManager_GetPluginForIdentifier(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetPluginHost")]
  public static extern IntPtr EWLWPluginManager_GetPluginHost(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetPluginsCrashedDuringLastScan")]
  public static extern IntPtr EWLWPluginManager_GetPluginsCrashedDuringLastScan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetPluginsFoundFromLastScan")]
  public static extern IntPtr EWLWPluginManager_GetPluginsFoundFromLastScan(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_GetPluginsThatCrashedHost")]
  public static extern IntPtr EWLWPluginManager_GetPluginsThatCrashedHost(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_IsPluginDirectoryPathReasonable")]
  public static extern bool EWLWPluginManager_IsPluginDirectoryPathReasonable(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// Spelled Rescan and returning IntPtr, unlike the void ReScanPlugins entries of the API; the
  /// same three-way overload split applies.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_RescanPlugins__SWIG_0")]
  public static extern IntPtr EWLWPluginManager_RescanPlugins__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, bool jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_RescanPlugins__SWIG_1")]
  public static extern IntPtr EWLWPluginManager_RescanPlugins__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_RescanPlugins__SWIG_2")]
  public static extern IntPtr EWLWPluginManager_RescanPlugins__SWIG_2(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_ScanPluginsInDirectory")]
  public static extern IntPtr EWLWPluginManager_ScanPluginsInDirectory(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWPluginManager_SetPluginDirectoryPath")]
  public static extern void EWLWPluginManager_SetPluginDirectoryPath(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// The IPluginHostCallback entries follow the same pattern as EWLWLogCallbackPM: one entry per
  /// callback method, plus a director_connect entry that supplies the managed delegates.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPluginHostCallback_OnBuildingDefaultGraphFinished")]
  public static extern void IPluginHostCallback_OnBuildingDefaultGraphFinished(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPluginHostCallback_OnBuildingDefaultGraphStarted")]
  public static extern void IPluginHostCallback_OnBuildingDefaultGraphStarted(HandleRef jarg1);

  /// <summary>
  /// The only host-callback entry that carries data: three strings, then an object handle, then one
  /// more string, in that order.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPluginHostCallback_OnInsertingPluginFinished")]
  public static extern void IPluginHostCallback_OnInsertingPluginFinished(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, HandleRef jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6);

  [DllImport(LibraryName, EntryPoint="CSharp_IPluginHostCallback_OnInsertingPluginStarted")]
  public static extern void IPluginHostCallback_OnInsertingPluginStarted(HandleRef jarg1);

  /// <summary>
  /// Takes four delegates, matched by position to the delegate types _0 to _3 declared on
  /// IPluginHostCallback. A null in any slot goes over as a null pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPluginHostCallback_director_connect")]
  public static extern void IPluginHostCallback_director_connect(HandleRef jarg1, global::IPluginHostCallback.SwigDelegateIPluginHostCallback_0 jarg2, global::IPluginHostCallback.SwigDelegateIPluginHostCallback_1 jarg3, global::IPluginHostCallback.SwigDelegateIPluginHostCallback_2 jarg4, global::IPluginHostCallback.SwigDelegateIPluginHostCallback_3 jarg5);

  /// <summary>
  /// The instance callbacks take two UTF-8 strings first, then either the new bypass bool or a
  /// settings object handle.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPluginInstanceCallback_OnPluginBypassStateChanged")]
  public static extern void IPluginInstanceCallback_OnPluginBypassStateChanged(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_IPluginInstanceCallback_OnPluginSettingsChanged")]
  public static extern void IPluginInstanceCallback_OnPluginSettingsChanged(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4);

  /// <summary>
  /// Takes two delegates, matched by position to IPluginInstanceCallback's _0 and _1.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPluginInstanceCallback_director_connect")]
  public static extern void IPluginInstanceCallback_director_connect(HandleRef jarg1, global::IPluginInstanceCallback.SwigDelegateIPluginInstanceCallback_0 jarg2, global::IPluginInstanceCallback.SwigDelegateIPluginInstanceCallback_1 jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_IPluginScannerCallback_OnPluginScanFinished")]
  public static extern void IPluginScannerCallback_OnPluginScanFinished(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// The only callback entry with a return value: it takes a float and two strings and gives back a
  /// bool.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPluginScannerCallback_OnPluginScanProgress")]
  public static extern bool IPluginScannerCallback_OnPluginScanProgress(HandleRef jarg1, float jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_IPluginScannerCallback_OnPluginScanStarted")]
  public static extern void IPluginScannerCallback_OnPluginScanStarted(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// Takes three delegates, matched by position to IPluginScannerCallback's _0 to _2.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPluginScannerCallback_director_connect")]
  public static extern void IPluginScannerCallback_director_connect(HandleRef jarg1, global::IPluginScannerCallback.SwigDelegateIPluginScannerCallback_0 jarg2, global::IPluginScannerCallback.SwigDelegateIPluginScannerCallback_1 jarg3, global::IPluginScannerCallback.SwigDelegateIPluginScannerCallback_2 jarg4);

  /// <summary>
  /// ObvotoResultPM has three reads on a result object, two bools and an int code;
  /// new_ObvotoResultPM builds such an object from an int.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ObvotoResultPM_Failed")]
  public static extern bool ObvotoResultPM_Failed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ObvotoResultPM_GetResultCode")]
  public static extern int ObvotoResultPM_GetResultCode(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ObvotoResultPM_Succeeded")]
  public static extern bool ObvotoResultPM_Succeeded(HandleRef jarg1);

  /// <summary>
  /// The StringVector and Uint8Vector entries share one shape: Add appends one element, getitemcopy
  /// reads one element by index, and size gives the count. Here getitemcopy returns a value, not a
  /// pointer, so no native object has to be freed per item.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_StringVector_Add")]
  public static extern void StringVector_Add(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_StringVector_getitemcopy")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string StringVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_StringVector_size")]
  public static extern int StringVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Uint8Vector_Add")]
  public static extern void Uint8Vector_Add(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// One byte crosses per call, so reading a 256-byte settings vector through this entry takes 256
  /// calls plus the size calls.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_Uint8Vector_getitemcopy")]
  public static extern byte Uint8Vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_Uint8Vector_size")]
  public static extern int Uint8Vector_size(HandleRef jarg1);

  /// <summary>
  /// Each delete_ entry frees one native object. The wrappers above call theirs from Dispose only
  /// while they own the object, then zero their handle, so each object is freed at most once.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWAudioPlugin")]
  public static extern void delete_EWLWAudioPlugin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWAudioPluginList")]
  public static extern void delete_EWLWAudioPluginList(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWFilterConfiguration")]
  public static extern void delete_EWLWFilterConfiguration(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWLogCallbackPM")]
  public static extern void delete_EWLWLogCallbackPM(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWPluginManager")]
  public static extern void delete_EWLWPluginManager(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWPluginManagerApi")]
  public static extern void delete_EWLWPluginManagerApi(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWPluginWindowRect")]
  public static extern void delete_EWLWPluginWindowRect(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPluginHostCallback")]
  public static extern void delete_IPluginHostCallback(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPluginInstanceCallback")]
  public static extern void delete_IPluginInstanceCallback(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPluginScannerCallback")]
  public static extern void delete_IPluginScannerCallback(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ObvotoResultPM")]
  public static extern void delete_ObvotoResultPM(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_StringVector")]
  public static extern void delete_StringVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_Uint8Vector")]
  public static extern void delete_Uint8Vector(HandleRef jarg1);

  /// <summary>
  /// The new_ entries return a raw pointer, which the wrappers above pass to their internal
  /// constructor with ownership set to true.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWAudioPlugin")]
  public static extern IntPtr new_EWLWAudioPlugin([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWAudioPluginList")]
  public static extern IntPtr new_EWLWAudioPluginList();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWFilterConfiguration")]
  public static extern IntPtr new_EWLWFilterConfiguration([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg7, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg8);

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWLogCallbackPM")]
  public static extern IntPtr new_EWLWLogCallbackPM();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWPluginManager")]
  public static extern IntPtr new_EWLWPluginManager();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWPluginManagerApi")]
  public static extern IntPtr new_EWLWPluginManagerApi([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  /// <summary>
  /// A window rectangle is built from four ints, and nothing in the declaration fixes which int is
  /// which.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWPluginWindowRect")]
  public static extern IntPtr new_EWLWPluginWindowRect(int jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Callback objects are created without arguments. Managed overrides can be attached afterwards
  /// through the matching director_connect entry, as EWLWLogCallbackPM's constructor does.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_IPluginHostCallback")]
  public static extern IntPtr new_IPluginHostCallback();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IPluginInstanceCallback")]
  public static extern IntPtr new_IPluginInstanceCallback();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IPluginScannerCallback")]
  public static extern IntPtr new_IPluginScannerCallback();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ObvotoResultPM")]
  public static extern IntPtr new_ObvotoResultPM(int jarg1);

  /// <summary>
  /// Vectors start empty, and elements are added one at a time through the matching Add entry.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_StringVector")]
  public static extern IntPtr new_StringVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_Uint8Vector")]
  public static extern IntPtr new_Uint8Vector();
}

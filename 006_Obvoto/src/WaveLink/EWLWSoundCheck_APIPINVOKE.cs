// C# side of the native EWLWSoundCheck_API library: SWIG's P/Invoke class, written the way the wrappers call
// it. The native library itself is not part of this source and is not rebuilt; where it is absent,
// each call throws DllNotFoundException.
using System;
using System.Runtime.InteropServices;

namespace WaveLink;

/// <summary>
/// Holds the raw entry points that every wrapper calls, plus the per-thread slot through which an
/// exception recorded during a native call is handed back to managed code. Every entry point
/// resolves from the one LibraryName.
/// </summary>
class EWLWSoundCheck_APIPINVOKE {
  /// <summary>
  /// Given without an extension: the runtime tries the platform's usual name variations when
  /// probing and binds each entry point lazily on its first call, so a missing export throws
  /// EntryPointNotFoundException only at that point.
  /// </summary>
  private const string LibraryName = "EWLWSoundCheck_API";

  /// <summary>
  /// An exception that the native side recorded during a call; the wrapper rethrows it once the
  /// call has returned.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// One slot per thread, so an exception recorded on one thread is never rethrown on another.
    /// The null initializer runs only once, but other threads start at null anyway.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Counts the filled slots across all threads, which lets Pending and Retrieve skip the
    /// thread-local read when no thread holds anything.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Guards only the counter; the thread-local slot needs no lock.
    /// </summary>
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// True only when some thread has a pending exception and this thread's own slot holds one.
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

    public static void Set(Exception e) {
      // A second Set before Retrieve on the same thread would lose the first exception, so it
      // fails loudly: the new exception becomes the inner exception and the old one is quoted in
      // the message.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not rethrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      // Returns null when nothing is pending for this thread; otherwise it empties the slot and
      // lowers the count, so each exception is handed out once.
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
  /// This is the entry behind EWLWFilterConfigurationList.Add; that wrapper passes a zero handle
  /// here when its element is null.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationList_Add")]
  public static extern void EWLWFilterConfigurationList_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes an int index with no check of its own; the list indexer checks the bounds against size
  /// first and wraps the returned pointer as an owning element.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationList_getitemcopy")]
  public static extern IntPtr EWLWFilterConfigurationList_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Read afresh on every Count access and on every indexer call of the list wrapper.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationList_size")]
  public static extern int EWLWFilterConfigurationList_size(HandleRef jarg1);

  /// <summary>
  /// A plain bool with no MarshalAs crosses as a 4-byte Win32 BOOL; every bool argument and return
  /// in this class is marshalled this way.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetBypassState")]
  public static extern bool EWLWFilterConfigurationSC_GetBypassState(HandleRef jarg1);

  /// <summary>
  /// With LPUTF8Str on the return, the marshaller decodes the UTF-8 text into a managed string and
  /// then frees the native buffer with CoTaskMemFree. Each string-returning entry here therefore
  /// expects the native side to allocate its result that way.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetCategory")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetCategory(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetDisplayName")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetDisplayName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetFilePath")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetFilePath(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetFilterConfigID")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetFilterConfigID(HandleRef jarg1);

  /// <summary>
  /// Returns a bare pointer, not a string or a wrapper, so ownership is settled by the caller;
  /// SetFilterSettings takes the settings back as a HandleRef.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetFilterSettings")]
  public static extern IntPtr EWLWFilterConfigurationSC_GetFilterSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetIsAvailable")]
  public static extern bool EWLWFilterConfigurationSC_GetIsAvailable(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetOriginalName")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetOriginalName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetPluginID")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetPluginID(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetURL")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetURL(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_GetVendor")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWFilterConfigurationSC_GetVendor(HandleRef jarg1);

  /// <summary>
  /// Only six getters above have setters: SetBypassState and SetIsAvailable take a bool,
  /// SetFilterSettings takes a handle, and the rest take a UTF-8 string. Category, FilePath,
  /// PluginID, URL and Vendor can only be read.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_SetBypassState")]
  public static extern void EWLWFilterConfigurationSC_SetBypassState(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// String arguments marked LPUTF8Str are passed as null-terminated UTF-8 copies that live only
  /// for the call; a null string arrives as a null pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_SetDisplayName")]
  public static extern void EWLWFilterConfigurationSC_SetDisplayName(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_SetFilterConfigID")]
  public static extern void EWLWFilterConfigurationSC_SetFilterConfigID(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_SetFilterSettings")]
  public static extern void EWLWFilterConfigurationSC_SetFilterSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_SetIsAvailable")]
  public static extern void EWLWFilterConfigurationSC_SetIsAvailable(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWFilterConfigurationSC_SetOriginalName")]
  public static extern void EWLWFilterConfigurationSC_SetOriginalName(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// The EWLWSoundCheckApi_ entries and the EWLWSoundCheck_ entries below form two parallel sets
  /// with matching shapes, named mostly in upper and lower camel case. The bypass entry is
  /// UpdatePluginBypassState in one set and setPluginBypassState in the other, and only the
  /// lower-case set has a fifth setParameter overload.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_AddPlugin")]
  public static extern void EWLWSoundCheckApi_AddPlugin(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_GetCurrentInputId")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWSoundCheckApi_GetCurrentInputId(HandleRef jarg1);

  /// <summary>
  /// Returns a float directly; the signature has no separate success flag.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_GetParameter")]
  public static extern float EWLWSoundCheckApi_GetParameter(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_RemovePlugin")]
  public static extern void EWLWSoundCheckApi_RemovePlugin(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  /// <summary>
  /// The three SetOutputDevice overloads share their leading parameters: _0 takes all seven, _1
  /// drops the final int, and _2 also drops the last bool. The overloads differ only in how many
  /// trailing arguments reach the native side.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetOutputDevice__SWIG_0")]
  public static extern void EWLWSoundCheckApi_SetOutputDevice__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4, bool jarg5, bool jarg6, int jarg7);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetOutputDevice__SWIG_1")]
  public static extern void EWLWSoundCheckApi_SetOutputDevice__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4, bool jarg5, bool jarg6);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetOutputDevice__SWIG_2")]
  public static extern void EWLWSoundCheckApi_SetOutputDevice__SWIG_2(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4, bool jarg5);

  /// <summary>
  /// SetParameter _0 has its own short shape of two strings and a float. _1 to _3 share a longer
  /// one that starts with a string, a float, three strings and a handle; after that, _1 adds two
  /// bools and an int, _2 two bools, and _3 one bool.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetParameter__SWIG_0")]
  public static extern void EWLWSoundCheckApi_SetParameter__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, float jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetParameter__SWIG_1")]
  public static extern void EWLWSoundCheckApi_SetParameter__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, float jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, HandleRef jarg7, bool jarg8, bool jarg9, int jarg10);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetParameter__SWIG_2")]
  public static extern void EWLWSoundCheckApi_SetParameter__SWIG_2(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, float jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, HandleRef jarg7, bool jarg8, bool jarg9);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetParameter__SWIG_3")]
  public static extern void EWLWSoundCheckApi_SetParameter__SWIG_3(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, float jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, HandleRef jarg7, bool jarg8);

  /// <summary>
  /// The int is a position passed by value and is not range-checked on this side.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetPluginPosition")]
  public static extern void EWLWSoundCheckApi_SetPluginPosition(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, int jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_SetVoiceFocusParameter")]
  public static extern void EWLWSoundCheckApi_SetVoiceFocusParameter(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, float jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_UpdatePluginBypassState")]
  public static extern void EWLWSoundCheckApi_UpdatePluginBypassState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  /// <summary>
  /// The settings travel as a HandleRef, so the managed object behind them stays alive until the
  /// call returns.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheckApi_UpdatePluginParameterState")]
  public static extern void EWLWSoundCheckApi_UpdatePluginParameterState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, HandleRef jarg3);

  /// <summary>
  /// GetCurrentInputId exists in both sets with the same capitalization and shape: a handle in, a
  /// UTF-8 string out.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_GetCurrentInputId")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EWLWSoundCheck_GetCurrentInputId(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_addPlugin")]
  public static extern void EWLWSoundCheck_addPlugin(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_getParameter")]
  public static extern float EWLWSoundCheck_getParameter(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_removePlugin")]
  public static extern void EWLWSoundCheck_removePlugin(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  /// <summary>
  /// These follow the same trailing-argument pattern as the SetOutputDevice entries above.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setOutputDevice__SWIG_0")]
  public static extern void EWLWSoundCheck_setOutputDevice__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4, bool jarg5, bool jarg6, int jarg7);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setOutputDevice__SWIG_1")]
  public static extern void EWLWSoundCheck_setOutputDevice__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4, bool jarg5, bool jarg6);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setOutputDevice__SWIG_2")]
  public static extern void EWLWSoundCheck_setOutputDevice__SWIG_2(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, HandleRef jarg4, bool jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setParameter__SWIG_0")]
  public static extern void EWLWSoundCheck_setParameter__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, float jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setParameter__SWIG_1")]
  public static extern void EWLWSoundCheck_setParameter__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, float jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, HandleRef jarg7, bool jarg8, bool jarg9, int jarg10);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setParameter__SWIG_2")]
  public static extern void EWLWSoundCheck_setParameter__SWIG_2(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, float jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, HandleRef jarg7, bool jarg8, bool jarg9);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setParameter__SWIG_3")]
  public static extern void EWLWSoundCheck_setParameter__SWIG_3(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, float jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, HandleRef jarg7, bool jarg8);

  /// <summary>
  /// The fifth overload stops right after the handle, with none of the trailing bools or the int.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setParameter__SWIG_4")]
  public static extern void EWLWSoundCheck_setParameter__SWIG_4(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, float jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, HandleRef jarg7);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setPluginBypassState")]
  public static extern void EWLWSoundCheck_setPluginBypassState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, bool jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setPluginPosition")]
  public static extern void EWLWSoundCheck_setPluginPosition(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, int jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_setVoiceFocusParameter")]
  public static extern void EWLWSoundCheck_setVoiceFocusParameter(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, float jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_EWLWSoundCheck_updatePluginParameterState")]
  public static extern void EWLWSoundCheck_updatePluginParameterState(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, HandleRef jarg3);

  /// <summary>
  /// Each call moves a single byte, so a buffer of n bytes takes n Add calls to fill or n
  /// getitemcopy calls to read.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_Uint8VectorSC_Add")]
  public static extern void Uint8VectorSC_Add(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// As with the list's getitemcopy, the index is not checked here.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_Uint8VectorSC_getitemcopy")]
  public static extern byte Uint8VectorSC_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_Uint8VectorSC_size")]
  public static extern int Uint8VectorSC_size(HandleRef jarg1);

  /// <summary>
  /// Called from the list wrapper's Dispose only when that wrapper owns the list, and then at most
  /// once.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWFilterConfigurationList")]
  public static extern void delete_EWLWFilterConfigurationList(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWFilterConfigurationSC")]
  public static extern void delete_EWLWFilterConfigurationSC(HandleRef jarg1);

  /// <summary>
  /// Each delete_ entry takes the handle of an object made by the new_ entry of the same name; the
  /// list wrapper zeroes its handle after calling delete.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWSoundCheck")]
  public static extern void delete_EWLWSoundCheck(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EWLWSoundCheckApi")]
  public static extern void delete_EWLWSoundCheckApi(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_Uint8VectorSC")]
  public static extern void delete_Uint8VectorSC(HandleRef jarg1);

  /// <summary>
  /// Constructors return a bare IntPtr. The list's parameterless constructor wraps this one with
  /// ownership set, which is what later lets Dispose call the matching delete.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWFilterConfigurationList")]
  public static extern IntPtr new_EWLWFilterConfigurationList();

  /// <summary>
  /// There are three constructor shapes: _0 takes a single handle, _1 eight UTF-8 strings, and _2
  /// the same eight strings followed by a bool and a handle.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWFilterConfigurationSC__SWIG_0")]
  public static extern IntPtr new_EWLWFilterConfigurationSC__SWIG_0(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWFilterConfigurationSC__SWIG_1")]
  public static extern IntPtr new_EWLWFilterConfigurationSC__SWIG_1([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg7, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg8);

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWFilterConfigurationSC__SWIG_2")]
  public static extern IntPtr new_EWLWFilterConfigurationSC__SWIG_2([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg6, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg7, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg8, bool jarg9, HandleRef jarg10);

  /// <summary>
  /// These take no arguments and hand back the raw pointer; pairing it with the matching delete_
  /// entry is left to whoever wraps it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWSoundCheck")]
  public static extern IntPtr new_EWLWSoundCheck();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EWLWSoundCheckApi")]
  public static extern IntPtr new_EWLWSoundCheckApi();

  [DllImport(LibraryName, EntryPoint="CSharp_new_Uint8VectorSC")]
  public static extern IntPtr new_Uint8VectorSC();
}

// The P/Invoke class of the native EGAVDS device-support library, in the shape SWIG generates: one import per
// native entry point, named and typed as the wrappers in this folder call it, and the exception and
// string callbacks that SWIG-generated native code calls back into. Written from those callers; the
// native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Binds the native EGAVDS entry points to static extern methods and sets up the two callback paths
/// native code uses to hand errors and strings back. Initializing this class creates
/// swigExceptionHelper and swigStringHelper, whose static constructors pass long-lived delegates to
/// native registration functions. When native code reports a failure it calls one of those
/// delegates, which parks an exception in SWIGPendingException for the calling thread. A wrapper
/// such as BoolVector.getitem checks Pending right after its import returns and throws what
/// Retrieve gives back. Proxies pass their native pointers as HandleRef, which keeps the proxy
/// reachable for the whole call.
/// </summary>
class EGAVDSPINVOKE {
  /// <summary>
  /// Every DllImport below names this library. On .NET the loader also tries platform prefixes and
  /// suffixes, so the same name can resolve to EGAVDS.dll, libEGAVDS.so or libEGAVDS.dylib.
  /// Renaming the native file means changing only this constant, as long as the exported EntryPoint
  /// names stay the same.
  /// </summary>
  private const string DllName = "EGAVDS";

  /// <summary>
  /// Has no instance members; its static constructor, which runs before the first instance is
  /// built, registers both delegate tables with native code. The static field initializers that
  /// fill those tables run before that constructor body, so the arrays are complete by the time
  /// they are indexed.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Native code calls back through these two shapes: a message alone, or a message plus a
    /// parameter name. Both arguments arrive as managed strings, converted from native text by the
    /// default marshalling for delegate parameters.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    // Native code keeps these delegates, so they live in static fields for the life of the process.
    static readonly ExceptionDelegate[] exceptionDelegates = {
      m => SWIGPendingException.Set(new ApplicationException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new ArithmeticException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new DivideByZeroException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new IndexOutOfRangeException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new InvalidCastException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new InvalidOperationException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new System.IO.IOException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new NullReferenceException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new OutOfMemoryException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new OverflowException(m, SWIGPendingException.Retrieve())),
      m => SWIGPendingException.Set(new SystemException(m, SWIGPendingException.Retrieve())),
    };

    /// <summary>
    /// Works like the general table, but only its first entry can chain an inner exception through
    /// a constructor. The ArgumentNullException and ArgumentOutOfRangeException constructors used
    /// below take no inner exception, so those two entries copy the earlier exception's message
    /// into the new text instead.
    /// </summary>
    static readonly ExceptionArgumentDelegate[] argumentDelegates = {
      (m, p) => SWIGPendingException.Set(new ArgumentException(m, p, SWIGPendingException.Retrieve())),
      (m, p) => {
        // Retrieve takes any exception already waiting on this thread and lowers the shared count,
        // so the Set call below finds an empty slot rather than throwing the FATAL
        // ApplicationException.
        Exception e = SWIGPendingException.Retrieve();
        // Worked example: message X with a pending exception whose Message is Y becomes "X Inner
        // Exception: Y". Only that text survives, not the earlier exception object or its stack
        // trace. With nothing pending, m is passed on unchanged.
        if (e != null) m = m + " Inner Exception: " + e.Message;
        // ArgumentNullException(string, string) takes the parameter name first and the message
        // second, so p comes before m here, the reverse of the ArgumentException call above.
        SWIGPendingException.Set(new ArgumentNullException(p, m));
      },
      (m, p) => {
        // Same folding as the null-argument entry: any earlier exception is taken off this thread
        // and reduced to its message before the new exception is built.
        Exception e = SWIGPendingException.Retrieve();
        if (e != null) m = m + " Inner Exception: " + e.Message;
        // ArgumentOutOfRangeException also takes the name first; this overload records no
        // offending value, so ActualValue on the resulting exception stays null.
        SWIGPendingException.Set(new ArgumentOutOfRangeException(p, m));
      },
    };

    /// <summary>
    /// The eleven delegates are positional: native code raises a divide-by-zero through the third
    /// one and an I/O failure through the seventh. The order of these parameters, of the
    /// registration call in the static constructor and of exceptionDelegates has to stay in step.
    /// Nothing checks it at run time, and a swap would show up only as the wrong exception type
    /// reaching the caller.
    /// </summary>
    [DllImport(DllName, EntryPoint = "SWIGRegisterExceptionCallbacks_EGAVDS")]
    public static extern void SWIGRegisterExceptionCallbacks_EGAVDS(
        ExceptionDelegate applicationDelegate, ExceptionDelegate arithmeticDelegate, ExceptionDelegate divideByZeroDelegate,
        ExceptionDelegate indexOutOfRangeDelegate, ExceptionDelegate invalidCastDelegate, ExceptionDelegate invalidOperationDelegate,
        ExceptionDelegate ioDelegate, ExceptionDelegate nullReferenceDelegate, ExceptionDelegate outOfMemoryDelegate,
        ExceptionDelegate overflowDelegate, ExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The managed name puts Argument and Callbacks in another order than the EntryPoint text.
    /// Binding uses EntryPoint alone, so the managed name is free, but the EntryPoint string must
    /// match the native export exactly or the call throws EntryPointNotFoundException, here inside
    /// the static constructor.
    /// </summary>
    [DllImport(DllName, EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_EGAVDS")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_EGAVDS(
        ExceptionArgumentDelegate argumentDelegate, ExceptionArgumentDelegate argumentNullDelegate, ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Runs once per process. If the library or an export cannot be found, the registration call
    /// throws here; the runtime wraps that in a TypeInitializationException, which also fails
    /// EGAVDSPINVOKE's own initialization, and every later use of the class rethrows that same
    /// failure.
    /// </summary>
    static SWIGExceptionHelper() {
      var e = exceptionDelegates;
      // Array index maps to parameter position: 0 is ApplicationException, 3
      // IndexOutOfRangeException, 6 IOException and 10 SystemException, in the order the array
      // lists them.
      SWIGRegisterExceptionCallbacks_EGAVDS(e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7], e[8], e[9], e[10]);
      var a = argumentDelegates;
      // The argument delegates follow the same rule: 0 for ArgumentException, 1 for
      // ArgumentNullException, 2 for ArgumentOutOfRangeException.
      SWIGRegisterExceptionCallbacksArgument_EGAVDS(a[0], a[1], a[2]);
    }
  }

  /// <summary>
  /// Creating this instance is what forces SWIGExceptionHelper's static constructor to run, so the
  /// callbacks get registered as part of initializing EGAVDSPINVOKE rather than at some later
  /// point.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the exception that native code raised during the current call on this thread, until the
  /// wrapper that made the call rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception raised by native code during a call on one
    /// thread is rethrown only by the wrapper running on that same thread. The null initializer
    /// runs only on the thread that initializes the class; other threads start from the default,
    /// which is also null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only inside exceptionsLock. It lets Pending and Retrieve
    /// return early when no thread at all has an exception waiting.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot is filled. With one
    /// exception waiting on thread A, thread B sees a count of 1 but a null slot, so it gets false.
    /// </summary>
    public static bool Pending {
      get {
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    /// <summary>
    /// Will not overwrite. If this thread already holds an exception nobody retrieved, it throws an
    /// ApplicationException naming the old one, with the new one as its inner exception. The
    /// delegates in SWIGExceptionHelper call Retrieve before Set, so their chained exceptions never
    /// reach this throw.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not propagated (" + pendingException.ToString() + ")", e);
      // The thread's slot is filled before the shared count rises; once both steps are done,
      // Pending on this thread stays true until Retrieve runs.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null and changes nothing when no exception is waiting for this thread. Otherwise it
    /// hands back the exception, clears the slot and lowers the shared count under the lock. Each
    /// Set is therefore matched by one successful Retrieve, and the count returns to where it stood
    /// before the Set.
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
  /// Registers one callback native code can call with a string and get a string back. The lambda
  /// returns its argument unchanged; the work lies in the marshalling on each side, which turns
  /// native text into a managed string on the way in and into a newly allocated native copy on the
  /// way out.
  /// </summary>
  protected class SWIGStringHelper {
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Held in a static readonly field so the delegate stays reachable for the life of the process.
    /// If it were collected, native code would be left calling through a pointer to a freed thunk.
    /// </summary>
    static readonly SWIGStringDelegate stringDelegate = s => s;

    [DllImport(DllName, EntryPoint = "SWIGRegisterStringCallback_EGAVDS")]
    public static extern void SWIGRegisterStringCallback_EGAVDS(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Runs once, on first instance creation, and hands the delegate to native code. As with the
    /// exception registration, a load failure here surfaces as a TypeInitializationException.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_EGAVDS(stringDelegate);
    }
  }

  /// <summary>
  /// Creating this instance runs the static constructor above, which is what registers the string
  /// callback.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// An explicit static constructor, even an empty one, keeps the class from being marked
  /// beforefieldinit. The two helper fields above are then initialized, and both callback tables
  /// registered, before the first call to any import in this class instead of at a time the runtime
  /// chooses.
  /// </summary>
  static EGAVDSPINVOKE() {
  }

  /// <summary>
  /// Each import binds by its EntryPoint string. The managed name is free, but parameter and return
  /// types must match the native signature, since the marshaller converts by these declarations
  /// alone. Here two strings go in under DllImport's default CharSet, which means the ANSI code
  /// page on Windows and UTF-8 elsewhere, each as a temporary copy freed when the call returns.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_AreUSBDevicesRelated___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AreUSBDevicesRelated(string jarg1, string jarg2);
  /// <summary>
  /// A bool result without MarshalAs would be read as a four-byte Win32 BOOL. U1 reads a single
  /// byte, matching a one-byte native bool, and any nonzero byte becomes true. This getter takes no
  /// argument, so each read is a fresh call into native code rather than a cached value.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_AUTO_START_DEVICE_MONITORING_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AUTO_START_DEVICE_MONITORING_get();
  /// <summary>
  /// The int result comes back as is. The import never checks SWIGPendingException itself, so a
  /// wrapper that wants native errors as exceptions has to test Pending after the call.
  /// EndDeviceOperation takes the same first HandleRef and no int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_BeginDeviceOperation___")]
  public static extern int BeginDeviceOperation(HandleRef jarg1, int jarg2);
  /// <summary>
  /// BoolVector.getitem calls this and then checks SWIGPendingException.Pending, so an index the
  /// native side rejects reaches the caller as an exception. The index travels as a plain int, and
  /// BoolVector.ToArray walks it from 0 to Count minus 1.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_BoolVector_getitem___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool BoolVector_getitem(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Read by BoolVector.Count on every access. ToArray reads it once to size its array, so a vector
  /// of 3 gives indexes 0, 1 and 2 and exactly three getitem calls.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_BoolVector_size___")]
  public static extern int BoolVector_size(HandleRef jarg1);
  /// <summary>
  /// Backs CAMERA_BINNING_MODE_SETTINGS.bitfield: a ushort copied whole in each direction. C# lets
  /// a wider value in only through a cast, and (ushort)70000 wraps to 4464, which is what the
  /// native field then holds.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_BINNING_MODE_SETTINGS_bitfield_get___")]
  public static extern ushort CAMERA_BINNING_MODE_SETTINGS_bitfield_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_BINNING_MODE_SETTINGS_bitfield_set___")]
  public static extern void CAMERA_BINNING_MODE_SETTINGS_bitfield_set(HandleRef jarg1, ushort jarg2);
  /// <summary>
  /// Twelve CAMERA_CAP_ getters follow, each taking no handle and returning a uint, the same type
  /// Camera_GetCapabilities writes through its ref uint. The numbers themselves are not written
  /// anywhere in this class; code that compares against them gets them from these calls.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_BINNING_MODE_get___")]
  public static extern uint CAMERA_CAP_BINNING_MODE_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_CAMERA_STATE_get___")]
  public static extern uint CAMERA_CAP_CAMERA_STATE_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_EXPOSURE_METERING_get___")]
  public static extern uint CAMERA_CAP_EXPOSURE_METERING_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_FEATURES_get___")]
  public static extern uint CAMERA_CAP_FEATURES_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_FIRMWARE_INFO_get___")]
  public static extern uint CAMERA_CAP_FIRMWARE_INFO_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_FOCUS_METERING_get___")]
  public static extern uint CAMERA_CAP_FOCUS_METERING_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_FOCUS_PRESETS_get___")]
  public static extern uint CAMERA_CAP_FOCUS_PRESETS_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_FRAME_PRESETS_get___")]
  public static extern uint CAMERA_CAP_FRAME_PRESETS_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_NOISE_REDUCTION_get___")]
  public static extern uint CAMERA_CAP_NOISE_REDUCTION_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_ONE_TIME_AUTO_get___")]
  public static extern uint CAMERA_CAP_ONE_TIME_AUTO_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_REBOOT_get___")]
  public static extern uint CAMERA_CAP_REBOOT_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_CAP_VIDEO_MODE_get___")]
  public static extern uint CAMERA_CAP_VIDEO_MODE_get();
  /// <summary>
  /// Returns nothing, so a failure can reach managed code only through SWIGPendingException. A
  /// proxy's getCPtr(null) yields a zero HandleRef, so closing through a null proxy hands native
  /// code a null pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_CloseDevice___")]
  public static extern void Camera_CloseDevice(HandleRef jarg1);
  /// <summary>
  /// Backs CAMERA_DEVICE_HANDLE.tag, a plain 32-bit int copied in each direction through the
  /// proxy's pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_HANDLE_tag_get___")]
  public static extern int CAMERA_DEVICE_HANDLE_tag_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_HANDLE_tag_set___")]
  public static extern void CAMERA_DEVICE_HANDLE_tag_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Imports that return string make the marshaller copy the native text into a new managed string
  /// and then free the native buffer with CoTaskMemFree. The native side therefore has to return
  /// memory from that allocator, such as the copies the registered string callback hands back.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_devicePath_get___")]
  public static extern string CAMERA_DEVICE_ID_devicePath_get(HandleRef jarg1);
  /// <summary>
  /// A string argument is passed as a temporary native copy freed as soon as the call returns, so
  /// native code that keeps the text must copy it first. A null managed string arrives as a null
  /// pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_devicePath_set___")]
  public static extern void CAMERA_DEVICE_ID_devicePath_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// productId and vendorId cross as 16-bit ushort values, the same type the CAMERA_DEVICE_ID
  /// properties use, so nothing is widened or narrowed on the way.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_productId_get___")]
  public static extern ushort CAMERA_DEVICE_ID_productId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_productId_set___")]
  public static extern void CAMERA_DEVICE_ID_productId_set(HandleRef jarg1, ushort jarg2);
  /// <summary>
  /// serialNumber uses the same string rules as devicePath: a temporary copy going in, a new
  /// managed string coming out on each read.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_serialNumber_get___")]
  public static extern string CAMERA_DEVICE_ID_serialNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_serialNumber_set___")]
  public static extern void CAMERA_DEVICE_ID_serialNumber_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_vendorId_get___")]
  public static extern ushort CAMERA_DEVICE_ID_vendorId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_DEVICE_ID_vendorId_set___")]
  public static extern void CAMERA_DEVICE_ID_vendorId_set(HandleRef jarg1, ushort jarg2);
  /// <summary>
  /// CAMERA_FEATURES fields use mixed widths: firmwareBuild, sensorWidth and sensorHeight are
  /// ushort; firmwareMajor, firmwareMinor, sensorFrameRate and usbConnection are byte. A byte
  /// setter holds 0 to 255 only, and (byte)300 arrives as 44.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_firmwareBuild_get___")]
  public static extern ushort CAMERA_FEATURES_firmwareBuild_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_firmwareBuild_set___")]
  public static extern void CAMERA_FEATURES_firmwareBuild_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_firmwareMajor_get___")]
  public static extern byte CAMERA_FEATURES_firmwareMajor_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_firmwareMajor_set___")]
  public static extern void CAMERA_FEATURES_firmwareMajor_set(HandleRef jarg1, byte jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_firmwareMinor_get___")]
  public static extern byte CAMERA_FEATURES_firmwareMinor_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_firmwareMinor_set___")]
  public static extern void CAMERA_FEATURES_firmwareMinor_set(HandleRef jarg1, byte jarg2);
  /// <summary>
  /// sensorFrameRate is a byte, so any rate written through the setter is limited to 0 to 255 whole
  /// units.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_sensorFrameRate_get___")]
  public static extern byte CAMERA_FEATURES_sensorFrameRate_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_sensorFrameRate_set___")]
  public static extern void CAMERA_FEATURES_sensorFrameRate_set(HandleRef jarg1, byte jarg2);
  /// <summary>
  /// sensorHeight and sensorWidth share the ushort width of the CAMERA_STATE video size fields, so
  /// values read from one can be stored in the other without a cast.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_sensorHeight_get___")]
  public static extern ushort CAMERA_FEATURES_sensorHeight_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_sensorHeight_set___")]
  public static extern void CAMERA_FEATURES_sensorHeight_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_sensorWidth_get___")]
  public static extern ushort CAMERA_FEATURES_sensorWidth_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_sensorWidth_set___")]
  public static extern void CAMERA_FEATURES_sensorWidth_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_usbConnection_get___")]
  public static extern byte CAMERA_FEATURES_usbConnection_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FEATURES_usbConnection_set___")]
  public static extern void CAMERA_FEATURES_usbConnection_set(HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Takes no handle and returns an int. Camera_GetFramePreset, Camera_SaveFramePreset,
  /// Camera_SetFramePreset and Camera_SetFramePresetName all take their preset index as a plain
  /// int, and no import here compares that index with this value.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_COUNT_get___")]
  public static extern int CAMERA_FRAME_PRESET_COUNT_get();
  /// <summary>
  /// The preset record's own index is an int field, separate from the index argument the Camera_
  /// preset calls take.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_index_get___")]
  public static extern int CAMERA_FRAME_PRESET_index_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_index_set___")]
  public static extern void CAMERA_FRAME_PRESET_index_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// isValid crosses as one byte in both directions: the getter's result carries U1 and so does the
  /// setter's argument, so a native one-byte bool is neither read nor written as four bytes.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_isValid_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_FRAME_PRESET_isValid_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_isValid_set___")]
  public static extern void CAMERA_FRAME_PRESET_isValid_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// The preset name comes back as a new managed string on each read.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_name_get___")]
  public static extern string CAMERA_FRAME_PRESET_name_get(HandleRef jarg1);
  /// <summary>
  /// An int with no handle argument. CAMERA_FRAME_PRESET_name_set and Camera_SetFramePresetName
  /// pass the whole managed string with no length of their own, so this value is the only length
  /// figure among the preset imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_NAME_MAX_LEN_get___")]
  public static extern int CAMERA_FRAME_PRESET_NAME_MAX_LEN_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_name_set___")]
  public static extern void CAMERA_FRAME_PRESET_name_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// pan, tilt and zoom are doubles, copied bit for bit in each direction with no rounding or unit
  /// conversion on the managed side.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_pan_get___")]
  public static extern double CAMERA_FRAME_PRESET_pan_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_pan_set___")]
  public static extern void CAMERA_FRAME_PRESET_pan_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_tilt_get___")]
  public static extern double CAMERA_FRAME_PRESET_tilt_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_tilt_set___")]
  public static extern void CAMERA_FRAME_PRESET_tilt_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_zoom_get___")]
  public static extern double CAMERA_FRAME_PRESET_zoom_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_FRAME_PRESET_zoom_set___")]
  public static extern void CAMERA_FRAME_PRESET_zoom_set(HandleRef jarg1, double jarg2);
  /// <summary>
  /// Takes one HandleRef and returns nothing; like the other void imports, it can report failure
  /// only through SWIGPendingException.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_FreeDevices___")]
  public static extern void Camera_FreeDevices(HandleRef jarg1);
  /// <summary>
  /// ref on an enum passes the address of the caller's variable, sized by the enum's underlying
  /// type, so the native side writes the value straight into it while the int return carries the
  /// call's own result. The matching setter, Camera_SetAntiFlicker, takes the value as a plain int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetAntiFlicker___")]
  public static extern int Camera_GetAntiFlicker(HandleRef jarg1, ref CAMERA_ANTI_FLICKER jarg2);
  /// <summary>
  /// Both Camera_GetBinningMode and Camera_SetBinningMode take a second HandleRef pointing at a
  /// native record. CAMERA_BINNING_MODE_SETTINGS.getCPtr yields one of that kind, and a null proxy
  /// gives a zero pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetBinningMode___")]
  public static extern int Camera_GetBinningMode(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Bus connection info arrives in a native record through the second HandleRef; its fields are
  /// read through the EGAVDS_BUS_CONNECTION_INFO imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetBusConnectionInfo___")]
  public static extern int Camera_GetBusConnectionInfo(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Camera state arrives in a native record through the second HandleRef; CAMERA_STATE's get
  /// imports read its fields.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetCameraState___")]
  public static extern int Camera_GetCameraState(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Writes a uint through the ref argument. C# requires the variable to be assigned before a ref
  /// call, so callers set it first even when only the written value matters.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetCapabilities___")]
  public static extern int Camera_GetCapabilities(HandleRef jarg1, ref uint jarg2);
  /// <summary>
  /// Returns the device name as a managed string copied from native memory, a new string object on
  /// every call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetDeviceName___")]
  public static extern string Camera_GetDeviceName(HandleRef jarg1);
  /// <summary>
  /// Returns the device type as the int result itself, with no ref output and no separate status.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetDeviceType___")]
  public static extern int Camera_GetDeviceType(HandleRef jarg1);
  /// <summary>
  /// ref int hands the native side the address of a 32-bit int to fill, and the value is read back
  /// after the call. Camera_SetExposureCompensation takes the same value as a plain int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetExposureCompensation___")]
  public static extern int Camera_GetExposureCompensation(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// Metering modes follow the enum pattern: the getter writes into a ref CAMERA_EXPOSURE_METERING,
  /// and Camera_SetExposureMetering takes an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetExposureMetering___")]
  public static extern int Camera_GetExposureMetering(HandleRef jarg1, ref CAMERA_EXPOSURE_METERING jarg2);
  /// <summary>
  /// Features arrive in a native record through the second HandleRef; CAMERA_FEATURES' get imports
  /// read its firmware and sensor fields.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetFeatures___")]
  public static extern int Camera_GetFeatures(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Fills a native record through the second HandleRef; the free GetFirmwareUpdateHandle has the
  /// same two-HandleRef shape.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetFirmwareUpdateHandle___")]
  public static extern int Camera_GetFirmwareUpdateHandle(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Focus metering uses the same enum-by-ref getter and int setter split as exposure metering.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetFocusMetering___")]
  public static extern int Camera_GetFocusMetering(HandleRef jarg1, ref CAMERA_FOCUS_METERING jarg2);
  /// <summary>
  /// Takes a ref CAMERA_FOCUS_PRESET while Camera_SetFocusPreset and Camera_SaveFocusPreset take an
  /// int, so a value read here needs an (int) cast before it can be passed back.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetFocusPresetIndexFromDevice___")]
  public static extern int Camera_GetFocusPresetIndexFromDevice(HandleRef jarg1, ref CAMERA_FOCUS_PRESET jarg2);
  /// <summary>
  /// The int names the preset and the second HandleRef points at a native record;
  /// CAMERA_FRAME_PRESET's fields, from index to zoom, are read through their own get imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetFramePreset___")]
  public static extern int Camera_GetFramePreset(HandleRef jarg1, int jarg2, HandleRef jarg3);
  /// <summary>
  /// Writes an int through ref, the same type Camera_GetSelectedFramePresetIndex writes, so the two
  /// results can be compared directly.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetFramePresetIndexFromPTZ___")]
  public static extern int Camera_GetFramePresetIndexFromPTZ(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// Noise reduction follows the enum pattern: a ref CAMERA_NOISE_REDUCTION on read, an int on
  /// Camera_SetNoiseReduction.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetNoiseReduction___")]
  public static extern int Camera_GetNoiseReduction(HandleRef jarg1, ref CAMERA_NOISE_REDUCTION jarg2);
  /// <summary>
  /// MarshalAs U1 on a ref bool makes the pointer target a single byte; the native side writes one
  /// byte, and any nonzero value reads back as true. The int before it selects the property by
  /// number.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetPropertyAutoLock___")]
  public static extern int Camera_GetPropertyAutoLock(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)] ref bool jarg3);
  /// <summary>
  /// Writes the selected index through ref int; Camera_SetFramePreset takes an index of the same
  /// type.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetSelectedFramePresetIndex___")]
  public static extern int Camera_GetSelectedFramePresetIndex(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// Writes a uint through ref, the same type as the CAMERA_ONE_TIME_AUTO_ getters and the argument
  /// of Camera_TriggerOneTimeAuto.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetSupportedOneTimeAutoFlags___")]
  public static extern int Camera_GetSupportedOneTimeAutoFlags(HandleRef jarg1, ref uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetSupportedProperties___")]
  public static extern int Camera_GetSupportedProperties(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetSupportedPropertiesUI___")]
  public static extern int Camera_GetSupportedPropertiesUI(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Raw and UI forms run side by side: GetUVCProperty and GetUVCPropertyUI share the handle, int,
  /// HandleRef shape, and GetSupportedProperties and GetSupportedPropertiesUI both take two
  /// HandleRefs.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetUVCProperty___")]
  public static extern int Camera_GetUVCProperty(HandleRef jarg1, int jarg2, HandleRef jarg3);
  /// <summary>
  /// Neither this nor GetUVCPropertyMetaCount takes a device handle. MetaCount returns an int, and
  /// MetaByIndex takes an int index plus a HandleRef to a native record, the count-then-index shape
  /// used elsewhere in this class.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetUVCPropertyMetaByIndex___")]
  public static extern int Camera_GetUVCPropertyMetaByIndex(int jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetUVCPropertyMetaCount___")]
  public static extern int Camera_GetUVCPropertyMetaCount();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetUVCPropertyUI___")]
  public static extern int Camera_GetUVCPropertyUI(HandleRef jarg1, int jarg2, HandleRef jarg3);
  /// <summary>
  /// The two double arrays carry [In, Out]. double is blittable, so each array is pinned and passed
  /// as a pointer to its first element, and whatever native code writes shows up in the managed
  /// array. Nothing in the import ties the following int or ref int to either array's Length.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetUVCPropertyUIValuesRaw___")]
  public static extern int Camera_GetUVCPropertyUIValuesRaw(HandleRef jarg1, int jarg2, [In, Out] double[] jarg3, [In, Out] double[] jarg4, int jarg5, ref int jarg6);
  /// <summary>
  /// Video mode is read into a native record through a HandleRef but set through
  /// Camera_SetVideoMode as a plain int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_GetVideoMode___")]
  public static extern int Camera_GetVideoMode(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Returns its answer as the bool result itself rather than as an int plus a ref output, unlike
  /// Camera_IsFramePresetTransitioning just after it.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_IsDeviceReady___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Camera_IsDeviceReady(HandleRef jarg1);
  /// <summary>
  /// Returns an int and writes the transition flag through a one-byte ref bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_IsFramePresetTransitioning___")]
  public static extern int Camera_IsFramePresetTransitioning(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// Reads back, by name, the state Camera_SetPollingPaused writes; the setter returns an int while
  /// this getter returns a one-byte bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_IsPollingPaused___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Camera_IsPollingPaused(HandleRef jarg1);
  /// <summary>
  /// Same int property selector and one-byte ref bool output as Camera_GetPropertyAutoLock;
  /// Camera_SetPropertyAutoLock passes the flag by value instead.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_IsPropertyAutoLockSupported___")]
  public static extern int Camera_IsPropertyAutoLockSupported(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)] ref bool jarg3);
  /// <summary>
  /// CAMERA_LED_SETTINGS stores each colour channel and id as a byte (0 to 255), state as an int,
  /// timeOn and timeOff as ushort, and usbMode as a byte; each getter and setter copies exactly
  /// that width.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_blue_get___")]
  public static extern byte CAMERA_LED_SETTINGS_blue_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_blue_set___")]
  public static extern void CAMERA_LED_SETTINGS_blue_set(HandleRef jarg1, byte jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_green_get___")]
  public static extern byte CAMERA_LED_SETTINGS_green_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_green_set___")]
  public static extern void CAMERA_LED_SETTINGS_green_set(HandleRef jarg1, byte jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_id_get___")]
  public static extern byte CAMERA_LED_SETTINGS_id_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_id_set___")]
  public static extern void CAMERA_LED_SETTINGS_id_set(HandleRef jarg1, byte jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_red_get___")]
  public static extern byte CAMERA_LED_SETTINGS_red_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_red_set___")]
  public static extern void CAMERA_LED_SETTINGS_red_set(HandleRef jarg1, byte jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_state_get___")]
  public static extern int CAMERA_LED_SETTINGS_state_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_state_set___")]
  public static extern void CAMERA_LED_SETTINGS_state_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// timeOff and timeOn are ushort, so each holds 0 to 65535; (ushort)65536 arrives as 0.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_timeOff_get___")]
  public static extern ushort CAMERA_LED_SETTINGS_timeOff_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_timeOff_set___")]
  public static extern void CAMERA_LED_SETTINGS_timeOff_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_timeOn_get___")]
  public static extern ushort CAMERA_LED_SETTINGS_timeOn_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_timeOn_set___")]
  public static extern void CAMERA_LED_SETTINGS_timeOn_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_usbMode_get___")]
  public static extern byte CAMERA_LED_SETTINGS_usbMode_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_LED_SETTINGS_usbMode_set___")]
  public static extern void CAMERA_LED_SETTINGS_usbMode_set(HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Five CAMERA_ONE_TIME_AUTO_ getters return uint with no handle, the type
  /// Camera_TriggerOneTimeAuto takes and Camera_GetSupportedOneTimeAutoFlags writes through its ref
  /// uint.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_ONE_TIME_AUTO_EXPOSURE_get___")]
  public static extern uint CAMERA_ONE_TIME_AUTO_EXPOSURE_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_ONE_TIME_AUTO_FOCUS_get___")]
  public static extern uint CAMERA_ONE_TIME_AUTO_FOCUS_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_ONE_TIME_AUTO_SHUTTER_get___")]
  public static extern uint CAMERA_ONE_TIME_AUTO_SHUTTER_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_ONE_TIME_AUTO_TINT_get___")]
  public static extern uint CAMERA_ONE_TIME_AUTO_TINT_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_ONE_TIME_AUTO_WHITE_BALANCE_get___")]
  public static extern uint CAMERA_ONE_TIME_AUTO_WHITE_BALANCE_get();
  /// <summary>
  /// CAMERA_OPEN_PARAMS exposes only this one-byte bool here; new_CAMERA_OPEN_PARAMS and
  /// delete_CAMERA_OPEN_PARAMS manage the record itself.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_OPEN_PARAMS_reserved_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_OPEN_PARAMS_reserved_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_OPEN_PARAMS_reserved_set___")]
  public static extern void CAMERA_OPEN_PARAMS_reserved_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Three HandleRefs, each kept alive until the call returns: a proxy passed for any of them
  /// cannot be finalized, and so cannot free its native object, while this call is still using the
  /// pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_OpenDevice___")]
  public static extern int Camera_OpenDevice(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// Reboot and ResetToFactoryDefaults take only the device handle and return an int; neither
  /// writes any output.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_Reboot___")]
  public static extern int Camera_Reboot(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_ResetToFactoryDefaults___")]
  public static extern int Camera_ResetToFactoryDefaults(HandleRef jarg1);
  /// <summary>
  /// Saves by int index; Camera_SetFocusPreset takes the same handle and int pair.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SaveFocusPreset___")]
  public static extern int Camera_SaveFocusPreset(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SaveFramePreset___")]
  public static extern int Camera_SaveFramePreset(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Takes only the handle and returns an int, like Camera_Reboot.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SaveSettingsToDefault___")]
  public static extern int Camera_SaveSettingsToDefault(HandleRef jarg1);
  /// <summary>
  /// Takes its profile selector as a byte, so only 0 to 255 can be passed; (byte)256 would arrive
  /// as 0.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SaveUserProfile___")]
  public static extern int Camera_SaveUserProfile(HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Enum choices go to the setters as a plain int, while the matching getters write into a ref of
  /// the enum type; passing an enum value here takes an explicit (int) cast.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetAntiFlicker___")]
  public static extern int Camera_SetAntiFlicker(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Sends the settings as a HandleRef to a native record rather than by value; the record must
  /// stay alive for the call, which the HandleRef ensures.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetBinningMode___")]
  public static extern int Camera_SetBinningMode(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetExposureCompensation___")]
  public static extern int Camera_SetExposureCompensation(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetExposureMetering___")]
  public static extern int Camera_SetExposureMetering(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetFocusMetering___")]
  public static extern int Camera_SetFocusMetering(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetFocusPreset___")]
  public static extern int Camera_SetFocusPreset(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Selects a preset by int, the same index type Camera_GetSelectedFramePresetIndex writes back.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetFramePreset___")]
  public static extern int Camera_SetFramePreset(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Index and name travel separately: the int picks the preset and the string is passed as a
  /// temporary native copy for the length of the call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetFramePresetName___")]
  public static extern int Camera_SetFramePresetName(HandleRef jarg1, int jarg2, string jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetNoiseReduction___")]
  public static extern int Camera_SetNoiseReduction(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The paused flag goes in as one byte; without U1 it would be sent as a four-byte BOOL.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetPollingPaused___")]
  public static extern int Camera_SetPollingPaused(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetPropertyAutoLock___")]
  public static extern int Camera_SetPropertyAutoLock(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3);
  /// <summary>
  /// SetUVCValue takes the value as an int and SetUVCValueUI as a double, the same split as
  /// CAMERA_UVC_PROPERTY's int fields and CAMERA_UI_PROPERTY's double fields.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetUVCValue___")]
  public static extern int Camera_SetUVCValue(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetUVCValueUI___")]
  public static extern int Camera_SetUVCValueUI(HandleRef jarg1, int jarg2, double jarg3);
  /// <summary>
  /// Takes the mode as a plain int; Camera_GetVideoMode instead fills a native record through a
  /// HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_SetVideoMode___")]
  public static extern int Camera_SetVideoMode(HandleRef jarg1, int jarg2);
  /// <summary>
  /// CAMERA_STATE mixes widths: hasStreamed and isStreaming as one-byte bools, videoCodec as uint,
  /// videoFrameRate as byte, and videoWidth and videoHeight as ushort, so a width above 65535
  /// cannot be represented.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_hasStreamed_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_STATE_hasStreamed_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_hasStreamed_set___")]
  public static extern void CAMERA_STATE_hasStreamed_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_isStreaming_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_STATE_isStreaming_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_isStreaming_set___")]
  public static extern void CAMERA_STATE_isStreaming_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// videoCodec is a uint; a value with the top bit set reads back positive, as it would not
  /// through an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoCodec_get___")]
  public static extern uint CAMERA_STATE_videoCodec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoCodec_set___")]
  public static extern void CAMERA_STATE_videoCodec_set(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoFrameRate_get___")]
  public static extern byte CAMERA_STATE_videoFrameRate_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoFrameRate_set___")]
  public static extern void CAMERA_STATE_videoFrameRate_set(HandleRef jarg1, byte jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoHeight_get___")]
  public static extern ushort CAMERA_STATE_videoHeight_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoHeight_set___")]
  public static extern void CAMERA_STATE_videoHeight_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoWidth_get___")]
  public static extern ushort CAMERA_STATE_videoWidth_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_STATE_videoWidth_set___")]
  public static extern void CAMERA_STATE_videoWidth_set(HandleRef jarg1, ushort jarg2);
  /// <summary>
  /// Takes a uint, the type of the CAMERA_ONE_TIME_AUTO_ values, where most Camera_ setters take an
  /// int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_TriggerOneTimeAuto___")]
  public static extern int Camera_TriggerOneTimeAuto(HandleRef jarg1, uint jarg2);
  /// <summary>
  /// CAMERA_UI_PROPERTY keeps its numeric values as doubles (defaultValue, value, rangeMin,
  /// rangeMax, stepSize and secondaryValue), while propertyId, unit, secondaryUnit, valueSource and
  /// optionCount are ints.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_defaultValue_get___")]
  public static extern double CAMERA_UI_PROPERTY_defaultValue_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_defaultValue_set___")]
  public static extern void CAMERA_UI_PROPERTY_defaultValue_set(HandleRef jarg1, double jarg2);
  /// <summary>
  /// GetOptionEnabled, GetOptionLabels and GetOptionValues return a bare IntPtr: an address with no
  /// length and no owner attached. optionCount is the int field alongside them, and MAX_OPTIONS and
  /// OPTION_LABEL_MAX_LEN are int getters with no handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_GetOptionEnabled___")]
  public static extern IntPtr CAMERA_UI_PROPERTY_GetOptionEnabled(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_GetOptionLabels___")]
  public static extern IntPtr CAMERA_UI_PROPERTY_GetOptionLabels(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_GetOptionValues___")]
  public static extern IntPtr CAMERA_UI_PROPERTY_GetOptionValues(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_isEnabled_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UI_PROPERTY_isEnabled_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_isEnabled_set___")]
  public static extern void CAMERA_UI_PROPERTY_isEnabled_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_isSupported_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UI_PROPERTY_isSupported_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_isSupported_set___")]
  public static extern void CAMERA_UI_PROPERTY_isSupported_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Two no-argument int getters; neither is applied by these imports to optionCount or to the
  /// label strings.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_MAX_OPTIONS_get___")]
  public static extern int CAMERA_UI_PROPERTY_MAX_OPTIONS_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_OPTION_LABEL_MAX_LEN_get___")]
  public static extern int CAMERA_UI_PROPERTY_OPTION_LABEL_MAX_LEN_get();
  /// <summary>
  /// optionCount is a plain int field, written by its setter with no check against
  /// CAMERA_UI_PROPERTY_MAX_OPTIONS.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionCount_get___")]
  public static extern int CAMERA_UI_PROPERTY_optionCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionCount_set___")]
  public static extern void CAMERA_UI_PROPERTY_optionCount_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The array fields read back as IntPtr but are written through a HandleRef; a zero HandleRef
  /// from getCPtr(null) passes a null pointer to the setter.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionEnabled_get___")]
  public static extern IntPtr CAMERA_UI_PROPERTY_optionEnabled_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionEnabled_set___")]
  public static extern void CAMERA_UI_PROPERTY_optionEnabled_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionLabels_get___")]
  public static extern IntPtr CAMERA_UI_PROPERTY_optionLabels_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionLabels_set___")]
  public static extern void CAMERA_UI_PROPERTY_optionLabels_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionValues_get___")]
  public static extern IntPtr CAMERA_UI_PROPERTY_optionValues_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_optionValues_set___")]
  public static extern void CAMERA_UI_PROPERTY_optionValues_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_propertyId_get___")]
  public static extern int CAMERA_UI_PROPERTY_propertyId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_propertyId_set___")]
  public static extern void CAMERA_UI_PROPERTY_propertyId_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// rangeMax and rangeMin are doubles here, where the CAMERA_UVC_PROPERTY ranges are ints.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_rangeMax_get___")]
  public static extern double CAMERA_UI_PROPERTY_rangeMax_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_rangeMax_set___")]
  public static extern void CAMERA_UI_PROPERTY_rangeMax_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_rangeMin_get___")]
  public static extern double CAMERA_UI_PROPERTY_rangeMin_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_rangeMin_set___")]
  public static extern void CAMERA_UI_PROPERTY_rangeMin_set(HandleRef jarg1, double jarg2);
  /// <summary>
  /// requiresValueEnumeration is a one-byte bool field of CAMERA_UI_PROPERTY, read and written like
  /// isEnabled and isSupported.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_requiresValueEnumeration_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UI_PROPERTY_requiresValueEnumeration_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_requiresValueEnumeration_set___")]
  public static extern void CAMERA_UI_PROPERTY_requiresValueEnumeration_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_secondaryUnit_get___")]
  public static extern int CAMERA_UI_PROPERTY_secondaryUnit_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_secondaryUnit_set___")]
  public static extern void CAMERA_UI_PROPERTY_secondaryUnit_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_secondaryValue_get___")]
  public static extern double CAMERA_UI_PROPERTY_secondaryValue_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_secondaryValue_set___")]
  public static extern void CAMERA_UI_PROPERTY_secondaryValue_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_stepSize_get___")]
  public static extern double CAMERA_UI_PROPERTY_stepSize_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_stepSize_set___")]
  public static extern void CAMERA_UI_PROPERTY_stepSize_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_unit_get___")]
  public static extern int CAMERA_UI_PROPERTY_unit_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_unit_set___")]
  public static extern void CAMERA_UI_PROPERTY_unit_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_value_get___")]
  public static extern double CAMERA_UI_PROPERTY_value_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_value_set___")]
  public static extern void CAMERA_UI_PROPERTY_value_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_valueSource_get___")]
  public static extern int CAMERA_UI_PROPERTY_valueSource_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UI_PROPERTY_valueSource_set___")]
  public static extern void CAMERA_UI_PROPERTY_valueSource_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// CAMERA_UVC_PROPERTY holds every numeric value as an int (defaultValue, value, rangeMin,
  /// rangeMax, stepSize, propertyId and flags); only friendlyName is a string and isEnabled and
  /// isSupported are bools.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_defaultValue_get___")]
  public static extern int CAMERA_UVC_PROPERTY_defaultValue_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_defaultValue_set___")]
  public static extern void CAMERA_UVC_PROPERTY_defaultValue_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// bits is a pointer-valued field of CAMERA_UVC_PROPERTY_FLAGS, read as IntPtr and written
  /// through a HandleRef; new_ and delete_ imports exist for the flags record itself.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_FLAGS_bits_get___")]
  public static extern IntPtr CAMERA_UVC_PROPERTY_FLAGS_bits_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_FLAGS_bits_set___")]
  public static extern void CAMERA_UVC_PROPERTY_FLAGS_bits_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// flags on CAMERA_UVC_PROPERTY is a plain int, separate from the CAMERA_UVC_PROPERTY_FLAGS
  /// record and its bits field.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_flags_get___")]
  public static extern int CAMERA_UVC_PROPERTY_flags_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_flags_set___")]
  public static extern void CAMERA_UVC_PROPERTY_flags_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// friendlyName follows the usual string rules: a new managed copy on read, a temporary native
  /// copy on write.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_friendlyName_get___")]
  public static extern string CAMERA_UVC_PROPERTY_friendlyName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_friendlyName_set___")]
  public static extern void CAMERA_UVC_PROPERTY_friendlyName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_isEnabled_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UVC_PROPERTY_isEnabled_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_isEnabled_set___")]
  public static extern void CAMERA_UVC_PROPERTY_isEnabled_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_isSupported_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UVC_PROPERTY_isSupported_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_isSupported_set___")]
  public static extern void CAMERA_UVC_PROPERTY_isSupported_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// CAMERA_UVC_PROPERTY_META describes a property rather than holding its value: four one-byte
  /// bools, a name string and an int propertyId, with no value or range fields among its imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isAutoProperty_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UVC_PROPERTY_META_isAutoProperty_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isAutoProperty_set___")]
  public static extern void CAMERA_UVC_PROPERTY_META_isAutoProperty_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isExtendedXU_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UVC_PROPERTY_META_isExtendedXU_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isExtendedXU_set___")]
  public static extern void CAMERA_UVC_PROPERTY_META_isExtendedXU_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isReadOnly_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UVC_PROPERTY_META_isReadOnly_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isReadOnly_set___")]
  public static extern void CAMERA_UVC_PROPERTY_META_isReadOnly_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isStandardUVC_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CAMERA_UVC_PROPERTY_META_isStandardUVC_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_isStandardUVC_set___")]
  public static extern void CAMERA_UVC_PROPERTY_META_isStandardUVC_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_name_get___")]
  public static extern string CAMERA_UVC_PROPERTY_META_name_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_name_set___")]
  public static extern void CAMERA_UVC_PROPERTY_META_name_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_propertyId_get___")]
  public static extern int CAMERA_UVC_PROPERTY_META_propertyId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_META_propertyId_set___")]
  public static extern void CAMERA_UVC_PROPERTY_META_propertyId_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_propertyId_get___")]
  public static extern int CAMERA_UVC_PROPERTY_propertyId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_propertyId_set___")]
  public static extern void CAMERA_UVC_PROPERTY_propertyId_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_rangeMax_get___")]
  public static extern int CAMERA_UVC_PROPERTY_rangeMax_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_rangeMax_set___")]
  public static extern void CAMERA_UVC_PROPERTY_rangeMax_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_rangeMin_get___")]
  public static extern int CAMERA_UVC_PROPERTY_rangeMin_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_rangeMin_set___")]
  public static extern void CAMERA_UVC_PROPERTY_rangeMin_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_stepSize_get___")]
  public static extern int CAMERA_UVC_PROPERTY_stepSize_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_stepSize_set___")]
  public static extern void CAMERA_UVC_PROPERTY_stepSize_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_value_get___")]
  public static extern int CAMERA_UVC_PROPERTY_value_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CAMERA_UVC_PROPERTY_value_set___")]
  public static extern void CAMERA_UVC_PROPERTY_value_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Maps an int property id to a string, with a one-byte bool as the second argument; each call
  /// returns a new managed string.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Camera_UVCPropertyIDToString___")]
  public static extern string Camera_UVCPropertyIDToString(int jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// CameraDevice_ and ICameraDevice_ imports share names and signatures, except that only
  /// CameraDevice_ has GetProductId and OnOpened; each binds to its own entry point.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_Close___")]
  public static extern void CameraDevice_Close(HandleRef jarg1);
  /// <summary>
  /// Unlike Camera_GetAntiFlicker, which writes an enum through ref, this form takes a second
  /// HandleRef; CameraDevice_SetAntiFlicker still takes an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetAntiFlicker___")]
  public static extern int CameraDevice_GetAntiFlicker(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetBusConnectionInfo___")]
  public static extern int CameraDevice_GetBusConnectionInfo(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// GetDeviceId, GetDeviceInfo and GetHandle return bare IntPtr values. Wrapping one in a proxy
  /// takes an ownership decision: with cMemoryOwn true, that proxy's Dispose would delete the
  /// object through the matching delete_ import.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetDeviceId___")]
  public static extern IntPtr CameraDevice_GetDeviceId(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetDeviceInfo___")]
  public static extern IntPtr CameraDevice_GetDeviceInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetDeviceType___")]
  public static extern int CameraDevice_GetDeviceType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetHandle___")]
  public static extern IntPtr CameraDevice_GetHandle(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetName___")]
  public static extern string CameraDevice_GetName(HandleRef jarg1);
  /// <summary>
  /// The product id comes back as a ushort, the same width as CAMERA_DEVICE_ID.productId.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_GetProductId___")]
  public static extern ushort CameraDevice_GetProductId(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_IsOpen___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CameraDevice_IsOpen(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_IsPollingPaused___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CameraDevice_IsPollingPaused(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_IsReady___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CameraDevice_IsReady(HandleRef jarg1);
  /// <summary>
  /// Takes the device and returns nothing; CameraDevice_Open, just below, returns an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_OnOpened___")]
  public static extern void CameraDevice_OnOpened(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_Open___")]
  public static extern int CameraDevice_Open(HandleRef jarg1);
  /// <summary>
  /// Rebind returns an int and takes a second HandleRef; RequestRebind takes the same pair but
  /// returns nothing, and RetryDeferredRebind takes only the device.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_Rebind___")]
  public static extern int CameraDevice_Rebind(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_RequestRebind___")]
  public static extern void CameraDevice_RequestRebind(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_RetryDeferredRebind___")]
  public static extern void CameraDevice_RetryDeferredRebind(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_SetAntiFlicker___")]
  public static extern int CameraDevice_SetAntiFlicker(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_SetPollingPaused___")]
  public static extern int CameraDevice_SetPollingPaused(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Takes and returns a bare IntPtr, not a HandleRef, so no proxy is kept alive by the call. In
  /// SWIG's naming this turns a derived-class pointer into its base-class pointer, which in C++
  /// need not be the same address, so the result is used as returned rather than assumed equal to
  /// the input.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraDevice_SWIGUpcast___")]
  public static extern IntPtr CameraDevice_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Two pairs coexist: CameraManager_CCameraManager_Initialize and Deinitialize take the manager's
  /// HandleRef, while CameraManager_Initialize and CameraManager_Deinitialize take nothing. They
  /// bind to different entry points, so calling one form from managed code does not call the other.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_CCameraManager_Deinitialize___")]
  public static extern void CameraManager_CCameraManager_Deinitialize(HandleRef jarg1);
  /// <summary>
  /// This form returns a bare IntPtr, whereas CameraManager_GetConnectedDevices returns an int and
  /// writes a count through ref int; the two are separate entry points with different result
  /// shapes.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_CCameraManager_GetConnectedDevices___")]
  public static extern IntPtr CameraManager_CCameraManager_GetConnectedDevices(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_CCameraManager_Initialize___")]
  public static extern int CameraManager_CCameraManager_Initialize(HandleRef jarg1);
  /// <summary>
  /// Takes the manager and the device as two HandleRefs and returns nothing.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_CloseDevice___")]
  public static extern void CameraManager_CloseDevice(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_Deinitialize___")]
  public static extern void CameraManager_Deinitialize();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_GetConnectedDevices___")]
  public static extern int CameraManager_GetConnectedDevices(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// GetInstance returns a bare IntPtr; a proxy made from it with cMemoryOwn true would call
  /// delete_CameraManager from Dispose, so ownership is the wrapper's choice, not the import's.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_GetDeviceFromHandle___")]
  public static extern IntPtr CameraManager_GetDeviceFromHandle(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_GetInstance___")]
  public static extern IntPtr CameraManager_GetInstance();
  /// <summary>
  /// The singular form returns one pointer and the plural form another, both for the same kind of
  /// path string; the path is copied to native memory for the call only.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_GetOpenDeviceAtPath___")]
  public static extern IntPtr CameraManager_GetOpenDeviceAtPath(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_GetOpenDevicesAtPath___")]
  public static extern IntPtr CameraManager_GetOpenDevicesAtPath(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_Initialize___")]
  public static extern int CameraManager_Initialize();
  /// <summary>
  /// Answers with a one-byte bool for a path string, passing the manager as the first HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_IsAnyOpenDeviceBusyAtPath___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CameraManager_IsAnyOpenDeviceBusyAtPath(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes keep two native overloads of OpenDevice apart, each with
  /// its own EntryPoint; the first takes one more HandleRef than the second.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_OpenDevice__SWIG_0___")]
  public static extern int CameraManager_OpenDevice__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CameraManager_OpenDevice__SWIG_1___")]
  public static extern int CameraManager_OpenDevice__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// Takes a handle and returns a one-byte bool, with no int status.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CanPerformFirmwareUpdate___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CanPerformFirmwareUpdate(HandleRef jarg1);
  /// <summary>
  /// Capture_GetBusConnectionInfo and Capture_GetCurrentDeviceInfo each take a device HandleRef and
  /// a second HandleRef, and return an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Capture_GetBusConnectionInfo___")]
  public static extern int Capture_GetBusConnectionInfo(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Capture_GetCurrentDeviceInfo___")]
  public static extern int Capture_GetCurrentDeviceInfo(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Same signature as AreUSBDevicesRelated at the start of the imports, bound to a different entry
  /// point; both pass their two strings under the default CharSet.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_AreUSBDevicesRelated___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_AreUSBDevicesRelated(string jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_Close___")]
  public static extern void CaptureDevice_Close(HandleRef jarg1);
  /// <summary>
  /// Most CaptureDevice_ settings come as a current-value getter and a Default getter with
  /// identical signatures, each writing into a ref of the same enum or primitive type, plus a
  /// setter taking the value as int, bool or long.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetAudioInputSelection___")]
  public static extern int CaptureDevice_GetAudioInputSelection(HandleRef jarg1, ref EGAVDS_AUDIO_INPUT jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetAudioInputSelectionDefault___")]
  public static extern int CaptureDevice_GetAudioInputSelectionDefault(HandleRef jarg1, ref EGAVDS_AUDIO_INPUT jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetBusConnectionInfo___")]
  public static extern int CaptureDevice_GetBusConnectionInfo(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Fills a native record through the second HandleRef and returns an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetChargingPower___")]
  public static extern int CaptureDevice_GetChargingPower(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// GetCustomEDID picks one entry by int and fills a record through the last HandleRef;
  /// GetCustomEDIDList and GetDefaultEDID take a single output HandleRef instead.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetCustomEDID___")]
  public static extern int CaptureDevice_GetCustomEDID(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetCustomEDIDList___")]
  public static extern int CaptureDevice_GetCustomEDIDList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetDefaultEDID___")]
  public static extern int CaptureDevice_GetDefaultEDID(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// GetDeviceID returns a string copied per call; GetDeviceInfo, just below, takes a path string
  /// and no device handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetDeviceID___")]
  public static extern string CaptureDevice_GetDeviceID(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetDeviceInfo___")]
  public static extern int CaptureDevice_GetDeviceInfo(string jarg1, HandleRef jarg2);
  /// <summary>
  /// Returns a bare IntPtr, where CameraDevice_GetDeviceType and ICameraDevice_GetDeviceType return
  /// int; the result here is an address, not the type value itself.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetDeviceType___")]
  public static extern IntPtr CaptureDevice_GetDeviceType(HandleRef jarg1);
  /// <summary>
  /// Fills a native record through the second HandleRef; the EGAVDS_EDID imports read its fields.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetEDID___")]
  public static extern int CaptureDevice_GetEDID(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// EGAVDS_EDID_MODE is written through ref for both the current and the default mode;
  /// CaptureDevice_SetEDIDMode takes the mode back as an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetEDIDMode___")]
  public static extern int CaptureDevice_GetEDIDMode(HandleRef jarg1, ref EGAVDS_EDID_MODE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetEDIDModeDefault___")]
  public static extern int CaptureDevice_GetEDIDModeDefault(HandleRef jarg1, ref EGAVDS_EDID_MODE jarg2);
  /// <summary>
  /// Returns a bare IntPtr; the EGAVDSFirmwareUpdateState imports read Status, ProgressPercent and
  /// WaitForDeviceToReappear through a HandleRef to such a record.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetFirmwareUpdateState___")]
  public static extern IntPtr CaptureDevice_GetFirmwareUpdateState(HandleRef jarg1);
  /// <summary>
  /// Current and default values of the same flag, each written as one byte through a U1 ref bool;
  /// CaptureDevice_SetForceUSBSpeed10G sends it back as one byte too.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetForceUSBSpeed10G___")]
  public static extern int CaptureDevice_GetForceUSBSpeed10G(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetForceUSBSpeed10GDefault___")]
  public static extern int CaptureDevice_GetForceUSBSpeed10GDefault(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// HDR tonemapping follows the same three-call pattern as ForceUSBSpeed10G: current, default and
  /// setter, all one-byte bools.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetHDRTonemappingEnabled___")]
  public static extern int CaptureDevice_GetHDRTonemappingEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetHDRTonemappingEnabledDefault___")]
  public static extern int CaptureDevice_GetHDRTonemappingEnabledDefault(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// Has no Default form and no CaptureDevice_ setter among these imports, unlike the neighbouring
  /// settings.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetInputColorSpace___")]
  public static extern int CaptureDevice_GetInputColorSpace(HandleRef jarg1, ref EGAVDS_INPUT_COLOR_SPACE jarg2);
  /// <summary>
  /// Line-in gain uses long, 64 bits in C#, for all four reads (current, default, max, min) and for
  /// CaptureDevice_SetLineInAudioGain, so a value read from Min or Max can be passed to the setter
  /// without a cast.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetLineInAudioGain___")]
  public static extern int CaptureDevice_GetLineInAudioGain(HandleRef jarg1, ref long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetLineInAudioGainDefault___")]
  public static extern int CaptureDevice_GetLineInAudioGainDefault(HandleRef jarg1, ref long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetLineInAudioGainMax___")]
  public static extern int CaptureDevice_GetLineInAudioGainMax(HandleRef jarg1, ref long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetLineInAudioGainMin___")]
  public static extern int CaptureDevice_GetLineInAudioGainMin(HandleRef jarg1, ref long jarg2);
  /// <summary>
  /// Fills a native record through the second HandleRef, the same shape as GetEDID.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPassThroughMonitorEDID___")]
  public static extern int CaptureDevice_GetPassThroughMonitorEDID(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Brightness, contrast, hue and saturation each have current, Default, Max and Min reads into a
  /// ref int and a setter taking an int; GetPictureSettingsMax and GetPictureSettingsMin name no
  /// setting. The imports do no range checks, so a setter given a value outside Min..Max passes it
  /// to native code unchanged.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsBrightness___")]
  public static extern int CaptureDevice_GetPictureSettingsBrightness(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsBrightnessDefault___")]
  public static extern int CaptureDevice_GetPictureSettingsBrightnessDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsBrightnessMax___")]
  public static extern int CaptureDevice_GetPictureSettingsBrightnessMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsBrightnessMin___")]
  public static extern int CaptureDevice_GetPictureSettingsBrightnessMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsContrast___")]
  public static extern int CaptureDevice_GetPictureSettingsContrast(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsContrastDefault___")]
  public static extern int CaptureDevice_GetPictureSettingsContrastDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsContrastMax___")]
  public static extern int CaptureDevice_GetPictureSettingsContrastMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsContrastMin___")]
  public static extern int CaptureDevice_GetPictureSettingsContrastMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsHue___")]
  public static extern int CaptureDevice_GetPictureSettingsHue(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsHueDefault___")]
  public static extern int CaptureDevice_GetPictureSettingsHueDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsHueMax___")]
  public static extern int CaptureDevice_GetPictureSettingsHueMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsHueMin___")]
  public static extern int CaptureDevice_GetPictureSettingsHueMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsMax___")]
  public static extern int CaptureDevice_GetPictureSettingsMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsMin___")]
  public static extern int CaptureDevice_GetPictureSettingsMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsSaturation___")]
  public static extern int CaptureDevice_GetPictureSettingsSaturation(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsSaturationDefault___")]
  public static extern int CaptureDevice_GetPictureSettingsSaturationDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsSaturationMax___")]
  public static extern int CaptureDevice_GetPictureSettingsSaturationMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPictureSettingsSaturationMin___")]
  public static extern int CaptureDevice_GetPictureSettingsSaturationMin(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// Fills a native record through the second HandleRef; the EGAVDS_PREFERRED_COLOR_SPACES
  /// numColorSpaces and colorSpaces imports read it back.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetPreferredColorSpaces___")]
  public static extern int CaptureDevice_GetPreferredColorSpaces(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// The plain and FromDevice forms share a signature and bind to separate entry points; the same
  /// split appears for IsPassThroughMonitorConnected and IsVideoHDR below.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetSignalStatus___")]
  public static extern int CaptureDevice_GetSignalStatus(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetSignalStatusFromDevice___")]
  public static extern int CaptureDevice_GetSignalStatusFromDevice(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// SPD info comes back in a native record whose description, manufacturer, type and typeString
  /// are read through the EGAVDS_SPD_INFO imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetSPDInfo___")]
  public static extern int CaptureDevice_GetSPDInfo(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// ulong keeps all 64 bits unsigned, so 2 to the 63rd reads back as 9223372036854775808 rather
  /// than as a negative number; EGAVDS_DEVICE_ID.stableId uses the same type.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetStableId___")]
  public static extern ulong CaptureDevice_GetStableId(HandleRef jarg1);
  /// <summary>
  /// Pipe mode, and colour range after it, use the same current and Default pair through a ref
  /// enum, with setters taking int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetUSBPipeMode___")]
  public static extern int CaptureDevice_GetUSBPipeMode(HandleRef jarg1, ref EGAVDS_USB_PIPE_MODE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetUSBPipeModeDefault___")]
  public static extern int CaptureDevice_GetUSBPipeModeDefault(HandleRef jarg1, ref EGAVDS_USB_PIPE_MODE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetVideoColorRange___")]
  public static extern int CaptureDevice_GetVideoColorRange(HandleRef jarg1, ref EGAVDS_COLOR_RANGE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetVideoColorRangeDefault___")]
  public static extern int CaptureDevice_GetVideoColorRangeDefault(HandleRef jarg1, ref EGAVDS_COLOR_RANGE jarg2);
  /// <summary>
  /// Scaler state is a one-byte bool in the current, Default and setter calls alike.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetVideoScalerEnabled___")]
  public static extern int CaptureDevice_GetVideoScalerEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetVideoScalerEnabledDefault___")]
  public static extern int CaptureDevice_GetVideoScalerEnabledDefault(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// Returns success as a one-byte bool and fills two ref ints; it takes a path string and no
  /// device handle, and CaptureManager_GetVidPid has the same signature.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetVidPid___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_GetVidPid(string jarg1, ref int jarg2, ref int jarg3);
  /// <summary>
  /// Writes an int through ref; SupportsVRRFramerate is its query by name.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_GetVRRFramerate___")]
  public static extern int CaptureDevice_GetVRRFramerate(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// IsDeviceAtPathSupported takes a path, IsDeviceSupported three ints and a one-byte bool;
  /// neither takes a device handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsDeviceAtPathSupported___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_IsDeviceAtPathSupported(string jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsDeviceSupported___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_IsDeviceSupported(int jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsOpen___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_IsOpen(HandleRef jarg1);
  /// <summary>
  /// Returns an int and writes the flag through a one-byte ref bool; the FromDevice form has the
  /// identical signature.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsPassThroughMonitorConnected___")]
  public static extern int CaptureDevice_IsPassThroughMonitorConnected(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsPassThroughMonitorConnectedFromDevice___")]
  public static extern int CaptureDevice_IsPassThroughMonitorConnectedFromDevice(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// Takes a device handle and returns a one-byte bool directly, with no int status.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsUSBSpeed10GSupportedOnPlatform___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_IsUSBSpeed10GSupportedOnPlatform(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsVideoHDR___")]
  public static extern int CaptureDevice_IsVideoHDR(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_IsVideoHDRFromDevice___")]
  public static extern int CaptureDevice_IsVideoHDRFromDevice(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// __SWIG_0 adds a trailing one-byte bool to the handle, path and HandleRef that __SWIG_1 takes;
  /// the two are separate entry points for one overloaded native method.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_Open__SWIG_0___")]
  public static extern int CaptureDevice_Open__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_Open__SWIG_1___")]
  public static extern int CaptureDevice_Open__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetAudioInputSelection___")]
  public static extern int CaptureDevice_SetAudioInputSelection(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The EDID to apply is passed as a string, copied to native memory for the call only.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetEDID___")]
  public static extern int CaptureDevice_SetEDID(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetEDIDMode___")]
  public static extern int CaptureDevice_SetEDIDMode(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetForceUSBSpeed10G___")]
  public static extern int CaptureDevice_SetForceUSBSpeed10G(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetHDRTonemappingEnabled___")]
  public static extern int CaptureDevice_SetHDRTonemappingEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Takes a long, the same type the line-in gain getters write, so no conversion is needed between
  /// reading a limit and setting a value.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetLineInAudioGain___")]
  public static extern int CaptureDevice_SetLineInAudioGain(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetPictureSettingsBrightness___")]
  public static extern int CaptureDevice_SetPictureSettingsBrightness(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetPictureSettingsContrast___")]
  public static extern int CaptureDevice_SetPictureSettingsContrast(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetPictureSettingsHue___")]
  public static extern int CaptureDevice_SetPictureSettingsHue(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetPictureSettingsSaturation___")]
  public static extern int CaptureDevice_SetPictureSettingsSaturation(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Recording LED state goes in as one byte; SupportsRecordingLED is its query by name.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetRecordingLED___")]
  public static extern int CaptureDevice_SetRecordingLED(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetUSBPipeMode___")]
  public static extern int CaptureDevice_SetUSBPipeMode(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetVideoColorRange___")]
  public static extern int CaptureDevice_SetVideoColorRange(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SetVideoScalerEnabled___")]
  public static extern int CaptureDevice_SetVideoScalerEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// The Supports queries return one-byte bools straight from native code; nothing in these imports
  /// stops a caller from using a setter whose Supports query returned false.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsAudioInputSelection___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsAudioInputSelection(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsChargingIndicator___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsChargingIndicator(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsEDIDFunctions___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsEDIDFunctions(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsEDIDMode___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsEDIDMode(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsForceUSBSpeed10GSetting___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsForceUSBSpeed10GSetting(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsHDRTonemapping___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsHDRTonemapping(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsInputColorSpace___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsInputColorSpace(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsLineInAudioGainControl___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsLineInAudioGainControl(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsPassThroughMonitorEDIDFunctions___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsPassThroughMonitorEDIDFunctions(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsPictureSettings___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsPictureSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsRecordingLED___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsRecordingLED(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsSPDInfo___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsSPDInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsUSBPipeModeSwitching___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsUSBPipeModeSwitching(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsVideoColorRange___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsVideoColorRange(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsVideoScaler___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsVideoScaler(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureDevice_SupportsVRRFramerate___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureDevice_SupportsVRRFramerate(HandleRef jarg1);
  /// <summary>
  /// CaptureManager_ calls that act on the manager take its HandleRef first; GetDeviceInfo,
  /// GetVidPid, IsDeviceAtPathSupported, IsDeviceSupported and GetInstance take no manager handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_CloseDevice___")]
  public static extern void CaptureManager_CloseDevice(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Returns a bare IntPtr, given the manager and a second HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_GetCaptureDevice___")]
  public static extern IntPtr CaptureManager_GetCaptureDevice(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Same signature as CaptureDevice_GetDeviceInfo, a path string and an output HandleRef, bound to
  /// its own entry point.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_GetDeviceInfo___")]
  public static extern int CaptureManager_GetDeviceInfo(string jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_GetInstance___")]
  public static extern IntPtr CaptureManager_GetInstance();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_GetVidPid___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureManager_GetVidPid(string jarg1, ref int jarg2, ref int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_IsDeviceAtPathSupported___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureManager_IsDeviceAtPathSupported(string jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_IsDeviceSupported___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureManager_IsDeviceSupported(int jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4);
  /// <summary>
  /// Takes the manager and a device handle and answers with a one-byte bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_IsValidDevice___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool CaptureManager_IsValidDevice(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// OpenDeviceEx takes one more HandleRef than OpenDevice; both pass the path as a temporary
  /// string copy and return an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_OpenDevice___")]
  public static extern int CaptureManager_OpenDevice(HandleRef jarg1, string jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_OpenDeviceEx___")]
  public static extern int CaptureManager_OpenDeviceEx(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CaptureManager_Shutdown___")]
  public static extern void CaptureManager_Shutdown(HandleRef jarg1);
  /// <summary>
  /// A free-standing CloseDevice with one HandleRef and no result, separate from the manager forms
  /// above.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_CloseDevice___")]
  public static extern void CloseDevice(HandleRef jarg1);
  /// <summary>
  /// Each delete_ frees one native object. The shown proxies call theirs from Dispose only while
  /// swigCMemOwn is true, clearing the flag first and then zeroing the pointer, so one proxy never
  /// deletes the same object twice; two proxies that both owned one pointer would.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_BoolVector___")]
  public static extern void delete_BoolVector(HandleRef jarg1);
  /// <summary>
  /// delete_CAMERA_BINNING_MODE_SETTINGS, delete_CAMERA_DEVICE_HANDLE, delete_CAMERA_DEVICE_ID and
  /// delete_CAMERA_DEVICE_INFO are the ones the shown struct proxies call; each pairs with a new_
  /// import further down.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_BINNING_MODE_SETTINGS___")]
  public static extern void delete_CAMERA_BINNING_MODE_SETTINGS(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_DEVICE_HANDLE___")]
  public static extern void delete_CAMERA_DEVICE_HANDLE(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_DEVICE_ID___")]
  public static extern void delete_CAMERA_DEVICE_ID(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_DEVICE_INFO___")]
  public static extern void delete_CAMERA_DEVICE_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_FEATURES___")]
  public static extern void delete_CAMERA_FEATURES(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_FRAME_PRESET___")]
  public static extern void delete_CAMERA_FRAME_PRESET(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_LED_SETTINGS___")]
  public static extern void delete_CAMERA_LED_SETTINGS(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_OPEN_PARAMS___")]
  public static extern void delete_CAMERA_OPEN_PARAMS(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_STATE___")]
  public static extern void delete_CAMERA_STATE(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_UI_PROPERTY___")]
  public static extern void delete_CAMERA_UI_PROPERTY(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_UVC_PROPERTY___")]
  public static extern void delete_CAMERA_UVC_PROPERTY(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_UVC_PROPERTY_FLAGS___")]
  public static extern void delete_CAMERA_UVC_PROPERTY_FLAGS(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CAMERA_UVC_PROPERTY_META___")]
  public static extern void delete_CAMERA_UVC_PROPERTY_META(HandleRef jarg1);
  /// <summary>
  /// This class has no new_ for CameraDevice, CameraDeviceInfoVector, EGAVDS_EVENT,
  /// EgavdsGroupedFirmwareUpdateItemVector, ICameraDevice, IntVector, Prompter,
  /// PrompterDeviceInfoVector, PrompterManager, StringVector or BoolVector, so objects of those
  /// types reach managed code only as pointers returned by other imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CameraDevice___")]
  public static extern void delete_CameraDevice(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CameraDeviceInfoVector___")]
  public static extern void delete_CameraDeviceInfoVector(HandleRef jarg1);
  /// <summary>
  /// delete_CameraManager pairs with new_CameraManager; a pointer from CameraManager_GetInstance
  /// comes from a different source, and whether it may be deleted is not expressed by these
  /// imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CameraManager___")]
  public static extern void delete_CameraManager(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_CaptureDevice___")]
  public static extern void delete_CaptureDevice(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_BUS_CONNECTION_INFO___")]
  public static extern void delete_EGAVDS_BUS_CONNECTION_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_CAMERA_PROPERTY_EVENT_DATA___")]
  public static extern void delete_EGAVDS_CAMERA_PROPERTY_EVENT_DATA(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA___")]
  public static extern void delete_EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_DEVICE_EVENT_DATA___")]
  public static extern void delete_EGAVDS_DEVICE_EVENT_DATA(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_DEVICE_HANDLE___")]
  public static extern void delete_EGAVDS_DEVICE_HANDLE(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_DEVICE_ID___")]
  public static extern void delete_EGAVDS_DEVICE_ID(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_DEVICE_INFO___")]
  public static extern void delete_EGAVDS_DEVICE_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_DEVICE_LIST_HANDLE___")]
  public static extern void delete_EGAVDS_DEVICE_LIST_HANDLE(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_DEVICE_TYPE_INFO___")]
  public static extern void delete_EGAVDS_DEVICE_TYPE_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_EDID___")]
  public static extern void delete_EGAVDS_EDID(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_ERROR_EVENT_DATA___")]
  public static extern void delete_EGAVDS_ERROR_EVENT_DATA(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_EVENT___")]
  public static extern void delete_EGAVDS_EVENT(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_EVENT_DATA___")]
  public static extern void delete_EGAVDS_EVENT_DATA(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_INITIALIZE_PARAMS___")]
  public static extern void delete_EGAVDS_INITIALIZE_PARAMS(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_LOGICAL_CHILD_INFO___")]
  public static extern void delete_EGAVDS_LOGICAL_CHILD_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_LOGICAL_DEVICE_INFO___")]
  public static extern void delete_EGAVDS_LOGICAL_DEVICE_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_LOGICAL_PARENT_INFO___")]
  public static extern void delete_EGAVDS_LOGICAL_PARENT_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_OPEN_PARAMS___")]
  public static extern void delete_EGAVDS_OPEN_PARAMS(HandleRef jarg1);
  /// <summary>
  /// The colour-space array has its own delete_, paired with
  /// new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY, which takes a uint element count.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY___")]
  public static extern void delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_PREFERRED_COLOR_SPACES___")]
  public static extern void delete_EGAVDS_PREFERRED_COLOR_SPACES(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_SIGNAL_STATUS___")]
  public static extern void delete_EGAVDS_SIGNAL_STATUS(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDS_SPD_INFO___")]
  public static extern void delete_EGAVDS_SPD_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EgavdsEdidVector___")]
  public static extern void delete_EgavdsEdidVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDSFirmwareInfo___")]
  public static extern void delete_EGAVDSFirmwareInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDSFirmwareUpdateState___")]
  public static extern void delete_EGAVDSFirmwareUpdateState(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDSFirmwareVersionString___")]
  public static extern void delete_EGAVDSFirmwareVersionString(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EGAVDSGroupedFirmwareUpdateItem___")]
  public static extern void delete_EGAVDSGroupedFirmwareUpdateItem(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_EgavdsGroupedFirmwareUpdateItemVector___")]
  public static extern void delete_EgavdsGroupedFirmwareUpdateItemVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_FIRMWARE_UPDATE_HANDLE___")]
  public static extern void delete_FIRMWARE_UPDATE_HANDLE(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_ICameraDevice___")]
  public static extern void delete_ICameraDevice(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_IntVector___")]
  public static extern void delete_IntVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_Prompter___")]
  public static extern void delete_Prompter(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_PROMPTER_DEVICE_HANDLE___")]
  public static extern void delete_PROMPTER_DEVICE_HANDLE(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_PROMPTER_DEVICE_ID___")]
  public static extern void delete_PROMPTER_DEVICE_ID(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_PROMPTER_DEVICE_INFO___")]
  public static extern void delete_PROMPTER_DEVICE_INFO(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_PROMPTER_RECT___")]
  public static extern void delete_PROMPTER_RECT(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_PrompterDeviceInfoVector___")]
  public static extern void delete_PrompterDeviceInfoVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_PrompterManager___")]
  public static extern void delete_PrompterManager(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_delete_StringVector___")]
  public static extern void delete_StringVector(HandleRef jarg1);
  /// <summary>
  /// These six free functions mirror methods of the Manager imports below, which take the manager's
  /// HandleRef; only the Manager StartWatchdog returns a bool, while the free StartWatchdog returns
  /// nothing.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLink_GetVersion___")]
  public static extern string DisplayLink_GetVersion();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLink_IsInstalled___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DisplayLink_IsInstalled();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLink_IsInstalledVersionSupported___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DisplayLink_IsInstalledVersionSupported();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLink_IsRunning___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DisplayLink_IsRunning();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLink_StartWatchdog___")]
  public static extern void DisplayLink_StartWatchdog([MarshalAs(UnmanagedType.U1)] bool jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLink_StopWatchdog___")]
  public static extern void DisplayLink_StopWatchdog();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLinkManager_GetDisplayLinkVersion___")]
  public static extern string DisplayLinkManager_GetDisplayLinkVersion(HandleRef jarg1);
  /// <summary>
  /// GetInstance returns a bare IntPtr for the manager, and this class has no delete_ import for
  /// that manager type.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLinkManager_GetInstance___")]
  public static extern IntPtr DisplayLinkManager_GetInstance();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLinkManager_IsDisplayLinkInstalled___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DisplayLinkManager_IsDisplayLinkInstalled(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLinkManager_IsDisplayLinkRunning___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DisplayLinkManager_IsDisplayLinkRunning(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLinkManager_IsInstalledDisplayLinkVersionSupported___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DisplayLinkManager_IsInstalledDisplayLinkVersionSupported(HandleRef jarg1);
  /// <summary>
  /// Returns a one-byte bool and takes the same one-byte bool as the free StartWatchdog;
  /// StopWatchdog takes only the manager.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLinkManager_StartWatchdog___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DisplayLinkManager_StartWatchdog(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_DisplayLinkManager_StopWatchdog___")]
  public static extern void DisplayLinkManager_StopWatchdog(HandleRef jarg1);
  /// <summary>
  /// A no-argument bool getter; like the other constant getters it crosses into native code on each
  /// read.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAV_SUPPORT_PROMPTER_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAV_SUPPORT_PROMPTER_get();
  /// <summary>
  /// API_VERSION and its MAJOR and MINOR parts return int, while EGAVDS_GetApiVersion returns uint;
  /// comparing the two in C# needs a cast on one side.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_API_VERSION_get___")]
  public static extern int EGAVDS_API_VERSION_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_API_VERSION_MAJOR_get___")]
  public static extern int EGAVDS_API_VERSION_MAJOR_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_API_VERSION_MINOR_get___")]
  public static extern int EGAVDS_API_VERSION_MINOR_get();
  /// <summary>
  /// EGAVDS_BUS_CONNECTION_INFO holds three speed names as strings, osProblemCode as a uint, and
  /// status and statusLevel as ints that the name functions below turn into text.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_connectedSpeedName_get___")]
  public static extern string EGAVDS_BUS_CONNECTION_INFO_connectedSpeedName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_connectedSpeedName_set___")]
  public static extern void EGAVDS_BUS_CONNECTION_INFO_connectedSpeedName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_osProblemCode_get___")]
  public static extern uint EGAVDS_BUS_CONNECTION_INFO_osProblemCode_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_osProblemCode_set___")]
  public static extern void EGAVDS_BUS_CONNECTION_INFO_osProblemCode_set(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_recommendedSpeedName_get___")]
  public static extern string EGAVDS_BUS_CONNECTION_INFO_recommendedSpeedName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_recommendedSpeedName_set___")]
  public static extern void EGAVDS_BUS_CONNECTION_INFO_recommendedSpeedName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_requiredSpeedName_get___")]
  public static extern string EGAVDS_BUS_CONNECTION_INFO_requiredSpeedName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_requiredSpeedName_set___")]
  public static extern void EGAVDS_BUS_CONNECTION_INFO_requiredSpeedName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_status_get___")]
  public static extern int EGAVDS_BUS_CONNECTION_INFO_status_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_status_set___")]
  public static extern void EGAVDS_BUS_CONNECTION_INFO_status_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_statusLevel_get___")]
  public static extern int EGAVDS_BUS_CONNECTION_INFO_statusLevel_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BUS_CONNECTION_INFO_statusLevel_set___")]
  public static extern void EGAVDS_BUS_CONNECTION_INFO_statusLevel_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// BusConnectionStatusLevelName, BusConnectionStatusName and BusTypeName each take an int and
  /// return a new string, so a status field read above can be passed straight in.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BusConnectionStatusLevelName___")]
  public static extern string EGAVDS_BusConnectionStatusLevelName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BusConnectionStatusName___")]
  public static extern string EGAVDS_BusConnectionStatusName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_BusTypeName___")]
  public static extern string EGAVDS_BusTypeName(int jarg1);
  /// <summary>
  /// The camera property event carries only an int propertyId among these imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_CAMERA_PROPERTY_EVENT_DATA_propertyId_get___")]
  public static extern int EGAVDS_CAMERA_PROPERTY_EVENT_DATA_propertyId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_CAMERA_PROPERTY_EVENT_DATA_propertyId_set___")]
  public static extern void EGAVDS_CAMERA_PROPERTY_EVENT_DATA_propertyId_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// CloseLogicalDevice takes the device handle, while Deinitialize takes nothing and returns
  /// nothing; EGAVDS_Initialize and EGAVDS_InitializeWithJSONFile are its counterparts by name.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_CloseLogicalDevice___")]
  public static extern void EGAVDS_CloseLogicalDevice(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_Deinitialize___")]
  public static extern void EGAVDS_Deinitialize();
  /// <summary>
  /// identityKey is a string here and in EGAVDS_DEVICE_INFO and EGAVDS_LOGICAL_DEVICE_INFO.
  /// EGAVDS_IDENTITY_KEY_SIZE_get returns an int with no handle, and the setters pass the whole
  /// managed string with no length of their own.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_EVENT_DATA_identityKey_get___")]
  public static extern string EGAVDS_DEVICE_EVENT_DATA_identityKey_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_EVENT_DATA_identityKey_set___")]
  public static extern void EGAVDS_DEVICE_EVENT_DATA_identityKey_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The handle records share one shape: handle read as IntPtr and written through a HandleRef,
  /// plus an int tag; EGAVDS_DEVICE_LIST_HANDLE and PROMPTER_DEVICE_HANDLE repeat it.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_HANDLE_handle_get___")]
  public static extern IntPtr EGAVDS_DEVICE_HANDLE_handle_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_HANDLE_handle_set___")]
  public static extern void EGAVDS_DEVICE_HANDLE_handle_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_HANDLE_tag_get___")]
  public static extern int EGAVDS_DEVICE_HANDLE_tag_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_HANDLE_tag_set___")]
  public static extern void EGAVDS_DEVICE_HANDLE_tag_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// stableId is a 64-bit unsigned value, the same type CaptureDevice_GetStableId returns.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_ID_stableId_get___")]
  public static extern ulong EGAVDS_DEVICE_ID_stableId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_ID_stableId_set___")]
  public static extern void EGAVDS_DEVICE_ID_stableId_set(HandleRef jarg1, ulong jarg2);
  /// <summary>
  /// EGAVDS_DEVICE_INFO spells its ids productID and vendorID and stores them as ushort; busType,
  /// category and deviceType are ints, locationID is a uint, and the rest are strings.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_busType_get___")]
  public static extern int EGAVDS_DEVICE_INFO_busType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_busType_set___")]
  public static extern void EGAVDS_DEVICE_INFO_busType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_category_get___")]
  public static extern int EGAVDS_DEVICE_INFO_category_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_category_set___")]
  public static extern void EGAVDS_DEVICE_INFO_category_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_deviceName_get___")]
  public static extern string EGAVDS_DEVICE_INFO_deviceName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_deviceName_set___")]
  public static extern void EGAVDS_DEVICE_INFO_deviceName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_devicePath_get___")]
  public static extern string EGAVDS_DEVICE_INFO_devicePath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_devicePath_set___")]
  public static extern void EGAVDS_DEVICE_INFO_devicePath_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_deviceType_get___")]
  public static extern int EGAVDS_DEVICE_INFO_deviceType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_deviceType_set___")]
  public static extern void EGAVDS_DEVICE_INFO_deviceType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_identityKey_get___")]
  public static extern string EGAVDS_DEVICE_INFO_identityKey_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_identityKey_set___")]
  public static extern void EGAVDS_DEVICE_INFO_identityKey_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// lastConnectedSource is a string field; lastConnectedSourceUnknownDevice_get returns a string
  /// with no handle argument.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_lastConnectedSource_get___")]
  public static extern string EGAVDS_DEVICE_INFO_lastConnectedSource_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_lastConnectedSource_set___")]
  public static extern void EGAVDS_DEVICE_INFO_lastConnectedSource_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_locationID_get___")]
  public static extern uint EGAVDS_DEVICE_INFO_locationID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_locationID_set___")]
  public static extern void EGAVDS_DEVICE_INFO_locationID_set(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_modelName_get___")]
  public static extern string EGAVDS_DEVICE_INFO_modelName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_modelName_set___")]
  public static extern void EGAVDS_DEVICE_INFO_modelName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_pciDriverVersion_get___")]
  public static extern string EGAVDS_DEVICE_INFO_pciDriverVersion_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_pciDriverVersion_set___")]
  public static extern void EGAVDS_DEVICE_INFO_pciDriverVersion_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_productID_get___")]
  public static extern ushort EGAVDS_DEVICE_INFO_productID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_productID_set___")]
  public static extern void EGAVDS_DEVICE_INFO_productID_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_productName_get___")]
  public static extern string EGAVDS_DEVICE_INFO_productName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_productName_set___")]
  public static extern void EGAVDS_DEVICE_INFO_productName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_serialNumber_get___")]
  public static extern string EGAVDS_DEVICE_INFO_serialNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_serialNumber_set___")]
  public static extern void EGAVDS_DEVICE_INFO_serialNumber_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_vendorID_get___")]
  public static extern ushort EGAVDS_DEVICE_INFO_vendorID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_INFO_vendorID_set___")]
  public static extern void EGAVDS_DEVICE_INFO_vendorID_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_LIST_HANDLE_handle_get___")]
  public static extern IntPtr EGAVDS_DEVICE_LIST_HANDLE_handle_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_LIST_HANDLE_handle_set___")]
  public static extern void EGAVDS_DEVICE_LIST_HANDLE_handle_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_LIST_HANDLE_tag_get___")]
  public static extern int EGAVDS_DEVICE_LIST_HANDLE_tag_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_LIST_HANDLE_tag_set___")]
  public static extern void EGAVDS_DEVICE_LIST_HANDLE_tag_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// EGAVDS_DEVICE_TYPE_INFO has only an int category and a productName string here;
  /// EGAVDS_GetDeviceTypeInfo fills one from an int argument, and EGAVDS_DeviceCategoryName turns a
  /// category int into text.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_TYPE_INFO_category_get___")]
  public static extern int EGAVDS_DEVICE_TYPE_INFO_category_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_TYPE_INFO_category_set___")]
  public static extern void EGAVDS_DEVICE_TYPE_INFO_category_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_TYPE_INFO_productName_get___")]
  public static extern string EGAVDS_DEVICE_TYPE_INFO_productName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DEVICE_TYPE_INFO_productName_set___")]
  public static extern void EGAVDS_DEVICE_TYPE_INFO_productName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_DeviceCategoryName___")]
  public static extern string EGAVDS_DeviceCategoryName(int jarg1);
  /// <summary>
  /// EGAVDS_EDID mixes strings (name, description, filePath, downloadUrl, sha256), ints (edidType,
  /// minimumFirmwareType), one-byte bools and a long minimumFirmwareVersionNumber.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_description_get___")]
  public static extern string EGAVDS_EDID_description_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_description_set___")]
  public static extern void EGAVDS_EDID_description_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_downloadUrl_get___")]
  public static extern string EGAVDS_EDID_downloadUrl_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_downloadUrl_set___")]
  public static extern void EGAVDS_EDID_downloadUrl_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_edidType_get___")]
  public static extern int EGAVDS_EDID_edidType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_edidType_set___")]
  public static extern void EGAVDS_EDID_edidType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_filePath_get___")]
  public static extern string EGAVDS_EDID_filePath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_filePath_set___")]
  public static extern void EGAVDS_EDID_filePath_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_hasMinimumFirmwareVersion_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_EDID_hasMinimumFirmwareVersion_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_hasMinimumFirmwareVersion_set___")]
  public static extern void EGAVDS_EDID_hasMinimumFirmwareVersion_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_isDownloadRequired_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_EDID_isDownloadRequired_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_isDownloadRequired_set___")]
  public static extern void EGAVDS_EDID_isDownloadRequired_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_minimumFirmwareType_get___")]
  public static extern int EGAVDS_EDID_minimumFirmwareType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_minimumFirmwareType_set___")]
  public static extern void EGAVDS_EDID_minimumFirmwareType_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// long, 64 bits, the same type as EGAVDSFirmwareInfo's FirmwareVersionNumber, so the two can be
  /// compared without a cast.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_minimumFirmwareVersionNumber_get___")]
  public static extern long EGAVDS_EDID_minimumFirmwareVersionNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_minimumFirmwareVersionNumber_set___")]
  public static extern void EGAVDS_EDID_minimumFirmwareVersionNumber_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_name_get___")]
  public static extern string EGAVDS_EDID_name_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_name_set___")]
  public static extern void EGAVDS_EDID_name_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_sha256_get___")]
  public static extern string EGAVDS_EDID_sha256_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EDID_sha256_set___")]
  public static extern void EGAVDS_EDID_sha256_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Fills the list handle passed first and writes an int through ref; GetDeviceInfoFromList,
  /// GetChildCountFromList and GetChildInfoFromList index into the same kind of handle by int, and
  /// EGAVDS_FreeDeviceList takes it back.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EnumerateDevices___")]
  public static extern int EGAVDS_EnumerateDevices(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// Error events carry an int code and a string message; the message getter builds a new managed
  /// string on each call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_ERROR_EVENT_DATA_errorCode_get___")]
  public static extern int EGAVDS_ERROR_EVENT_DATA_errorCode_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_ERROR_EVENT_DATA_errorCode_set___")]
  public static extern void EGAVDS_ERROR_EVENT_DATA_errorCode_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_ERROR_EVENT_DATA_errorMessage_get___")]
  public static extern string EGAVDS_ERROR_EVENT_DATA_errorMessage_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_ERROR_EVENT_DATA_errorMessage_set___")]
  public static extern void EGAVDS_ERROR_EVENT_DATA_errorMessage_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// EGAVDS_EVENT_DATA offers one getter and setter per value type, from bool through int32, int64,
  /// uint32, uint64, double and string, plus pointer-valued fields for nested records; EGAVDS_EVENT
  /// holds it behind data together with an int dataType.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_boolValue_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_EVENT_DATA_boolValue_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_boolValue_set___")]
  public static extern void EGAVDS_EVENT_DATA_boolValue_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Nested records such as cameraProperty, cameraUIProperty, device, error and prompterDeviceId
  /// read back as IntPtr addresses and are written through a HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_cameraProperty_get___")]
  public static extern IntPtr EGAVDS_EVENT_DATA_cameraProperty_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_cameraProperty_set___")]
  public static extern void EGAVDS_EVENT_DATA_cameraProperty_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_cameraUIProperty_get___")]
  public static extern IntPtr EGAVDS_EVENT_DATA_cameraUIProperty_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_cameraUIProperty_set___")]
  public static extern void EGAVDS_EVENT_DATA_cameraUIProperty_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_device_get___")]
  public static extern IntPtr EGAVDS_EVENT_DATA_device_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_device_set___")]
  public static extern void EGAVDS_EVENT_DATA_device_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_doubleValue_get___")]
  public static extern double EGAVDS_EVENT_DATA_doubleValue_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_doubleValue_set___")]
  public static extern void EGAVDS_EVENT_DATA_doubleValue_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_error_get___")]
  public static extern IntPtr EGAVDS_EVENT_DATA_error_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_error_set___")]
  public static extern void EGAVDS_EVENT_DATA_error_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// EGAVDS_EVENT_data_get returns a bare IntPtr, and EGAVDS_EVENT_data_set takes a HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_data_get___")]
  public static extern IntPtr EGAVDS_EVENT_data_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_int32Value_get___")]
  public static extern int EGAVDS_EVENT_DATA_int32Value_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_int32Value_set___")]
  public static extern void EGAVDS_EVENT_DATA_int32Value_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// int64Value crosses as long and uint64Value as ulong; a value above long.MaxValue keeps its
  /// sign only through the ulong field.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_int64Value_get___")]
  public static extern long EGAVDS_EVENT_DATA_int64Value_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_int64Value_set___")]
  public static extern void EGAVDS_EVENT_DATA_int64Value_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_prompterDeviceId_get___")]
  public static extern IntPtr EGAVDS_EVENT_DATA_prompterDeviceId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_prompterDeviceId_set___")]
  public static extern void EGAVDS_EVENT_DATA_prompterDeviceId_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_data_set___")]
  public static extern void EGAVDS_EVENT_data_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_stringValue_get___")]
  public static extern string EGAVDS_EVENT_DATA_stringValue_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_stringValue_set___")]
  public static extern void EGAVDS_EVENT_DATA_stringValue_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_uint32Value_get___")]
  public static extern uint EGAVDS_EVENT_DATA_uint32Value_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_uint32Value_set___")]
  public static extern void EGAVDS_EVENT_DATA_uint32Value_set(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_uint64Value_get___")]
  public static extern ulong EGAVDS_EVENT_DATA_uint64Value_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_DATA_uint64Value_set___")]
  public static extern void EGAVDS_EVENT_DATA_uint64Value_set(HandleRef jarg1, ulong jarg2);
  /// <summary>
  /// EGAVDS_EVENT keeps dataType, module and type as ints and deviceHandle as a pointer field;
  /// EGAVDS_GetEventTypeName turns a type int into text.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_dataType_get___")]
  public static extern int EGAVDS_EVENT_dataType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_dataType_set___")]
  public static extern void EGAVDS_EVENT_dataType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_deviceHandle_get___")]
  public static extern IntPtr EGAVDS_EVENT_deviceHandle_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_deviceHandle_set___")]
  public static extern void EGAVDS_EVENT_deviceHandle_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_module_get___")]
  public static extern int EGAVDS_EVENT_module_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_module_set___")]
  public static extern void EGAVDS_EVENT_module_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_type_get___")]
  public static extern int EGAVDS_EVENT_type_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_EVENT_type_set___")]
  public static extern void EGAVDS_EVENT_type_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Takes the list handle and returns nothing, the release step after EGAVDS_EnumerateDevices by
  /// name.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_FreeDeviceList___")]
  public static extern void EGAVDS_FreeDeviceList(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetApiVersion___")]
  public static extern uint EGAVDS_GetApiVersion();
  /// <summary>
  /// GetChildCount writes an int through ref; GetChildHandle takes an int index and fills a
  /// HandleRef, which EGAVDS_ReleaseChildHandle takes back.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetChildCount___")]
  public static extern int EGAVDS_GetChildCount(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetChildCountFromList___")]
  public static extern int EGAVDS_GetChildCountFromList(HandleRef jarg1, int jarg2, ref int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetChildHandle___")]
  public static extern int EGAVDS_GetChildHandle(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetChildInfoFromList___")]
  public static extern int EGAVDS_GetChildInfoFromList(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetDeviceInfoFromList___")]
  public static extern int EGAVDS_GetDeviceInfoFromList(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetDeviceTypeInfo___")]
  public static extern int EGAVDS_GetDeviceTypeInfo(int jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_GetEventTypeName___")]
  public static extern string EGAVDS_GetEventTypeName(int jarg1);
  /// <summary>
  /// Two no-argument int getters, each read fresh from native code on every call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_HEADERS_FOR_PUBLIC_SDK_get___")]
  public static extern int EGAVDS_HEADERS_FOR_PUBLIC_SDK_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_IDENTITY_KEY_SIZE_get___")]
  public static extern int EGAVDS_IDENTITY_KEY_SIZE_get();
  /// <summary>
  /// Takes one HandleRef, a record whose fields the EGAVDS_INITIALIZE_PARAMS imports below set;
  /// EGAVDS_InitializeWithJSONFile takes a path string and a uint instead.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_Initialize___")]
  public static extern int EGAVDS_Initialize(HandleRef jarg1);
  /// <summary>
  /// EGAVDS_INITIALIZE_PARAMS carries directory paths, file names and product and company names as
  /// strings; each setter passes a temporary copy, so the record holds only what the native setter
  /// stores.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The three Categories fields (autoInitializeDeviceCategories,
  /// deviceLifetimeManagementCategories, deviceMonitoringCategories) are ints, and
  /// EGAVDS_DeviceCategoryName takes an int as well.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_get___")]
  public static extern int EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_companyNameLong_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_companyNameLong_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_companyNameLong_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_companyNameLong_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_companyNameShort_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_companyNameShort_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_companyNameShort_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_companyNameShort_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_get___")]
  public static extern int EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_get___")]
  public static extern int EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// eventCallback and logCallback are pointer fields: read as IntPtr and set through a HandleRef.
  /// No delegate type is declared for them in this class, so a managed method cannot be assigned
  /// through these imports directly.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_eventCallback_get___")]
  public static extern IntPtr EGAVDS_INITIALIZE_PARAMS_eventCallback_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_eventCallback_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_eventCallback_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// expectManagedAssetManifest and isDebug are one-byte bools; EGAVDS_SetAssetManifest takes a
  /// string and returns an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_isDebug_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_INITIALIZE_PARAMS_isDebug_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_isDebug_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_isDebug_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_logCallback_get___")]
  public static extern IntPtr EGAVDS_INITIALIZE_PARAMS_logCallback_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_logCallback_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_logCallback_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_logFilename_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_logFilename_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_logFilename_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_logFilename_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_productClientName_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_productClientName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_productClientName_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_productClientName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_productNameLong_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_productNameLong_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_productNameLong_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_productNameLong_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_productNameShort_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_productNameShort_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_productNameShort_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_productNameShort_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_get___")]
  public static extern string EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_set___")]
  public static extern void EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Takes a path string and a uint and returns an int, with no params record.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_InitializeWithJSONFile___")]
  public static extern int EGAVDS_InitializeWithJSONFile(string jarg1, uint jarg2);
  /// <summary>
  /// Takes a plain int and answers with a one-byte bool, with no handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_IsCamLink___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_IsCamLink(int jarg1);
  /// <summary>
  /// LOGICAL_CHILD_INFO and LOGICAL_PARENT_INFO each expose a dev field read as IntPtr and written
  /// through a HandleRef; the parent also has an int childCount.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_CHILD_INFO_dev_get___")]
  public static extern IntPtr EGAVDS_LOGICAL_CHILD_INFO_dev_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_CHILD_INFO_dev_set___")]
  public static extern void EGAVDS_LOGICAL_CHILD_INFO_dev_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// EGAVDS_LOGICAL_DEVICE_INFO repeats part of EGAVDS_DEVICE_INFO with the same types: busType,
  /// category and deviceType as int, name, path, identityKey and serialNumber as string, productID
  /// and vendorID as ushort. It has no locationID, modelName, productName, pciDriverVersion or
  /// lastConnectedSource imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_busType_get___")]
  public static extern int EGAVDS_LOGICAL_DEVICE_INFO_busType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_busType_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_busType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_category_get___")]
  public static extern int EGAVDS_LOGICAL_DEVICE_INFO_category_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_category_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_category_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_deviceName_get___")]
  public static extern string EGAVDS_LOGICAL_DEVICE_INFO_deviceName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_deviceName_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_deviceName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_devicePath_get___")]
  public static extern string EGAVDS_LOGICAL_DEVICE_INFO_devicePath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_devicePath_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_devicePath_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_deviceType_get___")]
  public static extern int EGAVDS_LOGICAL_DEVICE_INFO_deviceType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_deviceType_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_deviceType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_identityKey_get___")]
  public static extern string EGAVDS_LOGICAL_DEVICE_INFO_identityKey_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_identityKey_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_identityKey_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_productID_get___")]
  public static extern ushort EGAVDS_LOGICAL_DEVICE_INFO_productID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_productID_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_productID_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_serialNumber_get___")]
  public static extern string EGAVDS_LOGICAL_DEVICE_INFO_serialNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_serialNumber_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_serialNumber_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_vendorID_get___")]
  public static extern ushort EGAVDS_LOGICAL_DEVICE_INFO_vendorID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_DEVICE_INFO_vendorID_set___")]
  public static extern void EGAVDS_LOGICAL_DEVICE_INFO_vendorID_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_PARENT_INFO_childCount_get___")]
  public static extern int EGAVDS_LOGICAL_PARENT_INFO_childCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_PARENT_INFO_childCount_set___")]
  public static extern void EGAVDS_LOGICAL_PARENT_INFO_childCount_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_PARENT_INFO_dev_get___")]
  public static extern IntPtr EGAVDS_LOGICAL_PARENT_INFO_dev_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_LOGICAL_PARENT_INFO_dev_set___")]
  public static extern void EGAVDS_LOGICAL_PARENT_INFO_dev_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Takes a long rate and returns an int speed; EGAVDS_USBSpeedName turns such an int into text,
  /// and EGAVDS_USBSpeedNameFromMbps goes straight from the long.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_MbpsToUSBSpeed___")]
  public static extern int EGAVDS_MbpsToUSBSpeed(long jarg1);
  /// <summary>
  /// EGAVDS_OPEN_PARAMS exposes one one-byte bool here; EGAVDS_OpenLogicalDeviceEx takes a third
  /// HandleRef that OpenLogicalDevice lacks.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_OPEN_PARAMS_enableBackgroundPolling_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_OPEN_PARAMS_enableBackgroundPolling_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_OPEN_PARAMS_enableBackgroundPolling_set___")]
  public static extern void EGAVDS_OPEN_PARAMS_enableBackgroundPolling_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_OpenLogicalDevice___")]
  public static extern int EGAVDS_OpenLogicalDevice(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_OpenLogicalDeviceEx___")]
  public static extern int EGAVDS_OpenLogicalDeviceEx(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// The index is a uint, so a negative int needs an explicit cast and (uint)-1 arrives as
  /// 4294967295; the import does no bounds check against the count passed to
  /// new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_getitem___")]
  public static extern int EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_getitem(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_setitem___")]
  public static extern void EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_setitem(HandleRef jarg1, uint jarg2, int jarg3);
  /// <summary>
  /// colorSpaces reads back as an IntPtr and numColorSpaces as a uint, the same type as the array's
  /// index.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_PREFERRED_COLOR_SPACES_colorSpaces_get___")]
  public static extern IntPtr EGAVDS_PREFERRED_COLOR_SPACES_colorSpaces_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_PREFERRED_COLOR_SPACES_colorSpaces_set___")]
  public static extern void EGAVDS_PREFERRED_COLOR_SPACES_colorSpaces_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_PREFERRED_COLOR_SPACES_numColorSpaces_get___")]
  public static extern uint EGAVDS_PREFERRED_COLOR_SPACES_numColorSpaces_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_PREFERRED_COLOR_SPACES_numColorSpaces_set___")]
  public static extern void EGAVDS_PREFERRED_COLOR_SPACES_numColorSpaces_set(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_ReleaseChildHandle___")]
  public static extern void EGAVDS_ReleaseChildHandle(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SetAssetManifest___")]
  public static extern int EGAVDS_SetAssetManifest(string jarg1);
  /// <summary>
  /// EGAVDS_SIGNAL_STATUS stores frameRate as a double, width and height as int, and hasSignal,
  /// isHDCPProtected and isInterlaced as one-byte bools.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_frameRate_get___")]
  public static extern double EGAVDS_SIGNAL_STATUS_frameRate_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_frameRate_set___")]
  public static extern void EGAVDS_SIGNAL_STATUS_frameRate_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_hasSignal_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_SIGNAL_STATUS_hasSignal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_hasSignal_set___")]
  public static extern void EGAVDS_SIGNAL_STATUS_hasSignal_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_height_get___")]
  public static extern int EGAVDS_SIGNAL_STATUS_height_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_height_set___")]
  public static extern void EGAVDS_SIGNAL_STATUS_height_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_isHDCPProtected_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_SIGNAL_STATUS_isHDCPProtected_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_isHDCPProtected_set___")]
  public static extern void EGAVDS_SIGNAL_STATUS_isHDCPProtected_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_isInterlaced_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_SIGNAL_STATUS_isInterlaced_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_isInterlaced_set___")]
  public static extern void EGAVDS_SIGNAL_STATUS_isInterlaced_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_width_get___")]
  public static extern int EGAVDS_SIGNAL_STATUS_width_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SIGNAL_STATUS_width_set___")]
  public static extern void EGAVDS_SIGNAL_STATUS_width_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// EGAVDS_SPD_INFO has an int type next to a typeString, plus description and manufacturer
  /// strings, each string read as a new managed copy.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_description_get___")]
  public static extern string EGAVDS_SPD_INFO_description_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_description_set___")]
  public static extern void EGAVDS_SPD_INFO_description_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_manufacturer_get___")]
  public static extern string EGAVDS_SPD_INFO_manufacturer_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_manufacturer_set___")]
  public static extern void EGAVDS_SPD_INFO_manufacturer_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_type_get___")]
  public static extern int EGAVDS_SPD_INFO_type_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_type_set___")]
  public static extern void EGAVDS_SPD_INFO_type_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_typeString_get___")]
  public static extern string EGAVDS_SPD_INFO_typeString_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SPD_INFO_typeString_set___")]
  public static extern void EGAVDS_SPD_INFO_typeString_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Feature getters differ in type: SUPPORT_CAMERA_AUTO_LOCK and SUPPORT_FORCE_USB_10G return int,
  /// while the _SW and _XU forms return one-byte bools, so their results are tested differently.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_get___")]
  public static extern int EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_SW_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_SW_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_XU_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_XU_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_SUPPORT_FORCE_USB_10G_get___")]
  public static extern int EGAVDS_SUPPORT_FORCE_USB_10G_get();
  /// <summary>
  /// EGAVDS_USBSpeedName and EGAVDS_USBSpeedSourceName take an int, EGAVDS_USBSpeedNameFromMbps a
  /// long; each returns a newly copied string.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_USBSpeedName___")]
  public static extern string EGAVDS_USBSpeedName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_USBSpeedNameFromMbps___")]
  public static extern string EGAVDS_USBSpeedNameFromMbps(long jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDS_USBSpeedSourceName___")]
  public static extern string EGAVDS_USBSpeedSourceName(int jarg1);
  /// <summary>
  /// EgavdsEdidVector offers Add, getitem and size; getitem returns a bare IntPtr to an element,
  /// and none of the three checks SWIGPendingException on its own.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EgavdsEdidVector_Add___")]
  public static extern void EgavdsEdidVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EgavdsEdidVector_getitem___")]
  public static extern IntPtr EgavdsEdidVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EgavdsEdidVector_size___")]
  public static extern int EgavdsEdidVector_size(HandleRef jarg1);
  /// <summary>
  /// EGAVDSFirmwareInfo's bools (DoNotUpdateWhileHavingSignal, DoNotUpdateWhileStreaming,
  /// IsHiddenUpdate, PromoteThisUpdate) all cross as one byte; its strings, long and ints follow
  /// the same rules as elsewhere.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_DoNotUpdateWhileHavingSignal_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDSFirmwareInfo_DoNotUpdateWhileHavingSignal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_DoNotUpdateWhileHavingSignal_set___")]
  public static extern void EGAVDSFirmwareInfo_DoNotUpdateWhileHavingSignal_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_DoNotUpdateWhileStreaming_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDSFirmwareInfo_DoNotUpdateWhileStreaming_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_DoNotUpdateWhileStreaming_set___")]
  public static extern void EGAVDSFirmwareInfo_DoNotUpdateWhileStreaming_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_DownloadUrl_get___")]
  public static extern string EGAVDSFirmwareInfo_DownloadUrl_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_DownloadUrl_set___")]
  public static extern void EGAVDSFirmwareInfo_DownloadUrl_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_FilePath_get___")]
  public static extern string EGAVDSFirmwareInfo_FilePath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_FilePath_set___")]
  public static extern void EGAVDSFirmwareInfo_FilePath_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_FirmwareVersion_get___")]
  public static extern string EGAVDSFirmwareInfo_FirmwareVersion_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_FirmwareVersion_set___")]
  public static extern void EGAVDSFirmwareInfo_FirmwareVersion_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// FirmwareVersionNumber is a long and FirmwareVersion a string, so a numeric comparison and a
  /// displayed version come from separate fields.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_FirmwareVersionNumber_get___")]
  public static extern long EGAVDSFirmwareInfo_FirmwareVersionNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_FirmwareVersionNumber_set___")]
  public static extern void EGAVDSFirmwareInfo_FirmwareVersionNumber_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_Importance_get___")]
  public static extern int EGAVDSFirmwareInfo_Importance_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_Importance_set___")]
  public static extern void EGAVDSFirmwareInfo_Importance_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_IsHiddenUpdate_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDSFirmwareInfo_IsHiddenUpdate_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_IsHiddenUpdate_set___")]
  public static extern void EGAVDSFirmwareInfo_IsHiddenUpdate_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_PostAction_get___")]
  public static extern int EGAVDSFirmwareInfo_PostAction_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_PostAction_set___")]
  public static extern void EGAVDSFirmwareInfo_PostAction_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_PromoteThisUpdate_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDSFirmwareInfo_PromoteThisUpdate_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_PromoteThisUpdate_set___")]
  public static extern void EGAVDSFirmwareInfo_PromoteThisUpdate_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_ReleaseNotesUrl_get___")]
  public static extern string EGAVDSFirmwareInfo_ReleaseNotesUrl_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_ReleaseNotesUrl_set___")]
  public static extern void EGAVDSFirmwareInfo_ReleaseNotesUrl_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The TimeOut fields are ints; going by the Sec suffix in their names, a stored 90 converts with
  /// TimeSpan.FromSeconds to one minute thirty.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_TimeOutPreparationSec_get___")]
  public static extern int EGAVDSFirmwareInfo_TimeOutPreparationSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_TimeOutPreparationSec_set___")]
  public static extern void EGAVDSFirmwareInfo_TimeOutPreparationSec_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_TimeOutUpdateSec_get___")]
  public static extern int EGAVDSFirmwareInfo_TimeOutUpdateSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_TimeOutUpdateSec_set___")]
  public static extern void EGAVDSFirmwareInfo_TimeOutUpdateSec_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_TimeOutUSBReconnectSec_get___")]
  public static extern int EGAVDSFirmwareInfo_TimeOutUSBReconnectSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_TimeOutUSBReconnectSec_set___")]
  public static extern void EGAVDSFirmwareInfo_TimeOutUSBReconnectSec_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_Type_get___")]
  public static extern int EGAVDSFirmwareInfo_Type_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_Type_set___")]
  public static extern void EGAVDSFirmwareInfo_Type_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// UpdateOrder and VersionFormat are plain ints, like Importance, PostAction and Type.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_UpdateOrder_get___")]
  public static extern int EGAVDSFirmwareInfo_UpdateOrder_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_UpdateOrder_set___")]
  public static extern void EGAVDSFirmwareInfo_UpdateOrder_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_VersionFormat_get___")]
  public static extern int EGAVDSFirmwareInfo_VersionFormat_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareInfo_VersionFormat_set___")]
  public static extern void EGAVDSFirmwareInfo_VersionFormat_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// EGAVDSFirmwareUpdateState holds ProgressPercent and Status as ints and WaitForDeviceToReappear
  /// as a one-byte bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareUpdateState_ProgressPercent_get___")]
  public static extern int EGAVDSFirmwareUpdateState_ProgressPercent_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareUpdateState_ProgressPercent_set___")]
  public static extern void EGAVDSFirmwareUpdateState_ProgressPercent_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareUpdateState_Status_get___")]
  public static extern int EGAVDSFirmwareUpdateState_Status_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareUpdateState_Status_set___")]
  public static extern void EGAVDSFirmwareUpdateState_Status_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareUpdateState_WaitForDeviceToReappear_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool EGAVDSFirmwareUpdateState_WaitForDeviceToReappear_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareUpdateState_WaitForDeviceToReappear_set___")]
  public static extern void EGAVDSFirmwareUpdateState_WaitForDeviceToReappear_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// One string field, read as a new managed copy; GetFirmwareVersionString fills a native record
  /// through a HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareVersionString_FirmwareVersionString_get___")]
  public static extern string EGAVDSFirmwareVersionString_FirmwareVersionString_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSFirmwareVersionString_FirmwareVersionString_set___")]
  public static extern void EGAVDSFirmwareVersionString_FirmwareVersionString_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// ChildIndex is an int and FirmwareInfo a pointer field, read as IntPtr and written through a
  /// HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSGroupedFirmwareUpdateItem_ChildIndex_get___")]
  public static extern int EGAVDSGroupedFirmwareUpdateItem_ChildIndex_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSGroupedFirmwareUpdateItem_ChildIndex_set___")]
  public static extern void EGAVDSGroupedFirmwareUpdateItem_ChildIndex_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSGroupedFirmwareUpdateItem_FirmwareInfo_get___")]
  public static extern IntPtr EGAVDSGroupedFirmwareUpdateItem_FirmwareInfo_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EGAVDSGroupedFirmwareUpdateItem_FirmwareInfo_set___")]
  public static extern void EGAVDSGroupedFirmwareUpdateItem_FirmwareInfo_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Takes only the handle; BeginDeviceOperation is its counterpart by name and also takes an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_EndDeviceOperation___")]
  public static extern int EndDeviceOperation(HandleRef jarg1);
  /// <summary>
  /// ExecuteFirmwareUpdate takes an int and a path string besides the handle;
  /// ExecuteGroupedFirmwareUpdateVector takes a second HandleRef instead.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ExecuteFirmwareUpdate___")]
  public static extern int ExecuteFirmwareUpdate(HandleRef jarg1, int jarg2, string jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ExecuteGroupedFirmwareUpdateVector___")]
  public static extern int ExecuteGroupedFirmwareUpdateVector(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// FromFirmwareTypeStringToType and FromFirmwareTypeToString convert between a string and an int
  /// in opposite directions, with no handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_FromFirmwareTypeStringToType___")]
  public static extern int FromFirmwareTypeStringToType(string jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_FromFirmwareTypeToString___")]
  public static extern string FromFirmwareTypeToString(int jarg1);
  /// <summary>
  /// From here the free-standing Get, Set and Supports imports repeat the CaptureDevice_ list with
  /// matching parameter lists but their own entry points; some have no CaptureDevice_ twin, such as
  /// GetEDIDVRRMode, SetEDIDVRRMode, GetIsVideoVRR, GetCustomEDIDCount and RequiresVRRSwitch.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetAudioInputSelection___")]
  public static extern int GetAudioInputSelection(HandleRef jarg1, ref EGAVDS_AUDIO_INPUT jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetAudioInputSelectionDefault___")]
  public static extern int GetAudioInputSelectionDefault(HandleRef jarg1, ref EGAVDS_AUDIO_INPUT jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetChargingPower___")]
  public static extern int GetChargingPower(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetCustomEDID___")]
  public static extern int GetCustomEDID(HandleRef jarg1, int jarg2, HandleRef jarg3);
  /// <summary>
  /// Writes an int through ref; GetCustomEDID takes an int index and fills the last HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetCustomEDIDCount___")]
  public static extern int GetCustomEDIDCount(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetDefaultEDID___")]
  public static extern int GetDefaultEDID(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetEDID___")]
  public static extern int GetEDID(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetEDIDMode___")]
  public static extern int GetEDIDMode(HandleRef jarg1, ref EGAVDS_EDID_MODE jarg2);
  /// <summary>
  /// Writes an EGAVDS_EDID_VRR_MODE through ref; SetEDIDVRRMode takes the mode as a plain int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetEDIDVRRMode___")]
  public static extern int GetEDIDVRRMode(HandleRef jarg1, ref EGAVDS_EDID_VRR_MODE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetEDIDModeDefault___")]
  public static extern int GetEDIDModeDefault(HandleRef jarg1, ref EGAVDS_EDID_MODE jarg2);
  /// <summary>
  /// Returns a bare IntPtr and takes an int and a string besides the handle, the same three
  /// arguments ExecuteFirmwareUpdate takes.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetFirmwareInfo___")]
  public static extern IntPtr GetFirmwareInfo(HandleRef jarg1, int jarg2, string jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetFirmwareUpdateHandle___")]
  public static extern int GetFirmwareUpdateHandle(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetFirmwareUpdateState___")]
  public static extern IntPtr GetFirmwareUpdateState(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetFirmwareVersionString___")]
  public static extern int GetFirmwareVersionString(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetForceUSBSpeed10G___")]
  public static extern int GetForceUSBSpeed10G(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetForceUSBSpeed10GDefault___")]
  public static extern int GetForceUSBSpeed10GDefault(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// Takes no handle: an int and four bools in, an int out. Each bool carries its own MarshalAs U1;
  /// leaving the attribute off one of them would send that argument as a four-byte BOOL.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetFWUpdateStatusFromProgress___")]
  public static extern int GetFWUpdateStatusFromProgress(int jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5);
  /// <summary>
  /// GetGroupedUpdate, GetGroupedUpdateListVector and GetNumGroupedUpdates all take a one-byte bool
  /// right after the handle; the count comes back through ref int and single entries by int index.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetGroupedUpdate___")]
  public static extern int GetGroupedUpdate(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, int jarg3, HandleRef jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetGroupedUpdateListVector___")]
  public static extern int GetGroupedUpdateListVector(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetHDRTonemappingEnabled___")]
  public static extern int GetHDRTonemappingEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetHDRTonemappingEnabledDefault___")]
  public static extern int GetHDRTonemappingEnabledDefault(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// Hidden and visible updates share one shape: IsHiddenUpdateAvailable and
  /// IsVisibleUpdateAvailable return a one-byte bool and write an int through ref, and
  /// GetHiddenUpdate and GetVisibleUpdate take an int and fill a HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetHiddenUpdate___")]
  public static extern int GetHiddenUpdate(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetInputColorSpace___")]
  public static extern int GetInputColorSpace(HandleRef jarg1, ref EGAVDS_INPUT_COLOR_SPACE jarg2);
  /// <summary>
  /// GetNumInstalledFirmwareInfo writes a count through ref int, and GetInstalledFirmwareInfo takes
  /// an int index and fills a record through the last HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetInstalledFirmwareInfo___")]
  public static extern int GetInstalledFirmwareInfo(HandleRef jarg1, int jarg2, HandleRef jarg3);
  /// <summary>
  /// The free forms read the pass-through monitor and HDR flags through a one-byte ref bool, like
  /// CaptureDevice_IsPassThroughMonitorConnected and CaptureDevice_IsVideoHDR; GetIsVideoVRR has no
  /// CaptureDevice_ twin here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetIsPassThroughMonitorConnected___")]
  public static extern int GetIsPassThroughMonitorConnected(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetIsVideoHDR___")]
  public static extern int GetIsVideoHDR(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetIsVideoVRR___")]
  public static extern int GetIsVideoVRR(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetLineInAudioGain___")]
  public static extern int GetLineInAudioGain(HandleRef jarg1, ref long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetLineInAudioGainDefault___")]
  public static extern int GetLineInAudioGainDefault(HandleRef jarg1, ref long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetLineInAudioGainMax___")]
  public static extern int GetLineInAudioGainMax(HandleRef jarg1, ref long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetLineInAudioGainMin___")]
  public static extern int GetLineInAudioGainMin(HandleRef jarg1, ref long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetNumGroupedUpdates___")]
  public static extern int GetNumGroupedUpdates(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, ref int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetNumInstalledFirmwareInfo___")]
  public static extern int GetNumInstalledFirmwareInfo(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPassThroughMonitorEDID___")]
  public static extern int GetPassThroughMonitorEDID(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// The free picture-setting reads match the CaptureDevice_ ones: current, Default, Max and Min
  /// into a ref int for each of four settings, with Set taking an int and no range check in the
  /// import.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsBrightness___")]
  public static extern int GetPictureSettingsBrightness(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsBrightnessDefault___")]
  public static extern int GetPictureSettingsBrightnessDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsBrightnessMax___")]
  public static extern int GetPictureSettingsBrightnessMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsBrightnessMin___")]
  public static extern int GetPictureSettingsBrightnessMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsContrast___")]
  public static extern int GetPictureSettingsContrast(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsContrastDefault___")]
  public static extern int GetPictureSettingsContrastDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsContrastMax___")]
  public static extern int GetPictureSettingsContrastMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsContrastMin___")]
  public static extern int GetPictureSettingsContrastMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsHue___")]
  public static extern int GetPictureSettingsHue(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsHueDefault___")]
  public static extern int GetPictureSettingsHueDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsHueMax___")]
  public static extern int GetPictureSettingsHueMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsHueMin___")]
  public static extern int GetPictureSettingsHueMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsMax___")]
  public static extern int GetPictureSettingsMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsMin___")]
  public static extern int GetPictureSettingsMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsSaturation___")]
  public static extern int GetPictureSettingsSaturation(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsSaturationDefault___")]
  public static extern int GetPictureSettingsSaturationDefault(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsSaturationMax___")]
  public static extern int GetPictureSettingsSaturationMax(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPictureSettingsSaturationMin___")]
  public static extern int GetPictureSettingsSaturationMin(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetPreferredColorSpaces___")]
  public static extern int GetPreferredColorSpaces(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetSignalStatus___")]
  public static extern int GetSignalStatus(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetSPDInfo___")]
  public static extern int GetSPDInfo(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetUSBPipeMode___")]
  public static extern int GetUSBPipeMode(HandleRef jarg1, ref EGAVDS_USB_PIPE_MODE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetUSBPipeModeDefault___")]
  public static extern int GetUSBPipeModeDefault(HandleRef jarg1, ref EGAVDS_USB_PIPE_MODE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetVideoColorRange___")]
  public static extern int GetVideoColorRange(HandleRef jarg1, ref EGAVDS_COLOR_RANGE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetVideoColorRangeDefault___")]
  public static extern int GetVideoColorRangeDefault(HandleRef jarg1, ref EGAVDS_COLOR_RANGE jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetVideoScalerEnabled___")]
  public static extern int GetVideoScalerEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetVideoScalerEnabledDefault___")]
  public static extern int GetVideoScalerEnabledDefault(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetVisibleUpdate___")]
  public static extern int GetVisibleUpdate(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_GetVRRFramerate___")]
  public static extern int GetVRRFramerate(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_Close___")]
  public static extern void ICameraDevice_Close(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_GetAntiFlicker___")]
  public static extern int ICameraDevice_GetAntiFlicker(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_GetBusConnectionInfo___")]
  public static extern int ICameraDevice_GetBusConnectionInfo(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_GetDeviceId___")]
  public static extern IntPtr ICameraDevice_GetDeviceId(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_GetDeviceInfo___")]
  public static extern IntPtr ICameraDevice_GetDeviceInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_GetDeviceType___")]
  public static extern int ICameraDevice_GetDeviceType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_GetHandle___")]
  public static extern IntPtr ICameraDevice_GetHandle(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_GetName___")]
  public static extern string ICameraDevice_GetName(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_IsOpen___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool ICameraDevice_IsOpen(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_IsPollingPaused___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool ICameraDevice_IsPollingPaused(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_IsReady___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool ICameraDevice_IsReady(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_Open___")]
  public static extern int ICameraDevice_Open(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_Rebind___")]
  public static extern int ICameraDevice_Rebind(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_RequestRebind___")]
  public static extern void ICameraDevice_RequestRebind(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_RetryDeferredRebind___")]
  public static extern void ICameraDevice_RetryDeferredRebind(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_SetAntiFlicker___")]
  public static extern int ICameraDevice_SetAntiFlicker(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ICameraDevice_SetPollingPaused___")]
  public static extern int ICameraDevice_SetPollingPaused(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// The same index and size pair BoolVector uses, here with int elements returned by value.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IntVector_getitem___")]
  public static extern int IntVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IntVector_size___")]
  public static extern int IntVector_size(HandleRef jarg1);
  /// <summary>
  /// IsDeviceOpen, IsPollingEnabled, IsPollingPaused and IsRebinding return a one-byte bool
  /// directly.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsDeviceOpen___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool IsDeviceOpen(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsHiddenUpdateAvailable___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool IsHiddenUpdateAvailable(HandleRef jarg1, ref int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsPollingEnabled___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool IsPollingEnabled(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsPollingPaused___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool IsPollingPaused(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsRebinding___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool IsRebinding(HandleRef jarg1);
  /// <summary>
  /// Unlike the neighbouring Is imports, this returns an int and writes its answer through a
  /// one-byte ref bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsUpdatingFirmware___")]
  public static extern int IsUpdatingFirmware(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsUSBSpeed10GSupportedOnPlatform___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool IsUSBSpeed10GSupportedOnPlatform(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_IsVisibleUpdateAvailable___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool IsVisibleUpdateAvailable(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// A no-argument string getter, copied into a new managed string on each call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_lastConnectedSourceUnknownDevice_get___")]
  public static extern string lastConnectedSourceUnknownDevice_get();
  /// <summary>
  /// Each new_ returns a fresh native object as a bare IntPtr. The shown proxies pass it to their
  /// internal constructor with cMemoryOwn true, so Dispose or the finalizer later calls the
  /// matching delete_; no finalizer covers a pointer that is never wrapped.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_BINNING_MODE_SETTINGS___")]
  public static extern IntPtr new_CAMERA_BINNING_MODE_SETTINGS();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_DEVICE_HANDLE___")]
  public static extern IntPtr new_CAMERA_DEVICE_HANDLE();
  /// <summary>
  /// Used by the public CAMERA_DEVICE_ID constructor; CAMERA_BINNING_MODE_SETTINGS,
  /// CAMERA_DEVICE_HANDLE and CAMERA_DEVICE_INFO use their own new_ the same way.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_DEVICE_ID___")]
  public static extern IntPtr new_CAMERA_DEVICE_ID();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_DEVICE_INFO___")]
  public static extern IntPtr new_CAMERA_DEVICE_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_FEATURES___")]
  public static extern IntPtr new_CAMERA_FEATURES();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_FRAME_PRESET___")]
  public static extern IntPtr new_CAMERA_FRAME_PRESET();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_LED_SETTINGS___")]
  public static extern IntPtr new_CAMERA_LED_SETTINGS();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_OPEN_PARAMS___")]
  public static extern IntPtr new_CAMERA_OPEN_PARAMS();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_STATE___")]
  public static extern IntPtr new_CAMERA_STATE();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_UI_PROPERTY___")]
  public static extern IntPtr new_CAMERA_UI_PROPERTY();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_UVC_PROPERTY___")]
  public static extern IntPtr new_CAMERA_UVC_PROPERTY();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_UVC_PROPERTY_FLAGS___")]
  public static extern IntPtr new_CAMERA_UVC_PROPERTY_FLAGS();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CAMERA_UVC_PROPERTY_META___")]
  public static extern IntPtr new_CAMERA_UVC_PROPERTY_META();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CameraManager___")]
  public static extern IntPtr new_CameraManager();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_CaptureDevice___")]
  public static extern IntPtr new_CaptureDevice();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_BUS_CONNECTION_INFO___")]
  public static extern IntPtr new_EGAVDS_BUS_CONNECTION_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_CAMERA_PROPERTY_EVENT_DATA___")]
  public static extern IntPtr new_EGAVDS_CAMERA_PROPERTY_EVENT_DATA();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA___")]
  public static extern IntPtr new_EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_DEVICE_EVENT_DATA___")]
  public static extern IntPtr new_EGAVDS_DEVICE_EVENT_DATA();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_DEVICE_HANDLE___")]
  public static extern IntPtr new_EGAVDS_DEVICE_HANDLE();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_DEVICE_ID___")]
  public static extern IntPtr new_EGAVDS_DEVICE_ID();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_DEVICE_INFO___")]
  public static extern IntPtr new_EGAVDS_DEVICE_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_DEVICE_LIST_HANDLE___")]
  public static extern IntPtr new_EGAVDS_DEVICE_LIST_HANDLE();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_DEVICE_TYPE_INFO___")]
  public static extern IntPtr new_EGAVDS_DEVICE_TYPE_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_EDID___")]
  public static extern IntPtr new_EGAVDS_EDID();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_ERROR_EVENT_DATA___")]
  public static extern IntPtr new_EGAVDS_ERROR_EVENT_DATA();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_EVENT_DATA___")]
  public static extern IntPtr new_EGAVDS_EVENT_DATA();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_INITIALIZE_PARAMS___")]
  public static extern IntPtr new_EGAVDS_INITIALIZE_PARAMS();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_LOGICAL_CHILD_INFO___")]
  public static extern IntPtr new_EGAVDS_LOGICAL_CHILD_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_LOGICAL_DEVICE_INFO___")]
  public static extern IntPtr new_EGAVDS_LOGICAL_DEVICE_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_LOGICAL_PARENT_INFO___")]
  public static extern IntPtr new_EGAVDS_LOGICAL_PARENT_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_OPEN_PARAMS___")]
  public static extern IntPtr new_EGAVDS_OPEN_PARAMS();
  /// <summary>
  /// The only new_ here with an argument: a uint element count, the same type as the array's
  /// getitem and setitem index.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY___")]
  public static extern IntPtr new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(uint jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_PREFERRED_COLOR_SPACES___")]
  public static extern IntPtr new_EGAVDS_PREFERRED_COLOR_SPACES();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_SIGNAL_STATUS___")]
  public static extern IntPtr new_EGAVDS_SIGNAL_STATUS();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDS_SPD_INFO___")]
  public static extern IntPtr new_EGAVDS_SPD_INFO();
  /// <summary>
  /// Only the __SWIG_0 overload of the vector constructor is imported here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EgavdsEdidVector__SWIG_0___")]
  public static extern IntPtr new_EgavdsEdidVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDSFirmwareInfo___")]
  public static extern IntPtr new_EGAVDSFirmwareInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDSFirmwareUpdateState___")]
  public static extern IntPtr new_EGAVDSFirmwareUpdateState();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDSFirmwareVersionString___")]
  public static extern IntPtr new_EGAVDSFirmwareVersionString();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_EGAVDSGroupedFirmwareUpdateItem___")]
  public static extern IntPtr new_EGAVDSGroupedFirmwareUpdateItem();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_FIRMWARE_UPDATE_HANDLE___")]
  public static extern IntPtr new_FIRMWARE_UPDATE_HANDLE();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_PROMPTER_DEVICE_HANDLE___")]
  public static extern IntPtr new_PROMPTER_DEVICE_HANDLE();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_PROMPTER_DEVICE_ID___")]
  public static extern IntPtr new_PROMPTER_DEVICE_ID();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_PROMPTER_DEVICE_INFO___")]
  public static extern IntPtr new_PROMPTER_DEVICE_INFO();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_new_PROMPTER_RECT___")]
  public static extern IntPtr new_PROMPTER_RECT();
  /// <summary>
  /// OpenDevice takes a path and a HandleRef; OpenDeviceEx adds a third HandleRef, the same pattern
  /// as CaptureManager_OpenDevice and CaptureManager_OpenDeviceEx.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_OpenDevice___")]
  public static extern int OpenDevice(string jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_OpenDeviceEx___")]
  public static extern int OpenDeviceEx(string jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_HANDLE_handle_get___")]
  public static extern IntPtr PROMPTER_DEVICE_HANDLE_handle_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_HANDLE_handle_set___")]
  public static extern void PROMPTER_DEVICE_HANDLE_handle_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_HANDLE_tag_get___")]
  public static extern int PROMPTER_DEVICE_HANDLE_tag_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_HANDLE_tag_set___")]
  public static extern void PROMPTER_DEVICE_HANDLE_tag_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// PROMPTER_DEVICE_ID has vendorId and productId as ushort and serialNumber as a string, the same
  /// types as CAMERA_DEVICE_ID, but no devicePath.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_ID_productId_get___")]
  public static extern ushort PROMPTER_DEVICE_ID_productId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_ID_productId_set___")]
  public static extern void PROMPTER_DEVICE_ID_productId_set(HandleRef jarg1, ushort jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_ID_serialNumber_get___")]
  public static extern string PROMPTER_DEVICE_ID_serialNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_ID_serialNumber_set___")]
  public static extern void PROMPTER_DEVICE_ID_serialNumber_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_ID_vendorId_get___")]
  public static extern ushort PROMPTER_DEVICE_ID_vendorId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_ID_vendorId_set___")]
  public static extern void PROMPTER_DEVICE_ID_vendorId_set(HandleRef jarg1, ushort jarg2);
  /// <summary>
  /// PROMPTER_DEVICE_INFO stores brightness and contrast as doubles, deviceType, displayState and
  /// rotation as ints, deviceId and displayRect as pointer fields, and six one-byte bools.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_brightness_get___")]
  public static extern double PROMPTER_DEVICE_INFO_brightness_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_brightness_set___")]
  public static extern void PROMPTER_DEVICE_INFO_brightness_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_contrast_get___")]
  public static extern double PROMPTER_DEVICE_INFO_contrast_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_contrast_set___")]
  public static extern void PROMPTER_DEVICE_INFO_contrast_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_deviceId_get___")]
  public static extern IntPtr PROMPTER_DEVICE_INFO_deviceId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_deviceId_set___")]
  public static extern void PROMPTER_DEVICE_INFO_deviceId_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_deviceType_get___")]
  public static extern int PROMPTER_DEVICE_INFO_deviceType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_deviceType_set___")]
  public static extern void PROMPTER_DEVICE_INFO_deviceType_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// displayRect reads back as an IntPtr to a nested record; the PROMPTER_RECT imports read x, y,
  /// width and height from such a record as ints.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_displayRect_get___")]
  public static extern IntPtr PROMPTER_DEVICE_INFO_displayRect_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_displayRect_set___")]
  public static extern void PROMPTER_DEVICE_INFO_displayRect_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_displayState_get___")]
  public static extern int PROMPTER_DEVICE_INFO_displayState_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_displayState_set___")]
  public static extern void PROMPTER_DEVICE_INFO_displayState_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isFlippedHorizontally_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PROMPTER_DEVICE_INFO_isFlippedHorizontally_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isFlippedHorizontally_set___")]
  public static extern void PROMPTER_DEVICE_INFO_isFlippedHorizontally_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isFlippedVertically_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PROMPTER_DEVICE_INFO_isFlippedVertically_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isFlippedVertically_set___")]
  public static extern void PROMPTER_DEVICE_INFO_isFlippedVertically_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isPrimaryMonitor_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PROMPTER_DEVICE_INFO_isPrimaryMonitor_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isPrimaryMonitor_set___")]
  public static extern void PROMPTER_DEVICE_INFO_isPrimaryMonitor_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isPrompterDevice_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PROMPTER_DEVICE_INFO_isPrompterDevice_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isPrompterDevice_set___")]
  public static extern void PROMPTER_DEVICE_INFO_isPrompterDevice_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isTurnedOn_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PROMPTER_DEVICE_INFO_isTurnedOn_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_isTurnedOn_set___")]
  public static extern void PROMPTER_DEVICE_INFO_isTurnedOn_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_modelName_get___")]
  public static extern string PROMPTER_DEVICE_INFO_modelName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_modelName_set___")]
  public static extern void PROMPTER_DEVICE_INFO_modelName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_name_get___")]
  public static extern string PROMPTER_DEVICE_INFO_name_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_name_set___")]
  public static extern void PROMPTER_DEVICE_INFO_name_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// persistentDisplayID and uniqueId are strings like name, modelName and productName, each read
  /// back as a new managed copy.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_persistentDisplayID_get___")]
  public static extern string PROMPTER_DEVICE_INFO_persistentDisplayID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_persistentDisplayID_set___")]
  public static extern void PROMPTER_DEVICE_INFO_persistentDisplayID_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_productName_get___")]
  public static extern string PROMPTER_DEVICE_INFO_productName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_productName_set___")]
  public static extern void PROMPTER_DEVICE_INFO_productName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_requiresDisplayLink_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PROMPTER_DEVICE_INFO_requiresDisplayLink_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_requiresDisplayLink_set___")]
  public static extern void PROMPTER_DEVICE_INFO_requiresDisplayLink_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_rotation_get___")]
  public static extern int PROMPTER_DEVICE_INFO_rotation_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_rotation_set___")]
  public static extern void PROMPTER_DEVICE_INFO_rotation_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_uniqueId_get___")]
  public static extern string PROMPTER_DEVICE_INFO_uniqueId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_DEVICE_INFO_uniqueId_set___")]
  public static extern void PROMPTER_DEVICE_INFO_uniqueId_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Brightness and contrast are read into a ref double and set by a plain double; the import does
  /// no range check.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_GetBrightness___")]
  public static extern int Prompter_GetBrightness(HandleRef jarg1, ref double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_GetContrast___")]
  public static extern int Prompter_GetContrast(HandleRef jarg1, ref double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_GetHandle___")]
  public static extern IntPtr Prompter_GetHandle(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_GetIdleTimeout___")]
  public static extern int Prompter_GetIdleTimeout(HandleRef jarg1, ref int jarg2);
  /// <summary>
  /// Rotation is read into a ref PROMPTER_ROTATION_STATE but set as a plain int, so a value read
  /// here needs an (int) cast before going back into Prompter_SetRotation.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_GetRotation___")]
  public static extern int Prompter_GetRotation(HandleRef jarg1, ref PROMPTER_ROTATION_STATE jarg2);
  /// <summary>
  /// These Prompter_ queries return an int and write their answer through a one-byte ref bool,
  /// unlike Prompter_IsOpen, which returns the bool directly.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsConnectedViaUsbCAltMode___")]
  public static extern int Prompter_IsConnectedViaUsbCAltMode(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsContrastControlSupported___")]
  public static extern int Prompter_IsContrastControlSupported(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsDisplayOn___")]
  public static extern int Prompter_IsDisplayOn(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsFlippedHorizontal___")]
  public static extern int Prompter_IsFlippedHorizontal(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsHorizontalFlippingModeSupported___")]
  public static extern int Prompter_IsHorizontalFlippingModeSupported(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsIdleTimeoutSupported___")]
  public static extern int Prompter_IsIdleTimeoutSupported(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsOpen___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Prompter_IsOpen(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_IsPowerControlSupported___")]
  public static extern int Prompter_IsPowerControlSupported(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] ref bool jarg2);
  /// <summary>
  /// PROMPTER_RECT holds x, y, width and height as 32-bit ints.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_height_get___")]
  public static extern int PROMPTER_RECT_height_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_height_set___")]
  public static extern void PROMPTER_RECT_height_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_width_get___")]
  public static extern int PROMPTER_RECT_width_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_width_set___")]
  public static extern void PROMPTER_RECT_width_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_x_get___")]
  public static extern int PROMPTER_RECT_x_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_x_set___")]
  public static extern void PROMPTER_RECT_x_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_y_get___")]
  public static extern int PROMPTER_RECT_y_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PROMPTER_RECT_y_set___")]
  public static extern void PROMPTER_RECT_y_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_SetBrightness___")]
  public static extern int Prompter_SetBrightness(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_SetContrast___")]
  public static extern int Prompter_SetContrast(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_SetFlipHorizontal___")]
  public static extern int Prompter_SetFlipHorizontal(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// The idle timeout crosses as an int in both directions, read through ref int and set by value.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_SetIdleTimeout___")]
  public static extern int Prompter_SetIdleTimeout(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_SetRotation___")]
  public static extern int Prompter_SetRotation(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Display power goes in as one byte; Prompter_IsDisplayOn reads it back through a one-byte ref
  /// bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_Prompter_TurnDisplayOn___")]
  public static extern int Prompter_TurnDisplayOn(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// PrompterDeviceInfoVector offers getitem, returning a bare IntPtr per element, and size, with
  /// no new_ import.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterDeviceInfoVector_getitem___")]
  public static extern IntPtr PrompterDeviceInfoVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterDeviceInfoVector_size___")]
  public static extern int PrompterDeviceInfoVector_size(HandleRef jarg1);
  /// <summary>
  /// Begin and EndDeviceOperation on the prompter manager take two HandleRefs, unlike the free
  /// BeginDeviceOperation, which takes one HandleRef and an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_BeginDeviceOperation___")]
  public static extern int PrompterManager_BeginDeviceOperation(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_CloseDevice___")]
  public static extern void PrompterManager_CloseDevice(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Takes no manager handle; its two ushort values and string come in the same order as
  /// PrompterManager_OpenDevice's arguments after the manager.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_DescribeUsbDevice___")]
  public static extern IntPtr PrompterManager_DescribeUsbDevice(ushort jarg1, ushort jarg2, string jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_EndDeviceOperation___")]
  public static extern int PrompterManager_EndDeviceOperation(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_ExtendDisplay___")]
  public static extern int PrompterManager_ExtendDisplay(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// GetConnectedDevices and GetInstance return bare IntPtr values, and PrompterManager_OpenDevice
  /// returns one too, where most open calls here return an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_GetConnectedDevices___")]
  public static extern IntPtr PrompterManager_GetConnectedDevices(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_GetInstance___")]
  public static extern IntPtr PrompterManager_GetInstance();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_PrompterManager_OpenDevice___")]
  public static extern IntPtr PrompterManager_OpenDevice(HandleRef jarg1, ushort jarg2, ushort jarg3, string jarg4);
  /// <summary>
  /// RebindDevice and ResetFirmwareUpdateState take only the handle and return an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_RebindDevice___")]
  public static extern int RebindDevice(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_ResetFirmwareUpdateState___")]
  public static extern int ResetFirmwareUpdateState(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetAudioInputSelection___")]
  public static extern int SetAudioInputSelection(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetEDID___")]
  public static extern int SetEDID(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetEDIDMode___")]
  public static extern int SetEDIDMode(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetEDIDVRRMode___")]
  public static extern int SetEDIDVRRMode(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetForceUSBSpeed10G___")]
  public static extern int SetForceUSBSpeed10G(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetHDRTonemappingEnabled___")]
  public static extern int SetHDRTonemappingEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetLineInAudioGain___")]
  public static extern int SetLineInAudioGain(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetPictureSettingsBrightness___")]
  public static extern int SetPictureSettingsBrightness(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetPictureSettingsContrast___")]
  public static extern int SetPictureSettingsContrast(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetPictureSettingsHue___")]
  public static extern int SetPictureSettingsHue(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetPictureSettingsSaturation___")]
  public static extern int SetPictureSettingsSaturation(HandleRef jarg1, int jarg2);
  /// <summary>
  /// SetPollingEnabled and SetPollingPaused each take a one-byte bool; IsPollingEnabled and
  /// IsPollingPaused read them back by name.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetPollingEnabled___")]
  public static extern int SetPollingEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetPollingPaused___")]
  public static extern int SetPollingPaused(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetRecordingLED___")]
  public static extern int SetRecordingLED(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetUSBPipeMode___")]
  public static extern int SetUSBPipeMode(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetVideoColorRange___")]
  public static extern int SetVideoColorRange(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SetVideoScalerEnabled___")]
  public static extern int SetVideoScalerEnabled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// StringVector_getitem returns each element as a new managed string; StringVector_size gives the
  /// element count as an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_StringVector_getitem___")]
  public static extern string StringVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_StringVector_size___")]
  public static extern int StringVector_size(HandleRef jarg1);
  /// <summary>
  /// Two more no-argument constant getters, one returning a one-byte bool and one an int, read from
  /// native code on every call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_STUDIO_1323_FIRMWARE_UPDATE_FOR_GROUPED_DEVICES_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool STUDIO_1323_FIRMWARE_UPDATE_FOR_GROUPED_DEVICES_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_STUDIO_2070_LOG_DISCOVERY_SWEEP_get___")]
  public static extern int STUDIO_2070_LOG_DISCOVERY_SWEEP_get();
  /// <summary>
  /// SUPPORT_DEVICE_ENUMERATION and SUPPORT_DEVICE_MONITORING return int, whereas
  /// AUTO_START_DEVICE_MONITORING at the start of the imports returns a one-byte bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SUPPORT_DEVICE_ENUMERATION_get___")]
  public static extern int SUPPORT_DEVICE_ENUMERATION_get();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SUPPORT_DEVICE_MONITORING_get___")]
  public static extern int SUPPORT_DEVICE_MONITORING_get();
  /// <summary>
  /// The free Supports queries return one-byte bools, mirroring the CaptureDevice_ ones and taking
  /// the same single HandleRef.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsAudioInputSelection___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsAudioInputSelection(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsChargingIndicator___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsChargingIndicator(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsEDIDFunctions___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsEDIDFunctions(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsEDIDMode___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsEDIDMode(HandleRef jarg1);
  /// <summary>
  /// Sits among the Supports queries with the same shape, a HandleRef in and a one-byte bool out,
  /// but has no CaptureDevice_ twin.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_RequiresVRRSwitch___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool RequiresVRRSwitch(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsForceUSBSpeed10GSetting___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsForceUSBSpeed10GSetting(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsHDRTonemapping___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsHDRTonemapping(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsInputColorSpace___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsInputColorSpace(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsLineInAudioGainControl___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsLineInAudioGainControl(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsPassThroughMonitorEDIDFunctions___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsPassThroughMonitorEDIDFunctions(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsPictureSettings___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsPictureSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsRecordingLED___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsRecordingLED(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsSPDInfo___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsSPDInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsUSBPipeModeSwitching___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsUSBPipeModeSwitching(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsVideoColorRange___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsVideoColorRange(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsVideoScaler___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsVideoScaler(HandleRef jarg1);
  /// <summary>
  /// Like every handle-taking import here, it receives the handle as a HandleRef, which keeps the
  /// proxy alive until the call returns.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEGAVDeviceSupport_SupportsVRRFramerate___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool SupportsVRRFramerate(HandleRef jarg1);
}

}

// The P/Invoke class of the native event-tracking library, in the shape SWIG generates: one import per
// native entry point, named and typed as the wrappers in this folder call it, and the exception and
// string callbacks that SWIG-generated native code calls back into. Written from those callers; the
// native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Collects every native entry point of the event-tracking library as static extern methods that
/// the proxy classes call directly. The only shared mutable state belongs to SWIGPendingException;
/// the two helper fields exist so that creating them registers callbacks with the library. Because
/// the class declares a static constructor, those field initializers run at the first access to any
/// static member. That puts the callbacks in place before the first native call made through this
/// class, so native errors raised during that call already have somewhere to go.
/// </summary>
class ObvotoEventtrackingPINVOKE {
  /// <summary>
  /// One library name serves all imports. It carries no extension, so the runtime applies each
  /// platform's naming and probing rules when it loads the library at the first call. If the
  /// library cannot be loaded, the DllNotFoundException first arises while the helper fields
  /// register their callbacks. Callers therefore see it wrapped in a TypeInitializationException,
  /// and the class stays unusable for the rest of the process. Renaming the native file means
  /// changing only this constant.
  /// </summary>
  private const string DllName = "ObvotoEventtracking";

  /// <summary>
  /// Turns native error reports into .NET exceptions. Native code calls one of the registered
  /// delegates with a message. The delegate builds the matching exception, chains any exception
  /// already pending on this thread, and stores it with SWIGPendingException.Set instead of
  /// throwing inside the callback. The wrapper that made the native call checks Pending once the
  /// call returns and throws the stored exception on its own thread, as
  /// AudioDeviceInputDataVector.Add does.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Signature for the eleven general exception kinds. The message arrives as a managed string
    /// that the marshaler builds from the native text for the callback. The native buffer stays
    /// owned by the native caller and is not freed by this side.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Variant for argument errors: native code supplies a parameter name besides the message, and
    /// that name ends up in the exception's ParamName.
    /// </summary>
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
    /// Three argument callbacks, matched by position to the three parameters of the argument
    /// registration import: index 0 builds ArgumentException, 1 ArgumentNullException, 2
    /// ArgumentOutOfRangeException. The first chains an earlier pending exception as
    /// InnerException. The other two can only fold it into the message text, because the
    /// constructors of those types that accept a parameter name have no inner-exception parameter.
    /// </summary>
    static readonly ExceptionArgumentDelegate[] argumentDelegates = {
      (m, p) => SWIGPendingException.Set(new ArgumentException(m, p, SWIGPendingException.Retrieve())),
      (m, p) => {
        // Retrieve takes and clears this thread's earlier exception, so the Set below always finds
        // an empty slot and never reaches its FATAL branch.
        Exception e = SWIGPendingException.Retrieve();
        // Worked case: message "value missing" with an earlier pending exception whose Message is
        // "read failed" becomes "value missing Inner Exception: read failed". With nothing
        // pending, the message is left as it came.
        if (e != null) m = m + " Inner Exception: " + e.Message;
        // ArgumentNullException takes the parameter name first and the message second, the reverse
        // of the ArgumentException call above. Swapping them would put the message into ParamName
        // and the name into Message.
        SWIGPendingException.Set(new ArgumentNullException(p, m));
      },
      (m, p) => {
        // Same pattern as the null case: the earlier exception survives only as its Message text,
        // so its type, stack trace and own inner exceptions are dropped.
        Exception e = SWIGPendingException.Retrieve();
        if (e != null) m = m + " Inner Exception: " + e.Message;
        // Parameter name comes first again. Like the null case, the two-string
        // ArgumentOutOfRangeException constructor has no slot for an inner exception.
        SWIGPendingException.Set(new ArgumentOutOfRangeException(p, m));
      },
    };

    /// <summary>
    /// Registers the eleven general callbacks. The library expects them in exactly this parameter
    /// order, and the static constructor passes exceptionDelegates[0] to [10] positionally. Moving
    /// an entry in either the array or this list makes native errors arrive as the wrong .NET type:
    /// swapping indexes 6 and 9 would report I/O failures as OverflowException and overflows as
    /// IOException. The delegates cross as function pointers that stay valid only while the
    /// delegates are reachable, which the static readonly arrays ensure.
    /// </summary>
    [DllImport(DllName, EntryPoint = "SWIGRegisterExceptionCallbacks_ObvotoEventtracking")]
    public static extern void SWIGRegisterExceptionCallbacks_ObvotoEventtracking(
        ExceptionDelegate applicationDelegate, ExceptionDelegate arithmeticDelegate, ExceptionDelegate divideByZeroDelegate,
        ExceptionDelegate indexOutOfRangeDelegate, ExceptionDelegate invalidCastDelegate, ExceptionDelegate invalidOperationDelegate,
        ExceptionDelegate ioDelegate, ExceptionDelegate nullReferenceDelegate, ExceptionDelegate outOfMemoryDelegate,
        ExceptionDelegate overflowDelegate, ExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The C# name puts Argument after Callbacks, while the exported symbol in EntryPoint puts it
    /// before. Only the EntryPoint string is used to find the function, so the method name may
    /// differ freely, but the string must match the library's export character for character.
    /// </summary>
    [DllImport(DllName, EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_ObvotoEventtracking")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_ObvotoEventtracking(
        ExceptionArgumentDelegate argumentDelegate, ExceptionArgumentDelegate argumentNullDelegate, ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Static field initializers run before this body, so both delegate arrays are filled by the
    /// time they are registered. The body runs once per process, on the first use of
    /// SWIGExceptionHelper, which the field initializer for swigExceptionHelper in the outer class
    /// causes. If either registration throws, SWIGExceptionHelper becomes permanently unusable and
    /// the error reaches callers as a TypeInitializationException.
    /// </summary>
    static SWIGExceptionHelper() {
      // e and a are local aliases that shorten the two argument lists; the arrays themselves are
      // passed element by element, not copied.
      var e = exceptionDelegates;
      // Passes all eleven delegates in array order. The array must hold at least eleven entries,
      // or e[10] throws IndexOutOfRangeException during type initialization. A change to the
      // import's parameter list shows up at compile time instead.
      SWIGRegisterExceptionCallbacks_ObvotoEventtracking(e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7], e[8], e[9], e[10]);
      var a = argumentDelegates;
      // Registers the three argument callbacks after the general ones. Both registrations complete
      // before any import of the outer class runs.
      SWIGRegisterExceptionCallbacksArgument_ObvotoEventtracking(a[0], a[1], a[2]);
    }
  }

  /// <summary>
  /// Creating this instance runs SWIGExceptionHelper's static constructor; the object itself is
  /// never used afterwards. Static field initializers run in textual order, so this registration
  /// precedes the string helper's.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the exception that native code raised during the current call on this thread, until the
  /// wrapper that made the call rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception raised by native code during
    /// one thread's call is never rethrown on another. The = null initializer runs only on the
    /// thread that initializes the type. Other threads start from the default value, which is also
    /// null, so every thread begins empty.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared across threads: the number of threads whose slot currently holds an exception.
    /// Pending and Retrieve read it first, so the common case of nothing pending anywhere costs one
    /// field read.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Guards only the counter updates. The slot needs no lock because each thread reads and writes
    /// its own.
    /// </summary>
    private static readonly object exceptionsLock = new object();

    public static bool Pending {
      get {
        // The counter test is a cheap filter over all threads; the slot test makes the answer
        // specific to this thread. Worked case: thread A has an exception pending, so the counter
        // is 1. On thread B the counter test passes but B's slot is null, so Pending is false
        // there and B does not throw.
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    /// <summary>
    /// Stores e for this thread and raises the shared counter. Its callers are the native
    /// callbacks, which pass an exception that already carries anything that was pending, as
    /// InnerException or in its message.
    /// </summary>
    public static void Set(Exception e) {
      // A second Set on the same thread before a Retrieve would overwrite an unreported error, so
      // this throws instead. The thrown ApplicationException's message includes the earlier
      // exception's ToString, and its inner exception is the new one. The callbacks avoid this
      // path by calling Retrieve before Set.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not propagated (" + pendingException.ToString() + ")", e);
      // The slot is written first, then the counter, so by the time Set returns both of Pending's
      // conditions hold for this thread.
      pendingException = e;
      // The lock makes the increment atomic, so two threads setting at the same moment raise the
      // count by exactly two.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Hands back and clears this thread's pending exception, or returns null when there is none.
    /// Wrappers use it to throw; the callbacks use it to chain an earlier error into a new one.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // Fast exit: when no thread has anything pending, the thread-static slot is not read at all.
      if (numExceptionsPending > 0) {
        // If this thread's slot is empty, the positive counter comes from other threads. Nothing
        // changes here, and the count stays correct for those threads.
        if (pendingException != null) {
          e = pendingException;
          // Cleared before the decrement, so a Set that follows on this thread finds an empty
          // slot.
          pendingException = null;
          // Decrements under the same lock as Set's increment. Worked case: two threads each Set
          // once (count 2), then one retrieves (count 1). Pending on the other thread is still
          // true, and on the first it is false.
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      // Returns null when nothing was pending on this thread. The callbacks pass that null as the
      // inner exception, which the exception constructors accept.
      return e;
    }
  }

  /// <summary>
  /// Registers one string callback with the library when this helper is first used, in the same way
  /// SWIGExceptionHelper registers its exception callbacks.
  /// </summary>
  protected class SWIGStringHelper {
    /// <summary>
    /// String in and string out. The marshaler builds a managed string from the native argument,
    /// then turns the returned string into a newly allocated native copy from the COM task
    /// allocator, which the native caller then holds.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// The identity lambda does no work itself; its whole effect comes from the marshaling on the
    /// way in and out. The static readonly field keeps the delegate reachable while native code
    /// holds its function pointer; a collected delegate would leave that pointer invalid.
    /// </summary>
    static readonly SWIGStringDelegate stringDelegate = s => s;

    /// <summary>
    /// Hands the delegate to the library. Imports that return string rely on this: their results
    /// are freed with the COM task allocator after reading, which fits copies made by the
    /// marshaling described above.
    /// </summary>
    [DllImport(DllName, EntryPoint = "SWIGRegisterStringCallback_ObvotoEventtracking")]
    public static extern void SWIGRegisterStringCallback_ObvotoEventtracking(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Runs once, at the first use of SWIGStringHelper, which the swigStringHelper field
    /// initializer below causes.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_ObvotoEventtracking(stringDelegate);
    }
  }

  /// <summary>
  /// Second helper instance, created after swigExceptionHelper because static field initializers
  /// run in textual order. Exception callbacks are registered first, the string callback second.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// The empty body still matters. A class with an explicit static constructor is not marked
  /// beforefieldinit, so the helper fields above are initialized exactly at the first access to any
  /// static member, including the first extern call, rather than at an earlier or later point the
  /// runtime might pick.
  /// </summary>
  static ObvotoEventtrackingPINVOKE() {
  }

  /// <summary>
  /// Member accessors follow one pattern: jarg1 is the HandleRef of the owning proxy, which keeps
  /// that proxy reachable until the native call returns, and setters carry the new value in jarg2.
  /// Enum-typed fields such as this one cross as plain int; wrappers cast to and from their enum,
  /// and neither side of this declaration checks the range. After a proxy is disposed its handle is
  /// zero, and these imports pass that zero pointer along unchanged.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mAudioDeviceType_get___")]
  public static extern int AdditionalAudioDeviceInfo_mAudioDeviceType_get(HandleRef jarg1);
  /// <summary>
  /// Setter counterpart. The int written is whatever the caller's enum cast produced, including
  /// values with no named member: an enum cast of 42 arrives as 42.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mAudioDeviceType_set___")]
  public static extern void AdditionalAudioDeviceInfo_mAudioDeviceType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mConnectionType_get___")]
  public static extern int AdditionalAudioDeviceInfo_mConnectionType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mConnectionType_set___")]
  public static extern void AdditionalAudioDeviceInfo_mConnectionType_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Counts are plain ints: a count of 2 is written and read back as 2, and a negative number
  /// passes through unchanged because no validation sits on this side.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mInputCount_get___")]
  public static extern int AdditionalAudioDeviceInfo_mInputCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mInputCount_set___")]
  public static extern void AdditionalAudioDeviceInfo_mInputCount_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// bool has no fixed native size, so the return is pinned to UnmanagedType.U1: one byte, 0 for
  /// false and any other value true. Without the attribute, default bool marshaling reads four
  /// bytes, three of which a one-byte native bool never sets, so a false value could read as true.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mIsMainOutputDevice_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AdditionalAudioDeviceInfo_mIsMainOutputDevice_get(HandleRef jarg1);
  /// <summary>
  /// Parameters need the same attribute as returns. Here it sits on jarg2, so the native setter
  /// receives a single byte, 1 for true and 0 for false.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mIsMainOutputDevice_set___")]
  public static extern void AdditionalAudioDeviceInfo_mIsMainOutputDevice_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// A string return makes the marshaler copy the native text into a new managed string and then
  /// free the native buffer with the COM task allocator. The native side therefore has to return
  /// memory from that allocator, which is what the registered string callback's copies provide.
  /// Every call yields a distinct managed string.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mManufacturer_get___")]
  public static extern string AdditionalAudioDeviceInfo_mManufacturer_get(HandleRef jarg1);
  /// <summary>
  /// String arguments are copied into a temporary native buffer that is released when the call
  /// returns. Native code must copy the text if it keeps it, and a null string arrives as a null
  /// pointer. No CharSet is given, so CharSet.Ansi applies: the system ANSI code page on Windows,
  /// where characters it cannot represent are replaced, and UTF-8 on other platforms.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mManufacturer_set___")]
  public static extern void AdditionalAudioDeviceInfo_mManufacturer_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mOutputCount_get___")]
  public static extern int AdditionalAudioDeviceInfo_mOutputCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalAudioDeviceInfo_mOutputCount_set___")]
  public static extern void AdditionalAudioDeviceInfo_mOutputCount_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// AdditionalDeviceInfo accessors start here, grouped by member name in alphabetical order like
  /// the rest of this class, each getter followed by its setter. Declaration order has no effect at
  /// run time; only names, signatures and entry points matter.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mAudioInput_get___")]
  public static extern int AdditionalDeviceInfo_mAudioInput_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mAudioInput_set___")]
  public static extern void AdditionalDeviceInfo_mAudioInput_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The field name is kept exactly as exported, CustomEDIDName. Renaming the C# method only
  /// requires updating its callers, while the EntryPoint string must not change.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mCustomEDIDName_get___")]
  public static extern string AdditionalDeviceInfo_mCustomEDIDName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mCustomEDIDName_set___")]
  public static extern void AdditionalDeviceInfo_mCustomEDIDName_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The EDID input mode is int-coded; GetEDIDInputModeName further down takes the same int form
  /// and returns a string.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mEDIDInputMode_get___")]
  public static extern int AdditionalDeviceInfo_mEDIDInputMode_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mEDIDInputMode_set___")]
  public static extern void AdditionalDeviceInfo_mEDIDInputMode_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// HDMI color range is another int-coded field; GetHDMIColorRangeName accepts the value exactly
  /// as this getter returns it.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mHDMIColorRange_get___")]
  public static extern int AdditionalDeviceInfo_mHDMIColorRange_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mHDMIColorRange_set___")]
  public static extern void AdditionalDeviceInfo_mHDMIColorRange_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Another one-byte bool. Every bool return in this class carries [return:
  /// MarshalAs(UnmanagedType.U1)], and every bool parameter carries [MarshalAs(UnmanagedType.U1)].
  /// A new bool import needs the same attribute to read and write the native byte correctly.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mHDRToneMapping_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AdditionalDeviceInfo_mHDRToneMapping_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mHDRToneMapping_set___")]
  public static extern void AdditionalDeviceInfo_mHDRToneMapping_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Getter and setter for a string field. Reading twice returns two separate managed strings with
  /// equal contents, so compare them with string equality rather than reference equality.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mLastConnectedInputSource_get___")]
  public static extern string AdditionalDeviceInfo_mLastConnectedInputSource_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mLastConnectedInputSource_set___")]
  public static extern void AdditionalDeviceInfo_mLastConnectedInputSource_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mUsesCustomEDID_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AdditionalDeviceInfo_mUsesCustomEDID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalDeviceInfo_mUsesCustomEDID_set___")]
  public static extern void AdditionalDeviceInfo_mUsesCustomEDID_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// The AdditionalRecordingInfo accessors below are the ones the proxy of that name calls. Their
  /// C# names must stay in step with those calls, and their EntryPoint strings with the library's
  /// exports; the two are independent of each other.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mFilenamePrefix_get___")]
  public static extern string AdditionalRecordingInfo_mFilenamePrefix_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mFilenamePrefix_set___")]
  public static extern void AdditionalRecordingInfo_mFilenamePrefix_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// AdditionalRecordingInfo casts FileNumbering to int for the setter and back for the getter, so
  /// this pair is declared with int rather than with the enum type.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mFileNumbering_get___")]
  public static extern int AdditionalRecordingInfo_mFileNumbering_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mFileNumbering_set___")]
  public static extern void AdditionalRecordingInfo_mFileNumbering_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The input source crosses as a string in both directions; mInputSource on the proxy returns
  /// exactly what this getter produces.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mInputSource_get___")]
  public static extern string AdditionalRecordingInfo_mInputSource_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mInputSource_set___")]
  public static extern void AdditionalRecordingInfo_mInputSource_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Nested struct field: the getter returns a raw pointer, which
  /// AdditionalRecordingInfo.mMaxFormat wraps with ownership false or maps to null when it is zero.
  /// IntPtr passes through the marshaler untouched, so nothing is freed on this side.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mMaxFormat_get___")]
  public static extern IntPtr AdditionalRecordingInfo_mMaxFormat_get(HandleRef jarg1);
  /// <summary>
  /// The setter takes the source object by HandleRef. A null VideoFormat on the managed side
  /// becomes a zero pointer through VideoFormat.getCPtr before it reaches this call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mMaxFormat_set___")]
  public static extern void AdditionalRecordingInfo_mMaxFormat_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Plain int duration whose unit is set by native code. Nothing here converts it, so 90 written
  /// is 90 read.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mRecordingDuration_get___")]
  public static extern int AdditionalRecordingInfo_mRecordingDuration_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mRecordingDuration_set___")]
  public static extern void AdditionalRecordingInfo_mRecordingDuration_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// mSourceFormat uses the same pointer-out, handle-in pair as mMaxFormat, and the proxy wraps its
  /// result the same non-owning way.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mSourceFormat_get___")]
  public static extern IntPtr AdditionalRecordingInfo_mSourceFormat_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AdditionalRecordingInfo_mSourceFormat_set___")]
  public static extern void AdditionalRecordingInfo_mSourceFormat_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// FXSelect crosses as int. AudioDeviceInputData casts it to its nested FXSelectSetting enum, in
  /// which only -1 has a name.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mFXSelect_get___")]
  public static extern int AudioDeviceInputData_mFXSelect_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mFXSelect_set___")]
  public static extern void AudioDeviceInputData_mFXSelect_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The AudioDeviceInputData bool pair for gain lock, marshaled as one byte in both directions
  /// like the mute pair below.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mGainLock_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AudioDeviceInputData_mGainLock_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mGainLock_set___")]
  public static extern void AudioDeviceInputData_mGainLock_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Level in dB as a plain int, passed through both ways without scaling: -6 written is -6 read.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mLevelDB_get___")]
  public static extern int AudioDeviceInputData_mLevelDB_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mLevelDB_set___")]
  public static extern void AudioDeviceInputData_mLevelDB_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mMuted_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AudioDeviceInputData_mMuted_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mMuted_set___")]
  public static extern void AudioDeviceInputData_mMuted_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// The stream ID string follows the usual rules: a fresh managed string per read, a temporary
  /// native copy per write.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mStreamId_get___")]
  public static extern string AudioDeviceInputData_mStreamId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputData_mStreamId_set___")]
  public static extern void AudioDeviceInputData_mStreamId_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Appends through the vector handle jarg1 and the element handle jarg2. Errors are reported
  /// through the exception callbacks, which is why AudioDeviceInputDataVector.Add checks
  /// SWIGPendingException.Pending right after this call returns.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceInputDataVector_Add___")]
  public static extern void AudioDeviceInputDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// The AudioDeviceOutputData accessors below back the proxy of that name member for member: four
  /// bool pairs with one-byte marshaling, two int pairs and one string pair.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mIsMainOutputDevice_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AudioDeviceOutputData_mIsMainOutputDevice_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mIsMainOutputDevice_set___")]
  public static extern void AudioDeviceOutputData_mIsMainOutputDevice_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mLevelDB_get___")]
  public static extern int AudioDeviceOutputData_mLevelDB_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mLevelDB_set___")]
  public static extern void AudioDeviceOutputData_mLevelDB_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// AudioDeviceOutputData.mMonitoringIncludeInsertEffects reads and writes through this one-byte
  /// bool pair.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMonitoringIncludeInsertEffects_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AudioDeviceOutputData_mMonitoringIncludeInsertEffects_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMonitoringIncludeInsertEffects_set___")]
  public static extern void AudioDeviceOutputData_mMonitoringIncludeInsertEffects_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMonitoringLinear_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AudioDeviceOutputData_mMonitoringLinear_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMonitoringLinear_set___")]
  public static extern void AudioDeviceOutputData_mMonitoringLinear_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// Percentage as a plain int; values outside 0 to 100 are neither rejected nor clamped on this
  /// side.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMonitoringPercentage_get___")]
  public static extern int AudioDeviceOutputData_mMonitoringPercentage_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMonitoringPercentage_set___")]
  public static extern void AudioDeviceOutputData_mMonitoringPercentage_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMuted_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool AudioDeviceOutputData_mMuted_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mMuted_set___")]
  public static extern void AudioDeviceOutputData_mMuted_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mStreamId_get___")]
  public static extern string AudioDeviceOutputData_mStreamId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputData_mStreamId_set___")]
  public static extern void AudioDeviceOutputData_mStreamId_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Counterpart of the input-vector append; AudioDeviceOutputDataVector.Add follows it with the
  /// same pending-exception check.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_AudioDeviceOutputDataVector_Add___")]
  public static extern void AudioDeviceOutputDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Takes five values after the summary handle: three ints, a string and an int, in positional
  /// order. Same-typed arguments can be swapped without any compile or marshaling error, so callers
  /// must follow the native parameter order exactly.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ControlActionsSummaryData_AddCount___")]
  public static extern void ControlActionsSummaryData_AddCount(HandleRef jarg1, int jarg2, int jarg3, int jarg4, string jarg5, int jarg6);
  /// <summary>
  /// JSON accessors return IntPtr rather than string, so the marshaler neither reads the text nor
  /// frees the buffer. Reading it and any release are left to the calling code.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ControlActionsSummaryData_GetJson___")]
  public static extern IntPtr ControlActionsSummaryData_GetJson(HandleRef jarg1);
  /// <summary>
  /// Same raw-pointer return as GetJson. Because no conversion happens here, the text encoding used
  /// to read the result is entirely the caller's choice.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ControlActionsSummaryData_GetUTF8SafeCopy___")]
  public static extern IntPtr ControlActionsSummaryData_GetUTF8SafeCopy(HandleRef jarg1);
  /// <summary>
  /// mCounts crosses as a raw pointer out and a handle in, like the other non-scalar fields;
  /// nothing on this side copies or frees the memory behind it.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ControlActionsSummaryData_mCounts_get___")]
  public static extern IntPtr ControlActionsSummaryData_mCounts_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ControlActionsSummaryData_mCounts_set___")]
  public static extern void ControlActionsSummaryData_mCounts_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// C# long is 64 bits on every platform, so the native field has to be a 64-bit integer for the
  /// value to round-trip. A narrower native type would not be detected at compile time and would
  /// misread or overwrite neighboring memory.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ControlActionsSummaryData_mPeriodSec_get___")]
  public static extern long ControlActionsSummaryData_mPeriodSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ControlActionsSummaryData_mPeriodSec_set___")]
  public static extern void ControlActionsSummaryData_mPeriodSec_set(HandleRef jarg1, long jarg2);
  /// <summary>
  /// Session calls on a DataMasterInterface object: StartSession takes a second object by handle,
  /// StopSession only the interface itself.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DataMasterInterface_StartSession___")]
  public static extern void DataMasterInterface_StartSession(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DataMasterInterface_StopSession___")]
  public static extern void DataMasterInterface_StopSession(HandleRef jarg1);
  /// <summary>
  /// TrackEvent passes a string, copied into a temporary buffer for the duration of the call, and a
  /// second object by handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DataMasterInterface_TrackEvent___")]
  public static extern void DataMasterInterface_TrackEvent(HandleRef jarg1, string jarg2, HandleRef jarg3);
  /// <summary>
  /// The delete_ imports free a native object. Each owning proxy calls its own exactly once, from
  /// Dispose(bool), after clearing swigCMemOwn and before zeroing its handle. The flag and the
  /// handle check keep a non-owning proxy, or a second Dispose, from reaching it.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AdditionalAudioDeviceInfo___")]
  public static extern void delete_AdditionalAudioDeviceInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AdditionalDeviceInfo___")]
  public static extern void delete_AdditionalDeviceInfo(HandleRef jarg1);
  /// <summary>
  /// AdditionalRecordingInfo.Dispose calls this only for objects it owns, such as those made by its
  /// public constructor.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AdditionalRecordingInfo___")]
  public static extern void delete_AdditionalRecordingInfo(HandleRef jarg1);
  /// <summary>
  /// AudioDeviceInputArray and AudioDeviceOutputArray expose nothing but disposal, so these two
  /// deletes are the only imports those proxies call.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AudioDeviceInputArray___")]
  public static extern void delete_AudioDeviceInputArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AudioDeviceInputData___")]
  public static extern void delete_AudioDeviceInputData(HandleRef jarg1);
  /// <summary>
  /// Frees the vector proxy's native object. It receives only the vector's own pointer, whatever
  /// elements were added earlier.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AudioDeviceInputDataVector___")]
  public static extern void delete_AudioDeviceInputDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AudioDeviceOutputArray___")]
  public static extern void delete_AudioDeviceOutputArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AudioDeviceOutputData___")]
  public static extern void delete_AudioDeviceOutputData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_AudioDeviceOutputDataVector___")]
  public static extern void delete_AudioDeviceOutputDataVector(HandleRef jarg1);
  /// <summary>
  /// ChatProviderVector, ControlActionCountVector and EventIdVector likewise call only their delete
  /// imports; no other import in this class takes those types by name.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_ChatProviderVector___")]
  public static extern void delete_ChatProviderVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_ControlActionCountVector___")]
  public static extern void delete_ControlActionCountVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_ControlActionsSummaryData___")]
  public static extern void delete_ControlActionsSummaryData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DataMasterInterface___")]
  public static extern void delete_DataMasterInterface(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DeviceInfo___")]
  public static extern void delete_DeviceInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DeviceInfoBasic___")]
  public static extern void delete_DeviceInfoBasic(HandleRef jarg1);
  /// <summary>
  /// Each DSP settings class, DSP_SettingsBase included, has its own delete entry point. The upcast
  /// imports further down relate each derived class to a base pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_ClipGuardSettings___")]
  public static extern void delete_DSP_ClipGuardSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_CompressorSettings___")]
  public static extern void delete_DSP_CompressorSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_EQBandSettings___")]
  public static extern void delete_DSP_EQBandSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_ExpanderSettings___")]
  public static extern void delete_DSP_ExpanderSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_HighPowerSettings___")]
  public static extern void delete_DSP_HighPowerSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_LowCutFilterSettings___")]
  public static extern void delete_DSP_LowCutFilterSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_LowImpedanceSettings___")]
  public static extern void delete_DSP_LowImpedanceSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_PhantomPowerSettings___")]
  public static extern void delete_DSP_PhantomPowerSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_SettingsBase___")]
  public static extern void delete_DSP_SettingsBase(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSP_VoiceTuneSettings___")]
  public static extern void delete_DSP_VoiceTuneSettings(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_DSPSettingsArray___")]
  public static extern void delete_DSPSettingsArray(HandleRef jarg1);
  /// <summary>
  /// Deletes for EET_AppInfo, EET_MachineInfo and EET_OsInfo. Their new_ imports further down each
  /// come as a no-argument overload and a full-argument one.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EET_AppInfo___")]
  public static extern void delete_EET_AppInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EET_MachineInfo___")]
  public static extern void delete_EET_MachineInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EET_OsInfo___")]
  public static extern void delete_EET_OsInfo(HandleRef jarg1);
  /// <summary>
  /// The two test factories have delete and new entry points, although their Create functions below
  /// take no object pointer and can be called without an instance.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EET_TestDataFactory___")]
  public static extern void delete_EET_TestDataFactory(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EET_TestEventDataFactory___")]
  public static extern void delete_EET_TestEventDataFactory(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EventDataFactory___")]
  public static extern void delete_EventDataFactory(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EventIdVector___")]
  public static extern void delete_EventIdVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EventTrackerFactory___")]
  public static extern void delete_EventTrackerFactory(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_EventTrackerInterface___")]
  public static extern void delete_EventTrackerInterface(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_FormatInfo___")]
  public static extern void delete_FormatInfo(HandleRef jarg1);
  /// <summary>
  /// Deletes for the MParticle interface and its key-and-secret holder; as with every delete here,
  /// only the object's own handle is passed.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_MParticleInterface___")]
  public static extern void delete_MParticleInterface(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_MParticleKeySecretInfo___")]
  public static extern void delete_MParticleKeySecretInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_PrompterSessionSummaryData___")]
  public static extern void delete_PrompterSessionSummaryData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_PrompterSourceInfo___")]
  public static extern void delete_PrompterSourceInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_RecordingInfo___")]
  public static extern void delete_RecordingInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_RecordingSummaryData___")]
  public static extern void delete_RecordingSummaryData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_ScriptImportedData___")]
  public static extern void delete_ScriptImportedData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_ScriptSavedData___")]
  public static extern void delete_ScriptSavedData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_SettingsSnapshotData___")]
  public static extern void delete_SettingsSnapshotData(HandleRef jarg1);
  /// <summary>
  /// ShortcutInfo, ShortcutInfoVector, SinkConfiguration and SinkConfigurationVector each have
  /// their own delete entry point, element and container types alike.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_ShortcutInfo___")]
  public static extern void delete_ShortcutInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_ShortcutInfoVector___")]
  public static extern void delete_ShortcutInfoVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_SinkConfiguration___")]
  public static extern void delete_SinkConfiguration(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_SinkConfigurationVector___")]
  public static extern void delete_SinkConfigurationVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_SinkDataMasterConfig___")]
  public static extern void delete_SinkDataMasterConfig(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_SinkMParticleConfig___")]
  public static extern void delete_SinkMParticleConfig(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_SpdInfo___")]
  public static extern void delete_SpdInfo(HandleRef jarg1);
  /// <summary>
  /// Frees a StringList. Items enter it only through StringList_Add, which receives each C# string
  /// as a temporary native copy.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_StringList___")]
  public static extern void delete_StringList(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_TrackingData___")]
  public static extern void delete_TrackingData(HandleRef jarg1);
  /// <summary>
  /// Frees VideoFormat objects owned by their proxy. The wrappers that AdditionalRecordingInfo
  /// returns for its format fields are built with ownership false.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_VideoFormat___")]
  public static extern void delete_VideoFormat(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveCastSnapshotData___")]
  public static extern void delete_WaveCastSnapshotData(HandleRef jarg1);
  /// <summary>
  /// Deletes for the WaveLink snapshot types follow. They cover the base info; an Array, a Data and
  /// a DataVector type each for channel apps, channels, channel effects, channel mix routing, mixes
  /// and mix outputs; market-place data with its download data and download vector; and the
  /// main-output and stream-deck data. Each type frees through its own entry point.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotBaseInfo___")]
  public static extern void delete_WaveLinkSnapshotBaseInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelAppArray___")]
  public static extern void delete_WaveLinkSnapshotChannelAppArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelAppData___")]
  public static extern void delete_WaveLinkSnapshotChannelAppData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelAppDataVector___")]
  public static extern void delete_WaveLinkSnapshotChannelAppDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelArray___")]
  public static extern void delete_WaveLinkSnapshotChannelArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelData___")]
  public static extern void delete_WaveLinkSnapshotChannelData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelDataVector___")]
  public static extern void delete_WaveLinkSnapshotChannelDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelEffectArray___")]
  public static extern void delete_WaveLinkSnapshotChannelEffectArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelEffectData___")]
  public static extern void delete_WaveLinkSnapshotChannelEffectData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelEffectDataVector___")]
  public static extern void delete_WaveLinkSnapshotChannelEffectDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelMixRoutingArray___")]
  public static extern void delete_WaveLinkSnapshotChannelMixRoutingArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelMixRoutingData___")]
  public static extern void delete_WaveLinkSnapshotChannelMixRoutingData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotChannelMixRoutingDataVector___")]
  public static extern void delete_WaveLinkSnapshotChannelMixRoutingDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotInfo___")]
  public static extern void delete_WaveLinkSnapshotInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMainOutputData___")]
  public static extern void delete_WaveLinkSnapshotMainOutputData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMarketPlaceData___")]
  public static extern void delete_WaveLinkSnapshotMarketPlaceData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMarketPlaceDownloadData___")]
  public static extern void delete_WaveLinkSnapshotMarketPlaceDownloadData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMarketPlaceDownloadDataVector___")]
  public static extern void delete_WaveLinkSnapshotMarketPlaceDownloadDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMixesArray___")]
  public static extern void delete_WaveLinkSnapshotMixesArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMixesData___")]
  public static extern void delete_WaveLinkSnapshotMixesData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMixesDataVector___")]
  public static extern void delete_WaveLinkSnapshotMixesDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMixOutputArray___")]
  public static extern void delete_WaveLinkSnapshotMixOutputArray(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMixOutputData___")]
  public static extern void delete_WaveLinkSnapshotMixOutputData(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotMixOutputDataVector___")]
  public static extern void delete_WaveLinkSnapshotMixOutputDataVector(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_delete_WaveLinkSnapshotStreamDeckData___")]
  public static extern void delete_WaveLinkSnapshotStreamDeckData(HandleRef jarg1);
  /// <summary>
  /// DeviceInfo has its own GetJson, separate from DeviceInfoBasic_GetJson; either way the result
  /// is an unconverted pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfo_GetJson___")]
  public static extern IntPtr DeviceInfo_GetJson(HandleRef jarg1);
  /// <summary>
  /// Firmware and serial number are plain strings: each read yields a new managed string, each
  /// write passes a temporary copy.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfo_mFirmwareString_get___")]
  public static extern string DeviceInfo_mFirmwareString_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfo_mFirmwareString_set___")]
  public static extern void DeviceInfo_mFirmwareString_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfo_mSerialNumber_get___")]
  public static extern string DeviceInfo_mSerialNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfo_mSerialNumber_set___")]
  public static extern void DeviceInfo_mSerialNumber_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Upcast entry points take and return a raw IntPtr rather than a HandleRef, so the call keeps no
  /// proxy alive. The returned pointer refers to the same object as a base-class pointer. Under C++
  /// multiple inheritance that address may differ from the input, so the input pointer cannot stand
  /// in for the result.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfo_SWIGUpcast___")]
  public static extern IntPtr DeviceInfo_SWIGUpcast(IntPtr jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_GetJson___")]
  public static extern IntPtr DeviceInfoBasic_GetJson(HandleRef jarg1);
  /// <summary>
  /// IsValid's answer is computed natively; the one-byte bool return matters here as much as on
  /// field getters.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_IsValid___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DeviceInfoBasic_IsValid(HandleRef jarg1);
  /// <summary>
  /// mDeviceType is int-coded, and GetDeviceTypeName further down accepts it in the same form.
  /// GetDeviceCategoryName and GetDeviceConnectionTypeName take ints as well.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mDeviceType_get___")]
  public static extern int DeviceInfoBasic_mDeviceType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mDeviceType_set___")]
  public static extern void DeviceInfoBasic_mDeviceType_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The friendly name and object ID are strings; each read returns a fresh managed string.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mFriendlyName_get___")]
  public static extern string DeviceInfoBasic_mFriendlyName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mFriendlyName_set___")]
  public static extern void DeviceInfoBasic_mFriendlyName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mObjectID_get___")]
  public static extern string DeviceInfoBasic_mObjectID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mObjectID_set___")]
  public static extern void DeviceInfoBasic_mObjectID_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Product and vendor IDs cross as int with their bits unchanged, so a value reads back exactly
  /// as it was written.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mProductID_get___")]
  public static extern int DeviceInfoBasic_mProductID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mProductID_set___")]
  public static extern void DeviceInfoBasic_mProductID_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mVendorID_get___")]
  public static extern int DeviceInfoBasic_mVendorID_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DeviceInfoBasic_mVendorID_set___")]
  public static extern void DeviceInfoBasic_mVendorID_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The DSP classes share a shape. GetDSPSettingType returns the kind as an int that
  /// GetDSPSettingTypeName turns into text, GetJson returns an unconverted pointer, and SWIGUpcast
  /// maps the object to a base-class pointer. Clip guard has nothing else; the classes with more
  /// add their own field accessors.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ClipGuardSettings_GetDSPSettingType___")]
  public static extern int DSP_ClipGuardSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ClipGuardSettings_GetJson___")]
  public static extern IntPtr DSP_ClipGuardSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ClipGuardSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_ClipGuardSettings_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// The compressor adds five int fields (attack, makeup gain, ratio, release, threshold). That is
  /// the same number as the ints in new_DSP_CompressorSettings__SWIG_1 after its leading string and
  /// bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_GetDSPSettingType___")]
  public static extern int DSP_CompressorSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_GetJson___")]
  public static extern IntPtr DSP_CompressorSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mAttackMs_get___")]
  public static extern int DSP_CompressorSettings_mAttackMs_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mAttackMs_set___")]
  public static extern void DSP_CompressorSettings_mAttackMs_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mMakeupGainDb_get___")]
  public static extern int DSP_CompressorSettings_mMakeupGainDb_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mMakeupGainDb_set___")]
  public static extern void DSP_CompressorSettings_mMakeupGainDb_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Compressor ratio is an int here, while DSP_ExpanderSettings_mRatio further down is a double.
  /// Copying one into the other needs an explicit conversion, and a ratio of 2.5 cannot be held by
  /// this field.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mRatio_get___")]
  public static extern int DSP_CompressorSettings_mRatio_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mRatio_set___")]
  public static extern void DSP_CompressorSettings_mRatio_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mReleaseMs_get___")]
  public static extern int DSP_CompressorSettings_mReleaseMs_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mReleaseMs_set___")]
  public static extern void DSP_CompressorSettings_mReleaseMs_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mThresholdDb_get___")]
  public static extern int DSP_CompressorSettings_mThresholdDb_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_mThresholdDb_set___")]
  public static extern void DSP_CompressorSettings_mThresholdDb_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_CompressorSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_CompressorSettings_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// The EQ band exposes two bools (band enabled, EQ enabled), four ints (band index, EQ type,
  /// frequency, gain) and one double, the Q factor. new_DSP_EQBandSettings__SWIG_1 takes eight
  /// arguments: a string, four ints, two bools and a double.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_GetDSPSettingType___")]
  public static extern int DSP_EQBandSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_GetJson___")]
  public static extern IntPtr DSP_EQBandSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mBandEnabled_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DSP_EQBandSettings_mBandEnabled_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mBandEnabled_set___")]
  public static extern void DSP_EQBandSettings_mBandEnabled_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mBandIndex_get___")]
  public static extern int DSP_EQBandSettings_mBandIndex_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mBandIndex_set___")]
  public static extern void DSP_EQBandSettings_mBandIndex_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mEQEnabled_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DSP_EQBandSettings_mEQEnabled_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mEQEnabled_set___")]
  public static extern void DSP_EQBandSettings_mEQEnabled_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// mEQType is int-coded; GetEQTypeName accepts the same int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mEQType_get___")]
  public static extern int DSP_EQBandSettings_mEQType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mEQType_set___")]
  public static extern void DSP_EQBandSettings_mEQType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mFrequencyHz_get___")]
  public static extern int DSP_EQBandSettings_mFrequencyHz_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mFrequencyHz_set___")]
  public static extern void DSP_EQBandSettings_mFrequencyHz_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mGainDb_get___")]
  public static extern int DSP_EQBandSettings_mGainDb_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mGainDb_set___")]
  public static extern void DSP_EQBandSettings_mGainDb_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The Q factor crosses as a C# double, always a 64-bit IEEE 754 value, so the native field must
  /// be a double for the bits to read correctly.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mQFactor_get___")]
  public static extern double DSP_EQBandSettings_mQFactor_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_mQFactor_set___")]
  public static extern void DSP_EQBandSettings_mQFactor_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_EQBandSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_EQBandSettings_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Expander: attack, max reduction, release and threshold are ints, and ratio is a double. The
  /// double sits at jarg4 in new_DSP_ExpanderSettings__SWIG_1 and at jarg5 in
  /// DSPSettingsArray_AddExpanderSettings__SWIG_0, one position later because jarg1 there is the
  /// array.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_GetDSPSettingType___")]
  public static extern int DSP_ExpanderSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_GetJson___")]
  public static extern IntPtr DSP_ExpanderSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mAttackMs_get___")]
  public static extern int DSP_ExpanderSettings_mAttackMs_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mAttackMs_set___")]
  public static extern void DSP_ExpanderSettings_mAttackMs_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mMaxReductionDb_get___")]
  public static extern int DSP_ExpanderSettings_mMaxReductionDb_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mMaxReductionDb_set___")]
  public static extern void DSP_ExpanderSettings_mMaxReductionDb_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mRatio_get___")]
  public static extern double DSP_ExpanderSettings_mRatio_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mRatio_set___")]
  public static extern void DSP_ExpanderSettings_mRatio_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mReleaseMs_get___")]
  public static extern int DSP_ExpanderSettings_mReleaseMs_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mReleaseMs_set___")]
  public static extern void DSP_ExpanderSettings_mReleaseMs_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mThresholdDb_get___")]
  public static extern int DSP_ExpanderSettings_mThresholdDb_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_mThresholdDb_set___")]
  public static extern void DSP_ExpanderSettings_mThresholdDb_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_ExpanderSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_ExpanderSettings_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// High power, low impedance and phantom power settings have no field accessors of their own,
  /// only type, JSON and upcast. Their full constructors take just a (string, bool) pair.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_HighPowerSettings_GetDSPSettingType___")]
  public static extern int DSP_HighPowerSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_HighPowerSettings_GetJson___")]
  public static extern IntPtr DSP_HighPowerSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_HighPowerSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_HighPowerSettings_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Low-cut filter adds one int, mFrequencyHz, matching the single int after the string and bool
  /// of its full constructor.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowCutFilterSettings_GetDSPSettingType___")]
  public static extern int DSP_LowCutFilterSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowCutFilterSettings_GetJson___")]
  public static extern IntPtr DSP_LowCutFilterSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowCutFilterSettings_mFrequencyHz_get___")]
  public static extern int DSP_LowCutFilterSettings_mFrequencyHz_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowCutFilterSettings_mFrequencyHz_set___")]
  public static extern void DSP_LowCutFilterSettings_mFrequencyHz_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowCutFilterSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_LowCutFilterSettings_SWIGUpcast(IntPtr jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowImpedanceSettings_GetDSPSettingType___")]
  public static extern int DSP_LowImpedanceSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowImpedanceSettings_GetJson___")]
  public static extern IntPtr DSP_LowImpedanceSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_LowImpedanceSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_LowImpedanceSettings_SWIGUpcast(IntPtr jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_PhantomPowerSettings_GetDSPSettingType___")]
  public static extern int DSP_PhantomPowerSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_PhantomPowerSettings_GetJson___")]
  public static extern IntPtr DSP_PhantomPowerSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_PhantomPowerSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_PhantomPowerSettings_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// The base class holds mEnabled and mInputStreamId. Most full DSP constructors begin with a
  /// (string, bool) pair; the EQ band's puts an int between its string and its two bools.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_SettingsBase_GetDSPSettingType___")]
  public static extern int DSP_SettingsBase_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_SettingsBase_GetJson___")]
  public static extern IntPtr DSP_SettingsBase_GetJson(HandleRef jarg1);
  /// <summary>
  /// The base class's enabled flag, a one-byte bool pair like every other.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_SettingsBase_mEnabled_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool DSP_SettingsBase_mEnabled_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_SettingsBase_mEnabled_set___")]
  public static extern void DSP_SettingsBase_mEnabled_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_SettingsBase_mInputStreamId_get___")]
  public static extern string DSP_SettingsBase_mInputStreamId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_SettingsBase_mInputStreamId_set___")]
  public static extern void DSP_SettingsBase_mInputStreamId_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Voice tune adds one int, mAmount. It matches the third argument of its full constructor and
  /// the fourth of AddVoiceTuneSettings__SWIG_0.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_VoiceTuneSettings_GetDSPSettingType___")]
  public static extern int DSP_VoiceTuneSettings_GetDSPSettingType(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_VoiceTuneSettings_GetJson___")]
  public static extern IntPtr DSP_VoiceTuneSettings_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_VoiceTuneSettings_mAmount_get___")]
  public static extern int DSP_VoiceTuneSettings_mAmount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_VoiceTuneSettings_mAmount_set___")]
  public static extern void DSP_VoiceTuneSettings_mAmount_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSP_VoiceTuneSettings_SWIGUpcast___")]
  public static extern IntPtr DSP_VoiceTuneSettings_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Each DSPSettingsArray Add method comes in two overloads: __SWIG_0 passes the field values
  /// directly, and __SWIG_1 passes a settings object by handle. The value overloads take jarg1 plus
  /// exactly the parameter types of the matching full constructor; for clip guard that is 1 + 2 = 3
  /// arguments.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddClipGuardSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddClipGuardSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddClipGuardSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddClipGuardSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Worked count: new_DSP_CompressorSettings__SWIG_1 has 7 parameters (string, bool, five ints),
  /// so this value overload has 8, with jarg1 being the array.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddCompressorSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddCompressorSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddCompressorSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddCompressorSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// EQ band: 8 constructor parameters plus the array handle make 9, in the same type order string,
  /// int, bool, bool, int, int, double, int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddEQBandSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddEQBandSettings__SWIG_0(HandleRef jarg1, string jarg2, int jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5, int jarg6, int jarg7, double jarg8, int jarg9);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddEQBandSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddEQBandSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddExpanderSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddExpanderSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4, double jarg5, int jarg6, int jarg7, int jarg8);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddExpanderSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddExpanderSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddHighPowerSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddHighPowerSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddHighPowerSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddHighPowerSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Low-cut: string, bool and the frequency int follow the array handle, four arguments in all.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddLowCutFilterSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddLowCutFilterSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddLowCutFilterSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddLowCutFilterSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddLowImpedanceSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddLowImpedanceSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddLowImpedanceSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddLowImpedanceSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddPhantomPowerSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddPhantomPowerSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddPhantomPowerSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddPhantomPowerSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddVoiceTuneSettings__SWIG_0___")]
  public static extern void DSPSettingsArray_AddVoiceTuneSettings__SWIG_0(HandleRef jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_AddVoiceTuneSettings__SWIG_1___")]
  public static extern void DSPSettingsArray_AddVoiceTuneSettings__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// The array's JSON and UTF-8 copy come back as raw pointers. Nothing here frees them, so any
  /// release is up to the code that reads them.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_GetJson___")]
  public static extern IntPtr DSPSettingsArray_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_DSPSettingsArray_GetUTF8SafeCopy___")]
  public static extern IntPtr DSPSettingsArray_GetUTF8SafeCopy(HandleRef jarg1);
  /// <summary>
  /// Takes no object pointer, so it reads a library-level value rather than a field of an instance;
  /// the int is returned as is.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_ACTIVATE_TESTDUMMIES_get___")]
  public static extern int EET_ACTIVATE_TESTDUMMIES_get();
  /// <summary>
  /// EET_AppInfo has one int field, the build number, and five string fields.
  /// new_EET_AppInfo__SWIG_1 likewise takes one int among five strings, six values in the native
  /// order.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mAppBuildNumber_get___")]
  public static extern int EET_AppInfo_mAppBuildNumber_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mAppBuildNumber_set___")]
  public static extern void EET_AppInfo_mAppBuildNumber_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mApplicationName_get___")]
  public static extern string EET_AppInfo_mApplicationName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mApplicationName_set___")]
  public static extern void EET_AppInfo_mApplicationName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mAppVersionString_get___")]
  public static extern string EET_AppInfo_mAppVersionString_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mAppVersionString_set___")]
  public static extern void EET_AppInfo_mAppVersionString_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mPackage_get___")]
  public static extern string EET_AppInfo_mPackage_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mPackage_set___")]
  public static extern void EET_AppInfo_mPackage_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mReleaseChannel_get___")]
  public static extern string EET_AppInfo_mReleaseChannel_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mReleaseChannel_set___")]
  public static extern void EET_AppInfo_mReleaseChannel_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mUpdateTrackPath_get___")]
  public static extern string EET_AppInfo_mUpdateTrackPath_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_AppInfo_mUpdateTrackPath_set___")]
  public static extern void EET_AppInfo_mUpdateTrackPath_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// EET_MachineInfo accessors: twelve string fields, five int fields and one pointer field,
  /// mScreenResolutions, each with a getter and a setter.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mCpuArchitecture_get___")]
  public static extern string EET_MachineInfo_mCpuArchitecture_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mCpuArchitecture_set___")]
  public static extern void EET_MachineInfo_mCpuArchitecture_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mCpuCoreCount_get___")]
  public static extern int EET_MachineInfo_mCpuCoreCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mCpuCoreCount_set___")]
  public static extern void EET_MachineInfo_mCpuCoreCount_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mDeviceId_get___")]
  public static extern string EET_MachineInfo_mDeviceId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mDeviceId_set___")]
  public static extern void EET_MachineInfo_mDeviceId_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mHomeRegion_get___")]
  public static extern string EET_MachineInfo_mHomeRegion_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mHomeRegion_set___")]
  public static extern void EET_MachineInfo_mHomeRegion_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mLocale_get___")]
  public static extern string EET_MachineInfo_mLocale_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mLocale_set___")]
  public static extern void EET_MachineInfo_mLocale_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mManufacturer_get___")]
  public static extern string EET_MachineInfo_mManufacturer_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mManufacturer_set___")]
  public static extern void EET_MachineInfo_mManufacturer_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mModel_get___")]
  public static extern string EET_MachineInfo_mModel_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mModel_set___")]
  public static extern void EET_MachineInfo_mModel_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mMpCountryCode_get___")]
  public static extern string EET_MachineInfo_mMpCountryCode_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mMpCountryCode_set___")]
  public static extern void EET_MachineInfo_mMpCountryCode_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Screen count, width and height are ints, written and read back unchanged.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mNumScreens_get___")]
  public static extern int EET_MachineInfo_mNumScreens_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mNumScreens_set___")]
  public static extern void EET_MachineInfo_mNumScreens_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mPrimaryGraphicsCardName_get___")]
  public static extern string EET_MachineInfo_mPrimaryGraphicsCardName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mPrimaryGraphicsCardName_set___")]
  public static extern void EET_MachineInfo_mPrimaryGraphicsCardName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mProcessorName_get___")]
  public static extern string EET_MachineInfo_mProcessorName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mProcessorName_set___")]
  public static extern void EET_MachineInfo_mProcessorName_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// RAM capacity is an int in a unit fixed natively. An int caps it at 2,147,483,647 of that unit,
  /// and nothing converts it here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mRamCapacity_get___")]
  public static extern int EET_MachineInfo_mRamCapacity_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mRamCapacity_set___")]
  public static extern void EET_MachineInfo_mRamCapacity_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mScreenHeight_get___")]
  public static extern int EET_MachineInfo_mScreenHeight_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mScreenHeight_set___")]
  public static extern void EET_MachineInfo_mScreenHeight_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// mScreenResolutions is not a scalar: the getter hands out a raw pointer and the setter takes a
  /// handle to a replacement object.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mScreenResolutions_get___")]
  public static extern IntPtr EET_MachineInfo_mScreenResolutions_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mScreenResolutions_set___")]
  public static extern void EET_MachineInfo_mScreenResolutions_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mScreenWidth_get___")]
  public static extern int EET_MachineInfo_mScreenWidth_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mScreenWidth_set___")]
  public static extern void EET_MachineInfo_mScreenWidth_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mSystemLanguage_get___")]
  public static extern string EET_MachineInfo_mSystemLanguage_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mSystemLanguage_set___")]
  public static extern void EET_MachineInfo_mSystemLanguage_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mSystemType_get___")]
  public static extern string EET_MachineInfo_mSystemType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mSystemType_set___")]
  public static extern void EET_MachineInfo_mSystemType_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mTimezone_get___")]
  public static extern string EET_MachineInfo_mTimezone_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_MachineInfo_mTimezone_set___")]
  public static extern void EET_MachineInfo_mTimezone_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// EET_OsInfo has three strings (OS, build, version) and three ints (major, minor, patch). That
  /// is the same three-and-three split as new_EET_OsInfo__SWIG_1's (string, string, string, int,
  /// int, int).
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOs_get___")]
  public static extern string EET_OsInfo_mOs_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOs_set___")]
  public static extern void EET_OsInfo_mOs_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsBuild_get___")]
  public static extern string EET_OsInfo_mOsBuild_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsBuild_set___")]
  public static extern void EET_OsInfo_mOsBuild_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersion_get___")]
  public static extern string EET_OsInfo_mOsVersion_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersion_set___")]
  public static extern void EET_OsInfo_mOsVersion_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersionMajor_get___")]
  public static extern int EET_OsInfo_mOsVersionMajor_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersionMajor_set___")]
  public static extern void EET_OsInfo_mOsVersionMajor_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersionMinor_get___")]
  public static extern int EET_OsInfo_mOsVersionMinor_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersionMinor_set___")]
  public static extern void EET_OsInfo_mOsVersionMinor_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersionPatch_get___")]
  public static extern int EET_OsInfo_mOsVersionPatch_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_OsInfo_mOsVersionPatch_set___")]
  public static extern void EET_OsInfo_mOsVersionPatch_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// EET_TestDataFactory's Create functions take no object pointer, so they need no factory
  /// instance. Most return IntPtr; a few return int, which are enum values rather than objects.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalAudioDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalAudioDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalAudioDeviceInfoForMicrophone___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalAudioDeviceInfoForMicrophone();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalDeviceInfoFull___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalDeviceInfoFull();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalRecordingInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalRecordingInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalRecordingInfoFull___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalRecordingInfoFull();
  /// <summary>
  /// CreateDummyAdditionalRecordingInfoWith takes one int; the WithAudio and WithOutcome variants
  /// take two.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWith___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWith(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWithAudio___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWithAudio(int jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWithOutcome___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWithOutcome(int jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAppInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAppInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAudioDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAudioDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAudioDeviceInputArray___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAudioDeviceInputArray();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAudioDeviceInputs___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAudioDeviceInputs();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAudioDeviceOutputArray___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAudioDeviceOutputArray();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyAudioDeviceOutputs___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyAudioDeviceOutputs();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyCameraDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyCameraDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyCamLinkDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyCamLinkDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyCaptureDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyCaptureDeviceInfo();
  /// <summary>
  /// Returns int, not IntPtr: a chat provider here is an enum value, which GetChatProviderName
  /// accepts in the same form.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyChatProvider___")]
  public static extern int EET_TestDataFactory_CreateDummyChatProvider();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyControlActionsSummaryData___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyControlActionsSummaryData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyDeviceInfoBasic___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyDeviceInfoBasic();
  /// <summary>
  /// The ForType variants take the type as an int, passed through unchanged even if native code
  /// defines no such value.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyDeviceInfoBasicForType___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyDeviceInfoBasicForType(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyDeviceInfoForType___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyDeviceInfoForType(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyDSPSettingsArray___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyDSPSettingsArray();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyDSPSettingsArrayAllEQTypes___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyDSPSettingsArrayAllEQTypes();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyFormatInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyFormatInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyFormatInfoGameConsole___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyFormatInfoGameConsole();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyMachineInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyMachineInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyMachineInfoFull___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyMachineInfoFull();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyOsInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyOsInfo();
  /// <summary>
  /// Render target, prompter mode, prompter scroll mode and start-stop-paused state are likewise
  /// returned as ints. GetRenderTargetName, GetStringForPrompterMode,
  /// GetStringForPrompterScrollMode and GetStartStopPausedName take ints too.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyPreviewRenderTarget___")]
  public static extern int EET_TestDataFactory_CreateDummyPreviewRenderTarget();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyPrompterDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyPrompterDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyPrompterMode___")]
  public static extern int EET_TestDataFactory_CreateDummyPrompterMode();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyPrompterScrollMode___")]
  public static extern int EET_TestDataFactory_CreateDummyPrompterScrollMode();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyPrompterSessionSummaryData___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyPrompterSessionSummaryData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyPrompterSourceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyPrompterSourceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyPrompterSourceInfoWith___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyPrompterSourceInfoWith(int jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyRecordingInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyRecordingInfo();
  /// <summary>
  /// Takes an int and a one-byte bool; the bool attribute matters on parameters as much as on
  /// returns.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyRecordingInfoWith___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyRecordingInfoWith(int jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyRecordingSummaryData___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyRecordingSummaryData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyScriptImportedData___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyScriptImportedData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyScriptSavedData___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyScriptSavedData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummySettingsSnapshotData___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummySettingsSnapshotData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyStartStopPausedState___")]
  public static extern int EET_TestDataFactory_CreateDummyStartStopPausedState();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyVideoFormat___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyVideoFormat();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyVirtualPrompterDeviceInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyVirtualPrompterDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyWaveCastSnapshotData___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyWaveCastSnapshotData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestDataFactory_CreateDummyWaveLinkSnapshotInfo___")]
  public static extern IntPtr EET_TestDataFactory_CreateDummyWaveLinkSnapshotInfo();
  /// <summary>
  /// EET_TestEventDataFactory functions each return an IntPtr and take no arguments, except the For
  /// variants, which take one int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_AudioDeviceInitializedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_AudioDeviceInitializedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_AudioDeviceInitializedExtendedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_AudioDeviceInitializedExtendedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_AudioDeviceInitializedExtendedFullDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_AudioDeviceInitializedExtendedFullDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_AudioDeviceInitializedExtendedVectorDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_AudioDeviceInitializedExtendedVectorDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_CameraHudToggledDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_CameraHudToggledDummy();
  /// <summary>
  /// CameraHudToggledDummyFor's int matches the single int of EventDataFactory_CameraHudToggled.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_CameraHudToggledDummyFor___")]
  public static extern IntPtr EET_TestEventDataFactory_CameraHudToggledDummyFor(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_ControlActionsSummaryDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_ControlActionsSummaryDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_DeviceConnectedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_DeviceConnectedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_DeviceDisconnectedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_DeviceDisconnectedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_DeviceSelectedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_DeviceSelectedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PerformanceAppLogicInitializedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PerformanceAppLogicInitializedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PerformancePrompterDeviceReadyDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PerformancePrompterDeviceReadyDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PerformanceUIReadyDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PerformanceUIReadyDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PerformanceVideoDeviceReadyDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PerformanceVideoDeviceReadyDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterChatLoginDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterChatLoginDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterChatLoginDummyFor___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterChatLoginDummyFor(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterDeviceInitializedDisplayLinkDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterDeviceInitializedDisplayLinkDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterDeviceInitializedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterDeviceInitializedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterDeviceOffDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterDeviceOffDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterDeviceOnOffStateChangedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterDeviceOnOffStateChangedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterModeChangedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterModeChangedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterModeChangedDummyFor___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterModeChangedDummyFor(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterScriptChannelAddedRemovedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterScriptChannelAddedRemovedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterScriptChannelSelectedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterScriptChannelSelectedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterScrollModeChangedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterScrollModeChangedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterScrollModeChangedDummyFor___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterScrollModeChangedDummyFor(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterSessionSummaryDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterSessionSummaryDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_PrompterSessionSummaryNoVoiceSyncDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_PrompterSessionSummaryNoVoiceSyncDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_RecordingSummaryDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_RecordingSummaryDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_ScriptImportedCameraHubDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_ScriptImportedCameraHubDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_ScriptImportedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_ScriptImportedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_ScriptSavedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_ScriptSavedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_ScriptSavedNewDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_ScriptSavedNewDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_SettingsSnapshotDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_SettingsSnapshotDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_SettingsSnapshotEmptyDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_SettingsSnapshotEmptyDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_StreamDeckCommunicationLostDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_StreamDeckCommunicationLostDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_StreamDeckCommunicationStartedOrLostDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_StreamDeckCommunicationStartedOrLostDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_StreamDeckInterfaceStartedStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_StreamDeckInterfaceStartedStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_StreamDeckInterfaceStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_StreamDeckInterfaceStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_UsageViewSelectedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_UsageViewSelectedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_UsageViewSelectedInfoScreenDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_UsageViewSelectedInfoScreenDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceInitializedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceInitializedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceInitializedExtendedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceInitializedExtendedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceInitializedExtendedFullDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceInitializedExtendedFullDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceInputFormatChangedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceInputFormatChangedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceInputFormatChangedFullDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceInputFormatChangedFullDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceSettingsFlashedToDeviceDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceSettingsFlashedToDeviceDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceSignalStateChangedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceSignalStateChangedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceSignalStateChangedNoSignalDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceSignalStateChangedNoSignalDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceStreamingStateChangedCamLinkDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceStreamingStateChangedCamLinkDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceStreamingStateChangedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceStreamingStateChangedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceStreamingStateChangedDummyFor___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceStreamingStateChangedDummyFor(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoDeviceStreamingStateChangedEndedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoDeviceStreamingStateChangedEndedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoPreviewDestinationChangedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoPreviewDestinationChangedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoPreviewDestinationChangedDummyFor___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoPreviewDestinationChangedDummyFor(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoPreviewStartStopPauseDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoPreviewStartStopPauseDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoPreviewStartStopPauseDummyFor___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoPreviewStartStopPauseDummyFor(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoSnapShotTakenDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoSnapShotTakenDummy();
  /// <summary>
  /// The VideoStartStopRecording test functions come in many named variants, each its own
  /// no-argument entry point. Adding one means adding both a native export and a declaration here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedDeviceDisconnectedStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedDeviceDisconnectedStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedFullStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedFullStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedNoFileStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedNoFileStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedOutcomeStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedOutcomeStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedWaveLinkDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedWaveLinkDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedWithDeviceDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedWithDeviceDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingExtendedWithDeviceStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingExtendedWithDeviceStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingStoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingStoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingTracking2Dummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingTracking2Dummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VideoStartStopRecordingTracking2StoppedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VideoStartStopRecordingTracking2StoppedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_VirtualPrompterInitializedDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_VirtualPrompterInitializedDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_WaveCastSnapshotDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_WaveCastSnapshotDummy();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EET_TestEventDataFactory_WaveLinkSnapshotDummy___")]
  public static extern IntPtr EET_TestEventDataFactory_WaveLinkSnapshotDummy();
  /// <summary>
  /// EventDataFactory builders return an IntPtr and take their inputs as object handles, ints,
  /// longs, bools or a string. Several, such as CameraHudToggled with its single int, take no
  /// handle at all and so need no instance.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_AudioDeviceInitialized___")]
  public static extern IntPtr EventDataFactory_AudioDeviceInitialized(HandleRef jarg1);
  /// <summary>
  /// The two AudioDeviceInitializedExtended overloads have identical managed signatures, five
  /// HandleRefs each. Only the entry point distinguishes them, so a call to the wrong one still
  /// compiles.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_AudioDeviceInitializedExtended__SWIG_0___")]
  public static extern IntPtr EventDataFactory_AudioDeviceInitializedExtended__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_AudioDeviceInitializedExtended__SWIG_1___")]
  public static extern IntPtr EventDataFactory_AudioDeviceInitializedExtended__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);
  /// <summary>
  /// Single-int builders such as this one pass the value unchanged. The same holds for
  /// PrompterChatLogin, PrompterModeChanged, PrompterScrollModeChanged and the two VideoPreview
  /// builders.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_CameraHudToggled___")]
  public static extern IntPtr EventDataFactory_CameraHudToggled(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_ControlActionsSummary___")]
  public static extern IntPtr EventDataFactory_ControlActionsSummary(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_DeviceConnected___")]
  public static extern IntPtr EventDataFactory_DeviceConnected(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_DeviceDisconnected___")]
  public static extern IntPtr EventDataFactory_DeviceDisconnected(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_DeviceSelected___")]
  public static extern IntPtr EventDataFactory_DeviceSelected(HandleRef jarg1);
  /// <summary>
  /// The Performance builders take a long, 64 bits on every platform; the native parameter must be
  /// 64-bit for the value to arrive intact.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PerformanceAppLogicInitialized___")]
  public static extern IntPtr EventDataFactory_PerformanceAppLogicInitialized(long jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PerformancePrompterDeviceReady___")]
  public static extern IntPtr EventDataFactory_PerformancePrompterDeviceReady(long jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PerformanceUIReady___")]
  public static extern IntPtr EventDataFactory_PerformanceUIReady(long jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PerformanceVideoDeviceReady___")]
  public static extern IntPtr EventDataFactory_PerformanceVideoDeviceReady(long jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterChatLogin___")]
  public static extern IntPtr EventDataFactory_PrompterChatLogin(int jarg1);
  /// <summary>
  /// PrompterDeviceInitialized takes an object handle, an int and a long, in that order.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterDeviceInitialized___")]
  public static extern IntPtr EventDataFactory_PrompterDeviceInitialized(HandleRef jarg1, int jarg2, long jarg3);
  /// <summary>
  /// The on/off and started/stopped builders each take a single one-byte bool.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterDeviceOnOffStateChanged___")]
  public static extern IntPtr EventDataFactory_PrompterDeviceOnOffStateChanged([MarshalAs(UnmanagedType.U1)] bool jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterModeChanged___")]
  public static extern IntPtr EventDataFactory_PrompterModeChanged(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterScriptChannelAddedRemoved___")]
  public static extern IntPtr EventDataFactory_PrompterScriptChannelAddedRemoved(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterScriptChannelSelected___")]
  public static extern IntPtr EventDataFactory_PrompterScriptChannelSelected(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterScrollModeChanged___")]
  public static extern IntPtr EventDataFactory_PrompterScrollModeChanged(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_PrompterSessionSummary___")]
  public static extern IntPtr EventDataFactory_PrompterSessionSummary(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_RecordingSummary___")]
  public static extern IntPtr EventDataFactory_RecordingSummary(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_ScriptImported___")]
  public static extern IntPtr EventDataFactory_ScriptImported(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_ScriptSaved___")]
  public static extern IntPtr EventDataFactory_ScriptSaved(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_SettingsSnapshot___")]
  public static extern IntPtr EventDataFactory_SettingsSnapshot(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_StreamDeckCommunicationStartedOrLost___")]
  public static extern IntPtr EventDataFactory_StreamDeckCommunicationStartedOrLost([MarshalAs(UnmanagedType.U1)] bool jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_StreamDeckInterfaceStartedStopped___")]
  public static extern IntPtr EventDataFactory_StreamDeckInterfaceStartedStopped([MarshalAs(UnmanagedType.U1)] bool jarg1);
  /// <summary>
  /// The only builder that takes a string. The text is copied into a temporary native buffer for
  /// the call, so native code must copy it to keep it.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_UsageViewSelected___")]
  public static extern IntPtr EventDataFactory_UsageViewSelected(string jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoDeviceInitialized___")]
  public static extern IntPtr EventDataFactory_VideoDeviceInitialized(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoDeviceInitializedExtended___")]
  public static extern IntPtr EventDataFactory_VideoDeviceInitializedExtended(HandleRef jarg1, HandleRef jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoDeviceInputFormatChanged___")]
  public static extern IntPtr EventDataFactory_VideoDeviceInputFormatChanged(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoDeviceSettingsFlashedToDevice___")]
  public static extern IntPtr EventDataFactory_VideoDeviceSettingsFlashedToDevice(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoDeviceSignalStateChanged___")]
  public static extern IntPtr EventDataFactory_VideoDeviceSignalStateChanged(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// VideoDeviceStreamingStateChanged__SWIG_1 adds a trailing long to __SWIG_0's handle and int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoDeviceStreamingStateChanged__SWIG_0___")]
  public static extern IntPtr EventDataFactory_VideoDeviceStreamingStateChanged__SWIG_0(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoDeviceStreamingStateChanged__SWIG_1___")]
  public static extern IntPtr EventDataFactory_VideoDeviceStreamingStateChanged__SWIG_1(HandleRef jarg1, int jarg2, long jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoPreviewDestinationChanged___")]
  public static extern IntPtr EventDataFactory_VideoPreviewDestinationChanged(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoPreviewStartStopPause___")]
  public static extern IntPtr EventDataFactory_VideoPreviewStartStopPause(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoSnapShotTaken___")]
  public static extern IntPtr EventDataFactory_VideoSnapShotTaken(HandleRef jarg1);
  /// <summary>
  /// VideoStartStopRecording and its Extended overloads lead with a one-byte bool. After it, the
  /// base form takes one handle, __SWIG_0 two and __SWIG_1 three.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoStartStopRecording___")]
  public static extern IntPtr EventDataFactory_VideoStartStopRecording([MarshalAs(UnmanagedType.U1)] bool jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoStartStopRecordingExtended__SWIG_0___")]
  public static extern IntPtr EventDataFactory_VideoStartStopRecordingExtended__SWIG_0([MarshalAs(UnmanagedType.U1)] bool jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VideoStartStopRecordingExtended__SWIG_1___")]
  public static extern IntPtr EventDataFactory_VideoStartStopRecordingExtended__SWIG_1([MarshalAs(UnmanagedType.U1)] bool jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_VirtualPrompterInitialized___")]
  public static extern IntPtr EventDataFactory_VirtualPrompterInitialized(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_WaveCastSnapshot___")]
  public static extern IntPtr EventDataFactory_WaveCastSnapshot(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventDataFactory_WaveLinkSnapshot___")]
  public static extern IntPtr EventDataFactory_WaveLinkSnapshot(HandleRef jarg1);
  /// <summary>
  /// CreateDataMasterSinkConfiguration overloads shrink from 12 parameters to 9, __SWIG_0 through
  /// __SWIG_3, each dropping the last one: first jarg12 (string), then jarg11 and jarg10 (handles).
  /// All four share the first nine in order, including a one-byte bool at jarg4.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, HandleRef jarg5, int jarg6, string jarg7, string jarg8, string jarg9, HandleRef jarg10, HandleRef jarg11, string jarg12);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, HandleRef jarg5, int jarg6, string jarg7, string jarg8, string jarg9, HandleRef jarg10, HandleRef jarg11);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_2___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, HandleRef jarg5, int jarg6, string jarg7, string jarg8, string jarg9, HandleRef jarg10);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_3___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfiguration__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, HandleRef jarg5, int jarg6, string jarg7, string jarg8, string jarg9);
  /// <summary>
  /// CameraHub overloads go from 13 parameters down to 9 in four steps, dropping jarg13 (handle),
  /// jarg12 (string), jarg11 (one-byte bool) and jarg10 (string) one at a time.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_0(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11, string jarg12, HandleRef jarg13);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_1(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11, string jarg12);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_2___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_2(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_3___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_3(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_4___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationCameraHub__SWIG_4(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9);
  /// <summary>
  /// ObvotoStudio, WaveCast and WaveLink3 overloads share one shape: 12 parameters down to 9,
  /// dropping jarg12 (handle), then jarg11 (bool), then jarg10 (string). Their first nine parameter
  /// types equal CameraHub's.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_0(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11, HandleRef jarg12);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_1(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_2___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_2(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_3___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationObvotoStudio__SWIG_3(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_0(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11, HandleRef jarg12);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_1(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_2___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_2(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_3___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveCast__SWIG_3(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_0(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11, HandleRef jarg12);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_1(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10, [MarshalAs(UnmanagedType.U1)] bool jarg11);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_2___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_2(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9, string jarg10);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_3___")]
  public static extern IntPtr EventTrackerFactory_CreateDataMasterSinkConfigurationWaveLink3__SWIG_3(string jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, string jarg7, string jarg8, HandleRef jarg9);
  /// <summary>
  /// The two file-logger overloads have the same managed signature, one HandleRef. To the compiler
  /// they are unrelated methods, so the choice rests on which name the caller writes.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateFileLoggerSinkConfiguration__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateFileLoggerSinkConfiguration__SWIG_0(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateFileLoggerSinkConfiguration__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateFileLoggerSinkConfiguration__SWIG_1(HandleRef jarg1);
  /// <summary>
  /// MParticle sink: __SWIG_0 has nine parameters ending in a handle, and __SWIG_1 the same eight
  /// without it. Four strings lead, passed as given.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfiguration__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfiguration__SWIG_0(string jarg1, string jarg2, string jarg3, string jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5, HandleRef jarg6, int jarg7, int jarg8, HandleRef jarg9);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfiguration__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfiguration__SWIG_1(string jarg1, string jarg2, string jarg3, string jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5, HandleRef jarg6, int jarg7, int jarg8);
  /// <summary>
  /// The CameraHub MParticle variant takes only two strings. The ObvotoStudio, WaveCast and
  /// WaveLink3 variants take two strings and two ints, plus a one-byte bool in __SWIG_0.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfigurationCameraHub___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfigurationCameraHub(string jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfigurationObvotoStudio__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfigurationObvotoStudio__SWIG_0(string jarg1, string jarg2, int jarg3, int jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfigurationObvotoStudio__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfigurationObvotoStudio__SWIG_1(string jarg1, string jarg2, int jarg3, int jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfigurationWaveCast__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfigurationWaveCast__SWIG_0(string jarg1, string jarg2, int jarg3, int jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfigurationWaveCast__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfigurationWaveCast__SWIG_1(string jarg1, string jarg2, int jarg3, int jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfigurationWaveLink3__SWIG_0___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfigurationWaveLink3__SWIG_0(string jarg1, string jarg2, int jarg3, int jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateMParticleSinkConfigurationWaveLink3__SWIG_1___")]
  public static extern IntPtr EventTrackerFactory_CreateMParticleSinkConfigurationWaveLink3__SWIG_1(string jarg1, string jarg2, int jarg3, int jarg4);
  /// <summary>
  /// Builds the tracker from a configuration passed by handle and returns an IntPtr. The HandleRef
  /// keeps the configuration's proxy alive until this call returns.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_CreateTrackerInstance___")]
  public static extern IntPtr EventTrackerFactory_CreateTrackerInstance(HandleRef jarg1);
  /// <summary>
  /// SetAllLogCallbacks takes four handles, as many as the single-level setters that follow. All of
  /// them pass objects by handle rather than delegates.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_SetAllLogCallbacks___")]
  public static extern void EventTrackerFactory_SetAllLogCallbacks(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_SetLogCallbackDebug___")]
  public static extern void EventTrackerFactory_SetLogCallbackDebug(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_SetLogCallbackError___")]
  public static extern void EventTrackerFactory_SetLogCallbackError(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_SetLogCallbackInfo___")]
  public static extern void EventTrackerFactory_SetLogCallbackInfo(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerFactory_SetLogCallbackWarning___")]
  public static extern void EventTrackerFactory_SetLogCallbackWarning(HandleRef jarg1);
  /// <summary>
  /// SetTrackingListForSink takes an int, then a second handle, after the tracker handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerInterface_SetTrackingListForSink___")]
  public static extern void EventTrackerInterface_SetTrackingListForSink(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerInterface_StopEventTracking___")]
  public static extern void EventTrackerInterface_StopEventTracking(HandleRef jarg1);
  /// <summary>
  /// TrackCustomEvent overloads differ only in their second parameter, a handle in __SWIG_0 and an
  /// int in __SWIG_1. Both then take two strings, copied for the call only.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerInterface_TrackCustomEvent__SWIG_0___")]
  public static extern void EventTrackerInterface_TrackCustomEvent__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerInterface_TrackCustomEvent__SWIG_1___")]
  public static extern void EventTrackerInterface_TrackCustomEvent__SWIG_1(HandleRef jarg1, int jarg2, string jarg3, string jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_EventTrackerInterface_TrackEvent___")]
  public static extern void EventTrackerInterface_TrackEvent(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// FormatInfo has a nested format as pointer out and handle in, four one-byte bools (signal,
  /// HDCP, HDR, interlaced) and an SpdInfo field in the same pointer form.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_GetJson___")]
  public static extern IntPtr FormatInfo_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mFormat_get___")]
  public static extern IntPtr FormatInfo_mFormat_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mFormat_set___")]
  public static extern void FormatInfo_mFormat_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mHasSignal_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool FormatInfo_mHasSignal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mHasSignal_set___")]
  public static extern void FormatInfo_mHasSignal_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mIsHDCPProtected_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool FormatInfo_mIsHDCPProtected_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mIsHDCPProtected_set___")]
  public static extern void FormatInfo_mIsHDCPProtected_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mIsHDR_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool FormatInfo_mIsHDR_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mIsHDR_set___")]
  public static extern void FormatInfo_mIsHDR_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mIsInterlaced_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool FormatInfo_mIsInterlaced_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mIsInterlaced_set___")]
  public static extern void FormatInfo_mIsInterlaced_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mSpdInfo_get___")]
  public static extern IntPtr FormatInfo_mSpdInfo_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_FormatInfo_mSpdInfo_set___")]
  public static extern void FormatInfo_mSpdInfo_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Name lookups: each takes an enum value as int and returns a string. Because the return type is
  /// string, the marshaler frees the native buffer after copying it, so these entries rely on
  /// native code returning memory from the COM task allocator, as the registered string callback's
  /// results are. A native function handing back a pointer to static text through this signature
  /// would have that text freed.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetAudioDeviceTypeName___")]
  public static extern string GetAudioDeviceTypeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetAudioInputName___")]
  public static extern string GetAudioInputName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetAudioSourceName___")]
  public static extern string GetAudioSourceName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetCameraHudModeName___")]
  public static extern string GetCameraHudModeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetChatProviderName___")]
  public static extern string GetChatProviderName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetColorThemeName___")]
  public static extern string GetColorThemeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetControlActionKindName___")]
  public static extern string GetControlActionKindName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetControlDeviceClassName___")]
  public static extern string GetControlDeviceClassName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetControlSourceName___")]
  public static extern string GetControlSourceName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetDeviceCategoryName___")]
  public static extern string GetDeviceCategoryName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetDeviceConnectionTypeName___")]
  public static extern string GetDeviceConnectionTypeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetDeviceTypeName___")]
  public static extern string GetDeviceTypeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetDSPSettingTypeName___")]
  public static extern string GetDSPSettingTypeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetEDIDInputModeName___")]
  public static extern string GetEDIDInputModeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetEQTypeName___")]
  public static extern string GetEQTypeName(int jarg1);
  /// <summary>
  /// GetEventName takes an int like the other lookups; no range check happens on this side.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetEventName___")]
  public static extern string GetEventName(int jarg1);
  /// <summary>
  /// Two lookups end in String rather than Name (file numbering, recording quality), and two are
  /// phrased GetStringFor (prompter mode and scroll mode). All share the same int-to-string shape.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetFileNumberingString___")]
  public static extern string GetFileNumberingString(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetFXSelectSettingName___")]
  public static extern string GetFXSelectSettingName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetHDMIColorRangeName___")]
  public static extern string GetHDMIColorRangeName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetPrompterDisplayConnectionName___")]
  public static extern string GetPrompterDisplayConnectionName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetRecordingQualityString___")]
  public static extern string GetRecordingQualityString(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetRecordingResultName___")]
  public static extern string GetRecordingResultName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetRecordingStopReasonName___")]
  public static extern string GetRecordingStopReasonName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetReleaseChannelName___")]
  public static extern string GetReleaseChannelName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetRenderTargetName___")]
  public static extern string GetRenderTargetName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetScriptFormatName___")]
  public static extern string GetScriptFormatName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetScriptOriginName___")]
  public static extern string GetScriptOriginName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetStartStopPausedName___")]
  public static extern string GetStartStopPausedName(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetStringForPrompterMode___")]
  public static extern string GetStringForPrompterMode(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetStringForPrompterScrollMode___")]
  public static extern string GetStringForPrompterScrollMode(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_GetWaveCastNetworkTypeName___")]
  public static extern string GetWaveCastNetworkTypeName(int jarg1);
  /// <summary>
  /// MParticle interface calls: CustomEvent takes a string and a handle, ScreenViewEvent only a
  /// string. The session pair mirrors DataMasterInterface's, StartSession with a handle and
  /// StopSession without.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleInterface_CustomEvent___")]
  public static extern void MParticleInterface_CustomEvent(HandleRef jarg1, string jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleInterface_ScreenViewEvent___")]
  public static extern void MParticleInterface_ScreenViewEvent(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleInterface_StartSession___")]
  public static extern void MParticleInterface_StartSession(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleInterface_StopSession___")]
  public static extern void MParticleInterface_StopSession(HandleRef jarg1);
  /// <summary>
  /// The key-and-secret holder has two string fields; both follow the same temporary-copy and
  /// free-after-read rules as any string import.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleKeySecretInfo_mEncryptedKey_get___")]
  public static extern string MParticleKeySecretInfo_mEncryptedKey_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleKeySecretInfo_mEncryptedKey_set___")]
  public static extern void MParticleKeySecretInfo_mEncryptedKey_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleKeySecretInfo_mEncryptedSecret_get___")]
  public static extern string MParticleKeySecretInfo_mEncryptedSecret_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_MParticleKeySecretInfo_mEncryptedSecret_set___")]
  public static extern void MParticleKeySecretInfo_mEncryptedSecret_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// new_ imports allocate a native object and return its pointer. The public constructors in this
  /// folder wrap that pointer with ownership true, so the proxy's Dispose or finalizer later calls
  /// the matching delete_.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_AdditionalAudioDeviceInfo___")]
  public static extern IntPtr new_AdditionalAudioDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_AdditionalDeviceInfo___")]
  public static extern IntPtr new_AdditionalDeviceInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_AdditionalRecordingInfo___")]
  public static extern IntPtr new_AdditionalRecordingInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_AudioDeviceInputData___")]
  public static extern IntPtr new_AudioDeviceInputData();
  /// <summary>
  /// AudioDeviceInputDataVector and AudioDeviceOutputDataVector both call the no-argument __SWIG_0
  /// form.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_AudioDeviceInputDataVector__SWIG_0___")]
  public static extern IntPtr new_AudioDeviceInputDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_AudioDeviceOutputData___")]
  public static extern IntPtr new_AudioDeviceOutputData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_AudioDeviceOutputDataVector__SWIG_0___")]
  public static extern IntPtr new_AudioDeviceOutputDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_ControlActionsSummaryData___")]
  public static extern IntPtr new_ControlActionsSummaryData();
  /// <summary>
  /// DeviceInfo has a no-argument constructor and one taking a handle to another object.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DeviceInfo__SWIG_0___")]
  public static extern IntPtr new_DeviceInfo__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DeviceInfo__SWIG_1___")]
  public static extern IntPtr new_DeviceInfo__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DeviceInfoBasic___")]
  public static extern IntPtr new_DeviceInfoBasic();
  /// <summary>
  /// Each DSP class has a no-argument constructor and a full one.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_ClipGuardSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_ClipGuardSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_ClipGuardSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_ClipGuardSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_CompressorSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_CompressorSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_CompressorSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_CompressorSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_EQBandSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_EQBandSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_EQBandSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_EQBandSettings__SWIG_1(string jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, int jarg5, int jarg6, double jarg7, int jarg8);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_ExpanderSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_ExpanderSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_ExpanderSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_ExpanderSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, int jarg3, double jarg4, int jarg5, int jarg6, int jarg7);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_HighPowerSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_HighPowerSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_HighPowerSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_HighPowerSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_LowCutFilterSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_LowCutFilterSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_LowCutFilterSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_LowCutFilterSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_LowImpedanceSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_LowImpedanceSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_LowImpedanceSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_LowImpedanceSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_PhantomPowerSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_PhantomPowerSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_PhantomPowerSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_PhantomPowerSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_SettingsBase__SWIG_0___")]
  public static extern IntPtr new_DSP_SettingsBase__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_SettingsBase__SWIG_1___")]
  public static extern IntPtr new_DSP_SettingsBase__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_VoiceTuneSettings__SWIG_0___")]
  public static extern IntPtr new_DSP_VoiceTuneSettings__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSP_VoiceTuneSettings__SWIG_1___")]
  public static extern IntPtr new_DSP_VoiceTuneSettings__SWIG_1(string jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_DSPSettingsArray___")]
  public static extern IntPtr new_DSPSettingsArray();
  /// <summary>
  /// App, machine and OS info constructors: __SWIG_0 takes nothing, and __SWIG_1 takes every value
  /// positionally (6, 15 and 6 arguments).
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_AppInfo__SWIG_0___")]
  public static extern IntPtr new_EET_AppInfo__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_AppInfo__SWIG_1___")]
  public static extern IntPtr new_EET_AppInfo__SWIG_1(string jarg1, int jarg2, string jarg3, string jarg4, string jarg5, string jarg6);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_MachineInfo__SWIG_0___")]
  public static extern IntPtr new_EET_MachineInfo__SWIG_0();
  /// <summary>
  /// Worked count: 15 arguments, ten strings and five ints, with the ints at positions 4, 5, 7, 10
  /// and 13. With so many same-typed neighbors, a swapped pair compiles and marshals without
  /// complaint.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_MachineInfo__SWIG_1___")]
  public static extern IntPtr new_EET_MachineInfo__SWIG_1(string jarg1, string jarg2, string jarg3, int jarg4, int jarg5, string jarg6, int jarg7, string jarg8, string jarg9, int jarg10, string jarg11, string jarg12, int jarg13, string jarg14, string jarg15);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_OsInfo__SWIG_0___")]
  public static extern IntPtr new_EET_OsInfo__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_OsInfo__SWIG_1___")]
  public static extern IntPtr new_EET_OsInfo__SWIG_1(string jarg1, string jarg2, string jarg3, int jarg4, int jarg5, int jarg6);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_TestDataFactory___")]
  public static extern IntPtr new_EET_TestDataFactory();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EET_TestEventDataFactory___")]
  public static extern IntPtr new_EET_TestEventDataFactory();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EventDataFactory___")]
  public static extern IntPtr new_EventDataFactory();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_EventTrackerFactory___")]
  public static extern IntPtr new_EventTrackerFactory();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_FormatInfo___")]
  public static extern IntPtr new_FormatInfo();
  /// <summary>
  /// Here __SWIG_0 takes the two strings and __SWIG_1 takes nothing, the reverse of the numbering
  /// most pairs in this class use.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_MParticleKeySecretInfo__SWIG_0___")]
  public static extern IntPtr new_MParticleKeySecretInfo__SWIG_0(string jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_MParticleKeySecretInfo__SWIG_1___")]
  public static extern IntPtr new_MParticleKeySecretInfo__SWIG_1();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_PrompterSessionSummaryData___")]
  public static extern IntPtr new_PrompterSessionSummaryData();
  /// <summary>
  /// PrompterSourceInfo constructors take two strings and two ints, or the same without the last
  /// int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_PrompterSourceInfo__SWIG_0___")]
  public static extern IntPtr new_PrompterSourceInfo__SWIG_0(string jarg1, string jarg2, int jarg3, int jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_PrompterSourceInfo__SWIG_1___")]
  public static extern IntPtr new_PrompterSourceInfo__SWIG_1(string jarg1, string jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_RecordingInfo___")]
  public static extern IntPtr new_RecordingInfo();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_RecordingSummaryData___")]
  public static extern IntPtr new_RecordingSummaryData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_ScriptImportedData___")]
  public static extern IntPtr new_ScriptImportedData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_ScriptSavedData___")]
  public static extern IntPtr new_ScriptSavedData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_SettingsSnapshotData___")]
  public static extern IntPtr new_SettingsSnapshotData();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_ShortcutInfo___")]
  public static extern IntPtr new_ShortcutInfo();
  /// <summary>
  /// SinkConfigurationVector and StringList are built with no arguments through their __SWIG_0
  /// forms and filled through their Add imports.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_SinkConfigurationVector__SWIG_0___")]
  public static extern IntPtr new_SinkConfigurationVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_StringList__SWIG_0___")]
  public static extern IntPtr new_StringList__SWIG_0();
  /// <summary>
  /// WaveLinkSnapshotBaseInfo has six int fields; __SWIG_1 takes six ints and __SWIG_2 five, with
  /// the last one dropped.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotBaseInfo__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotBaseInfo__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotBaseInfo__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotBaseInfo__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotBaseInfo__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotBaseInfo__SWIG_2(int jarg1, int jarg2, int jarg3, int jarg4, int jarg5);
  /// <summary>
  /// The Array constructors take nothing or one handle; the DataVector constructors take nothing, a
  /// handle or an int. The int is passed unchanged, negative values included.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelAppArray__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelAppArray__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelAppArray__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelAppArray__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelAppData__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelAppData__SWIG_0();
  /// <summary>
  /// Worked count: channel app data has a bundle ID, a channel index and a channel name, two
  /// strings and one int. This constructor takes exactly (string, string, int).
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelAppData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelAppData__SWIG_1(string jarg1, string jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelAppDataVector__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelAppDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelAppDataVector__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelAppDataVector__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelAppDataVector__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelAppDataVector__SWIG_2(int jarg1);
  /// <summary>
  /// Channel data takes 13 positional values: five strings, two one-byte bools and six ints.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelData__SWIG_1(int jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, string jarg4, string jarg5, string jarg6, string jarg7, int jarg8, int jarg9, [MarshalAs(UnmanagedType.U1)] bool jarg10, int jarg11, int jarg12, int jarg13);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelDataVector__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelEffectArray__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelEffectArray__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelEffectArray__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelEffectArray__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelEffectData__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelEffectData__SWIG_0();
  /// <summary>
  /// Effect data takes (int, string, bool, string, bool, int), two of each type, just as its six
  /// accessor pairs are two ints, two strings and two bools.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelEffectData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelEffectData__SWIG_1(int jarg1, string jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, string jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5, int jarg6);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelEffectDataVector__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelEffectDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelEffectDataVector__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelEffectDataVector__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelEffectDataVector__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelEffectDataVector__SWIG_2(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelMixRoutingArray__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelMixRoutingArray__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelMixRoutingArray__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelMixRoutingArray__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelMixRoutingData__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelMixRoutingData__SWIG_0();
  /// <summary>
  /// Mix routing data takes (int, string, int, string, int, bool): three ints, two strings and one
  /// bool, matching the types of its six accessor pairs.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelMixRoutingData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelMixRoutingData__SWIG_1(int jarg1, string jarg2, int jarg3, string jarg4, int jarg5, [MarshalAs(UnmanagedType.U1)] bool jarg6);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_2(int jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotInfo__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotInfo__SWIG_0();
  /// <summary>
  /// The two WaveLinkSnapshotInfo full constructors have identical managed signatures, five ints
  /// followed by nine handles; only the entry point tells them apart.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotInfo__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotInfo__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7, HandleRef jarg8, HandleRef jarg9, HandleRef jarg10, HandleRef jarg11, HandleRef jarg12, HandleRef jarg13, HandleRef jarg14);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotInfo__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotInfo__SWIG_2(int jarg1, int jarg2, int jarg3, int jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7, HandleRef jarg8, HandleRef jarg9, HandleRef jarg10, HandleRef jarg11, HandleRef jarg12, HandleRef jarg13, HandleRef jarg14);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMainOutputData__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotMainOutputData__SWIG_0();
  /// <summary>
  /// Main output data takes four strings and an int, matching its four string fields (device ID,
  /// manufacturer, model, stream ID) and its one int total.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMainOutputData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotMainOutputData__SWIG_1(string jarg1, string jarg2, string jarg3, string jarg4, int jarg5);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMarketPlaceData__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotMarketPlaceData__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMarketPlaceData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotMarketPlaceData__SWIG_1(HandleRef jarg1);
  /// <summary>
  /// Market-place data takes a one-byte bool, two ints and a handle; __SWIG_1 takes a single
  /// handle.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMarketPlaceData__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotMarketPlaceData__SWIG_2([MarshalAs(UnmanagedType.U1)] bool jarg1, int jarg2, int jarg3, HandleRef jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMarketPlaceDownloadData__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotMarketPlaceDownloadData__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMarketPlaceDownloadData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotMarketPlaceDownloadData__SWIG_1(string jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMarketPlaceDownloadDataVector__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotMarketPlaceDownloadDataVector__SWIG_0();
  /// <summary>
  /// Mixes data takes seven values: a string, two ints, two one-byte bools and two ints.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMixesData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotMixesData__SWIG_1(string jarg1, int jarg2, int jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, [MarshalAs(UnmanagedType.U1)] bool jarg5, int jarg6, int jarg7);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMixesDataVector__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotMixesDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMixesDataVector__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotMixesDataVector__SWIG_1(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMixesDataVector__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotMixesDataVector__SWIG_2(int jarg1);
  /// <summary>
  /// Mix output data takes an int, five strings and an int.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMixOutputData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotMixOutputData__SWIG_1(int jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, int jarg7);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotMixOutputDataVector__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotMixOutputDataVector__SWIG_0();
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotStreamDeckData__SWIG_0___")]
  public static extern IntPtr new_WaveLinkSnapshotStreamDeckData__SWIG_0();
  /// <summary>
  /// Stream-deck data takes three one-byte bools, then nine ints in __SWIG_1. Each later overload
  /// drops one trailing int, so __SWIG_2 to __SWIG_5 take 11, 10, 9 and 8 arguments. Worked count:
  /// the struct has three bool and nine int accessor pairs, 3 + 9 = 12.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotStreamDeckData__SWIG_1___")]
  public static extern IntPtr new_WaveLinkSnapshotStreamDeckData__SWIG_1([MarshalAs(UnmanagedType.U1)] bool jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10, int jarg11, int jarg12);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotStreamDeckData__SWIG_2___")]
  public static extern IntPtr new_WaveLinkSnapshotStreamDeckData__SWIG_2([MarshalAs(UnmanagedType.U1)] bool jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10, int jarg11);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotStreamDeckData__SWIG_3___")]
  public static extern IntPtr new_WaveLinkSnapshotStreamDeckData__SWIG_3([MarshalAs(UnmanagedType.U1)] bool jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotStreamDeckData__SWIG_4___")]
  public static extern IntPtr new_WaveLinkSnapshotStreamDeckData__SWIG_4([MarshalAs(UnmanagedType.U1)] bool jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_new_WaveLinkSnapshotStreamDeckData__SWIG_5___")]
  public static extern IntPtr new_WaveLinkSnapshotStreamDeckData__SWIG_5([MarshalAs(UnmanagedType.U1)] bool jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2, [MarshalAs(UnmanagedType.U1)] bool jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);
  /// <summary>
  /// Adds a string and a long to the prompter summary; the long must be 64-bit natively, like every
  /// long in this class.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_AddVoiceSyncLanguageTime___")]
  public static extern void PrompterSessionSummaryData_AddVoiceSyncLanguageTime(HandleRef jarg1, string jarg2, long jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_GetJson___")]
  public static extern IntPtr PrompterSessionSummaryData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_GetUTF8SafeCopy___")]
  public static extern IntPtr PrompterSessionSummaryData_GetUTF8SafeCopy(HandleRef jarg1);
  /// <summary>
  /// Prompter session summary: every field named with Sec is a long, read and written as 64 bits.
  /// mSessions and mVirtualPrompterSessions are the two int fields.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mActiveScrollingSec_get___")]
  public static extern long PrompterSessionSummaryData_mActiveScrollingSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mActiveScrollingSec_set___")]
  public static extern void PrompterSessionSummaryData_mActiveScrollingSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mPeriodSec_get___")]
  public static extern long PrompterSessionSummaryData_mPeriodSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mPeriodSec_set___")]
  public static extern void PrompterSessionSummaryData_mPeriodSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mScrollingConstantSec_get___")]
  public static extern long PrompterSessionSummaryData_mScrollingConstantSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mScrollingConstantSec_set___")]
  public static extern void PrompterSessionSummaryData_mScrollingConstantSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mScrollingVoiceSyncSec_get___")]
  public static extern long PrompterSessionSummaryData_mScrollingVoiceSyncSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mScrollingVoiceSyncSec_set___")]
  public static extern void PrompterSessionSummaryData_mScrollingVoiceSyncSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mSessionDurationSec_get___")]
  public static extern long PrompterSessionSummaryData_mSessionDurationSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mSessionDurationSec_set___")]
  public static extern void PrompterSessionSummaryData_mSessionDurationSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mSessions_get___")]
  public static extern int PrompterSessionSummaryData_mSessions_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mSessions_set___")]
  public static extern void PrompterSessionSummaryData_mSessions_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeChatSec_get___")]
  public static extern long PrompterSessionSummaryData_mTimeChatSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeChatSec_set___")]
  public static extern void PrompterSessionSummaryData_mTimeChatSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeDisplaySec_get___")]
  public static extern long PrompterSessionSummaryData_mTimeDisplaySec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeDisplaySec_set___")]
  public static extern void PrompterSessionSummaryData_mTimeDisplaySec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeFloatingSec_get___")]
  public static extern long PrompterSessionSummaryData_mTimeFloatingSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeFloatingSec_set___")]
  public static extern void PrompterSessionSummaryData_mTimeFloatingSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeFullscreenSec_get___")]
  public static extern long PrompterSessionSummaryData_mTimeFullscreenSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeFullscreenSec_set___")]
  public static extern void PrompterSessionSummaryData_mTimeFullscreenSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeNotchSec_get___")]
  public static extern long PrompterSessionSummaryData_mTimeNotchSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeNotchSec_set___")]
  public static extern void PrompterSessionSummaryData_mTimeNotchSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeScriptSec_get___")]
  public static extern long PrompterSessionSummaryData_mTimeScriptSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mTimeScriptSec_set___")]
  public static extern void PrompterSessionSummaryData_mTimeScriptSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mVirtualPrompterDurationSec_get___")]
  public static extern long PrompterSessionSummaryData_mVirtualPrompterDurationSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mVirtualPrompterDurationSec_set___")]
  public static extern void PrompterSessionSummaryData_mVirtualPrompterDurationSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mVirtualPrompterSessions_get___")]
  public static extern int PrompterSessionSummaryData_mVirtualPrompterSessions_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mVirtualPrompterSessions_set___")]
  public static extern void PrompterSessionSummaryData_mVirtualPrompterSessions_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mVoiceSyncSec_get___")]
  public static extern long PrompterSessionSummaryData_mVoiceSyncSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSessionSummaryData_mVoiceSyncSec_set___")]
  public static extern void PrompterSessionSummaryData_mVoiceSyncSec_set(HandleRef jarg1, long jarg2);
  /// <summary>
  /// PrompterSourceInfo: type and action are int-coded. GetSourceTypeName and GetSourceActionName
  /// return text for them as strings, freed after reading like every string return here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_GetJson___")]
  public static extern IntPtr PrompterSourceInfo_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_GetSourceActionName___")]
  public static extern string PrompterSourceInfo_GetSourceActionName(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_GetSourceTypeName___")]
  public static extern string PrompterSourceInfo_GetSourceTypeName(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mAction_get___")]
  public static extern int PrompterSourceInfo_mAction_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mAction_set___")]
  public static extern void PrompterSourceInfo_mAction_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mTitle_get___")]
  public static extern string PrompterSourceInfo_mTitle_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mTitle_set___")]
  public static extern void PrompterSourceInfo_mTitle_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mType_get___")]
  public static extern int PrompterSourceInfo_mType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mType_set___")]
  public static extern void PrompterSourceInfo_mType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mUniqueId_get___")]
  public static extern string PrompterSourceInfo_mUniqueId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_PrompterSourceInfo_mUniqueId_set___")]
  public static extern void PrompterSourceInfo_mUniqueId_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// RecordingInfo has a nested format as pointer and handle, a one-byte HDR bool and an int
  /// quality.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingInfo_GetJson___")]
  public static extern IntPtr RecordingInfo_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingInfo_mFormat_get___")]
  public static extern IntPtr RecordingInfo_mFormat_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingInfo_mFormat_set___")]
  public static extern void RecordingInfo_mFormat_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingInfo_mIsHDR_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool RecordingInfo_mIsHDR_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingInfo_mIsHDR_set___")]
  public static extern void RecordingInfo_mIsHDR_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingInfo_mQuality_get___")]
  public static extern int RecordingInfo_mQuality_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingInfo_mQuality_set___")]
  public static extern void RecordingInfo_mQuality_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Recording summary has two long fields named in seconds and two int counts, failed and
  /// successful.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_GetJson___")]
  public static extern IntPtr RecordingSummaryData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mPeriodSec_get___")]
  public static extern long RecordingSummaryData_mPeriodSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mPeriodSec_set___")]
  public static extern void RecordingSummaryData_mPeriodSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mRecordedDurationSec_get___")]
  public static extern long RecordingSummaryData_mRecordedDurationSec_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mRecordedDurationSec_set___")]
  public static extern void RecordingSummaryData_mRecordedDurationSec_set(HandleRef jarg1, long jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mRecordingsFailed_get___")]
  public static extern int RecordingSummaryData_mRecordingsFailed_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mRecordingsFailed_set___")]
  public static extern void RecordingSummaryData_mRecordingsFailed_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mRecordingsSuccessful_get___")]
  public static extern int RecordingSummaryData_mRecordingsSuccessful_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_RecordingSummaryData_mRecordingsSuccessful_set___")]
  public static extern void RecordingSummaryData_mRecordingsSuccessful_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Script imported and saved data each have an int format or origin, a one-byte bool and an int
  /// word count.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptImportedData_GetJson___")]
  public static extern IntPtr ScriptImportedData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptImportedData_mFormat_get___")]
  public static extern int ScriptImportedData_mFormat_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptImportedData_mFormat_set___")]
  public static extern void ScriptImportedData_mFormat_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptImportedData_mLinked_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool ScriptImportedData_mLinked_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptImportedData_mLinked_set___")]
  public static extern void ScriptImportedData_mLinked_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptImportedData_mWordCount_get___")]
  public static extern int ScriptImportedData_mWordCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptImportedData_mWordCount_set___")]
  public static extern void ScriptImportedData_mWordCount_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptSavedData_GetJson___")]
  public static extern IntPtr ScriptSavedData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptSavedData_mIsNew_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool ScriptSavedData_mIsNew_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptSavedData_mIsNew_set___")]
  public static extern void ScriptSavedData_mIsNew_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptSavedData_mOrigin_get___")]
  public static extern int ScriptSavedData_mOrigin_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptSavedData_mOrigin_set___")]
  public static extern void ScriptSavedData_mOrigin_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptSavedData_mWordCount_get___")]
  public static extern int ScriptSavedData_mWordCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ScriptSavedData_mWordCount_set___")]
  public static extern void ScriptSavedData_mWordCount_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// SettingsSnapshotData grows through four Add calls: strings, an int, and a shortcut given as an
  /// int plus two strings. It exposes its collections as raw-pointer fields with handle setters.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_AddAppearanceChanged___")]
  public static extern void SettingsSnapshotData_AddAppearanceChanged(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_AddConnectedChatPlatform___")]
  public static extern void SettingsSnapshotData_AddConnectedChatPlatform(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_AddRecordingSettingChanged___")]
  public static extern void SettingsSnapshotData_AddRecordingSettingChanged(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_AddShortcut___")]
  public static extern void SettingsSnapshotData_AddShortcut(HandleRef jarg1, int jarg2, string jarg3, string jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_GetJson___")]
  public static extern IntPtr SettingsSnapshotData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_GetUTF8SafeCopy___")]
  public static extern IntPtr SettingsSnapshotData_GetUTF8SafeCopy(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mAppearanceChanged_get___")]
  public static extern IntPtr SettingsSnapshotData_mAppearanceChanged_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mAppearanceChanged_set___")]
  public static extern void SettingsSnapshotData_mAppearanceChanged_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mConnectedChatPlatforms_get___")]
  public static extern IntPtr SettingsSnapshotData_mConnectedChatPlatforms_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mConnectedChatPlatforms_set___")]
  public static extern void SettingsSnapshotData_mConnectedChatPlatforms_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mRecordingSettingsChanged_get___")]
  public static extern IntPtr SettingsSnapshotData_mRecordingSettingsChanged_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mRecordingSettingsChanged_set___")]
  public static extern void SettingsSnapshotData_mRecordingSettingsChanged_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mScriptCount_get___")]
  public static extern int SettingsSnapshotData_mScriptCount_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mScriptCount_set___")]
  public static extern void SettingsSnapshotData_mScriptCount_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mShortcuts_get___")]
  public static extern IntPtr SettingsSnapshotData_mShortcuts_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SettingsSnapshotData_mShortcuts_set___")]
  public static extern void SettingsSnapshotData_mShortcuts_set(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// ShortcutInfo has two strings, action and keys, and an int device class. IsValid is computed
  /// natively and returned as one byte.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_GetJson___")]
  public static extern IntPtr ShortcutInfo_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_IsValid___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool ShortcutInfo_IsValid(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_mAction_get___")]
  public static extern string ShortcutInfo_mAction_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_mAction_set___")]
  public static extern void ShortcutInfo_mAction_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_mDeviceClass_get___")]
  public static extern int ShortcutInfo_mDeviceClass_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_mDeviceClass_set___")]
  public static extern void ShortcutInfo_mDeviceClass_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_mKeys_get___")]
  public static extern string ShortcutInfo_mKeys_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_ShortcutInfo_mKeys_set___")]
  public static extern void ShortcutInfo_mKeys_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// SinkConfigurationVector offers append, indexed read and size. getitem's int index is passed as
  /// is; no bounds check against size happens on this side.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SinkConfigurationVector_Add___")]
  public static extern void SinkConfigurationVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SinkConfigurationVector_getitem___")]
  public static extern IntPtr SinkConfigurationVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SinkConfigurationVector_size___")]
  public static extern int SinkConfigurationVector_size(HandleRef jarg1);
  /// <summary>
  /// SpdInfo has both an int mType and a string mTypeString. They are separate fields, each written
  /// by its own setter, and nothing here keeps them in agreement.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mDescription_get___")]
  public static extern string SpdInfo_mDescription_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mDescription_set___")]
  public static extern void SpdInfo_mDescription_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mManufacturer_get___")]
  public static extern string SpdInfo_mManufacturer_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mManufacturer_set___")]
  public static extern void SpdInfo_mManufacturer_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mType_get___")]
  public static extern int SpdInfo_mType_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mType_set___")]
  public static extern void SpdInfo_mType_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mTypeString_get___")]
  public static extern string SpdInfo_mTypeString_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_SpdInfo_mTypeString_set___")]
  public static extern void SpdInfo_mTypeString_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// StringList_Add copies the C# string to a temporary native buffer for the call; a null string
  /// arrives as a null pointer.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_StringList_Add___")]
  public static extern void StringList_Add(HandleRef jarg1, string jarg2);
  /// <summary>
  /// VideoFormat holds frame rate as a double and width and height as ints, behind the VideoFormat
  /// wrappers that AdditionalRecordingInfo returns without ownership.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_VideoFormat_mFrameRate_get___")]
  public static extern double VideoFormat_mFrameRate_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_VideoFormat_mFrameRate_set___")]
  public static extern void VideoFormat_mFrameRate_set(HandleRef jarg1, double jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_VideoFormat_mHeight_get___")]
  public static extern int VideoFormat_mHeight_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_VideoFormat_mHeight_set___")]
  public static extern void VideoFormat_mHeight_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_VideoFormat_mWidth_get___")]
  public static extern int VideoFormat_mWidth_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_VideoFormat_mWidth_set___")]
  public static extern void VideoFormat_mWidth_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Base info returns its JSON and UTF-8 copy as raw pointers, then exposes six int counters.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotBaseInfo_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotBaseInfo_GetUTF8SafeCopy(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mAppUptimeSeconds_get___")]
  public static extern int WaveLinkSnapshotBaseInfo_mAppUptimeSeconds_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mAppUptimeSeconds_set___")]
  public static extern void WaveLinkSnapshotBaseInfo_mAppUptimeSeconds_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mChannelsTotal_get___")]
  public static extern int WaveLinkSnapshotBaseInfo_mChannelsTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mChannelsTotal_set___")]
  public static extern void WaveLinkSnapshotBaseInfo_mChannelsTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mChannelTotalApp_get___")]
  public static extern int WaveLinkSnapshotBaseInfo_mChannelTotalApp_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mChannelTotalApp_set___")]
  public static extern void WaveLinkSnapshotBaseInfo_mChannelTotalApp_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mChannelTotalDevice_get___")]
  public static extern int WaveLinkSnapshotBaseInfo_mChannelTotalDevice_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mChannelTotalDevice_set___")]
  public static extern void WaveLinkSnapshotBaseInfo_mChannelTotalDevice_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mMenuBarClickTotal_get___")]
  public static extern int WaveLinkSnapshotBaseInfo_mMenuBarClickTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mMenuBarClickTotal_set___")]
  public static extern void WaveLinkSnapshotBaseInfo_mMenuBarClickTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mMixesTotal_get___")]
  public static extern int WaveLinkSnapshotBaseInfo_mMixesTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotBaseInfo_mMixesTotal_set___")]
  public static extern void WaveLinkSnapshotBaseInfo_mMixesTotal_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The Array types offer several ways in: add one entry by values (__SWIG_0) or by handle
  /// (__SWIG_1), append a whole vector, or replace it with a Set…List call. All take the array
  /// handle first.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppArray_AddChannelAppData__SWIG_0___")]
  public static extern void WaveLinkSnapshotChannelAppArray_AddChannelAppData__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, int jarg4);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppArray_AddChannelAppData__SWIG_1___")]
  public static extern void WaveLinkSnapshotChannelAppArray_AddChannelAppData__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppArray_AppendChannelAppDataList___")]
  public static extern void WaveLinkSnapshotChannelAppArray_AppendChannelAppDataList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppArray_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotChannelAppArray_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppArray_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotChannelAppArray_GetUTF8SafeCopy(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppArray_SetChannelAppDataList___")]
  public static extern void WaveLinkSnapshotChannelAppArray_SetChannelAppDataList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppData_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotChannelAppData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppData_mBundleId_get___")]
  public static extern string WaveLinkSnapshotChannelAppData_mBundleId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppData_mBundleId_set___")]
  public static extern void WaveLinkSnapshotChannelAppData_mBundleId_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppData_mChannelIndex_get___")]
  public static extern int WaveLinkSnapshotChannelAppData_mChannelIndex_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppData_mChannelIndex_set___")]
  public static extern void WaveLinkSnapshotChannelAppData_mChannelIndex_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppData_mChannelName_get___")]
  public static extern string WaveLinkSnapshotChannelAppData_mChannelName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppData_mChannelName_set___")]
  public static extern void WaveLinkSnapshotChannelAppData_mChannelName_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The full vector API (Add, AddRange, capacity, Clear, empty, getitem, getitemcopy, GetRange,
  /// Insert, InsertRange, RemoveAt, RemoveRange, Repeat, reserve, Reverse, setitem, SetRange, size)
  /// appears for four element types: channel apps, channel effects, channel mix routing and mixes.
  /// Indices and counts are int; size, capacity and reserve use uint.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_Add___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_AddRange___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_AddRange(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// capacity returns uint; an unchecked cast to int turns values above 2,147,483,647 negative.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_capacity___")]
  public static extern uint WaveLinkSnapshotChannelAppDataVector_capacity(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_Clear___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_Clear(HandleRef jarg1);
  /// <summary>
  /// empty is a one-byte bool like every other bool return here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_empty___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotChannelAppDataVector_empty(HandleRef jarg1);
  /// <summary>
  /// getitem and getitemcopy have the same managed signature, vector handle and int index, and both
  /// return IntPtr. What each pointer refers to is decided natively.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_getitem___")]
  public static extern IntPtr WaveLinkSnapshotChannelAppDataVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_getitemcopy___")]
  public static extern IntPtr WaveLinkSnapshotChannelAppDataVector_getitemcopy(HandleRef jarg1, int jarg2);
  /// <summary>
  /// GetRange and Repeat return a new pointer. The two ints of GetRange, like those of RemoveRange
  /// and Reverse__SWIG_1, are passed in declared order and not checked here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_GetRange___")]
  public static extern IntPtr WaveLinkSnapshotChannelAppDataVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_Insert___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_InsertRange___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_RemoveAt___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_RemoveAt(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_RemoveRange___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_Repeat___")]
  public static extern IntPtr WaveLinkSnapshotChannelAppDataVector_Repeat(HandleRef jarg1, int jarg2);
  /// <summary>
  /// reserve takes uint, so a negative int cast to uint becomes a very large request: -1 becomes
  /// 4,294,967,295.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_reserve___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_reserve(HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Reverse has two overloads: the whole vector, or two ints for part of it.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_Reverse__SWIG_0___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_Reverse__SWIG_0(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_Reverse__SWIG_1___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// setitem takes an index and an element handle; this call does not change the element proxy's
  /// ownership flag.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_setitem___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_SetRange___")]
  public static extern void WaveLinkSnapshotChannelAppDataVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelAppDataVector_size___")]
  public static extern uint WaveLinkSnapshotChannelAppDataVector_size(HandleRef jarg1);
  /// <summary>
  /// The channel-data vector has only Add, getitem and size, and its size is int rather than the
  /// uint of the full vector API.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelDataVector_Add___")]
  public static extern void WaveLinkSnapshotChannelDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelDataVector_getitem___")]
  public static extern IntPtr WaveLinkSnapshotChannelDataVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelDataVector_size___")]
  public static extern int WaveLinkSnapshotChannelDataVector_size(HandleRef jarg1);
  /// <summary>
  /// Seven arguments: the array handle, then the same (int, string, bool, string, bool, int)
  /// sequence as new_WaveLinkSnapshotChannelEffectData__SWIG_1.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectArray_AddChannelEffectData__SWIG_0___")]
  public static extern void WaveLinkSnapshotChannelEffectArray_AddChannelEffectData__SWIG_0(HandleRef jarg1, int jarg2, string jarg3, [MarshalAs(UnmanagedType.U1)] bool jarg4, string jarg5, [MarshalAs(UnmanagedType.U1)] bool jarg6, int jarg7);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectArray_AddChannelEffectData__SWIG_1___")]
  public static extern void WaveLinkSnapshotChannelEffectArray_AddChannelEffectData__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectArray_AppendChannelEffectDataList___")]
  public static extern void WaveLinkSnapshotChannelEffectArray_AppendChannelEffectDataList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectArray_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectArray_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectArray_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectArray_GetUTF8SafeCopy(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectArray_SetChannelEffectDataList___")]
  public static extern void WaveLinkSnapshotChannelEffectArray_SetChannelEffectDataList(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Effect data has both GetJson and GetUTF8SafeCopy, while channel app and mix routing data have
  /// only GetJson.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectData_GetUTF8SafeCopy(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mChannelIndex_get___")]
  public static extern int WaveLinkSnapshotChannelEffectData_mChannelIndex_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mChannelIndex_set___")]
  public static extern void WaveLinkSnapshotChannelEffectData_mChannelIndex_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mChannelName_get___")]
  public static extern string WaveLinkSnapshotChannelEffectData_mChannelName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mChannelName_set___")]
  public static extern void WaveLinkSnapshotChannelEffectData_mChannelName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mEffectName_get___")]
  public static extern string WaveLinkSnapshotChannelEffectData_mEffectName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mEffectName_set___")]
  public static extern void WaveLinkSnapshotChannelEffectData_mEffectName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mIndex_get___")]
  public static extern int WaveLinkSnapshotChannelEffectData_mIndex_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mIndex_set___")]
  public static extern void WaveLinkSnapshotChannelEffectData_mIndex_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mIsActive_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotChannelEffectData_mIsActive_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mIsActive_set___")]
  public static extern void WaveLinkSnapshotChannelEffectData_mIsActive_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mIsAppChannel_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotChannelEffectData_mIsAppChannel_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectData_mIsAppChannel_set___")]
  public static extern void WaveLinkSnapshotChannelEffectData_mIsAppChannel_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  /// <summary>
  /// The channel-effect vector has the same API as the channel-app vector; every index and count
  /// goes to native code unchecked.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_Add___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_AddRange___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_AddRange(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_capacity___")]
  public static extern uint WaveLinkSnapshotChannelEffectDataVector_capacity(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_Clear___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_Clear(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_empty___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotChannelEffectDataVector_empty(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_getitem___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectDataVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_getitemcopy___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectDataVector_getitemcopy(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_GetRange___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectDataVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_Insert___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_InsertRange___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_RemoveAt___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_RemoveAt(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_RemoveRange___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_Repeat___")]
  public static extern IntPtr WaveLinkSnapshotChannelEffectDataVector_Repeat(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_reserve___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_reserve(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_Reverse__SWIG_0___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_Reverse__SWIG_0(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_Reverse__SWIG_1___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_setitem___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_SetRange___")]
  public static extern void WaveLinkSnapshotChannelEffectDataVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelEffectDataVector_size___")]
  public static extern uint WaveLinkSnapshotChannelEffectDataVector_size(HandleRef jarg1);
  /// <summary>
  /// Mix routing entry by values: the array handle plus (int, string, int, string, int, bool),
  /// seven arguments.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingArray_AddChannelMixRoutingData__SWIG_0___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingArray_AddChannelMixRoutingData__SWIG_0(HandleRef jarg1, int jarg2, string jarg3, int jarg4, string jarg5, int jarg6, [MarshalAs(UnmanagedType.U1)] bool jarg7);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingArray_AddChannelMixRoutingData__SWIG_1___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingArray_AddChannelMixRoutingData__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingArray_AppendChannelMixRoutingDataList___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingArray_AppendChannelMixRoutingDataList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingArray_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotChannelMixRoutingArray_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingArray_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotChannelMixRoutingArray_GetUTF8SafeCopy(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingArray_SetChannelMixRoutingDataList___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingArray_SetChannelMixRoutingDataList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotChannelMixRoutingData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mChannelIndex_get___")]
  public static extern int WaveLinkSnapshotChannelMixRoutingData_mChannelIndex_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mChannelIndex_set___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingData_mChannelIndex_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mChannelName_get___")]
  public static extern string WaveLinkSnapshotChannelMixRoutingData_mChannelName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mChannelName_set___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingData_mChannelName_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mMixIndex_get___")]
  public static extern int WaveLinkSnapshotChannelMixRoutingData_mMixIndex_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mMixIndex_set___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingData_mMixIndex_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mMixName_get___")]
  public static extern string WaveLinkSnapshotChannelMixRoutingData_mMixName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mMixName_set___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingData_mMixName_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// mMute is the only bool of the routing data and uses one-byte marshaling like every bool here.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mMute_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotChannelMixRoutingData_mMute_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mMute_set___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingData_mMute_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mVolume_get___")]
  public static extern int WaveLinkSnapshotChannelMixRoutingData_mVolume_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingData_mVolume_set___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingData_mVolume_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_Add___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_AddRange___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_AddRange(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_capacity___")]
  public static extern uint WaveLinkSnapshotChannelMixRoutingDataVector_capacity(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_Clear___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_Clear(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_empty___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotChannelMixRoutingDataVector_empty(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_getitem___")]
  public static extern IntPtr WaveLinkSnapshotChannelMixRoutingDataVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_getitemcopy___")]
  public static extern IntPtr WaveLinkSnapshotChannelMixRoutingDataVector_getitemcopy(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_GetRange___")]
  public static extern IntPtr WaveLinkSnapshotChannelMixRoutingDataVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_Insert___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_InsertRange___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_RemoveAt___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_RemoveAt(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_RemoveRange___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_Repeat___")]
  public static extern IntPtr WaveLinkSnapshotChannelMixRoutingDataVector_Repeat(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_reserve___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_reserve(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_Reverse__SWIG_0___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_Reverse__SWIG_0(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_Reverse__SWIG_1___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_setitem___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_SetRange___")]
  public static extern void WaveLinkSnapshotChannelMixRoutingDataVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotChannelMixRoutingDataVector_size___")]
  public static extern uint WaveLinkSnapshotChannelMixRoutingDataVector_size(HandleRef jarg1);
  /// <summary>
  /// Snapshot info returns its JSON and UTF-8 copy as pointers, plus an upcast entry taking a raw
  /// IntPtr.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotInfo_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotInfo_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotInfo_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotInfo_GetUTF8SafeCopy(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotInfo_SWIGUpcast___")]
  public static extern IntPtr WaveLinkSnapshotInfo_SWIGUpcast(IntPtr jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotMainOutputData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotMainOutputData_GetUTF8SafeCopy(HandleRef jarg1);
  /// <summary>
  /// Main output data has an int change counter and four strings.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mChangedTotal_get___")]
  public static extern int WaveLinkSnapshotMainOutputData_mChangedTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mChangedTotal_set___")]
  public static extern void WaveLinkSnapshotMainOutputData_mChangedTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mDeviceId_get___")]
  public static extern string WaveLinkSnapshotMainOutputData_mDeviceId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mDeviceId_set___")]
  public static extern void WaveLinkSnapshotMainOutputData_mDeviceId_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mManufacturer_get___")]
  public static extern string WaveLinkSnapshotMainOutputData_mManufacturer_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mManufacturer_set___")]
  public static extern void WaveLinkSnapshotMainOutputData_mManufacturer_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mModel_get___")]
  public static extern string WaveLinkSnapshotMainOutputData_mModel_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mModel_set___")]
  public static extern void WaveLinkSnapshotMainOutputData_mModel_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mStreamId_get___")]
  public static extern string WaveLinkSnapshotMainOutputData_mStreamId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMainOutputData_mStreamId_set___")]
  public static extern void WaveLinkSnapshotMainOutputData_mStreamId_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Downloads are added one at a time by two strings (__SWIG_0) or a handle (__SWIG_1), or
  /// appended or replaced as a vector. They are serialized by GetDownloadsJson as well as by the
  /// whole-object GetJson.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_AddDownload__SWIG_0___")]
  public static extern void WaveLinkSnapshotMarketPlaceData_AddDownload__SWIG_0(HandleRef jarg1, string jarg2, string jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_AddDownload__SWIG_1___")]
  public static extern void WaveLinkSnapshotMarketPlaceData_AddDownload__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_AppendDownloadsList___")]
  public static extern void WaveLinkSnapshotMarketPlaceData_AppendDownloadsList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_GetDownloadsJson___")]
  public static extern IntPtr WaveLinkSnapshotMarketPlaceData_GetDownloadsJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotMarketPlaceData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_GetUTF8SafeCopy___")]
  public static extern IntPtr WaveLinkSnapshotMarketPlaceData_GetUTF8SafeCopy(HandleRef jarg1);
  /// <summary>
  /// Download and visit totals are plain int fields of their own; nothing on this side recomputes
  /// them from the downloads list.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_mDownloadsTotal_get___")]
  public static extern int WaveLinkSnapshotMarketPlaceData_mDownloadsTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_mDownloadsTotal_set___")]
  public static extern void WaveLinkSnapshotMarketPlaceData_mDownloadsTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_mIsLoggedIn_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotMarketPlaceData_mIsLoggedIn_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_mIsLoggedIn_set___")]
  public static extern void WaveLinkSnapshotMarketPlaceData_mIsLoggedIn_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_mVisitsTotal_get___")]
  public static extern int WaveLinkSnapshotMarketPlaceData_mVisitsTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_mVisitsTotal_set___")]
  public static extern void WaveLinkSnapshotMarketPlaceData_mVisitsTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceData_SetDownloadsList___")]
  public static extern void WaveLinkSnapshotMarketPlaceData_SetDownloadsList(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadData_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotMarketPlaceDownloadData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadData_mProductId_get___")]
  public static extern string WaveLinkSnapshotMarketPlaceDownloadData_mProductId_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadData_mProductId_set___")]
  public static extern void WaveLinkSnapshotMarketPlaceDownloadData_mProductId_set(HandleRef jarg1, string jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadData_mProductName_get___")]
  public static extern string WaveLinkSnapshotMarketPlaceDownloadData_mProductName_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadData_mProductName_set___")]
  public static extern void WaveLinkSnapshotMarketPlaceDownloadData_mProductName_set(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The download vector offers only Add, getitem and size, with an int size.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadDataVector_Add___")]
  public static extern void WaveLinkSnapshotMarketPlaceDownloadDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadDataVector_getitem___")]
  public static extern IntPtr WaveLinkSnapshotMarketPlaceDownloadDataVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMarketPlaceDownloadDataVector_size___")]
  public static extern int WaveLinkSnapshotMarketPlaceDownloadDataVector_size(HandleRef jarg1);
  /// <summary>
  /// The mixes vector has the full vector API, as for channel apps.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_Add___")]
  public static extern void WaveLinkSnapshotMixesDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_AddRange___")]
  public static extern void WaveLinkSnapshotMixesDataVector_AddRange(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_capacity___")]
  public static extern uint WaveLinkSnapshotMixesDataVector_capacity(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_Clear___")]
  public static extern void WaveLinkSnapshotMixesDataVector_Clear(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_empty___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotMixesDataVector_empty(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_getitem___")]
  public static extern IntPtr WaveLinkSnapshotMixesDataVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_getitemcopy___")]
  public static extern IntPtr WaveLinkSnapshotMixesDataVector_getitemcopy(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_GetRange___")]
  public static extern IntPtr WaveLinkSnapshotMixesDataVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_Insert___")]
  public static extern void WaveLinkSnapshotMixesDataVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_InsertRange___")]
  public static extern void WaveLinkSnapshotMixesDataVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_RemoveAt___")]
  public static extern void WaveLinkSnapshotMixesDataVector_RemoveAt(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_RemoveRange___")]
  public static extern void WaveLinkSnapshotMixesDataVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_Repeat___")]
  public static extern IntPtr WaveLinkSnapshotMixesDataVector_Repeat(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_reserve___")]
  public static extern void WaveLinkSnapshotMixesDataVector_reserve(HandleRef jarg1, uint jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_Reverse__SWIG_0___")]
  public static extern void WaveLinkSnapshotMixesDataVector_Reverse__SWIG_0(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_Reverse__SWIG_1___")]
  public static extern void WaveLinkSnapshotMixesDataVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_setitem___")]
  public static extern void WaveLinkSnapshotMixesDataVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_SetRange___")]
  public static extern void WaveLinkSnapshotMixesDataVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixesDataVector_size___")]
  public static extern uint WaveLinkSnapshotMixesDataVector_size(HandleRef jarg1);
  /// <summary>
  /// The mix-output vector has Add, getitem and an int size only.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixOutputDataVector_Add___")]
  public static extern void WaveLinkSnapshotMixOutputDataVector_Add(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixOutputDataVector_getitem___")]
  public static extern IntPtr WaveLinkSnapshotMixOutputDataVector_getitem(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotMixOutputDataVector_size___")]
  public static extern int WaveLinkSnapshotMixOutputDataVector_size(HandleRef jarg1);
  /// <summary>
  /// Stream-deck data has GetJson, three bools with one-byte marshaling and nine int counters, each
  /// with a getter and a setter.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_GetJson___")]
  public static extern IntPtr WaveLinkSnapshotStreamDeckData_GetJson(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mAppInstalled_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotStreamDeckData_mAppInstalled_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mAppInstalled_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mAppInstalled_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mAppRunning_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotStreamDeckData_mAppRunning_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mAppRunning_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mAppRunning_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_set(HandleRef jarg1, int jarg2);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_get___")]
  public static extern int WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_set(HandleRef jarg1, int jarg2);
  /// <summary>
  /// Last bool pair of the class; mPluginConnected follows the same U1 rule in both directions.
  /// </summary>
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mPluginConnected_get___")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool WaveLinkSnapshotStreamDeckData_mPluginConnected_get(HandleRef jarg1);
  [DllImport(DllName, EntryPoint = "CSharp_ObvotofEventTracking_WaveLinkSnapshotStreamDeckData_mPluginConnected_set___")]
  public static extern void WaveLinkSnapshotStreamDeckData_mPluginConnected_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)] bool jarg2);
}

}

// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Lets managed code receive native log messages by subclassing and overriding OnLog. The public
/// constructor creates an owned native object, then uses reflection to check whether the runtime
/// type overrides OnLog. If it does, a delegate bound to SwigDirectorMethodOnLog is passed to
/// native code; that method turns the int level back into EWLWLogLevelPM and calls the override. If
/// it does not, a null delegate is passed. The base OnLog forwards to native code.
/// </summary>
public class EWLWLogCallbackPM : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// This path skips SwigDirectorConnect, so a wrapper adopted from an existing pointer never
  /// routes native calls to a managed override.
  /// </summary>
  internal EWLWLogCallbackPM(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWLogCallbackPM obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EWLWLogCallbackPM() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          EWLWPluginManager_APIPINVOKE.delete_EWLWLogCallbackPM(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void OnLog(EWLWLogLevelPM level, string moduleName, string functionName, string message) {
    EWLWPluginManager_APIPINVOKE.EWLWLogCallbackPM_OnLog(swigCPtr, (int)level, moduleName, functionName, message);
  }

  /// <summary>
  /// The connect step has to run after the chained constructor, because it hands native code the
  /// swigCPtr that constructor sets.
  /// </summary>
  public EWLWLogCallbackPM() : this(EWLWPluginManager_APIPINVOKE.new_EWLWLogCallbackPM(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnLog", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateEWLWLogCallbackPM_0(SwigDirectorMethodOnLog);
    EWLWPluginManager_APIPINVOKE.EWLWLogCallbackPM_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// For a plain EWLWLogCallbackPM, OnLog's declaring type is not a subclass of itself, so the
  /// result is false. For a subclass that overrides OnLog with exactly the four listed parameter
  /// types, the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      // A method that hides OnLog with new is either non-virtual or its own base definition, so it
      // is not counted.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(EWLWLogCallbackPM)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  public delegate void SwigDelegateEWLWLogCallbackPM_0(int level, [MarshalAs(UnmanagedType.LPUTF8Str)] string moduleName, [MarshalAs(UnmanagedType.LPUTF8Str)] string functionName, [MarshalAs(UnmanagedType.LPUTF8Str)] string message);

  /// <summary>
  /// Whatever int the native side sends is cast unchanged, including values that EWLWLogLevelPM
  /// does not name.
  /// </summary>
  private void SwigDirectorMethodOnLog(int level, [MarshalAs(UnmanagedType.LPUTF8Str)] string moduleName, [MarshalAs(UnmanagedType.LPUTF8Str)] string functionName, [MarshalAs(UnmanagedType.LPUTF8Str)] string message) {
    OnLog((EWLWLogLevelPM)level, moduleName, functionName, message);
  }

  /// <summary>
  /// Storing the delegate in this field keeps it reachable for as long as the object lives. Native
  /// code holds only a function pointer, which the garbage collector does not track.
  /// </summary>
  private SwigDelegateEWLWLogCallbackPM_0 swigDelegate0;
  /// <summary>
  /// Must list OnLog's parameter types in order. If OnLog changes and this array does not, no
  /// override is detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(EWLWLogLevelPM), typeof(string), typeof(string), typeof(string) };
}

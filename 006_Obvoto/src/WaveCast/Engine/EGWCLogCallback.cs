/*
 * Lets managed code take log calls by subclassing and overriding OnLog. At construction,
 * reflection checks whether the runtime type overrides OnLog. If it does, a delegate to
 * SwigDirectorMethodOnLog is handed to the native object so native calls reach the override.
 * Otherwise null is registered and OnLog calls the native implementation. The swigCMemOwnBase flag
 * governs deletion, which happens at most once.
 */
namespace Obvoto.WaveCast.Engine {

using System;
using System.Runtime.InteropServices;

public class EGWCLogCallback : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// Keeps the delegate given to native code reachable for as long as this wrapper lives, so its
  /// function pointer is not collected while native code may still call it.
  /// </summary>
  private SwigDelegateEGWCLogCallback_0 swigDelegate0;

  internal EGWCLogCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGWCLogCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGWCLogCallback() {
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
          EWLWCastEngineApiPINVOKE.delete_EGWCLogCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void OnLog(EGWCLogLevel level, string moduleName, string functionName, string message) {
    EWLWCastEngineApiPINVOKE.EGWCLogCallback_OnLog(swigCPtr, (int)level, moduleName, functionName, message);
    // Rethrows on the managed side any exception that the native call left pending.
    if (EWLWCastEngineApiPINVOKE.SWIGPendingException.Pending) throw EWLWCastEngineApiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only this constructor connects the override; wrappers built with the internal constructor
  /// never register a delegate.
  /// </summary>
  public EGWCLogCallback() : this(EWLWCastEngineApiPINVOKE.new_EGWCLogCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnLog", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateEGWCLogCallback_0(SwigDirectorMethodOnLog);
    // Passes null when no override was found.
    EWLWCastEngineApiPINVOKE.EGWCLogCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null)
        continue;
      if (methodInfo.Name != methodName)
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
      if (!parametersMatch)
        continue;
      // True only for an override declared in a subclass. For such an override, DeclaringType is
      // the subclass while GetBaseDefinition points back to EGWCLogCallback, so the check passes.
      // On a plain EGWCLogCallback, IsSubclassOf fails.
      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(EGWCLogCallback)) &&
          methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Entry point for native calls; it converts the int level back to EGWCLogLevel before
  /// dispatching to OnLog.
  /// </summary>
  private void SwigDirectorMethodOnLog(int level, [MarshalAs(UnmanagedType.LPUTF8Str)] string moduleName, [MarshalAs(UnmanagedType.LPUTF8Str)] string functionName, [MarshalAs(UnmanagedType.LPUTF8Str)] string message) {
    OnLog((EGWCLogLevel)level, moduleName, functionName, message);
  }

  public delegate void SwigDelegateEGWCLogCallback_0(int level, [MarshalAs(UnmanagedType.LPUTF8Str)] string moduleName, [MarshalAs(UnmanagedType.LPUTF8Str)] string functionName, [MarshalAs(UnmanagedType.LPUTF8Str)] string message);

  /// <summary>
  /// Must match OnLog's parameter types in order, or the override is not detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(EGWCLogLevel), typeof(string), typeof(string), typeof(string)};
}

}

/*
 * Lets managed code receive log messages from native code: a subclass overrides OnLog, and the
 * constructor registers a delegate that routes native calls back into that override. The delegate
 * is created only when the runtime type really overrides OnLog; otherwise null is registered.
 * Calling OnLog on the base class forwards the message into the native implementation instead.
 */
using System;
using System.Runtime.InteropServices;

public class EWLWLogCallback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Same role as the ownership flag in the other wrappers: whether Dispose deletes the native
  /// object.
  /// </summary>
  private bool swigCMemOwnBase;

  internal EWLWLogCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWLogCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EWLWLogCallback() {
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
          EWLWApiPINVOKE.delete_EWLWLogCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void OnLog(EWLWLogLevel level, string moduleName, string functionName, string message) {
    EWLWApiPINVOKE.EWLWLogCallback_OnLog(swigCPtr, (int)level, moduleName, functionName, message);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Connection has to come after the native object exists, because it passes swigCPtr.
  /// </summary>
  public EWLWLogCallback() : this(EWLWApiPINVOKE.new_EWLWLogCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // With no override, swigDelegate0 stays null and null is what gets registered.
    if (SwigDerivedClassHasMethod("OnLog", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateEWLWLogCallback_0(SwigDirectorMethodOnLog);
    EWLWApiPINVOKE.EWLWLogCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetType returns the runtime type, so for a subclass the search includes its overrides,
    // public or not.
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
      // A match needs OnLog's exact parameter types, a virtual method declared in a subclass, and
      // a base definition declared in another type. The last test rejects the base OnLog itself
      // and a new virtual method that hides it.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(EWLWLogCallback)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  public delegate void SwigDelegateEWLWLogCallback_0(int level, [MarshalAs(UnmanagedType.LPUTF8Str)] string moduleName, [MarshalAs(UnmanagedType.LPUTF8Str)] string functionName, [MarshalAs(UnmanagedType.LPUTF8Str)] string message);

  private void SwigDirectorMethodOnLog(int level, [MarshalAs(UnmanagedType.LPUTF8Str)] string moduleName, [MarshalAs(UnmanagedType.LPUTF8Str)] string functionName, [MarshalAs(UnmanagedType.LPUTF8Str)] string message) {
    // The integer level is converted back to the enum, and the virtual call reaches the override.
    OnLog((EWLWLogLevel) level, moduleName, functionName, message);
  }

  /// <summary>
  /// Held in a field so the delegate stays reachable while native code may call it; a collected
  /// delegate could not be called back.
  /// </summary>
  private SwigDelegateEWLWLogCallback_0 swigDelegate0;
  /// <summary>
  /// The signature that SwigDerivedClassHasMethod compares with each OnLog candidate's parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  typeof(EWLWLogLevel), typeof(string), typeof(string), typeof(string) };
}

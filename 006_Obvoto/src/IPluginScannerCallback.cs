// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a native scan callback. Overriding OnPluginScanProgress, OnPluginScanStarted or
/// OnPluginScanFinished in a subclass routes the matching native calls to that code through
/// delegates wired up at construction.
/// </summary>
public class IPluginScannerCallback : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef so this proxy stays reachable during each P/Invoke call
  /// that passes it. It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this proxy created the native object and must delete it. It is cleared before the
  /// delete, so the delete runs once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IPluginScannerCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPluginScannerCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPluginScannerCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose() and the finalizer. Under the lock, the first call deletes an owned object
  /// and zeroes the pointer, and any later call finds the zero pointer and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          EWLWPluginManager_APIPINVOKE.delete_IPluginScannerCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The base version returns whatever the native implementation returns. An override's bool
  /// travels back to native code through SwigDirectorMethodOnPluginScanProgress.
  /// </summary>
  public virtual bool OnPluginScanProgress(float inProgess, string inPluginName, string inPluginFormat) {
    return EWLWPluginManager_APIPINVOKE.IPluginScannerCallback_OnPluginScanProgress(swigCPtr, inProgess, inPluginName, inPluginFormat);
  }

  public virtual void OnPluginScanStarted(string inPluginFormat) {
    EWLWPluginManager_APIPINVOKE.IPluginScannerCallback_OnPluginScanStarted(swigCPtr, inPluginFormat);
  }

  public virtual void OnPluginScanFinished(string inPluginFormat) {
    EWLWPluginManager_APIPINVOKE.IPluginScannerCallback_OnPluginScanFinished(swigCPtr, inPluginFormat);
  }

  /// <summary>
  /// The native object must exist before SwigDirectorConnect runs, because connecting passes
  /// swigCPtr to native code.
  /// </summary>
  public IPluginScannerCallback() : this(EWLWPluginManager_APIPINVOKE.new_IPluginScannerCallback(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass overriding only OnPluginScanStarted gets swigDelegate1 set, while
  /// swigDelegate0 and swigDelegate2 stay null. All three are still passed to director_connect in
  /// that fixed order. The fields keep the delegates alive as long as this object.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnPluginScanProgress", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIPluginScannerCallback_0(SwigDirectorMethodOnPluginScanProgress);
    if (SwigDerivedClassHasMethod("OnPluginScanStarted", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIPluginScannerCallback_1(SwigDirectorMethodOnPluginScanStarted);
    if (SwigDerivedClassHasMethod("OnPluginScanFinished", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIPluginScannerCallback_2(SwigDirectorMethodOnPluginScanFinished);
    EWLWPluginManager_APIPINVOKE.IPluginScannerCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// A method counts only if it has this name, exactly these parameter types in order, is virtual,
  /// and is declared on a subclass of this class.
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
      // The last test excludes a method that merely inherits the base declaration: there
      // DeclaringType equals GetBaseDefinition().DeclaringType, so nothing is overridden.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IPluginScannerCallback)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  public delegate bool SwigDelegateIPluginScannerCallback_0(float inProgess, [MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginName, [MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginFormat);

  /// <summary>
  /// The UTF-8 strings arrive already converted. The call dispatches virtually, so the override's
  /// return value is what native code receives.
  /// </summary>
  private bool SwigDirectorMethodOnPluginScanProgress(float inProgess, [MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginName, [MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginFormat) {
    return OnPluginScanProgress(inProgess, inPluginName, inPluginFormat);
  }

  public delegate void SwigDelegateIPluginScannerCallback_1([MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginFormat);

  private void SwigDirectorMethodOnPluginScanStarted([MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginFormat) {
    OnPluginScanStarted(inPluginFormat);
  }

  public delegate void SwigDelegateIPluginScannerCallback_2([MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginFormat);

  private void SwigDirectorMethodOnPluginScanFinished([MarshalAs(UnmanagedType.LPUTF8Str)] string inPluginFormat) {
    OnPluginScanFinished(inPluginFormat);
  }

  private SwigDelegateIPluginScannerCallback_0 swigDelegate0;
  private SwigDelegateIPluginScannerCallback_1 swigDelegate1;
  private SwigDelegateIPluginScannerCallback_2 swigDelegate2;
  /// <summary>
  /// Parameter lists compared against the three On... signatures. swigMethodTypes1 and
  /// swigMethodTypes2 hold the same types but are looked up under different method names.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(float), typeof(string), typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
}

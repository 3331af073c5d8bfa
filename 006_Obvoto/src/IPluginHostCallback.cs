// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native host callback object: a subclass overrides the virtual On methods and native code
/// calls them through delegates registered at construction, while calling them on this base class
/// forwards to the native implementation.
/// </summary>
public class IPluginHostCallback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native object; the public constructor sets it, and
  /// Dispose clears it before deleting.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IPluginHostCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null argument, so an absent callback reaches native code as a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(IPluginHostCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was not called, since Dispose suppresses finalization; Dispose(bool)
  /// ignores its flag, so both paths free the object the same way.
  /// </summary>
  ~IPluginHostCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops two threads from both deleting; after the first pass the handle is zero and
  /// later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          EWLWPluginManager_APIPINVOKE.delete_IPluginHostCallback(swigCPtr);
        }
        // Cleared even when this wrapper doesn't own the object, so later calls pass a zero
        // pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void OnBuildingDefaultGraphStarted() {
    EWLWPluginManager_APIPINVOKE.IPluginHostCallback_OnBuildingDefaultGraphStarted(swigCPtr);
  }

  public virtual void OnBuildingDefaultGraphFinished() {
    EWLWPluginManager_APIPINVOKE.IPluginHostCallback_OnBuildingDefaultGraphFinished(swigCPtr);
  }

  public virtual void OnInsertingPluginStarted() {
    EWLWPluginManager_APIPINVOKE.IPluginHostCallback_OnInsertingPluginStarted(swigCPtr);
  }

  public virtual void OnInsertingPluginFinished(string inputId, string filterConfigId, string pluginName, ObvotoResultPM result, string errMsg) {
    EWLWPluginManager_APIPINVOKE.IPluginHostCallback_OnInsertingPluginFinished(swigCPtr, inputId, filterConfigId, pluginName, ObvotoResultPM.getCPtr(result), errMsg);
  }

  /// <summary>
  /// Creates an owned native object, then registers delegates only for callbacks a subclass
  /// overrides; a plain IPluginHostCallback overrides none, so all four delegates stay null.
  /// </summary>
  public IPluginHostCallback() : this(EWLWPluginManager_APIPINVOKE.new_IPluginHostCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnBuildingDefaultGraphStarted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIPluginHostCallback_0(SwigDirectorMethodOnBuildingDefaultGraphStarted);
    if (SwigDerivedClassHasMethod("OnBuildingDefaultGraphFinished", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIPluginHostCallback_1(SwigDirectorMethodOnBuildingDefaultGraphFinished);
    if (SwigDerivedClassHasMethod("OnInsertingPluginStarted", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIPluginHostCallback_2(SwigDirectorMethodOnInsertingPluginStarted);
    if (SwigDerivedClassHasMethod("OnInsertingPluginFinished", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIPluginHostCallback_3(SwigDirectorMethodOnInsertingPluginFinished);
    // Null is passed for each callback not overridden; the delegate fields keep the others
    // reachable as long as this object lives, since native code holds only the marshalled function
    // pointers.
    EWLWPluginManager_APIPINVOKE.IPluginHostCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Scans the runtime type's public and non-public instance methods for one with this exact name
  /// and parameter types that overrides the base method.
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
      // A match counts only as a true override: for a subclass overriding
      // OnInsertingPluginStarted(), the declaring type differs from the base definition's, giving
      // true; a new non-virtual method of that name fails IsVirtual, and a new virtual one is its
      // own base definition.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IPluginHostCallback)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  public delegate void SwigDelegateIPluginHostCallback_0();

  private void SwigDirectorMethodOnBuildingDefaultGraphStarted() {
    OnBuildingDefaultGraphStarted();
  }

  public delegate void SwigDelegateIPluginHostCallback_1();

  private void SwigDirectorMethodOnBuildingDefaultGraphFinished() {
    OnBuildingDefaultGraphFinished();
  }

  public delegate void SwigDelegateIPluginHostCallback_2();

  private void SwigDirectorMethodOnInsertingPluginStarted() {
    OnInsertingPluginStarted();
  }

  /// <summary>
  /// The four strings arrive as UTF-8, and result arrives as a raw pointer for the director method
  /// to wrap.
  /// </summary>
  public delegate void SwigDelegateIPluginHostCallback_3([MarshalAs(UnmanagedType.LPUTF8Str)] string inputId, [MarshalAs(UnmanagedType.LPUTF8Str)] string filterConfigId, [MarshalAs(UnmanagedType.LPUTF8Str)] string pluginName, IntPtr result, [MarshalAs(UnmanagedType.LPUTF8Str)] string errMsg);

  private void SwigDirectorMethodOnInsertingPluginFinished([MarshalAs(UnmanagedType.LPUTF8Str)] string inputId, [MarshalAs(UnmanagedType.LPUTF8Str)] string filterConfigId, [MarshalAs(UnmanagedType.LPUTF8Str)] string pluginName, IntPtr result, [MarshalAs(UnmanagedType.LPUTF8Str)] string errMsg) {
    // The result is wrapped without ownership, so disposing it in an override does not free the
    // native object.
    OnInsertingPluginFinished(inputId, filterConfigId, pluginName, new ObvotoResultPM(result, false), errMsg);
  }

  private SwigDelegateIPluginHostCallback_0 swigDelegate0;
  private SwigDelegateIPluginHostCallback_1 swigDelegate1;
  private SwigDelegateIPluginHostCallback_2 swigDelegate2;
  private SwigDelegateIPluginHostCallback_3 swigDelegate3;
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  /// <summary>
  /// Must match OnInsertingPluginFinished's parameters exactly, with ObvotoResultPM rather than
  /// IntPtr, or an override isn't detected and its delegate stays null.
  /// </summary>
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(string), typeof(string), typeof(ObvotoResultPM), typeof(string) };
}

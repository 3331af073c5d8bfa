// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a native callback object. A subclass overrides OnPluginBypassStateChanged or
/// OnPluginSettingsChanged, and the constructor registers delegates so that native calls reach
/// those overrides.
/// </summary>
public class IPluginInstanceCallback : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef, which keeps this proxy reachable while a P/Invoke call
  /// that receives it is running. Dispose sets it to zero, after which calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native object. Dispose clears it before deleting, so the
  /// delete happens at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn false, Dispose only forgets the pointer and
  /// leaves the native object alone.
  /// </summary>
  internal IPluginInstanceCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPluginInstanceCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPluginInstanceCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both Dispose() and the finalizer land here. The lock and the zero-pointer check turn a second
  /// call into a no-op. `disposing` is not read, so either path deletes an owned object the same
  /// way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          EWLWPluginManager_APIPINVOKE.delete_IPluginInstanceCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void OnPluginBypassStateChanged(string pipelineDeviceInternalId, string inFilterConfigID, bool inNewState) {
    EWLWPluginManager_APIPINVOKE.IPluginInstanceCallback_OnPluginBypassStateChanged(swigCPtr, pipelineDeviceInternalId, inFilterConfigID, inNewState);
  }

  public virtual void OnPluginSettingsChanged(string pipelineDeviceInternalId, string inFilterConfigID, Uint8Vector inSettings) {
    EWLWPluginManager_APIPINVOKE.IPluginInstanceCallback_OnPluginSettingsChanged(swigCPtr, pipelineDeviceInternalId, inFilterConfigID, Uint8Vector.getCPtr(inSettings));
  }

  /// <summary>
  /// Creates a native object owned by this proxy, and only then connects the director. The order
  /// matters because SwigDirectorConnect hands swigCPtr, which the chained constructor sets, to
  /// native code.
  /// </summary>
  public IPluginInstanceCallback() : this(EWLWPluginManager_APIPINVOKE.new_IPluginInstanceCallback(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// A delegate is built only for a method the runtime type overrides; otherwise its field stays
  /// null and null is passed in its place. Keeping the delegates in instance fields stops them from
  /// being collected while this object is alive.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnPluginBypassStateChanged", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIPluginInstanceCallback_0(SwigDirectorMethodOnPluginBypassStateChanged);
    if (SwigDerivedClassHasMethod("OnPluginSettingsChanged", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIPluginInstanceCallback_1(SwigDirectorMethodOnPluginSettingsChanged);
    EWLWPluginManager_APIPINVOKE.IPluginInstanceCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Example: a subclass that overrides only OnPluginSettingsChanged yields true for that name,
  /// because its DeclaringType is the subclass while GetBaseDefinition points back here. For a
  /// plain IPluginInstanceCallback, IsSubclassOf of its own type is false, so both checks fail.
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IPluginInstanceCallback)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  public delegate void SwigDelegateIPluginInstanceCallback_0([MarshalAs(UnmanagedType.LPUTF8Str)] string pipelineDeviceInternalId, [MarshalAs(UnmanagedType.LPUTF8Str)] string inFilterConfigID, bool inNewState);

  private void SwigDirectorMethodOnPluginBypassStateChanged([MarshalAs(UnmanagedType.LPUTF8Str)] string pipelineDeviceInternalId, [MarshalAs(UnmanagedType.LPUTF8Str)] string inFilterConfigID, bool inNewState) {
    OnPluginBypassStateChanged(pipelineDeviceInternalId, inFilterConfigID, inNewState);
  }

  public delegate void SwigDelegateIPluginInstanceCallback_1([MarshalAs(UnmanagedType.LPUTF8Str)] string pipelineDeviceInternalId, [MarshalAs(UnmanagedType.LPUTF8Str)] string inFilterConfigID, IntPtr inSettings);

  /// <summary>
  /// The native vector is wrapped with cMemoryOwn false, so disposing the Uint8Vector that the
  /// override receives never deletes it.
  /// </summary>
  private void SwigDirectorMethodOnPluginSettingsChanged([MarshalAs(UnmanagedType.LPUTF8Str)] string pipelineDeviceInternalId, [MarshalAs(UnmanagedType.LPUTF8Str)] string inFilterConfigID, IntPtr inSettings) {
    OnPluginSettingsChanged(pipelineDeviceInternalId, inFilterConfigID, new Uint8Vector(inSettings, false));
  }

  private SwigDelegateIPluginInstanceCallback_0 swigDelegate0;
  private SwigDelegateIPluginInstanceCallback_1 swigDelegate1;
  /// <summary>
  /// Must match the On... parameter lists type for type. If they drift apart, the override goes
  /// undetected and its delegate stays null.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string), typeof(string), typeof(Uint8Vector) };
}

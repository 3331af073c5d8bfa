/*
 * Wraps a native object holding a shortcut list, a script count, connected chat platforms and two
 * lists of changed setting names, all reached through ObvotoEventtrackingPINVOKE. Lists can be
 * replaced whole through the property setters or grown one entry at a time through the Add
 * methods. Lifetime follows the other owning wrappers: the public constructor owns, Dispose or the
 * finalizer deletes once, and swigRelease hands the object on. GetUTF8SafeCopy returns a separate
 * owning wrapper.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SettingsSnapshotData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SettingsSnapshotData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SettingsSnapshotData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper does not own the native object. Otherwise it clears ownership so
  /// Dispose only zeroes the handle, and returns the handle to the caller.
  /// </summary>
  internal static HandleRef swigRelease(SettingsSnapshotData obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SettingsSnapshotData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the flag-before-delete order keep an explicit Dispose and the finalizer from
    // deleting twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_SettingsSnapshotData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The setter passes getCPtr(value), so null sends a zero handle. The getter wraps the returned
  /// address without ownership, so disposing that wrapper never deletes native memory, and a zero
  /// address yields null.
  /// </summary>
  public ShortcutInfoVector mShortcuts {
    set {
      ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mShortcuts_set(swigCPtr, ShortcutInfoVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mShortcuts_get(swigCPtr);
      ShortcutInfoVector ret = (cPtr == IntPtr.Zero) ? null : new ShortcutInfoVector(cPtr, false);
      return ret;
    } 
  }

  public int mScriptCount {
    set {
      ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mScriptCount_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mScriptCount_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as mShortcuts: a non-owning wrapper on read, and a zero handle for null on write.
  /// </summary>
  public ChatProviderVector mConnectedChatPlatforms {
    set {
      ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mConnectedChatPlatforms_set(swigCPtr, ChatProviderVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mConnectedChatPlatforms_get(swigCPtr);
      ChatProviderVector ret = (cPtr == IntPtr.Zero) ? null : new ChatProviderVector(cPtr, false);
      return ret;
    } 
  }

  public StringList mAppearanceChanged {
    set {
      ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mAppearanceChanged_set(swigCPtr, StringList.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mAppearanceChanged_get(swigCPtr);
      StringList ret = (cPtr == IntPtr.Zero) ? null : new StringList(cPtr, false);
      return ret;
    } 
  }

  public StringList mRecordingSettingsChanged {
    set {
      ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mRecordingSettingsChanged_set(swigCPtr, StringList.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.SettingsSnapshotData_mRecordingSettingsChanged_get(swigCPtr);
      StringList ret = (cPtr == IntPtr.Zero) ? null : new StringList(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses as an int and the strings are marshalled by the interop layer. If the native
  /// side left a pending exception, it is retrieved and thrown here after the call.
  /// </summary>
  public void AddShortcut(ControlDeviceClass inDeviceClass, string inAction, string inKeys) {
    ObvotoEventtrackingPINVOKE.SettingsSnapshotData_AddShortcut(swigCPtr, (int)inDeviceClass, inAction, inKeys);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the platform's int value is passed. Unlike the string-taking Add methods, no
  /// pending-exception check follows this call.
  /// </summary>
  public void AddConnectedChatPlatform(ChatProvider inPlatform) {
    ObvotoEventtrackingPINVOKE.SettingsSnapshotData_AddConnectedChatPlatform(swigCPtr, (int)inPlatform);
  }

  /// <summary>
  /// Any pending native exception is rethrown, so a failed append surfaces as a managed throw.
  /// </summary>
  public void AddAppearanceChanged(string inSettingName) {
    ObvotoEventtrackingPINVOKE.SettingsSnapshotData_AddAppearanceChanged(swigCPtr, inSettingName);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRecordingSettingChanged(string inSettingName) {
    ObvotoEventtrackingPINVOKE.SettingsSnapshotData_AddRecordingSettingChanged(swigCPtr, inSettingName);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.SettingsSnapshotData_GetJson(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns a new wrapper that owns its own native object, independent of this one. The caller
  /// must Dispose it to delete that object.
  /// </summary>
  public SettingsSnapshotData GetUTF8SafeCopy() {
    SettingsSnapshotData ret = new SettingsSnapshotData(ObvotoEventtrackingPINVOKE.SettingsSnapshotData_GetUTF8SafeCopy(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Creates and owns a fresh native object.
  /// </summary>
  public SettingsSnapshotData() : this(ObvotoEventtrackingPINVOKE.new_SettingsSnapshotData(), true) {
  }

}

}

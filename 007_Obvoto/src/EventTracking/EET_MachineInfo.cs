/*
 * Keeps a machine profile for event tracking in a native object and exposes each field as a
 * property that calls straight through ObvotoEventtrackingPINVOKE. Reads always reflect the native
 * value, and writes take effect at once. String fields rethrow any pending native exception after
 * each call, int fields do not, and the screen-resolution list is passed as a StringList handle.
 * The full constructor fills fifteen fields in one native call; the resolution list, system
 * language and home region are not among them and are set through their properties. Only an owning
 * wrapper deletes the native object, at most once.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class EET_MachineInfo : IDisposable {
  /// <summary>
  /// Paired with this wrapper via HandleRef so it stays reachable through each native call;
  /// replaced by a zero handle on disposal.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; protected, so a subclass can read or clear
  /// it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer; pass cMemoryOwn false when another object keeps responsibility for
  /// freeing it.
  /// </summary>
  internal EET_MachineInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(EET_MachineInfo obj) {
    // Returns the wrapper's handle without touching ownership, so the wrapper must stay undisposed
    // while the handle is in use.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to a new owner. It requires ownership, clears it, and disposes this
  /// wrapper so the handle is zeroed. It then returns the original handle with the object still
  /// alive.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(EET_MachineInfo obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// Finalization deletes the native object only if the wrapper still owns it and Dispose was never
  /// called.
  /// </summary>
  ~EET_MachineInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Under the lock, the zero check and the clearing of swigCMemOwn before the delete mean that a
    // second Dispose, from another thread or after a release, finds nothing left to free.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_EET_MachineInfo(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public string mModel {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mModel_set(swigCPtr, value);
      // Each string accessor checks the pending-exception slot right after its native call, so a
      // native failure is thrown before the value is used.
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mModel_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mDeviceId {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mDeviceId_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mDeviceId_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mManufacturer {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mManufacturer_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mManufacturer_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Height and width are separate ints; nothing here checks them against each other or against
  /// mScreenResolutions.
  /// </summary>
  public int mScreenHeight {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mScreenHeight_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mScreenHeight_get(swigCPtr);
      return ret;
    } 
  }

  public int mScreenWidth {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mScreenWidth_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mScreenWidth_get(swigCPtr);
      return ret;
    } 
  }

  public string mCpuArchitecture {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mCpuArchitecture_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mCpuArchitecture_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Int accessors return the native value directly, with no pending-exception check.
  /// </summary>
  public int mCpuCoreCount {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mCpuCoreCount_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mCpuCoreCount_get(swigCPtr);
      return ret;
    } 
  }

  public string mLocale {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mLocale_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mLocale_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mMpCountryCode {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mMpCountryCode_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mMpCountryCode_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int mNumScreens {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mNumScreens_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mNumScreens_get(swigCPtr);
      return ret;
    } 
  }

  public string mPrimaryGraphicsCardName {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mPrimaryGraphicsCardName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mPrimaryGraphicsCardName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mProcessorName {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mProcessorName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mProcessorName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The capacity is a 32-bit int passed through unchanged; the C# side adds no scaling or range
  /// check.
  /// </summary>
  public int mRamCapacity {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mRamCapacity_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mRamCapacity_get(swigCPtr);
      return ret;
    } 
  }

  public string mSystemType {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mSystemType_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mSystemType_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mTimezone {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mTimezone_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mTimezone_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// mSystemLanguage and mHomeRegion have no constructor parameter, so after either constructor
  /// they hold whatever the native constructor left until set through these properties.
  /// </summary>
  public string mSystemLanguage {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mSystemLanguage_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mSystemLanguage_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mHomeRegion {
    set {
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mHomeRegion_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mHomeRegion_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public StringList mScreenResolutions {
    set {
      // The setter hands over only the StringList's handle, leaving that list's own ownership
      // unchanged, and checks for no pending exception.
      ObvotoEventtrackingPINVOKE.EET_MachineInfo_mScreenResolutions_set(swigCPtr, StringList.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.EET_MachineInfo_mScreenResolutions_get(swigCPtr);
      // A zero pointer becomes null; otherwise the new StringList is created as non-owner, so
      // disposing or finalizing it never deletes the list it points to.
      return (cPtr == IntPtr.Zero) ? null : new StringList(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a native object with whatever defaults its native constructor sets and takes
  /// ownership of it.
  /// </summary>
  public EET_MachineInfo() : this(ObvotoEventtrackingPINVOKE.new_EET_MachineInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Fifteen arguments go to the native constructor by position, five ints and ten strings.
  /// Swapping inScreenHeight and inScreenWidth, or any two strings, compiles and stores wrong
  /// values.
  /// </summary>
  public EET_MachineInfo(string inModel, string inDeviceId, string inManufacturer, int inScreenHeight, int inScreenWidth, string inCpuArchitecture, int inCpuCoreCount, string inLocale, string inMpCountryCode, int inNumScreens, string inPrimaryGraphicsCardName, string inProcessorName, int inRamCapacity, string inSystemType, string inTimezone) : this(ObvotoEventtrackingPINVOKE.new_EET_MachineInfo__SWIG_1(inModel, inDeviceId, inManufacturer, inScreenHeight, inScreenWidth, inCpuArchitecture, inCpuCoreCount, inLocale, inMpCountryCode, inNumScreens, inPrimaryGraphicsCardName, inProcessorName, inRamCapacity, inSystemType, inTimezone), true) {
    // The wrapper already owns the returned pointer when this throws; the caller never receives
    // it, and its finalizer deletes whatever native object was created.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

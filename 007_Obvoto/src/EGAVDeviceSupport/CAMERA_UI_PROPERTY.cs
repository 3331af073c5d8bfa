/*
 * Wraps a native UI property descriptor: identity, support and enabled flags, unit and
 * value-source enums, and a current value with its range, step and default. It also holds a
 * secondary unit and value, and option arrays. Scalar properties forward straight to
 * EGAVDSPINVOKE, and enum properties cross as int. Option data is reachable two ways: as raw
 * pointer wrappers that view memory without owning it, or through the Get methods, which return
 * owning vector objects. The record itself follows the owning-constructor and Dispose(bool)
 * pattern.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_UI_PROPERTY : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_UI_PROPERTY(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_UI_PROPERTY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CAMERA_UI_PROPERTY obj) {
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

  ~CAMERA_UI_PROPERTY() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls, so only one of them sees a non-zero handle and
  /// deletes the record.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CAMERA_UI_PROPERTY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int propertyId {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_propertyId_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_propertyId_get(swigCPtr);
    } 
  }

  public bool isSupported {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_isSupported_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_isSupported_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The unit is stored natively as an int. A native value with no matching CAMERA_UI_UNIT member
  /// still casts without error and appears as a bare number.
  /// </summary>
  public CAMERA_UI_UNIT unit {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_unit_set(swigCPtr, (int)value);
    } 
    get {
      return (CAMERA_UI_UNIT)EGAVDSPINVOKE.CAMERA_UI_PROPERTY_unit_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Same int round trip as unit; the cast back to CAMERA_UI_VALUE_SOURCE does not check that the
  /// value is a defined member.
  /// </summary>
  public CAMERA_UI_VALUE_SOURCE valueSource {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_valueSource_set(swigCPtr, (int)value);
    } 
    get {
      return (CAMERA_UI_VALUE_SOURCE)EGAVDSPINVOKE.CAMERA_UI_PROPERTY_valueSource_get(swigCPtr);
    } 
  }

  public double value {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_value_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_value_get(swigCPtr);
    } 
  }

  public double rangeMin {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_rangeMin_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_rangeMin_get(swigCPtr);
    } 
  }

  public double rangeMax {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_rangeMax_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_rangeMax_get(swigCPtr);
    } 
  }

  public double stepSize {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_stepSize_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_stepSize_get(swigCPtr);
    } 
  }

  public double defaultValue {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_defaultValue_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_defaultValue_get(swigCPtr);
    } 
  }

  public CAMERA_UI_UNIT secondaryUnit {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_secondaryUnit_set(swigCPtr, (int)value);
    } 
    get {
      return (CAMERA_UI_UNIT)EGAVDSPINVOKE.CAMERA_UI_PROPERTY_secondaryUnit_get(swigCPtr);
    } 
  }

  public double secondaryValue {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_secondaryValue_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_secondaryValue_get(swigCPtr);
    } 
  }

  public int optionCount {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionCount_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionCount_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Returns null when the native pointer is zero. Otherwise it returns a wrapper created with
  /// ownership false, so disposing it never frees the array. The setter passes only the pointer, so
  /// this wrapper copies no elements.
  /// </summary>
  public SWIGTYPE_p_int optionValues {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionValues_set(swigCPtr, SWIGTYPE_p_int.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionValues_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_int(cPtr, false);
    } 
  }

  /// <summary>
  /// Same null and non-owning rules as optionValues, applied to the native label storage.
  /// </summary>
  public SWIGTYPE_p_a_32__char optionLabels {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionLabels_set(swigCPtr, SWIGTYPE_p_a_32__char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionLabels_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_a_32__char(cPtr, false);
    } 
  }

  /// <summary>
  /// Same null and non-owning rules as optionValues, applied to the per-option enabled flags.
  /// </summary>
  public SWIGTYPE_p_bool optionEnabled {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionEnabled_set(swigCPtr, SWIGTYPE_p_bool.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = EGAVDSPINVOKE.CAMERA_UI_PROPERTY_optionEnabled_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_bool(cPtr, false);
    } 
  }

  public bool isEnabled {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_isEnabled_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_isEnabled_get(swigCPtr);
    } 
  }

  public bool requiresValueEnumeration {
    set {
      EGAVDSPINVOKE.CAMERA_UI_PROPERTY_requiresValueEnumeration_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UI_PROPERTY_requiresValueEnumeration_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The vector is constructed with ownership true, so the caller holds its own native vector and
  /// should dispose it. Each call wraps a fresh result from EGAVDSPINVOKE.
  /// </summary>
  public IntVector GetOptionValues() {
    IntVector ret = new IntVector(EGAVDSPINVOKE.CAMERA_UI_PROPERTY_GetOptionValues(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Like GetOptionValues, this returns an owning vector that the caller must dispose.
  /// </summary>
  public StringVector GetOptionLabels() {
    StringVector ret = new StringVector(EGAVDSPINVOKE.CAMERA_UI_PROPERTY_GetOptionLabels(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Like GetOptionValues, this returns an owning vector that the caller must dispose.
  /// </summary>
  public BoolVector GetOptionEnabled() {
    BoolVector ret = new BoolVector(EGAVDSPINVOKE.CAMERA_UI_PROPERTY_GetOptionEnabled(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Allocates a native descriptor and takes ownership, so Dispose or the finalizer deletes it.
  /// </summary>
  public CAMERA_UI_PROPERTY() : this(EGAVDSPINVOKE.new_CAMERA_UI_PROPERTY(), true) {
  }

}

}

/*
 * Presents a native vector of routing records as a list-like .NET collection with an indexer,
 * Count, Capacity, add, insert, remove and range operations, copying into arrays, and enumeration.
 * Each operation forwards to a native call through the held pointer, and the calls that can fail
 * check for and rethrow a pending native exception. Items read through the indexer or the
 * enumerator are non-owning wrappers, while CopyTo and ToArray fetch owning ones. The nested
 * enumerator records Count when it is created and stops, or rejects Reset, once the count differs.
 * It cannot detect elements that are replaced in place.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class WaveLinkSnapshotChannelMixRoutingDataVector : IDisposable, IEnumerable
, IEnumerable<WaveLinkSnapshotChannelMixRoutingData>
 {
  /// <summary>
  /// HandleRef keeps this vector reachable for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelMixRoutingDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelMixRoutingDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the native pointer to the caller. Clearing the flag before Dispose makes Dispose zero
  /// the handle without deleting. Throws if this wrapper does not own the vector.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotChannelMixRoutingDataVector obj) {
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

  ~WaveLinkSnapshotChannelMixRoutingDataVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises an explicit Dispose with the finalizer. Clearing the flag before the
  /// delete and zeroing the handle afterwards makes every later call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelMixRoutingDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor to allocate an empty native vector, then adds the
  /// items in order. The foreach casts each element, so an element of another type throws
  /// InvalidCastException partway through, after the earlier items have been added.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingDataVector(IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (WaveLinkSnapshotChannelMixRoutingData element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// The typed form cannot fail on a cast. A null argument still throws only after the empty native
  /// vector has been allocated.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingDataVector(IEnumerable<WaveLinkSnapshotChannelMixRoutingData> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (WaveLinkSnapshotChannelMixRoutingData element in c) {
      this.Add(element);
    }
  }

  public bool IsFixedSize {
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// The getter returns a non-owning wrapper around the stored element. The setter passes the
  /// value's handle to native code, which does the index checking and reports failures as a pending
  /// exception.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingData this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // The negative check runs first, so the uint cast cannot wrap. For example, with Count 5, a
      // value of 3 throws, while 5 or 10 goes to reserve.
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public bool IsEmpty {
    get {
      return empty();
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int here.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(WaveLinkSnapshotChannelMixRoutingData[] array)
  {
    // Copies the whole vector to the start of the array.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(WaveLinkSnapshotChannelMixRoutingData[] array, int arrayIndex)
  {
    // Copies the whole vector starting at arrayIndex, so the array needs at least arrayIndex +
    // Count slots.
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, WaveLinkSnapshotChannelMixRoutingData[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // All bounds are checked before anything is written, so a failed call leaves the array
    // untouched. For example, with Count 4, index 2 and count 3 give 5 > 4 and throw; with an
    // array of length 5, arrayIndex 3 and count 3 give 6 > 5 and also throw.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // getitemcopy yields owning wrappers, so each array entry frees its own native record when
    // disposed, unlike the indexer's wrappers.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  public WaveLinkSnapshotChannelMixRoutingData[] ToArray() {
    // The array is sized from Count at the moment of the call.
    WaveLinkSnapshotChannelMixRoutingData[] array = new WaveLinkSnapshotChannelMixRoutingData[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<WaveLinkSnapshotChannelMixRoutingData> IEnumerable<WaveLinkSnapshotChannelMixRoutingData>.GetEnumerator() {
    return new WaveLinkSnapshotChannelMixRoutingDataVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new WaveLinkSnapshotChannelMixRoutingDataVectorEnumerator(this);
  }

  /// <summary>
  /// The public typed overload lets foreach bind without boxing through the interfaces; all three
  /// overloads build the same enumerator.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingDataVectorEnumerator GetEnumerator() {
    return new WaveLinkSnapshotChannelMixRoutingDataVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class WaveLinkSnapshotChannelMixRoutingDataVectorEnumerator :
    System.Collections.IEnumerator,
    IEnumerator<WaveLinkSnapshotChannelMixRoutingData>
  {
    private WaveLinkSnapshotChannelMixRoutingDataVector collectionRef;
    /// <summary>
    /// A value of -1 means MoveNext has not yet succeeded since creation or Reset.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Null whenever there is no valid current item, including after any MoveNext that returned
    /// false.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// The Count at creation; MoveNext and Reset compare against it to detect added or removed
    /// items.
    /// </summary>
    private int currentSize;

    public WaveLinkSnapshotChannelMixRoutingDataVectorEnumerator(WaveLinkSnapshotChannelMixRoutingDataVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public WaveLinkSnapshotChannelMixRoutingData Current {
      get {
        // A failed MoveNext leaves currentIndex unchanged but nulls currentObject, so the null
        // check makes Current throw after iteration ends or the count changes.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (WaveLinkSnapshotChannelMixRoutingData)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Both conditions must hold. For example, an enumerator created with Count 3 returns false
      // at index 1 if one item has since been added, even though index 2 would be in range.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Goes through the indexer, so each yielded item is a non-owning wrapper.
        currentObject = collectionRef[currentIndex];
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is rewound before the check, so the enumerator stays reset even when this
      // throws.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the enumerator holds no native resource of its own.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public WaveLinkSnapshotChannelMixRoutingDataVector() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new native vector from the other vector's handle and owns the result.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingDataVector(WaveLinkSnapshotChannelMixRoutingDataVector other) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_1(WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(other)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_Clear(swigCPtr);
  }

  public void Add(WaveLinkSnapshotChannelMixRoutingData x) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_Add(swigCPtr, WaveLinkSnapshotChannelMixRoutingData.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// The capacity is passed as a signed int here, while reserve takes a uint.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingDataVector(int capacity) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelMixRoutingDataVector__SWIG_2(capacity), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  private WaveLinkSnapshotChannelMixRoutingData getitemcopy(int index) {
    // true: the wrapper owns this element and deletes it on disposal.
    WaveLinkSnapshotChannelMixRoutingData ret = new WaveLinkSnapshotChannelMixRoutingData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_getitemcopy(swigCPtr, index), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private WaveLinkSnapshotChannelMixRoutingData getitem(int index) {
    // false: disposing this wrapper deletes nothing.
    WaveLinkSnapshotChannelMixRoutingData ret = new WaveLinkSnapshotChannelMixRoutingData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_getitem(swigCPtr, index), false);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, WaveLinkSnapshotChannelMixRoutingData val) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_setitem(swigCPtr, index, WaveLinkSnapshotChannelMixRoutingData.getCPtr(val));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(WaveLinkSnapshotChannelMixRoutingDataVector values) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_AddRange(swigCPtr, WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(values));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public WaveLinkSnapshotChannelMixRoutingDataVector GetRange(int index, int count) {
    IntPtr cPtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_GetRange(swigCPtr, index, count);
    // A zero native pointer becomes null instead of a wrapper; a non-null result is owned by the
    // caller.
    WaveLinkSnapshotChannelMixRoutingDataVector ret = (cPtr == IntPtr.Zero) ? null : new WaveLinkSnapshotChannelMixRoutingDataVector(cPtr, true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, WaveLinkSnapshotChannelMixRoutingData x) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_Insert(swigCPtr, index, WaveLinkSnapshotChannelMixRoutingData.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, WaveLinkSnapshotChannelMixRoutingDataVector values) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_InsertRange(swigCPtr, index, WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(values));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_RemoveAt(swigCPtr, index);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_RemoveRange(swigCPtr, index, count);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public static WaveLinkSnapshotChannelMixRoutingDataVector Repeat(WaveLinkSnapshotChannelMixRoutingData value, int count) {
    IntPtr cPtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_Repeat(WaveLinkSnapshotChannelMixRoutingData.getCPtr(value), count);
    // As in GetRange, a zero pointer yields null and any other result is an owned vector.
    WaveLinkSnapshotChannelMixRoutingDataVector ret = (cPtr == IntPtr.Zero) ? null : new WaveLinkSnapshotChannelMixRoutingDataVector(cPtr, true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    // Reverses the whole vector. Unlike the ranged overload, it does no pending-exception check
    // afterwards.
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    // Range validation happens natively and surfaces through the pending-exception check.
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, WaveLinkSnapshotChannelMixRoutingDataVector values) {
    // The values vector is passed by handle; a failure in native code is rethrown as a managed
    // exception.
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingDataVector_SetRange(swigCPtr, index, WaveLinkSnapshotChannelMixRoutingDataVector.getCPtr(values));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

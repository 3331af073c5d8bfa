/*
 * Presents a native vector of channel-effect records as a managed collection. Count, the indexer,
 * range edits and enumeration all forward to ObvotoEventtrackingPINVOKE calls on one native
 * pointer. The indexer yields non-owning views of elements in place, while CopyTo and ToArray
 * produce owning copies. Callers therefore choose between live access and snapshots that outlast
 * the vector. The nested enumerator reads through the indexer and stops when the element count
 * differs from the count at its start.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class WaveLinkSnapshotChannelEffectDataVector : IDisposable, IEnumerable, IEnumerable<WaveLinkSnapshotChannelEffectData> {
  /// <summary>
  /// Native vector pointer; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose or the finalizer deletes the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelEffectDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelEffectDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases ownership to a native consumer. This throws if the vector is borrowed, and clears the
  /// flag before Dispose so the native vector survives.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotChannelEffectDataVector obj) {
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

  ~WaveLinkSnapshotChannelEffectDataVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native vector at most once. The zero-pointer guard makes later calls, including
  /// the finalizer after an explicit Dispose, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelEffectDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty native vector and adds items in enumeration order. Each item is cast to
  /// WaveLinkSnapshotChannelEffectData, so an item of another type throws InvalidCastException. A
  /// null item reaches Add as a zero pointer.
  /// </summary>
  public WaveLinkSnapshotChannelEffectDataVector(IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (WaveLinkSnapshotChannelEffectData element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Typed form of the constructor above, with the same order and null handling but no cast.
  /// </summary>
  public WaveLinkSnapshotChannelEffectDataVector(IEnumerable<WaveLinkSnapshotChannelEffectData> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (WaveLinkSnapshotChannelEffectData element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Both flags are constant false because size and contents can always change through Add, Insert,
  /// RemoveAt and the indexer.
  /// </summary>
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
  /// The getter returns a non-owning view, so edits made through it change the stored element. The
  /// setter passes the value's pointer to the native setitem.
  /// </summary>
  public WaveLinkSnapshotChannelEffectData this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter rejects negative values and anything below the current size. With Count 5, Capacity
  /// = 3 throws, while Capacity = 10 reserves room for 10. The negative test must come first:
  /// casting -1 to uint gives 4294967295, which would pass the size check.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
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
      // Narrows the native unsigned size to int.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// Copies every element into array starting at slot 0.
  /// </summary>
  public void CopyTo(WaveLinkSnapshotChannelEffectData[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies every element into array starting at arrayIndex.
  /// </summary>
  public void CopyTo(WaveLinkSnapshotChannelEffectData[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are checked before any copy happens, so a failure leaves array unchanged. For
  /// example, with Count 4, index 1 and count 3, elements 1 to 3 are copied, but count 4 throws
  /// because 1 + 4 exceeds 4. Each slot receives an owning wrapper from getitemcopy.
  /// </summary>
  public void CopyTo(int index, WaveLinkSnapshotChannelEffectData[] array, int arrayIndex, int count)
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
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Builds an array sized to the current Count. The elements are owning wrappers, so each is
  /// disposed on its own or by its finalizer.
  /// </summary>
  public WaveLinkSnapshotChannelEffectData[] ToArray() {
    WaveLinkSnapshotChannelEffectData[] array = new WaveLinkSnapshotChannelEffectData[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<WaveLinkSnapshotChannelEffectData> IEnumerable<WaveLinkSnapshotChannelEffectData>.GetEnumerator() {
    return new WaveLinkSnapshotChannelEffectDataVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new WaveLinkSnapshotChannelEffectDataVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload lets foreach use the concrete enumerator type directly instead of the
  /// interface.
  /// </summary>
  public WaveLinkSnapshotChannelEffectDataVectorEnumerator GetEnumerator() {
    return new WaveLinkSnapshotChannelEffectDataVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class WaveLinkSnapshotChannelEffectDataVectorEnumerator : IEnumerator, IEnumerator<WaveLinkSnapshotChannelEffectData>, IDisposable {
    private WaveLinkSnapshotChannelEffectDataVector collectionRef;
    /// <summary>
    /// Starts at -1 before the first MoveNext and holds the last index reached.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Set to null when MoveNext fails or on Reset; a null value makes Current throw.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction. Any difference later stops enumeration.
    /// </summary>
    private int currentSize;

    public WaveLinkSnapshotChannelEffectDataVectorEnumerator(WaveLinkSnapshotChannelEffectDataVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public WaveLinkSnapshotChannelEffectData Current {
      get {
        // The checks run in order: not started, past the end, then a null element left by a failed
        // MoveNext after a size change.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (WaveLinkSnapshotChannelEffectData)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Advances only while the next index is in range and the size still matches. With 3 elements,
    /// the third call reaches index 2 and the fourth returns false. If an element was added in
    /// between, the call returns false instead of throwing, and Current then throws.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Uses the indexer, so this is a borrowed view that reflects later edits to that element.
        currentObject = collectionRef[currentIndex];
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    /// <summary>
    /// Rewinds before the size check, so after the exception the enumerator is back at the start
    /// but yields nothing while the size still differs.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public WaveLinkSnapshotChannelEffectDataVector() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelEffectDataVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a separate native vector from other, owned by this wrapper. A null other is passed as a
  /// zero pointer.
  /// </summary>
  public WaveLinkSnapshotChannelEffectDataVector(WaveLinkSnapshotChannelEffectDataVector other) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelEffectDataVector__SWIG_1(WaveLinkSnapshotChannelEffectDataVector.getCPtr(other)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_Clear(swigCPtr);
  }

  /// <summary>
  /// A null x is passed as a zero pointer; the native side decides whether that is accepted, and
  /// any queued error is rethrown here.
  /// </summary>
  public void Add(WaveLinkSnapshotChannelEffectData x) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_Add(swigCPtr, WaveLinkSnapshotChannelEffectData.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_size(swigCPtr);
  }

  private bool empty() {
    return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_empty(swigCPtr);
  }

  private uint capacity() {
    return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Asks the native constructor for a vector using this capacity and rethrows any error it queues.
  /// </summary>
  public WaveLinkSnapshotChannelEffectDataVector(int capacity) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelEffectDataVector__SWIG_2(capacity), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owning wrapper, used by CopyTo, so each copied element can outlive changes to the vector.
  /// </summary>
  private WaveLinkSnapshotChannelEffectData getitemcopy(int index) {
    WaveLinkSnapshotChannelEffectData ret = new WaveLinkSnapshotChannelEffectData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_getitemcopy(swigCPtr, index), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The false flag means disposing the result never deletes the vector's element.
  /// </summary>
  private WaveLinkSnapshotChannelEffectData getitem(int index) {
    WaveLinkSnapshotChannelEffectData ret = new WaveLinkSnapshotChannelEffectData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_getitem(swigCPtr, index), false);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, WaveLinkSnapshotChannelEffectData val) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_setitem(swigCPtr, index, WaveLinkSnapshotChannelEffectData.getCPtr(val));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(WaveLinkSnapshotChannelEffectDataVector values) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_AddRange(swigCPtr, WaveLinkSnapshotChannelEffectDataVector.getCPtr(values));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code becomes null. Otherwise the new vector is owned by the caller
  /// and must be disposed separately.
  /// </summary>
  public WaveLinkSnapshotChannelEffectDataVector GetRange(int index, int count) {
    IntPtr cPtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_GetRange(swigCPtr, index, count);
    WaveLinkSnapshotChannelEffectDataVector ret = (cPtr == IntPtr.Zero) ? null : new WaveLinkSnapshotChannelEffectDataVector(cPtr, true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, WaveLinkSnapshotChannelEffectData x) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_Insert(swigCPtr, index, WaveLinkSnapshotChannelEffectData.getCPtr(x));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, WaveLinkSnapshotChannelEffectDataVector values) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_InsertRange(swigCPtr, index, WaveLinkSnapshotChannelEffectDataVector.getCPtr(values));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_RemoveAt(swigCPtr, index);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_RemoveRange(swigCPtr, index, count);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory that returns an owning vector, or null if the native call returns a zero
  /// pointer.
  /// </summary>
  public static WaveLinkSnapshotChannelEffectDataVector Repeat(WaveLinkSnapshotChannelEffectData value, int count) {
    IntPtr cPtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_Repeat(WaveLinkSnapshotChannelEffectData.getCPtr(value), count);
    WaveLinkSnapshotChannelEffectDataVector ret = (cPtr == IntPtr.Zero) ? null : new WaveLinkSnapshotChannelEffectDataVector(cPtr, true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands both pointers to the native SetRange; a null values becomes a zero pointer, and any
  /// queued error is rethrown.
  /// </summary>
  public void SetRange(int index, WaveLinkSnapshotChannelEffectDataVector values) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectDataVector_SetRange(swigCPtr, index, WaveLinkSnapshotChannelEffectDataVector.getCPtr(values));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

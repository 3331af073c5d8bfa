/*
 * Presents a native vector of DoublePair values as a .NET list: the indexer, Count, Capacity and
 * the range, copy and enumeration members all call native code on swigCPtr. Elements read through
 * the indexer are non-owning wrappers, while CopyTo and ToArray produce owning copies.
 * Constructors from managed sequences start with an empty native vector and append elements one at
 * a time with Add. The nested enumerator records Count when created and stops if the size later
 * differs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class EWLWLookupTable : IDisposable, IEnumerable<DoublePair> , IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector; GetRange and Repeat results are owned.
  /// </summary>
  protected bool swigCMemOwn;

  internal EWLWLookupTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWLookupTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EWLWLookupTable obj) {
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

  ~EWLWLookupTable() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWApiPINVOKE.delete_EWLWLookupTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each element is cast to DoublePair by the foreach. An element of another type throws
  /// InvalidCastException after the earlier elements have already been added.
  /// </summary>
  public EWLWLookupTable(IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (DoublePair element in c) {
      this.Add(element);
    }
  }

  public EWLWLookupTable(IEnumerable<DoublePair> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (DoublePair element in c) {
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
  /// The getter's wrapper does not own its element (owning flag false), so it is not meant for use
  /// after this table is disposed; CopyTo gives owning copies instead.
  /// </summary>
  public DoublePair this[int index] {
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
      // Negatives are rejected first, so the uint cast never turns a negative into a huge number.
      // Example: with 5 elements, setting 3 throws, while 8 calls reserve(8).
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public bool IsEmpty {
    get{
      return empty();
    } 
  }

  public int Count {
    get{
      // The native size is unsigned and is cast to int here.
      return (int)size();
    } 
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(DoublePair[] array)
  {
    // Copies every element into array from position 0; array must hold at least Count items.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(DoublePair[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, DoublePair[] array, int arrayIndex, int count)
  {
    // All checks run before anything is copied, so a rejected call leaves array untouched.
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
    // Example: with Count 4, index 1 and count 3 pass because 1+3=4 does not exceed Count, while
    // count 4 throws.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  public DoublePair[] ToArray() {
    // An empty table gives a zero-length array, and CopyTo then copies nothing.
    DoublePair[] array = new DoublePair[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<DoublePair> IEnumerable<DoublePair>.GetEnumerator() {
    return new EWLWLookupTableEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new EWLWLookupTableEnumerator(this);
  }

  /// <summary>
  /// The public typed overload lets foreach bind to the concrete enumerator rather than the
  /// interfaces.
  /// </summary>
  public EWLWLookupTableEnumerator GetEnumerator() {
    return new EWLWLookupTableEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class EWLWLookupTableEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<DoublePair>
  {
    private EWLWLookupTable collectionRef;
    private int currentIndex;
    /// <summary>
    /// Null both before the first MoveNext and after a failed one, which Current reports as a
    /// modified collection.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count recorded at creation; MoveNext and Reset compare the live Count against it.
    /// </summary>
    private int currentSize;

    public EWLWLookupTableEnumerator(EWLWLookupTable collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public DoublePair Current {
      get {
        // Checked in order: not started, past the end, then a null element. Example: with a
        // recorded size of 3, if the size changes after index 0 was read, MoveNext returns false
        // and clears currentObject, so Current reports a modified collection.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (DoublePair)currentObject;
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
      // Advances only while the next index is below the live size and that size still equals the
      // recorded one. Example: with size 2, after indices 0 and 1 the third call finds 2 < 2 false
      // and returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // The indexer is used, so the stored element is a non-owning wrapper.
        currentObject = collectionRef[currentIndex];
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    public void Reset() {
      // The position is reset before the size check, so even when Reset throws, the enumerator is
      // back at the start.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        // Only rewinds the position; the table itself is untouched.
        currentIndex = -1;
        currentObject = null;
    }
  }

  public EWLWLookupTable() : this(EWLWApiPINVOKE.new_EWLWLookupTable__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native vector from other; a null other passes a zero handle, and any error
  /// comes back through the pending exception.
  /// </summary>
  public EWLWLookupTable(EWLWLookupTable other) : this(EWLWApiPINVOKE.new_EWLWLookupTable__SWIG_1(EWLWLookupTable.getCPtr(other)), true) {
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    EWLWApiPINVOKE.EWLWLookupTable_Clear(swigCPtr);
  }

  public void Add(DoublePair x) {
    // Only the element's native pointer is passed. An error is rethrown after the call returns.
    EWLWApiPINVOKE.EWLWLookupTable_Add(swigCPtr, DoublePair.getCPtr(x));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = EWLWApiPINVOKE.EWLWLookupTable_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = EWLWApiPINVOKE.EWLWLookupTable_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = EWLWApiPINVOKE.EWLWLookupTable_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    EWLWApiPINVOKE.EWLWLookupTable_reserve(swigCPtr, n);
  }

  /// <summary>
  /// The int capacity goes to native code without a managed range check, unlike the Capacity
  /// setter.
  /// </summary>
  public EWLWLookupTable(int capacity) : this(EWLWApiPINVOKE.new_EWLWLookupTable__SWIG_2(capacity), true) {
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  private DoublePair getitemcopy(int index) {
    // The owning copy frees only itself when disposed, never the table's element.
    DoublePair ret = new DoublePair(EWLWApiPINVOKE.EWLWLookupTable_getitemcopy(swigCPtr, index), true);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private DoublePair getitem(int index) {
    // Non-owning: disposing this wrapper leaves the element in the table.
    DoublePair ret = new DoublePair(EWLWApiPINVOKE.EWLWLookupTable_getitem(swigCPtr, index), false);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, DoublePair val) {
    EWLWApiPINVOKE.EWLWLookupTable_setitem(swigCPtr, index, DoublePair.getCPtr(val));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(EWLWLookupTable values) {
    EWLWApiPINVOKE.EWLWLookupTable_AddRange(swigCPtr, EWLWLookupTable.getCPtr(values));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owned table, or null when native code returns a zero pointer.
  /// </summary>
  public EWLWLookupTable GetRange(int index, int count) {
    IntPtr cPtr = EWLWApiPINVOKE.EWLWLookupTable_GetRange(swigCPtr, index, count);
    EWLWLookupTable ret = (cPtr == IntPtr.Zero) ? null : new EWLWLookupTable(cPtr, true);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, DoublePair x) {
    EWLWApiPINVOKE.EWLWLookupTable_Insert(swigCPtr, index, DoublePair.getCPtr(x));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// For InsertRange, RemoveRange, Reverse and SetRange, index checks happen in native code; this
  /// wrapper only rethrows what is reported.
  /// </summary>
  public void InsertRange(int index, EWLWLookupTable values) {
    EWLWApiPINVOKE.EWLWLookupTable_InsertRange(swigCPtr, index, EWLWLookupTable.getCPtr(values));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    EWLWApiPINVOKE.EWLWLookupTable_RemoveAt(swigCPtr, index);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    EWLWApiPINVOKE.EWLWLookupTable_RemoveRange(swigCPtr, index, count);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory: builds a new owned table holding value count times, or null for a zero
  /// pointer.
  /// </summary>
  public static EWLWLookupTable Repeat(DoublePair value, int count) {
    IntPtr cPtr = EWLWApiPINVOKE.EWLWLookupTable_Repeat(DoublePair.getCPtr(value), count);
    EWLWLookupTable ret = (cPtr == IntPtr.Zero) ? null : new EWLWLookupTable(cPtr, true);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    // The whole-table overload has no pending-exception check, unlike the ranged overload below.
    EWLWApiPINVOKE.EWLWLookupTable_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    EWLWApiPINVOKE.EWLWLookupTable_Reverse__SWIG_1(swigCPtr, index, count);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, EWLWLookupTable values) {
    EWLWApiPINVOKE.EWLWLookupTable_SetRange(swigCPtr, index, EWLWLookupTable.getCPtr(values));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

}

/*
 * Presents a native vector of WaveLinkSnapshotChannelAppData as a list-like managed collection
 * with indexing, capacity control, range operations and enumeration. Every operation forwards to
 * ObvotoEventtrackingPINVOKE and, where the native side can fail, rethrows any pending exception
 * afterwards. Reading through the indexer or the enumerator gives wrappers that do not own their
 * element, while CopyTo and ToArray give owning wrappers built by getitemcopy. The nested
 * enumerator records the element count when it is created and will not move on once the live count
 * differs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotChannelAppDataVector : IDisposable, IEnumerable<WaveLinkSnapshotChannelAppData>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelAppDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelAppDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(WaveLinkSnapshotChannelAppDataVector obj) {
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

  ~WaveLinkSnapshotChannelAppDataVector() {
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
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelAppDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Creates an empty native vector first and then adds the items one by one. The foreach casts
    /// each item, so an item of another type throws InvalidCastException, and null items reach Add
    /// as zero handles.
    /// </summary>
    public WaveLinkSnapshotChannelAppDataVector(IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (WaveLinkSnapshotChannelAppData element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Typed variant of the constructor above, so no cast can fail; a null sequence still throws
    /// only after the empty native vector has been created.
    /// </summary>
    public WaveLinkSnapshotChannelAppDataVector(IEnumerable<WaveLinkSnapshotChannelAppData> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (WaveLinkSnapshotChannelAppData element in c) {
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
    /// Get wraps the native element with the ownership flag false, so disposing the result frees
    /// nothing; set passes only the value's handle, and the value keeps its own ownership.
    /// </summary>
    public WaveLinkSnapshotChannelAppData this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Count and Capacity cast the unsigned native values to int.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        // value < 0 is tested before the uint cast so a negative value cannot wrap to a huge
        // number; a value below Count is rejected. With Count 5, setting 3 throws and setting 8
        // reserves room for 8.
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
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    /// <summary>
    /// Both short overloads copy the whole vector starting from element 0.
    /// </summary>
    public void CopyTo(WaveLinkSnapshotChannelAppData[] array) {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(WaveLinkSnapshotChannelAppData[] array, int arrayIndex) {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All checks run in managed code before any native call. With Count 4, index 2 and count 3,
    /// the sum 5 &gt; 4 throws, and so does arrayIndex 8 with count 3 into an array of length 10
    /// (11 &gt; 10).
    /// </summary>
    public void CopyTo(int index, WaveLinkSnapshotChannelAppData[] array, int arrayIndex, int count) {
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
      // Each element comes from getitemcopy, so the array holds owning wrappers, each of which
      // deletes its own native object on Dispose.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// An empty vector gives a zero-length array.
    /// </summary>
    public WaveLinkSnapshotChannelAppData[] ToArray() {
      WaveLinkSnapshotChannelAppData[] array = new WaveLinkSnapshotChannelAppData[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<WaveLinkSnapshotChannelAppData> System.Collections.Generic.IEnumerable<WaveLinkSnapshotChannelAppData>.GetEnumerator() {
      return new WaveLinkSnapshotChannelAppDataVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new WaveLinkSnapshotChannelAppDataVectorEnumerator(this);
    }

    /// <summary>
    /// foreach on the vector binds to this public overload and gets the concrete enumerator type;
    /// the two explicit interface versions give interface callers the same enumerator.
    /// </summary>
    public WaveLinkSnapshotChannelAppDataVectorEnumerator GetEnumerator() {
      return new WaveLinkSnapshotChannelAppDataVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class WaveLinkSnapshotChannelAppDataVectorEnumerator : IEnumerator, IEnumerator<WaveLinkSnapshotChannelAppData>, IDisposable
    {
      /// <summary>
      /// State: the vector being walked, the position (-1 before the first MoveNext), the wrapper
      /// from the last successful move, and the Count recorded at construction.
      /// </summary>
      private WaveLinkSnapshotChannelAppDataVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public WaveLinkSnapshotChannelAppDataVectorEnumerator(WaveLinkSnapshotChannelAppDataVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public WaveLinkSnapshotChannelAppData Current {
        // The checks run in order: not started, past the recorded size, then a null current
        // element, which is what a failed MoveNext leaves behind. With two elements, after the
        // third MoveNext returns false the index is still 1, so Current reports "Collection
        // modified."
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (WaveLinkSnapshotChannelAppData)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// A move succeeds only if another element exists and the live Count still equals the
      /// recorded one. For example, if 3 is recorded and an Add makes Count 4, the next MoveNext
      /// returns false even partway through. Each step fetches through the indexer, so it gives a
      /// non-owning wrapper.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
          return true;
        } else {
          currentObject = null;
          return false;
        }
      }

      /// <summary>
      /// The position is reset before the count check, so even when this throws the enumerator is
      /// already back in its start state.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears only the position and the current element; the vector itself is not disposed.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

    public WaveLinkSnapshotChannelAppDataVector() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelAppDataVector__SWIG_0(), true) {
    }

    /// <summary>
    /// Builds a new native vector from other's handle; other keeps its own ownership and is not
    /// released.
    /// </summary>
    public WaveLinkSnapshotChannelAppDataVector(WaveLinkSnapshotChannelAppDataVector other) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelAppDataVector__SWIG_1(WaveLinkSnapshotChannelAppDataVector.getCPtr(other)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Clear and the parameterless Reverse call native code without a pending-exception check.
    /// </summary>
    public void Clear() {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_Clear(swigCPtr);
    }

    public void Add(WaveLinkSnapshotChannelAppData x) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_Add(swigCPtr, WaveLinkSnapshotChannelAppData.getCPtr(x));
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// size, empty, capacity and reserve are the private native calls behind Count, IsEmpty and
    /// Capacity.
    /// </summary>
    private uint size() {
      uint ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_size(swigCPtr);
      return ret;
    }

    private bool empty() {
      bool ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_empty(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_reserve(swigCPtr, n);
    }

    /// <summary>
    /// The int goes straight to the native constructor, which reports failure through the
    /// pending-exception slot checked next.
    /// </summary>
    public WaveLinkSnapshotChannelAppDataVector(int capacity) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelAppDataVector__SWIG_2(capacity), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Ownership flag true: the caller owns the returned wrapper and must dispose it; CopyTo relies
    /// on this.
    /// </summary>
    private WaveLinkSnapshotChannelAppData getitemcopy(int index) {
      WaveLinkSnapshotChannelAppData ret = new WaveLinkSnapshotChannelAppData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_getitemcopy(swigCPtr, index), true);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Ownership flag false: this backs the indexer getter and therefore the enumerator.
    /// </summary>
    private WaveLinkSnapshotChannelAppData getitem(int index) {
      WaveLinkSnapshotChannelAppData ret = new WaveLinkSnapshotChannelAppData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_getitem(swigCPtr, index), false);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, WaveLinkSnapshotChannelAppData val) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_setitem(swigCPtr, index, WaveLinkSnapshotChannelAppData.getCPtr(val));
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Only the argument vector's handle is passed, and that vector is not released; the same holds
    /// for InsertRange and SetRange.
    /// </summary>
    public void AddRange(WaveLinkSnapshotChannelAppDataVector values) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_AddRange(swigCPtr, WaveLinkSnapshotChannelAppDataVector.getCPtr(values));
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    public WaveLinkSnapshotChannelAppDataVector GetRange(int index, int count) {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_GetRange(swigCPtr, index, count);
      // A zero pointer from native code gives null; any other pointer becomes a vector that the
      // result owns.
      WaveLinkSnapshotChannelAppDataVector ret = (cPtr == IntPtr.Zero) ? null : new WaveLinkSnapshotChannelAppDataVector(cPtr, true);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, WaveLinkSnapshotChannelAppData x) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_Insert(swigCPtr, index, WaveLinkSnapshotChannelAppData.getCPtr(x));
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, WaveLinkSnapshotChannelAppDataVector values) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_InsertRange(swigCPtr, index, WaveLinkSnapshotChannelAppDataVector.getCPtr(values));
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_RemoveAt(swigCPtr, index);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_RemoveRange(swigCPtr, index, count);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static; it passes value's handle and count to native code and returns an owning vector, or
    /// null when the native call returns a zero pointer.
    /// </summary>
    public static WaveLinkSnapshotChannelAppDataVector Repeat(WaveLinkSnapshotChannelAppData value, int count) {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_Repeat(WaveLinkSnapshotChannelAppData.getCPtr(value), count);
      WaveLinkSnapshotChannelAppDataVector ret = (cPtr == IntPtr.Zero) ? null : new WaveLinkSnapshotChannelAppDataVector(cPtr, true);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_Reverse__SWIG_0(swigCPtr);
    }

    /// <summary>
    /// Unlike the parameterless overload, this one checks for a pending native exception after the
    /// call.
    /// </summary>
    public void Reverse(int index, int count) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, WaveLinkSnapshotChannelAppDataVector values) {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppDataVector_SetRange(swigCPtr, index, WaveLinkSnapshotChannelAppDataVector.getCPtr(values));
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    }

}

/*
 * Wraps a native vector of mixes-data records behind a managed list-like API. Each operation
 * forwards the native handle held in swigCPtr to a P/Invoke entry point, and most then call
 * ThrowPendingException so an error recorded natively surfaces as a managed exception. swigCMemOwn
 * decides whether Dispose or the finalizer deletes the native vector, and swigRelease hands that
 * duty to the caller. Elements come back either as non-owning wrappers (indexer, enumerator) or as
 * owning wrappers (CopyTo, ToArray). The nested enumerator detects size changes made during
 * iteration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking
{

    public class WaveLinkSnapshotMixesDataVector : IDisposable, IEnumerable, IEnumerable<WaveLinkSnapshotMixesData>
    {
        /// <summary>
        /// Native vector pointer; HandleRef keeps this wrapper reachable for the length of each
        /// P/Invoke call, so the finalizer cannot run mid-call. It is reset to a zero handle once
        /// disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native vector on disposal; false for wrappers
        /// that only borrow it.
        /// </summary>
        protected bool swigCMemOwn;

        internal WaveLinkSnapshotMixesDataVector(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Maps null to a zero handle, so native calls receive a null pointer instead of a managed
        /// NullReferenceException being thrown here.
        /// </summary>
        internal static HandleRef getCPtr(WaveLinkSnapshotMixesDataVector obj)
        {
            return obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Transfers ownership to the caller. It returns the handle, then disposes this wrapper
        /// with the owning flag already cleared, so Dispose zeroes the handle without deleting the
        /// native object. It throws if this wrapper never owned the vector; null yields a zero
        /// handle.
        /// </summary>
        internal static HandleRef swigRelease(WaveLinkSnapshotMixesDataVector obj)
        {
            if (obj == null)
            {
                return new HandleRef(null, IntPtr.Zero);
            }

            if (!obj.swigCMemOwn)
            {
                throw new ApplicationException("Cannot release ownership as memory is not owned");
            }

            HandleRef released = obj.swigCPtr;
            obj.swigCMemOwn = false;
            obj.Dispose();
            return released;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it
        /// deletes the native vector when owned.
        /// </summary>
        ~WaveLinkSnapshotMixesDataVector()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs under a lock on this instance, so an explicit Dispose and the finalizer cannot both
        /// delete. A zero handle means the wrapper is already disposed, so repeat calls return at
        /// once. The owning flag is cleared before the native delete, so the delete cannot run
        /// twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle == IntPtr.Zero)
                {
                    return;
                }

                if (swigCMemOwn)
                {
                    swigCMemOwn = false;
                    ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotMixesDataVector(swigCPtr);
                }

                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor to create an empty owned native vector, then
        /// appends each item. foreach casts every item to the element type, so an item of another
        /// type throws InvalidCastException partway through.
        /// </summary>
        public WaveLinkSnapshotMixesDataVector(IEnumerable c) : this()
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }

            foreach (WaveLinkSnapshotMixesData element in c)
            {
                Add(element);
            }
        }

        /// <summary>
        /// Typed version of the overload above, so no cast can fail; a null sequence throws before
        /// anything is added.
        /// </summary>
        public WaveLinkSnapshotMixesDataVector(IEnumerable<WaveLinkSnapshotMixesData> c) : this()
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }

            foreach (WaveLinkSnapshotMixesData element in c)
            {
                Add(element);
            }
        }

        public bool IsFixedSize => false;

        public bool IsReadOnly => false;

        /// <summary>
        /// Reads return a wrapper that does not own its native pointer, so disposing it never
        /// deletes the element. Writes go through setitem, and any native error surfaces through
        /// ThrowPendingException.
        /// </summary>
        public WaveLinkSnapshotMixesData this[int index]
        {
            get => getitem(index);
            set => setitem(index, value);
        }

        public int Capacity
        {
            get => (int)capacity();
            set
            {
                // value < 0 is tested first because casting a negative int to uint wraps: -1 would
                // become 4294967295 and pass the size test. With Count 5, setting 3 throws, while
                // setting 8 passes 8 to reserve.
                if (value < 0 || (uint)value < size())
                {
                    throw new ArgumentOutOfRangeException("Capacity");
                }

                reserve((uint)value);
            }
        }

        public bool IsEmpty => empty();

        /// <summary>
        /// The native size is unsigned and is cast to int here.
        /// </summary>
        public int Count => (int)size();

        public bool IsSynchronized => false;

        public void CopyTo(WaveLinkSnapshotMixesData[] array)
        {
            CopyTo(0, array, 0, Count);
        }

        public void CopyTo(WaveLinkSnapshotMixesData[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, Count);
        }

        /// <summary>
        /// Checks run in order: null array, negative index, arrayIndex or count, multi-dimensional
        /// array, then bounds. Example: Count 4, index 2 and count 3 give 2 + 3 = 5 &gt; 4, so it
        /// throws before copying anything.
        /// </summary>
        public void CopyTo(int index, WaveLinkSnapshotMixesData[] array, int arrayIndex, int count)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", "Value is less than zero");
            }
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count", "Value is less than zero");
            }
            if (array.Rank > 1)
            {
                throw new ArgumentException("Multi dimensional array.", "array");
            }
            if (index + count > Count || arrayIndex + count > array.Length)
            {
                throw new ArgumentException("Number of elements to copy is too large.");
            }

            // Each slot gets an owning wrapper from getitemcopy, unlike the indexer's, so
            // disposing an array element deletes its native object.
            for (int offset = 0; offset < count; offset++)
            {
                array.SetValue(getitemcopy(index + offset), arrayIndex + offset);
            }
        }

        /// <summary>
        /// Allocates an array of the current Count and fills it through CopyTo; an empty vector
        /// yields an empty array.
        /// </summary>
        public WaveLinkSnapshotMixesData[] ToArray()
        {
            var result = new WaveLinkSnapshotMixesData[Count];
            CopyTo(result);
            return result;
        }

        IEnumerator<WaveLinkSnapshotMixesData> IEnumerable<WaveLinkSnapshotMixesData>.GetEnumerator()
        {
            return new WaveLinkSnapshotMixesDataVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new WaveLinkSnapshotMixesDataVectorEnumerator(this);
        }

        /// <summary>
        /// Returns the concrete enumerator type, which foreach binds to directly; the two explicit
        /// interface versions above build the same enumerator for interface callers.
        /// </summary>
        public WaveLinkSnapshotMixesDataVectorEnumerator GetEnumerator()
        {
            return new WaveLinkSnapshotMixesDataVectorEnumerator(this);
        }

        /// <summary>
        /// Creates an empty native vector that this wrapper owns; the other public constructors
        /// also take ownership of what they create.
        /// </summary>
        public WaveLinkSnapshotMixesDataVector()
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMixesDataVector__SWIG_0(), true)
        {
        }

        /// <summary>
        /// Builds a new owned native vector from other's handle; a null other passes a zero handle.
        /// </summary>
        public WaveLinkSnapshotMixesDataVector(WaveLinkSnapshotMixesDataVector other)
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMixesDataVector__SWIG_1(getCPtr(other)), true)
        {
            ThrowPendingException();
        }

        /// <summary>
        /// The native constructor receives the capacity, and any pending native error is rethrown
        /// right after.
        /// </summary>
        public WaveLinkSnapshotMixesDataVector(int capacity)
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMixesDataVector__SWIG_2(capacity), true)
        {
            ThrowPendingException();
        }

        public void Clear()
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_Clear(swigCPtr);
        }

        /// <summary>
        /// Passes the element's native pointer; a null element passes a zero handle.
        /// </summary>
        public void Add(WaveLinkSnapshotMixesData x)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_Add(swigCPtr, WaveLinkSnapshotMixesData.getCPtr(x));
            ThrowPendingException();
        }

        private uint size()
        {
            return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_size(swigCPtr);
        }

        private bool empty()
        {
            return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_empty(swigCPtr);
        }

        private uint capacity()
        {
            return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_capacity(swigCPtr);
        }

        private void reserve(uint n)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_reserve(swigCPtr, n);
        }

        /// <summary>
        /// The wrapper is marked as owner (true), so it deletes its native object on disposal;
        /// CopyTo uses it.
        /// </summary>
        private WaveLinkSnapshotMixesData getitemcopy(int index)
        {
            var item = new WaveLinkSnapshotMixesData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_getitemcopy(swigCPtr, index), true);
            ThrowPendingException();
            return item;
        }

        /// <summary>
        /// The wrapper is marked as non-owner (false); the indexer, and through it the enumerator,
        /// use it.
        /// </summary>
        private WaveLinkSnapshotMixesData getitem(int index)
        {
            var item = new WaveLinkSnapshotMixesData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_getitem(swigCPtr, index), false);
            ThrowPendingException();
            return item;
        }

        private void setitem(int index, WaveLinkSnapshotMixesData val)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_setitem(swigCPtr, index, WaveLinkSnapshotMixesData.getCPtr(val));
            ThrowPendingException();
        }

        public void AddRange(WaveLinkSnapshotMixesDataVector values)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_AddRange(swigCPtr, getCPtr(values));
            ThrowPendingException();
        }

        /// <summary>
        /// A zero pointer from the native side yields null; otherwise the returned wrapper owns the
        /// new vector. Pending errors are checked after wrapping.
        /// </summary>
        public WaveLinkSnapshotMixesDataVector GetRange(int index, int count)
        {
            IntPtr rangePtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_GetRange(swigCPtr, index, count);
            WaveLinkSnapshotMixesDataVector range = rangePtr == IntPtr.Zero ? null : new WaveLinkSnapshotMixesDataVector(rangePtr, true);
            ThrowPendingException();
            return range;
        }

        public void Insert(int index, WaveLinkSnapshotMixesData x)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_Insert(swigCPtr, index, WaveLinkSnapshotMixesData.getCPtr(x));
            ThrowPendingException();
        }

        public void InsertRange(int index, WaveLinkSnapshotMixesDataVector values)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_InsertRange(swigCPtr, index, getCPtr(values));
            ThrowPendingException();
        }

        public void RemoveAt(int index)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_RemoveAt(swigCPtr, index);
            ThrowPendingException();
        }

        public void RemoveRange(int index, int count)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_RemoveRange(swigCPtr, index, count);
            ThrowPendingException();
        }

        /// <summary>
        /// Static: asks the native side for a vector holding count repetitions of value, and
        /// returns it as an owned wrapper, or null on a zero pointer.
        /// </summary>
        public static WaveLinkSnapshotMixesDataVector Repeat(WaveLinkSnapshotMixesData value, int count)
        {
            IntPtr repeatedPtr = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_Repeat(WaveLinkSnapshotMixesData.getCPtr(value), count);
            WaveLinkSnapshotMixesDataVector repeated = repeatedPtr == IntPtr.Zero ? null : new WaveLinkSnapshotMixesDataVector(repeatedPtr, true);
            ThrowPendingException();
            return repeated;
        }

        public void Reverse()
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_Reverse__SWIG_0(swigCPtr);
        }

        public void Reverse(int index, int count)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_Reverse__SWIG_1(swigCPtr, index, count);
            ThrowPendingException();
        }

        public void SetRange(int index, WaveLinkSnapshotMixesDataVector values)
        {
            ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMixesDataVector_SetRange(swigCPtr, index, getCPtr(values));
            ThrowPendingException();
        }

        /// <summary>
        /// If a native call left a pending exception, Retrieve returns it and it is thrown here, on
        /// the managed side.
        /// </summary>
        private static void ThrowPendingException()
        {
            if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending)
            {
                throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Walks the vector by index through the indexer, so each Current is a non-owning wrapper.
        /// It stores the Count seen at creation and stops as soon as the live Count differs.
        /// </summary>
        public sealed class WaveLinkSnapshotMixesDataVectorEnumerator : IEnumerator, IEnumerator<WaveLinkSnapshotMixesData>, IDisposable
        {
            private WaveLinkSnapshotMixesDataVector collectionRef;
            private int currentIndex;
            private object currentObject;
            private int currentSize;

            public WaveLinkSnapshotMixesDataVectorEnumerator(WaveLinkSnapshotMixesDataVector collection)
            {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                // Snapshot used by MoveNext and Reset to notice insertions or removals.
                currentSize = collectionRef.Count;
            }

            public WaveLinkSnapshotMixesData Current
            {
                get
                {
                    // Throws before the first MoveNext (index -1), or when the last MoveNext
                    // failed and cleared currentObject.
                    if (currentIndex == -1)
                    {
                        throw new InvalidOperationException("Enumeration not started.");
                    }
                    if (currentIndex > currentSize - 1)
                    {
                        throw new InvalidOperationException("Enumeration finished.");
                    }
                    if (currentObject == null)
                    {
                        throw new InvalidOperationException("Collection modified.");
                    }
                    return (WaveLinkSnapshotMixesData)currentObject;
                }
            }

            object IEnumerator.Current => Current;

            public bool MoveNext()
            {
                int size = collectionRef.Count;
                // Advances only if another element exists and the size still matches the snapshot.
                // Example: with a snapshot of 3, an Add makes Count 4, so the next MoveNext
                // returns false and Current then throws "Collection modified."
                bool moved = currentIndex + 1 < size && size == currentSize;
                if (moved)
                {
                    currentIndex++;
                    currentObject = collectionRef[currentIndex];
                }
                else
                {
                    currentObject = null;
                }
                return moved;
            }

            /// <summary>
            /// Rewinds to before the first element, then throws if the size no longer matches the
            /// snapshot; the position is reset either way.
            /// </summary>
            public void Reset()
            {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize)
                {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only clears the position; the vector itself is not disposed.
            /// </summary>
            public void Dispose()
            {
                currentIndex = -1;
                currentObject = null;
            }
        }
    }
}

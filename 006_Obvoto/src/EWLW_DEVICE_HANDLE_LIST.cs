/*
 * Presents a native list of EWLW_DEVICE_HANDLE as a managed linked-list collection. The list
 * wrapper owns the native list. EWLW_DEVICE_HANDLE_LISTNode holds a native iterator and its list,
 * and a new node object is made on every call to First, Last, Next or Previous. Because of that,
 * node identity is decided by comparing iterators natively, not by reference. Values read through
 * a node come back as non-owning EWLW_DEVICE_HANDLE wrappers. A node built from a value stays
 * detached until one of the node-taking Add methods inserts its value and stores the new iterator.
 * Enumeration walks from First through Next and compares Count against a snapshot to detect a
 * change in size.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class EWLW_DEVICE_HANDLE_LIST : IDisposable, IEnumerable<EWLW_DEVICE_HANDLE> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EWLW_DEVICE_HANDLE_LIST(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLW_DEVICE_HANDLE_LIST obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EWLW_DEVICE_HANDLE_LIST obj) {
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

  ~EWLW_DEVICE_HANDLE_LIST() {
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
          EWLWApiPINVOKE.delete_EWLW_DEVICE_HANDLE_LIST(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// foreach casts each element to EWLW_DEVICE_HANDLE, so an element of another type throws
  /// InvalidCastException; elements are appended with AddLast, which keeps their order.
  /// </summary>
  public EWLW_DEVICE_HANDLE_LIST(IEnumerable c)	: this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (EWLW_DEVICE_HANDLE element in c) {
      this.AddLast(element);
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public int Count {
    get {
      // The native size comes back unsigned and is cast to int here.
      return (int)size();
    }
  }

  public EWLW_DEVICE_HANDLE_LISTNode First { 
    get {
      // Count is checked first because an empty list has no first iterator to wrap; each call
      // returns a new node object, so compare nodes with == rather than by reference.
      if (Count == 0)
        return null;
      return new EWLW_DEVICE_HANDLE_LISTNode(getFirstIter(), this);
    }
  }

  public EWLW_DEVICE_HANDLE_LISTNode Last { 
    get {
      if (Count == 0)
        return null;
      return new EWLW_DEVICE_HANDLE_LISTNode(getLastIter(), this);
    }
  }

  public EWLW_DEVICE_HANDLE_LISTNode AddFirst(EWLW_DEVICE_HANDLE value) {
    push_front(value);
    // The node is built from the first iterator right after the push, so it points at the value
    // just inserted.
    return new EWLW_DEVICE_HANDLE_LISTNode(getFirstIter(), this);
  }

  public void AddFirst(EWLW_DEVICE_HANDLE_LISTNode newNode) {
    ValidateNewNode(newNode);
    // Only a detached node may be added: its csharpvalue is pushed, and the node then takes the
    // iterator of the new front element, so later Value reads go to native memory.
    if (!newNode.inlist) {
      push_front(newNode.csharpvalue);
      newNode.iter = getFirstIter();
      newNode.inlist = true;
    } else {
      throw new InvalidOperationException("The " + newNode.GetType().Name + " node already belongs to a " + this.GetType().Name);
    }
  }

  public EWLW_DEVICE_HANDLE_LISTNode AddLast(EWLW_DEVICE_HANDLE value) {
    push_back(value);
    return new EWLW_DEVICE_HANDLE_LISTNode(getLastIter(), this);
  }

  public void AddLast(EWLW_DEVICE_HANDLE_LISTNode newNode) {
    ValidateNewNode(newNode);
    if (!newNode.inlist) {
      push_back(newNode.csharpvalue);
      newNode.iter = getLastIter();
      newNode.inlist = true;
    } else {
      throw new InvalidOperationException("The " + newNode.GetType().Name + " node already belongs to a " + this.GetType().Name);
    }
  }

  public EWLW_DEVICE_HANDLE_LISTNode AddBefore(EWLW_DEVICE_HANDLE_LISTNode node, EWLW_DEVICE_HANDLE value) {
    // insertNode puts the value before node's iterator, and the iterator it returns for the new
    // element is wrapped as the result.
    return new EWLW_DEVICE_HANDLE_LISTNode(insertNode(node.iter, value), this);
  }

  public void AddBefore(EWLW_DEVICE_HANDLE_LISTNode node, EWLW_DEVICE_HANDLE_LISTNode newNode) {
    ValidateNode(node);
    ValidateNewNode(newNode);
    if (!newNode.inlist) {
      newNode.iter = insertNode(node.iter, newNode.csharpvalue);
      newNode.inlist = true;
    } else {
      throw new InvalidOperationException("The " + newNode.GetType().Name + " node already belongs to a " + this.GetType().Name);
    }
  }

  /// <summary>
  /// Inserts before node.Next; when node is the last element, Next is null and the value is
  /// appended with AddLast, as the node overload does.
  /// </summary>
  public EWLW_DEVICE_HANDLE_LISTNode AddAfter(EWLW_DEVICE_HANDLE_LISTNode node, EWLW_DEVICE_HANDLE value) {
    node = node.Next;
    if (node == null)
      return this.AddLast(value);
    return new EWLW_DEVICE_HANDLE_LISTNode(insertNode(node.iter, value), this);
  }

  public void AddAfter(EWLW_DEVICE_HANDLE_LISTNode node, EWLW_DEVICE_HANDLE_LISTNode newNode) {
    ValidateNode(node);
    ValidateNewNode(newNode);
    if (!newNode.inlist) {
      // Last is a new object, so this comparison goes through operator== and native iterator
      // equality; the last node has no Next to insert before, so the new node is appended instead.
      if (node == this.Last) {
        this.AddLast(newNode);
      } else {
        node = node.Next;
        newNode.iter = insertNode(node.iter, newNode.csharpvalue);
        newNode.inlist = true;
      }
    } else {
      throw new InvalidOperationException("The " + newNode.GetType().Name + " node already belongs to a " + this.GetType().Name);
    }
  }

  public void Add(EWLW_DEVICE_HANDLE value) {
    this.AddLast(value);
  }

  public void Remove(EWLW_DEVICE_HANDLE_LISTNode node) {
    ValidateNode(node);
    // Erases the native element at the node's iterator, once ValidateNode has confirmed that the
    // node belongs to this list.
    eraseIter(node.iter);
  }

  public void CopyTo(EWLW_DEVICE_HANDLE[] array, int index) {
    if (array == null)
      throw new ArgumentNullException("array");
    // index may equal array.Length; with a non-empty list the first store then throws
    // IndexOutOfRangeException, as it does whenever the array is too short. For example, a
    // length-3 array, index 1 and three elements fill slots 1 and 2, then slot 3 throws.
    if (index < 0 || index > array.Length)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // Copies in native order from First through Next; each Value stored is a new non-owning
    // wrapper.
    EWLW_DEVICE_HANDLE_LISTNode cur_node = this.First;
    if (cur_node != null) {
      do {
        array[index++] = cur_node.Value;
        cur_node = cur_node.Next;
      } while(cur_node != null);
    }
  }

  internal void ValidateNode(EWLW_DEVICE_HANDLE_LISTNode node) {
    if (node == null) {
      throw new ArgumentNullException("node");
    } else if (!node.inlist || (this != node.list)) {
      throw new InvalidOperationException("node");
    }
  }

  internal void ValidateNewNode(EWLW_DEVICE_HANDLE_LISTNode node) {
    if (node == null) {
      throw new ArgumentNullException("node");
    }
  }

  IEnumerator<EWLW_DEVICE_HANDLE> IEnumerable<EWLW_DEVICE_HANDLE>.GetEnumerator() {
    return new EWLW_DEVICE_HANDLE_LISTEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new EWLW_DEVICE_HANDLE_LISTEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public overload and gets the concrete enumerator; the two explicit
  /// interface versions return the same type.
  /// </summary>
  public EWLW_DEVICE_HANDLE_LISTEnumerator GetEnumerator() {
    return new EWLW_DEVICE_HANDLE_LISTEnumerator(this);
  }

  private void push_front(EWLW_DEVICE_HANDLE x) {
    // The element's native pointer is passed, so a null element reaches native code as a zero
    // pointer; a pending native exception is rethrown right after.
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_push_front(swigCPtr, EWLW_DEVICE_HANDLE.getCPtr(x));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  private void push_back(EWLW_DEVICE_HANDLE x) {
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_push_back(swigCPtr, EWLW_DEVICE_HANDLE.getCPtr(x));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveFirst() {
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_RemoveFirst(swigCPtr);
  }

  public void RemoveLast() {
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_RemoveLast(swigCPtr);
  }

  private uint size() {
    return EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_size(swigCPtr);
  }

  public void Clear() {
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_Clear(swigCPtr);
  }

  private EWLW_DEVICE_HANDLE getItem(IntPtr iter) {
    // The wrapper is created with cMemoryOwn false, so disposing or finalizing it never deletes
    // the element, which remains in the native list.
    EWLW_DEVICE_HANDLE ret = new EWLW_DEVICE_HANDLE(EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_getItem(swigCPtr, (IntPtr)iter), false);
    return ret;
  }

  private void setItem(IntPtr iter, EWLW_DEVICE_HANDLE val) {
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_setItem(swigCPtr, (IntPtr)iter, EWLW_DEVICE_HANDLE.getCPtr(val));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  private IntPtr getFirstIter() {
    IntPtr ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_getFirstIter(swigCPtr);
    return ret;
  }

  private IntPtr getLastIter() {
    IntPtr ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_getLastIter(swigCPtr);
    return ret;
  }

  private IntPtr getNextIter(IntPtr iter) {
    IntPtr ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_getNextIter(swigCPtr, (IntPtr)iter);
    return ret;
  }

  private IntPtr getPrevIter(IntPtr iter) {
    IntPtr ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_getPrevIter(swigCPtr, (IntPtr)iter);
    return ret;
  }

  /// <summary>
  /// Returns the native iterator of the element just inserted, which AddBefore and AddAfter either
  /// wrap in a new node or store in the added node.
  /// </summary>
  public IntPtr insertNode(IntPtr iter, EWLW_DEVICE_HANDLE value) {
    IntPtr ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_insertNode(swigCPtr, (IntPtr)iter, EWLW_DEVICE_HANDLE.getCPtr(value));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void eraseIter(IntPtr iter) {
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_eraseIter(swigCPtr, (IntPtr)iter);
  }

  private void deleteIter(IntPtr iter) {
    EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_deleteIter(swigCPtr, (IntPtr)iter);
  }

  /// <summary>
  /// Node equality rests on this check: two node objects for the same element compare equal here
  /// even though they are separate objects.
  /// </summary>
  public bool equals(IntPtr iter1, IntPtr iter2) {
    bool ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_LIST_equals(swigCPtr, (IntPtr)iter1, (IntPtr)iter2);
    return ret;
  }

  public EWLW_DEVICE_HANDLE_LIST() : this(EWLWApiPINVOKE.new_EWLW_DEVICE_HANDLE_LIST(), true) {
  }

  public sealed class EWLW_DEVICE_HANDLE_LISTEnumerator : System.Collections.IEnumerator
      , System.Collections.Generic.IEnumerator<EWLW_DEVICE_HANDLE>
    {
    private EWLW_DEVICE_HANDLE_LIST collectionRef;
    private EWLW_DEVICE_HANDLE_LISTNode currentNode;
    /// <summary>
    /// Set to -1 by Reset and Dispose, counts successful MoveNext calls, and is pushed past
    /// currentSize when the walk ends.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count as it was when the enumerator was made; Current and Reset compare against it.
    /// </summary>
    private int currentSize;

    public EWLW_DEVICE_HANDLE_LISTEnumerator(EWLW_DEVICE_HANDLE_LIST collection) {
      collectionRef = collection;
      currentNode = collection.First;
      currentIndex = 0;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// The checks run in order: -1 means not started, an index past the snapshot means finished,
    /// and a null cached object means no element has been read yet, so calling Current before the
    /// first MoveNext throws with the "Collection modified." message.
    /// </summary>
    public EWLW_DEVICE_HANDLE Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (EWLW_DEVICE_HANDLE)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      if (currentNode == null) {
        // Count + 1 lands past the snapshot when the size is unchanged. With two elements, two
        // MoveNext calls return true and leave index 2; the third sets index 3, which is greater
        // than 2, and returns false, so Current then reports the enumeration as finished.
        currentIndex = collectionRef.Count + 1;
        return false;
      }
      ++currentIndex;
      // Value is read and cached before stepping to Next, so Current makes no native call.
      currentObject = currentNode.Value;
      currentNode = currentNode.Next;
      return true;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The index and the cached value are cleared first; the throw happens only when the live
      // Count differs from the snapshot.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public sealed class EWLW_DEVICE_HANDLE_LISTNode
  {
    internal EWLW_DEVICE_HANDLE_LIST list;
    internal IntPtr iter;
    internal EWLW_DEVICE_HANDLE csharpvalue;
    internal bool inlist;

    /// <summary>
    /// A detached node holds only a value, with no list and no iterator, until a node-taking Add
    /// method inserts it.
    /// </summary>
    public EWLW_DEVICE_HANDLE_LISTNode(EWLW_DEVICE_HANDLE value) {
      this.csharpvalue = value;
      inlist = false;
    }

    /// <summary>
    /// An attached node wraps an existing native iterator; csharpvalue stays null, and Value reads
    /// go through the list.
    /// </summary>
    internal EWLW_DEVICE_HANDLE_LISTNode(IntPtr iter, EWLW_DEVICE_HANDLE_LIST list) {
      this.list = list;
      this.iter = iter;
      inlist = true;
    }

    public EWLW_DEVICE_HANDLE_LIST List {
      get {
        return list;
      }
    }

    public EWLW_DEVICE_HANDLE_LISTNode Next {
      get {
        // Asks for the next iterator once; a zero iterator marks the end and gives null.
        IntPtr nextIter = list.getNextIter(iter);
        return ((nextIter == System.IntPtr.Zero) ? null : new EWLW_DEVICE_HANDLE_LISTNode(nextIter, list));
      }
    }

    public EWLW_DEVICE_HANDLE_LISTNode Previous {
      get {
        IntPtr prevIter = list.getPrevIter(iter);
        return ((prevIter == System.IntPtr.Zero) ? null : new EWLW_DEVICE_HANDLE_LISTNode(prevIter, list));
      }
    }

    public EWLW_DEVICE_HANDLE Value {
      set {
        // Both accessors act on the native element at iter through the list, so they need an
        // attached node; a detached node has no list.
        list.setItem(iter, value);
      }
      get {
        return list.getItem(iter);
      }
    }

    public static bool operator==(EWLW_DEVICE_HANDLE_LISTNode node1, EWLW_DEVICE_HANDLE_LISTNode node2) {
      // The casts to object keep these null checks from calling this operator again.
      if ((object)node1 == null && (object)node2 == null)
        return true;
      if ((object)node1 == null || (object)node2 == null)
        return false;
      return node1.Equals(node2);
    }
    public static bool operator!=(EWLW_DEVICE_HANDLE_LISTNode node1, EWLW_DEVICE_HANDLE_LISTNode node2) {
      // node1 == null here calls operator==, which settles the null cases without recursing.
      if (node1 == null && node2 == null)
        return false;
      if (node1 == null || node2 == null)
        return true;
      return !node1.Equals(node2);
    }

    public bool Equals(EWLW_DEVICE_HANDLE_LISTNode node) {
      if (node == null)
        return false;
      // A detached node equals only itself; two attached nodes are equal when the list's native
      // equals reports that their iterators match.
      if (!node.inlist || !inlist)
        return (object)this == (object)node;
      return list.equals(iter, node.iter);
    }

    public override bool Equals(object node) {
      // The cast throws InvalidCastException for an argument of another type; a null argument
      // casts without error and returns false.
      return Equals((EWLW_DEVICE_HANDLE_LISTNode)node);
    }

    public override int GetHashCode() {
      // An attached node mixes the list, its value and both neighbouring iterators into the hash;
      // a detached node uses only its value, so a value hash of 5 gives 13 * 7 + 5 = 96.
      int hash = 13;
      if (inlist) {
        hash = (hash * 7) + list.GetHashCode();
        hash = (hash * 7) + Value.GetHashCode();
        hash = (hash * 7) + list.getNextIter(iter).GetHashCode();
        hash = (hash * 7) + list.getPrevIter(iter).GetHashCode();
      } else {
        hash = (hash * 7) + csharpvalue.GetHashCode();
      }
      return hash;
    }

    public void Dispose() {
      // Hands the node's iterator to the list's deleteIter; Remove goes through eraseIter instead.
      list.deleteIter(iter);
    }
  }

}

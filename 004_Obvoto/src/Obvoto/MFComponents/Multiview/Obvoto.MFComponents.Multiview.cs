/*
 * Wraps four Windows Runtime classes from the Obvoto.MFComponents component as .NET objects: a
 * service that creates and disposes multiview compositions and switches sources on or off, the
 * composition info it returns, the slots inside a composition, and the arguments of its
 * source-state event. Each wrapper keeps a reference to the native object in _inner and forwards
 * every property, method and event accessor to static helpers in the matching ABI type, so no data
 * is stored on the .NET side. Equality and hashing use the native interface pointer, not the .NET
 * instance. Only MultiviewService can be constructed directly; the other three reach callers
 * through FromAbi or the internal constructor when native calls return them. Warning CS0169 is
 * turned off for the rest of the file.
 */
#pragma warning disable 0169
using WinRT;

namespace Obvoto.MFComponents.Multiview
{
    [WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Obvoto.MFComponents.Multiview.MultiviewCompositionInfo))]
    [global::ABI.Obvoto.MFComponents.Multiview.MultiviewCompositionInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.Multiview.IMultiviewCompositionInfo))]
    public sealed partial class MultiviewCompositionInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Raw interface pointer of the wrapped native object; equality and hashing below compare
        /// this value and not the .NET instance.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_Multiview_IMultiviewCompositionInfo => _inner;
        /// <summary>
        /// A zero pointer maps to null. Any other pointer goes through MarshalInspectable, which
        /// resolves it to a MultiviewCompositionInfo wrapper.
        /// </summary>
        public static global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.FromAbi(thisPtr);
        /// <summary>
        /// Narrows the given reference to the composition interface before storing it, so every
        /// forwarding call below receives a reference of the type its ABI helper expects.
        /// </summary>
        internal MultiviewCompositionInfo(global::WinRT.IObjectReference objRef) { _inner = objRef.As(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewCompositionInfoMethods.IID); }
        /// <summary>
        /// Null is treated as pointer zero, so two nulls compare equal and null never equals a live
        /// wrapper. Two distinct .NET wrappers whose ThisPtr values match compare equal.
        /// </summary>
        public static bool operator==(MultiviewCompositionInfo x, MultiviewCompositionInfo y) => (x is null ? nint.Zero : ((MultiviewCompositionInfo)x).ThisPtr) == (y is null ? nint.Zero : ((MultiviewCompositionInfo)y).ThisPtr);
        public static bool operator!=(MultiviewCompositionInfo x, MultiviewCompositionInfo y) => !(x == y);
        public bool Equals(MultiviewCompositionInfo other) => this == other;
        public override bool Equals(object obj) => obj is MultiviewCompositionInfo o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Tells the WinRT runtime that this wrapper can be unwrapped to the native object it
        /// holds.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// CompareExchange installs the new dictionary only while the field is still null. If two
        /// threads race on first use, both get the single winning instance and the other dictionary
        /// is dropped.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() { System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null); return _queryInterfaceCache; }
        /// <summary>
        /// Lazily created on first access and reused afterwards.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Same lazy, race-tolerant creation as the query-interface cache, for per-type data the
        /// runtime attaches to this object.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() { System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null); return _additionalTypeData; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData { get => _additionalTypeData ?? MakeAdditionalTypeData(); }
        public string CompositionId
        {
            // Every read crosses into the native object; nothing is cached, so read it once into a
            // local if it is needed repeatedly.
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewCompositionInfoMethods.get_CompositionId(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewCompositionInfo);
        }
        public global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo> Slots
        {
            // Each read asks the native object for the list again and yields MultiviewSlotInfo
            // wrappers for the composition's slots.
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewCompositionInfoMethods.get_Slots(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewCompositionInfo);
        }
        /// <summary>
        /// No interface is overridable here, so in GetInterface only the IInspectable test can end
        /// the call early.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        /// <summary>
        /// Answers QueryInterface requests made against this managed wrapper by passing them to the
        /// native object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv starts at zero so it holds no stale pointer when the request is left to default
            // handling.
            ppv = global::System.IntPtr.Zero;
            // IInspectable requests are not answered here; returning NotHandled leaves them to the
            // default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled; }
            // Any other IID is queried on the native object. A non-negative HRESULT means success,
            // and ppv then holds the interface pointer the native object gave back.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled; }
            // The native object rejected the IID, so default handling decides.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    [WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Obvoto.MFComponents.Multiview.MultiviewService))]
    [global::ABI.Obvoto.MFComponents.Multiview.MultiviewServiceRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.Multiview.IMultiviewService))]
    public sealed partial class MultiviewService : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Same pointer-based identity as in MultiviewCompositionInfo; equality, hashing and
        /// registration in the constructor all use it.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_Multiview_IMultiviewService => _inner;
        /// <summary>
        /// Queries the native object for the interface that C#/WinRT projects as IDisposable,
        /// Windows.Foundation.IClosable. On a race the query still runs, but only the first stored
        /// reference is kept and returned.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable() { System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null); return ___objRef_global__System_IDisposable; }
        /// <summary>
        /// Resolved on first use, so Dispose pays for the query only the first time.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// Activation factory for the runtime class, kept in a static field and shared by every
        /// constructor call.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_Multiview_MultiviewService
        {
            get
            {
                // The cached factory is reused only while it belongs to the caller's current COM
                // context; a call from a different context skips it.
                if (___objRef_global__Obvoto_MFComponents_Multiview_MultiviewService is {} __objRef_global__Obvoto_MFComponents_Multiview_MultiviewService && __objRef_global__Obvoto_MFComponents_Multiview_MultiviewService.IsInCurrentContext)
                {
                    return __objRef_global__Obvoto_MFComponents_Multiview_MultiviewService;
                }
                // Looks the factory up again by runtime class name and overwrites the cache, so
                // the next call from this context finds it.
                return ___objRef_global__Obvoto_MFComponents_Multiview_MultiviewService = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.Multiview.MultiviewService");
            }
        }
        /// <summary>
        /// Creates a new native service through the activation factory. The steps must stay in this
        /// order because registration reads ThisPtr, which needs _inner set first.
        /// </summary>
        public MultiviewService()
        {
            // Activates a native instance and narrows it to the service interface in one call.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_Multiview_MultiviewService, global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.IID);
            // Associates this wrapper with its native pointer, so when that pointer is marshaled
            // back to .NET the runtime can hand back this instance instead of a new wrapper.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Completes runtime setup of the wrapper around the newly created native object.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Zero maps to null; other pointers are resolved to a MultiviewService wrapper by
        /// MarshalInspectable.
        /// </summary>
        public static global::Obvoto.MFComponents.Multiview.MultiviewService FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewService>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps a native service obtained elsewhere, narrowed to the service interface, without
        /// going through activation.
        /// </summary>
        internal MultiviewService(global::WinRT.IObjectReference objRef) { _inner = objRef.As(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.IID); }
        /// <summary>
        /// Compares native pointers, with null treated as zero; see the same operator on
        /// MultiviewCompositionInfo.
        /// </summary>
        public static bool operator==(MultiviewService x, MultiviewService y) => (x is null ? nint.Zero : ((MultiviewService)x).ThisPtr) == (y is null ? nint.Zero : ((MultiviewService)y).ThisPtr);
        public static bool operator!=(MultiviewService x, MultiviewService y) => !(x == y);
        public bool Equals(MultiviewService other) => this == other;
        public override bool Equals(object obj) => obj is MultiviewService o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() { System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null); return _queryInterfaceCache; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() { System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null); return _additionalTypeData; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData { get => _additionalTypeData ?? MakeAdditionalTypeData(); }
        /// <summary>
        /// Passes the list of device id strings to the native service and returns the composition
        /// it creates, wrapped as MultiviewCompositionInfo.
        /// </summary>
        public global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo CreateComposition(global::System.Collections.Generic.IReadOnlyList<string> deviceIds)
        {
            return global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.CreateComposition(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewService, deviceIds);
        }
        /// <summary>
        /// Forwards the composition id string to the native service unchanged; what an unknown id
        /// does is decided there.
        /// </summary>
        public void DisposeComposition(string compositionId)
        {
            global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.DisposeComposition(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewService, compositionId);
        }
        /// <summary>
        /// Forwards a composition id, a source id and the requested state to the native service in
        /// a single call.
        /// </summary>
        public void SetSourceActive(string compositionId, string sourceId, bool isActive)
        {
            global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.SetSourceActive(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewService, compositionId, sourceId, isActive);
        }
        /// <summary>
        /// Each add or remove fetches the event source for this object, with this instance as
        /// sender, and subscribes or unsubscribes the delegate there. Unsubscribing needs the same
        /// delegate instance that was added.
        /// </summary>
        public event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs> SourceStateChanged
        {
            add => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.Get_SourceStateChanged2(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewService, this).Subscribe(value);
            remove => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.Get_SourceStateChanged2(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewService, this).Unsubscribe(value);
        }
        public void Dispose()
        {
            // Disposes the native object through its IClosable reference; _inner itself is not
            // cleared.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled; }
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled; }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    [WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo))]
    [global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.Multiview.IMultiviewSlotInfo))]
    public sealed partial class MultiviewSlotInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Pointer used for slot identity, equality and hashing, as in the other wrappers.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo => _inner;
        /// <summary>
        /// Zero maps to null; any other pointer is resolved to a MultiviewSlotInfo wrapper.
        /// </summary>
        public static global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.FromAbi(thisPtr);
        /// <summary>
        /// Narrows the reference to the slot interface that every property getter below expects.
        /// </summary>
        internal MultiviewSlotInfo(global::WinRT.IObjectReference objRef) { _inner = objRef.As(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.IID); }
        /// <summary>
        /// Slots compare equal when their native pointers match, even if the list returned them as
        /// separate .NET objects.
        /// </summary>
        public static bool operator==(MultiviewSlotInfo x, MultiviewSlotInfo y) => (x is null ? nint.Zero : ((MultiviewSlotInfo)x).ThisPtr) == (y is null ? nint.Zero : ((MultiviewSlotInfo)y).ThisPtr);
        public static bool operator!=(MultiviewSlotInfo x, MultiviewSlotInfo y) => !(x == y);
        public bool Equals(MultiviewSlotInfo other) => this == other;
        public override bool Equals(object obj) => obj is MultiviewSlotInfo o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() { System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null); return _queryInterfaceCache; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() { System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null); return _additionalTypeData; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData { get => _additionalTypeData ?? MakeAdditionalTypeData(); }
        /// <summary>
        /// All seven slot properties are read-only and each read is a separate native call; reading
        /// a full slot therefore costs seven calls.
        /// </summary>
        public bool Active
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.get_Active(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo);
        }
        /// <summary>
        /// X, Y, W and H are floats returned as-is; their units are decided by the native
        /// component.
        /// </summary>
        public float H
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.get_H(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo);
        }
        public string SourceId
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.get_SourceId(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo);
        }
        public float W
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.get_W(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo);
        }
        public float X
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.get_X(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo);
        }
        public float Y
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.get_Y(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo);
        }
        /// <summary>
        /// Integer stacking value for the slot, returned as-is.
        /// </summary>
        public int ZOrder
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.get_ZOrder(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSlotInfo);
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled; }
            // Non-slot IIDs are queried on the native object; success returns Handled with ppv
            // set.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled; }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    [WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs))]
    [global::ABI.Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.Multiview.IMultiviewSourceStateChangedEventArgs))]
    public sealed partial class MultiviewSourceStateChangedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Pointer used for identity of the event arguments, as in the other wrappers.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSourceStateChangedEventArgs => _inner;
        /// <summary>
        /// Zero maps to null; any other pointer is resolved to event-argument wrappers.
        /// </summary>
        public static global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.FromAbi(thisPtr);
        /// <summary>
        /// Narrows the reference to the event-argument interface used by IsActive and SourceId.
        /// </summary>
        internal MultiviewSourceStateChangedEventArgs(global::WinRT.IObjectReference objRef) { _inner = objRef.As(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSourceStateChangedEventArgsMethods.IID); }
        public static bool operator==(MultiviewSourceStateChangedEventArgs x, MultiviewSourceStateChangedEventArgs y) => (x is null ? nint.Zero : ((MultiviewSourceStateChangedEventArgs)x).ThisPtr) == (y is null ? nint.Zero : ((MultiviewSourceStateChangedEventArgs)y).ThisPtr);
        public static bool operator!=(MultiviewSourceStateChangedEventArgs x, MultiviewSourceStateChangedEventArgs y) => !(x == y);
        public bool Equals(MultiviewSourceStateChangedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is MultiviewSourceStateChangedEventArgs o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() { System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null); return _queryInterfaceCache; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() { System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null); return _additionalTypeData; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData { get => _additionalTypeData ?? MakeAdditionalTypeData(); }
        /// <summary>
        /// Both argument properties read the native object on every access rather than a snapshot
        /// taken when the event fired.
        /// </summary>
        public bool IsActive
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSourceStateChangedEventArgsMethods.get_IsActive(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSourceStateChangedEventArgs);
        }
        public string SourceId
        {
            get => global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSourceStateChangedEventArgsMethods.get_SourceId(_objRef_global__Obvoto_MFComponents_Multiview_IMultiviewSourceStateChangedEventArgs);
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled; }
            // Non-IInspectable IIDs go to the native object; a non-negative HRESULT means Handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) { return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled; }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Creates and wraps a native monitor for one video device, identified by the device id string
 * passed to the public constructor. Construction gets the activation factory, calls
 * CreateInstance, wraps the returned pointer in _inner, releases the raw pointer and registers
 * this instance with the interop layer, in that order. Callers then either poll
 * GetLastUsageActivity or subscribe to UsageActivityChanged; both deliver
 * CameraUsageChangedEventArgs. Dispose reaches the native object through an IDisposable reference
 * that is queried on first use and cached. The factory reference is cached statically and fetched
 * again when the cached one belongs to another COM context.
 */
using ABI.Obvoto.MFComponents.MediaCapture;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Foundation;
using M = ABI.Obvoto.MFComponents.MediaCapture;

#pragma warning disable 0169 // The field 'possiblyUnloadedField' is never used
#pragma warning disable 0649 // Field 'fieldName' is never assigned to, and will always have its default value
#pragma warning disable 8019 // Unnecessary using directive
#pragma warning disable 8305 // Type is for evaluation purposes only and is subject to change or removal in future updates.
#pragma warning disable 8981 // The type name only contains lower-cased ascii characters.

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.CameraUsageMonitor))]
    [ABI.Obvoto.MFComponents.MediaCapture.CameraUsageMonitorRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ICameraUsageMonitor))]
    public sealed partial class CameraUsageMonitor : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Identity pointer, taken from _inner when present and otherwise from the IWinRTObject
        /// NativeObject property.
        /// </summary>
        private unsafe nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitor => _inner;
        /// <summary>
        /// Queries the native object for IDisposable once. CompareExchange keeps the first stored
        /// reference, so concurrent first calls to Dispose share one reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange<global::WinRT.IObjectReference>(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Reads the cached IDisposable reference, creating it on first use; only Dispose triggers
        /// that query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// Static, so all instances share one factory reference.
        /// </summary>
        private static WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitorFactory
        {
            get
            {
                var objRef = ___objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitorFactory;
                // The cached factory is reused only when it exists and IsInCurrentContext is true.
                // Otherwise a new one is fetched and stored, replacing the old value without a
                // lock, and the last writer wins.
                return (objRef is not null && objRef.IsInCurrentContext) 
                    ? objRef 
                    : ___objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitorFactory = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.CameraUsageMonitor", global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageMonitorFactoryMethods.IID);
            }
        }
        /// <summary>
        /// Creates a new native monitor for videoDeviceId. The string is passed to the native
        /// factory unchanged; any validation happens there.
        /// </summary>
        public unsafe CameraUsageMonitor(string videoDeviceId)
        {
            // CreateInstance returns a raw interface pointer that carries a reference this
            // constructor must release.
            IntPtr thisPtr = _ICameraUsageMonitorFactoryMethods.CreateInstance(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitorFactory, videoDeviceId);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(thisPtr, global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageMonitorMethods.IID, false);
            }
            finally
            {
                // Runs on both success and failure, so the raw pointer's reference is released
                // even if wrapping throws; afterwards the native object is reached only through
                // _inner.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(thisPtr);
            }
            // Must follow the assignment of _inner, because ThisPtr reads _inner to get the
            // pointer under which this managed instance is registered.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Finishes interop setup for _inner as the last construction step, after registration.
            WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer returns null; otherwise MarshalInspectable maps the pointer to a managed
        /// wrapper.
        /// </summary>
        public static unsafe Obvoto.MFComponents.MediaCapture.CameraUsageMonitor FromAbi(nint thisPtr) => thisPtr != default ? global::WinRT.MarshalInspectable<Obvoto.MFComponents.MediaCapture.CameraUsageMonitor>.FromAbi(thisPtr) : null;
        /// <summary>
        /// Wraps an existing native monitor without using the factory, re-querying objRef for the
        /// ICameraUsageMonitor IID.
        /// </summary>
        internal CameraUsageMonitor(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageMonitorMethods.IID);
        /// <summary>
        /// Compares pointers with null as zero, so wrappers over the same native monitor are equal
        /// and null equals only null.
        /// </summary>
        public static bool operator ==(Obvoto.MFComponents.MediaCapture.CameraUsageMonitor x, Obvoto.MFComponents.MediaCapture.CameraUsageMonitor y) => (x is not null ? x.ThisPtr : default) == (y is not null ? y.ThisPtr : default);
        public static bool operator !=(Obvoto.MFComponents.MediaCapture.CameraUsageMonitor x, Obvoto.MFComponents.MediaCapture.CameraUsageMonitor y) => !(x == y);
        public bool Equals(Obvoto.MFComponents.MediaCapture.CameraUsageMonitor other) => this == other;
        public override bool Equals(object obj) => obj is Obvoto.MFComponents.MediaCapture.CameraUsageMonitor o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange installs the dictionary only if the field is still null, so every
            // caller ends up with the one stored instance.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Asks the native monitor on every call and returns the result as a
        /// CameraUsageChangedEventArgs wrapper. It suits a one-off query when no event handler is
        /// attached.
        /// </summary>
        public unsafe Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs GetLastUsageActivity()
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageMonitorMethods.GetLastUsageActivity(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitor);
        }
        /// <summary>
        /// Handlers receive this wrapper as sender and the change details as arguments.
        /// </summary>
        public event TypedEventHandler<Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs> UsageActivityChanged
        {
            // The helper is given this instance along with the interface reference. Subscribe adds
            // the handler to the event source the helper returns for this object.
            add => global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageMonitorMethods.Get_UsageActivityChanged2(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitor, this).Subscribe(value);
            // Unsubscribe is given the delegate passed to remove, so removal needs the same
            // handler that was added.
            remove => global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageMonitorMethods.Get_UsageActivityChanged2(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitor, this).Unsubscribe(value);
        }
        /// <summary>
        /// Forwards to the native IDisposable. The first call also performs the lazy IDisposable
        /// query.
        /// </summary>
        public void Dispose()
        {
            // global::System.IDisposable.Dispose
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// False for every IID, so only IInspectable skips the native query in GetInterface.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable gives NotHandled. Any other IID gives Handled when TryAs on the native
            // object returns a non-negative HRESULT and fills ppv, and NotHandled otherwise.
            return IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid
                ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled
                : ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0
                    ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled
                    : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

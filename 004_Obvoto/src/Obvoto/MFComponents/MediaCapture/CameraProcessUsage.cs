/*
 * Wraps a native Windows Runtime object that reports one process's camera use: whether it is the
 * controller, whether it is streaming, and its process id. Each getter passes the interface
 * reference in _inner to a static ABI helper, so every read is a fresh native call and nothing is
 * cached on the managed side. Equality and hashing go by the native interface pointer, so two
 * wrappers around the same native object compare equal.
 */
using ABI.Obvoto.MFComponents.MediaCapture;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using M = ABI.Obvoto.MFComponents.MediaCapture;

#pragma warning disable 0169 // The field 'possiblyUnloadedField' is never used
#pragma warning disable 0649 // Field 'fieldName' is never assigned to, and will always have its default value
#pragma warning disable 8019 // Unnecessary using directive
#pragma warning disable 8305 // Type is for evaluation purposes only and is subject to change or removal in future updates.
#pragma warning disable 8981 // The type name only contains lower-cased ascii characters.

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage))]
    [ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsageRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ICameraProcessUsage))]
    public sealed partial class CameraProcessUsage : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Raw interface pointer behind identity. It reads _inner when that is set and otherwise
        /// goes through the IWinRTObject NativeObject property. The ==, Equals and GetHashCode
        /// members all depend on it.
        /// </summary>
        private unsafe nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_ICameraProcessUsage => _inner;
        /// <summary>
        /// A zero pointer returns null without calling the marshaller. Any other pointer goes to
        /// MarshalInspectable, which produces the managed wrapper.
        /// </summary>
        public static unsafe Obvoto.MFComponents.MediaCapture.CameraProcessUsage FromAbi(nint thisPtr) => thisPtr != default ? global::WinRT.MarshalInspectable<Obvoto.MFComponents.MediaCapture.CameraProcessUsage>.FromAbi(thisPtr) : null;
        /// <summary>
        /// Queries objRef for the ICameraProcessUsage IID before storing it, so the getters receive
        /// that interface and not whichever interface objRef held.
        /// </summary>
        internal CameraProcessUsage(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.ICameraProcessUsageMethods.IID);
        /// <summary>
        /// Null is mapped to a zero pointer. Two null operands are equal, a null and a live wrapper
        /// are not, and two separate managed wrappers over one native object are equal.
        /// </summary>
        public static bool operator ==(Obvoto.MFComponents.MediaCapture.CameraProcessUsage x, Obvoto.MFComponents.MediaCapture.CameraProcessUsage y) => (x is not null ? x.ThisPtr : default) == (y is not null ? y.ThisPtr : default);
        public static bool operator !=(Obvoto.MFComponents.MediaCapture.CameraProcessUsage x, Obvoto.MFComponents.MediaCapture.CameraProcessUsage y) => !(x == y);
        public bool Equals(Obvoto.MFComponents.MediaCapture.CameraProcessUsage other) => this == other;
        public override bool Equals(object obj) => obj is Obvoto.MFComponents.MediaCapture.CameraProcessUsage o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that compare equal also hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange stores the new dictionary only while the field is still null. If two
            // threads race, both return the single winning instance and the other dictionary is
            // discarded.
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
        /// Not cached: each read is a native call, so two reads can differ if the native state
        /// changes between them.
        /// </summary>
        public unsafe bool IsController
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraProcessUsageMethods.get_IsController(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraProcessUsage);
            }
        }
        public unsafe bool IsStreaming
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraProcessUsageMethods.get_IsStreaming(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraProcessUsage);
            }
        }
        public unsafe uint ProcessId
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraProcessUsageMethods.get_ProcessId(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraProcessUsage);
            }
        }
        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable comparison decides
        /// the first branch.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            // ppv is cleared first so that it holds zero on the IInspectable path, where no query
            // is made.
            ppv = default;
            // IInspectable is left to default handling. Any other IID is queried on the native
            // object: a non-negative HRESULT gives Handled with ppv set by TryAs, and a negative
            // one gives NotHandled.
            return IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid
                ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled
                : ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0
                    ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled
                    : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

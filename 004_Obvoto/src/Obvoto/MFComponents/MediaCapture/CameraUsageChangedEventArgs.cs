/*
 * Wraps the native arguments of a camera usage change. They give the process id holding exclusive
 * use, flags for exclusive use and streaming by other apps, lists of process ids using or
 * streaming the camera, and a list of CameraProcessUsage entries with per-process detail. Every
 * property forwards the interface reference in _inner to a static ABI helper, so each read crosses
 * into native code and list properties are fetched again on each access. Identity is the native
 * interface pointer, and interface queries from COM are answered by the wrapped native object,
 * except IInspectable.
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
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs))]
    [ABI.Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ICameraUsageChangedEventArgs))]
    public sealed partial class CameraUsageChangedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Pointer used for identity. It prefers _inner and falls back to the IWinRTObject
        /// NativeObject property.
        /// </summary>
        private unsafe nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageChangedEventArgs => _inner;
        /// <summary>
        /// Returns null for a zero pointer; otherwise MarshalInspectable builds or finds the
        /// managed wrapper for that pointer.
        /// </summary>
        public static unsafe Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs FromAbi(nint thisPtr) => thisPtr != default ? global::WinRT.MarshalInspectable<Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.FromAbi(thisPtr) : null;
        /// <summary>
        /// The reference is re-queried for the ICameraUsageChangedEventArgs IID, which every getter
        /// in this class expects.
        /// </summary>
        internal CameraUsageChangedEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgsMethods.IID);
        /// <summary>
        /// Compares pointers, with null treated as zero. For example, null == null is true, null ==
        /// live is false, and two wrappers over the same native object give true.
        /// </summary>
        public static bool operator ==(Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs x, Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs y) => (x is not null ? x.ThisPtr : default) == (y is not null ? y.ThisPtr : default);
        public static bool operator !=(Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs x, Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs y) => !(x == y);
        public bool Equals(Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs o && this == o;
        /// <summary>
        /// Uses the same pointer as ==, keeping hashing consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Lazy creation without a lock: only the first successful CompareExchange installs a
            // dictionary, and every caller then reads that same field.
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
        /// Native read on each access. The value's meaning when no process holds exclusive use is
        /// decided on the native side.
        /// </summary>
        public unsafe uint ExclusiveProcessId
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgsMethods.get_ExclusiveProcessId(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageChangedEventArgs);
            }
        }
        /// <summary>
        /// Each access calls the native getter; two reads during a burst of changes can give
        /// different answers.
        /// </summary>
        public unsafe bool IsInExclusiveUseByOtherApp
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgsMethods.get_IsInExclusiveUseByOtherApp(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageChangedEventArgs);
            }
        }
        public unsafe bool IsStreamingInOtherApp
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgsMethods.get_IsStreamingInOtherApp(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageChangedEventArgs);
            }
        }
        /// <summary>
        /// Each access makes a separate native call. Holding the returned list in a local avoids
        /// repeating that call inside loops and keeps one consistent snapshot.
        /// </summary>
        public unsafe global::System.Collections.Generic.IReadOnlyList<uint> ProcessIdsUsing
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgsMethods.get_ProcessIdsUsing(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageChangedEventArgs);
            }
        }
        /// <summary>
        /// Elements are CameraProcessUsage wrappers whose own properties also call into native
        /// code, so per-process values are read when accessed, not when this list is fetched.
        /// </summary>
        public unsafe global::System.Collections.Generic.IReadOnlyList<Obvoto.MFComponents.MediaCapture.CameraProcessUsage> Processes
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgsMethods.get_Processes(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageChangedEventArgs);
            }
        }
        /// <summary>
        /// Same pattern as ProcessIdsUsing: a new native call on every read, so store the result
        /// when it is used more than once.
        /// </summary>
        public unsafe global::System.Collections.Generic.IReadOnlyList<uint> StreamingProcessIds
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgsMethods.get_StreamingProcessIds(_objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageChangedEventArgs);
            }
        }
        /// <summary>
        /// Always false, which leaves IInspectable as the only IID turned away before the native
        /// query.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            // Non-IInspectable IIDs are resolved by TryAs on the native object. Success (HRESULT
            // at least zero) reports Handled with ppv filled; failure reports NotHandled.
            return IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid
                ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled
                : ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0
                    ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled
                    : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

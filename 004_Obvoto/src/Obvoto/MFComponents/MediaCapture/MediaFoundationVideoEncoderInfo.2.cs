/*
 * Wraps a native Windows Runtime object describing one video encoder. It exposes seven read-only
 * values: an optional adapter LUID, a class id, two flags, a name and two lists of subtype GUIDs.
 * Every getter calls native code on each read through the interface reference in _inner, so no
 * value is kept on the managed side. New instances come from the public constructor, which
 * activates through a per-context factory reference. Existing native objects are wrapped by
 * FromAbi or the internal constructor. Equality and hashing go by native pointer.
 */
using System;
using System.Runtime.InteropServices;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType($"Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfo))]
    public sealed partial class MediaFoundationVideoEncoderInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo => _inner;
        /// <summary>
        /// The factory reference is reused only while it belongs to the current context. Otherwise
        /// it is fetched by class name again and the field is replaced.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo => ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo is var o && o is not null && o.IsInCurrentContext ? o : ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo");
        public MediaFoundationVideoEncoderInfo()
        {
            // Activates a fresh native instance and narrows it to the encoder-info interface,
            // which every getter below uses.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.IID);
            // Ties this wrapper to its native pointer, so marshaling that pointer later can map
            // back to this same managed object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

/// <summary>
/// A zero pointer yields null. Any other pointer goes through MarshalInspectable, and the result is
/// cast to this class.
/// </summary>
public static global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo FromAbi(nint thisPtr) => thisPtr == default ? null : (global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo)global::WinRT.MarshalInspectable<Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.FromAbi(thisPtr);

        internal MediaFoundationVideoEncoderInfo(global::WinRT.IObjectReference objRef)
        {
            // Wraps an existing native object without activating anything; only a query for the
            // encoder-info interface is made.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.IID);
        }

        /// <summary>
        /// Null is treated as pointer zero. Two nulls are equal, a null never equals a wrapper with
        /// a nonzero pointer, and separate wrappers of one native object are equal.
        /// </summary>
        public static bool operator ==(MediaFoundationVideoEncoderInfo x, MediaFoundationVideoEncoderInfo y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        public static bool operator !=(MediaFoundationVideoEncoderInfo x, MediaFoundationVideoEncoderInfo y) => !(x == y);
        public bool Equals(MediaFoundationVideoEncoderInfo other) => this == other;
        public override bool Equals(object obj) => obj is MediaFoundationVideoEncoderInfo o && this == o;
        /// <summary>
        /// Derived from ThisPtr, matching ==, so equal wrappers share a hash.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary to reach the null field is kept. A thread that loses the
            // race discards its own and returns the stored one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// The dictionary is created on first access only.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        // Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfo
        public global::System.Nullable<global::System.UInt64> AdapterLuid => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_AdapterLuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        /// <summary>
        /// Each read makes its own native call; the class id is not stored in this wrapper.
        /// </summary>
        public global::System.Guid Clsid => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_Clsid(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        /// <summary>
        /// IsHardware and the following flag are read by separate native calls, so reading both
        /// costs two calls and is not one atomic snapshot.
        /// </summary>
        public global::System.Boolean IsHardware => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_IsHardware(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public global::System.Boolean IsOnPreferredHardwareAdapter => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_IsOnPreferredHardwareAdapter(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        /// <summary>
        /// The name is fetched from native code on every read, like every other getter here.
        /// </summary>
        public global::System.String Name => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_Name(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        /// <summary>
        /// SupportedSubtypes and VerifiedSubtypes come from two separate native getters, and this
        /// code neither merges nor compares them.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.Guid> SupportedSubtypes => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_SupportedSubtypes(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public global::System.Collections.Generic.IReadOnlyList<global::System.Guid> VerifiedSubtypes => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_VerifiedSubtypes(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        /// <summary>
        /// Returns false in every case, which leaves IInspectable as the only interface
        /// GetInterface declines outright.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable gets NotHandled so the runtime's default query path supplies it.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // Other IIDs go to the native object. A non-negative HRESULT from TryAs means success,
            // and anything else ends in NotHandled with ppv left zero.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

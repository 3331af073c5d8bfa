/*
 * Wraps a native Windows Runtime object that describes one video encoder: its name, class ID,
 * hardware flags, adapter identifier, hardware URL, and its lists of supported and verified
 * subtypes. MediaFoundationCodecInfo.GetVideoEncoders returns lists of these wrappers. A new
 * instance can also be activated through this class's activation factory, or wrapped from a native
 * pointer with FromAbi. Every property is read-only and forwards to the native object through
 * _inner on each read. Equality and hashing compare that interface's native pointer.
 */
using ABI.Obvoto.MFComponents.MediaCapture;
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.ProjectedRuntimeClass(typeof(IMediaFoundationVideoEncoderInfo))]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfoRcwFactory]
    public sealed partial class MediaFoundationVideoEncoderInfo :
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo => _inner;
        /// <summary>
        /// The activation factory is cached in the property's backing field and reused only while
        /// it is in the caller's current context. Otherwise the factory is fetched again and the
        /// cache is overwritten.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo => field is {} objRef && objRef.IsInCurrentContext ? objRef : (field = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo"));

        /// <summary>
        /// Activates a new native encoder-info object, then ties this wrapper to it. The order
        /// matters: registration and initialization both need _inner, which is set by the first
        /// step.
        /// </summary>
        public MediaFoundationVideoEncoderInfo()
        {
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.IID);
            // RegisterObjectForInterface reads ThisPtr, and that resolves through _inner, which
            // was set on the line above. Moving this call earlier would leave it without the new
            // instance's pointer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Returns null for a zero pointer instead of building a wrapper. Any other pointer is
        /// resolved by MarshalInspectable.
        /// </summary>
        public static MediaFoundationVideoEncoderInfo FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<MediaFoundationVideoEncoderInfo>.FromAbi(thisPtr);
        }

        internal MediaFoundationVideoEncoderInfo(global::WinRT.IObjectReference objRef)
        {
            // Queries the supplied reference for the encoder-info interface, so every getter below
            // can rely on _inner holding that interface.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, with null treated as zero. Two nulls are equal, null and a
        /// live wrapper are not, and two wrappers sharing one native interface are equal.
        /// GetHashCode uses the same pointer to match.
        /// </summary>
        public static bool operator ==(MediaFoundationVideoEncoderInfo x, MediaFoundationVideoEncoderInfo y) { return (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero); }
        public static bool operator !=(MediaFoundationVideoEncoderInfo x, MediaFoundationVideoEncoderInfo y) { return !(x == y); }
        public bool Equals(MediaFoundationVideoEncoderInfo other) { return this == other; }
        public override bool Equals(object obj) { return obj is MediaFoundationVideoEncoderInfo o && this == o; }
        public override int GetHashCode() { return ThisPtr.GetHashCode(); }
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The dictionary is installed only if the field is still null, so threads racing here
            // end up sharing one instance. Returning the field, not the new local, is what gives
            // each of them the winner.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The nullable type lets the native getter report no value, which reaches the caller as
        /// null.
        /// </summary>
        public global::System.Nullable<ulong> AdapterLuid => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_AdapterLuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public global::System.Guid Clsid => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_Clsid(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public string HardwareUrl => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_HardwareUrl(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public bool IsHardware => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_IsHardware(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public bool IsOnPreferredHardwareAdapter => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_IsOnPreferredHardwareAdapter(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public string Name => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_Name(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        /// <summary>
        /// Each read of either subtype list calls the native getter again. Code that inspects a
        /// list several times can keep the result in a local instead of re-reading the property.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.Guid> SupportedSubtypes => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_SupportedSubtypes(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);
        public global::System.Collections.Generic.IReadOnlyList<global::System.Guid> VerifiedSubtypes => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfoMethods.get_VerifiedSubtypes(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationVideoEncoderInfo);

        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Hands interface queries to the native object and leaves IInspectable to the runtime's
        /// default handling. IsOverridableInterface returns false for any IID, so only IInspectable
        /// is held back.
        /// </summary>
        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // Any non-negative HRESULT counts as success, and ppv then carries the native
            // interface pointer. On failure ppv keeps the zero assigned at the start of the
            // method.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

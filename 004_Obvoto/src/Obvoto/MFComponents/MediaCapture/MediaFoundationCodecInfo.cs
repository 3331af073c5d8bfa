/*
 * Wraps a native Windows Runtime object that reports on video encoding: whether a subtype can be
 * encoded, the supported encoder subtypes, and a list of MediaFoundationVideoEncoderInfo wrappers
 * for the encoders. The public constructor activates a new native instance through the class's
 * activation factory. FromAbi and the internal constructor wrap an existing reference instead.
 * Either way, _inner holds the codec-info interface, and each query forwards to the native object
 * through it. Equality and hashing use that interface's native pointer.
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
    [global::WinRT.ProjectedRuntimeClass(typeof(IMediaFoundationCodecInfo))]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfoRcwFactory]
    public sealed partial class MediaFoundationCodecInfo :
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo => _inner;
        /// <summary>
        /// Keeps the activation factory in the property's backing field. The cached factory is
        /// reused only while it is valid in the caller's current context; otherwise it is fetched
        /// again and replaces the cached one.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationCodecInfo => field is {} objRef && objRef.IsInCurrentContext ? objRef : (field = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo"));

        public MediaFoundationCodecInfo()
        {
            // Asks the factory for a new native instance, kept as the codec-info interface. This
            // must come first because ThisPtr, used on the next line, reads _inner.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationCodecInfo, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.IID);
            // Registers this managed wrapper with the runtime's ComWrappers support under the new
            // native pointer, before the helper initialization below.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null. Any other pointer goes to MarshalInspectable, which returns
        /// its managed wrapper.
        /// </summary>
        public static MediaFoundationCodecInfo FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<MediaFoundationCodecInfo>.FromAbi(thisPtr);
        }

        internal MediaFoundationCodecInfo(global::WinRT.IObjectReference objRef)
        {
            // Wraps an existing reference by querying it for the codec-info interface, rather than
            // activating a new instance.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.IID);
        }

        /// <summary>
        /// Identity is the native pointer. Two nulls are equal, a null never equals a live wrapper,
        /// and separate wrappers over one native interface are equal. GetHashCode hashes the same
        /// pointer so that it agrees with equality.
        /// </summary>
        public static bool operator ==(MediaFoundationCodecInfo x, MediaFoundationCodecInfo y) { return (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero); }
        public static bool operator !=(MediaFoundationCodecInfo x, MediaFoundationCodecInfo y) { return !(x == y); }
        public bool Equals(MediaFoundationCodecInfo other) { return this == other; }
        public override bool Equals(object obj) { return obj is MediaFoundationCodecInfo o && this == o; }
        public override int GetHashCode() { return ThisPtr.GetHashCode(); }
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only a CompareExchange that still sees a null field installs its dictionary, and
            // extra dictionaries from racing threads are discarded. Reading the field back gives
            // every caller the installed one.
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
        /// The answer comes from the native component for the given subtype and selection mode (the preferred GPU
        /// when Studio asks with the subtype alone);
        /// this wrapper adds no logic of its own.
        /// </summary>
        public bool IsVideoEncodingSupported(global::System.Guid subtype, VideoEncoderSelectionMode selectionMode = VideoEncoderSelectionMode.PreferredGPU)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.IsVideoEncodingSupported(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo, subtype, selectionMode);
        }
        /// <summary>
        /// The list comes from the native object on each call. This wrapper neither caches nor
        /// filters it.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.Guid> GetSupportedVideoEncoderSubtypes()
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.GetSupportedVideoEncoderSubtypes(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo);
        }
        /// <summary>
        /// Each call asks the native object again. The entries are MediaFoundationVideoEncoderInfo
        /// wrappers, whose own properties also read from native code.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<MediaFoundationVideoEncoderInfo> GetVideoEncoders()
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.GetVideoEncoders(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo);
        }

        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Forwards interface queries to the native object. IInspectable is the exception and is
        /// reported as unhandled. IsOverridableInterface is false for every IID, so it excludes
        /// nothing else, and ppv stays zero on each unhandled path.
        /// </summary>
        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means success, with ppv set to the requested
            // native interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native Windows Runtime codec-info object and forwards three queries to it. One is a
 * yes/no check for a subtype GUID and selection mode, one returns a list of subtype GUIDs, and one
 * returns a list of MediaFoundationVideoEncoderInfo wrappers. The public constructor activates a
 * new native instance through a static factory reference, which is fetched again when its context
 * no longer matches. FromAbi and the internal constructor instead wrap an object that already
 * exists. Equality, hashing and interface queries all follow the native pointer in _inner.
 */
using System;
using System.Runtime.InteropServices;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType($"Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfo))]
    public sealed partial class MediaFoundationCodecInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo => _inner;
        /// <summary>
        /// The cached factory is reused only while IsInCurrentContext holds. From any other context
        /// it is fetched again by class name, and the field is overwritten with the new reference.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationCodecInfo => ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationCodecInfo is var o && o is not null && o.IsInCurrentContext ? o : ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationCodecInfo = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo");
        public MediaFoundationCodecInfo()
        {
            // Activates a native instance and narrows it to the codec-info interface, which all
            // three methods below call through.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_MediaFoundationCodecInfo, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.IID);
            // Registers this wrapper against its native pointer, so that marshaling the same
            // pointer back to managed code can resolve to this object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

/// <summary>
/// Returns null for a zero pointer. Otherwise MarshalInspectable supplies the wrapper, which is
/// then cast to this class.
/// </summary>
public static global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo FromAbi(nint thisPtr) => thisPtr == default ? null : (global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo)global::WinRT.MarshalInspectable<Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.FromAbi(thisPtr);

        internal MediaFoundationCodecInfo(global::WinRT.IObjectReference objRef)
        {
            // Used when the native object already exists. No activation happens here; the given
            // reference is only queried for the codec-info interface.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.IID);
        }

        /// <summary>
        /// Identity is the native pointer, with null counting as zero. So two nulls compare equal,
        /// and so do two wrappers of one native object.
        /// </summary>
        public static bool operator ==(MediaFoundationCodecInfo x, MediaFoundationCodecInfo y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        public static bool operator !=(MediaFoundationCodecInfo x, MediaFoundationCodecInfo y) => !(x == y);
        public bool Equals(MediaFoundationCodecInfo other) => this == other;
        public override bool Equals(object obj) => obj is MediaFoundationCodecInfo o && this == o;
        /// <summary>
        /// Consistent with == because both derive from ThisPtr.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Atomic publish: only the first dictionary stored into the null field survives a
            // race, and every caller returns that one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        // Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfo
        public global::System.Boolean IsVideoEncodingSupported(global::System.Guid subtype, global::Obvoto.MFComponents.MediaCapture.VideoEncoderSelectionMode selectionMode) => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.IsVideoEncodingSupported(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo, subtype, selectionMode);
        /// <summary>
        /// Returns whatever list the native call yields. Nothing is cached, so each call reaches
        /// native code again.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.Guid> GetSupportedVideoEncoderSubtypes() => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.GetSupportedVideoEncoderSubtypes(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo);
        /// <summary>
        /// Each element comes back typed as a MediaFoundationVideoEncoderInfo wrapper, whose
        /// getters in turn read native state on every access.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo> GetVideoEncoders() => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfoMethods.GetVideoEncoders(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaFoundationCodecInfo);
        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IsOverridableInterface always returns false, so only IInspectable is declined here
            // and left to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // Every other interface is requested from the native object. A non-negative HRESULT
            // from TryAs means ppv holds the pointer.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

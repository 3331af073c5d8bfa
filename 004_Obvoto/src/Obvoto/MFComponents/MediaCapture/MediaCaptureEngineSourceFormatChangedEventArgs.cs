/*
 * Wraps a native Windows Runtime object that reports a source format change in a media capture
 * engine, exposing the native format, the output format and the stream type as read-only
 * properties. An instance is built from an existing native reference, either through FromAbi or
 * through the internal constructor, which narrows that reference to the event-args interface kept
 * in _inner. Each property read and each interface query goes through _inner. Equality and hashing
 * compare native interface pointers, not managed references.
 */
using ABI.Obvoto.MFComponents.MediaCapture;
using System;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using WinRT;
using Windows.Media.MediaProperties;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.ProjectedRuntimeClass(typeof(IMediaCaptureEngineSourceFormatChangedEventArgs))]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgsRcwFactory]
    public sealed partial class MediaCaptureEngineSourceFormatChangedEventArgs :
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Native pointer used as identity. It comes from _inner when that is set, otherwise from
        /// the NativeObject reference. The equality operators and GetHashCode all rest on this
        /// value.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineSourceFormatChangedEventArgs => _inner;

        /// <summary>
        /// Turns a raw native pointer into a managed wrapper. A zero pointer yields null rather
        /// than a wrapper, and any other pointer is handed to MarshalInspectable to get its
        /// wrapper.
        /// </summary>
        public static MediaCaptureEngineSourceFormatChangedEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<MediaCaptureEngineSourceFormatChangedEventArgs>.FromAbi(thisPtr);
        }

        internal MediaCaptureEngineSourceFormatChangedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Querying for the event-args interface here means _inner always holds that interface,
            // so the getters below can pass it straight to the native methods.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineSourceFormatChangedEventArgsMethods.IID);
        }

        /// <summary>
        /// Equality is by native pointer, and a null wrapper counts as a zero pointer. Two nulls
        /// are equal, a null never equals a live wrapper, and two separate wrappers over one native
        /// interface are equal. GetHashCode hashes the same pointer, so equal wrappers also hash
        /// alike.
        /// </summary>
        public static bool operator ==(MediaCaptureEngineSourceFormatChangedEventArgs x, MediaCaptureEngineSourceFormatChangedEventArgs y) { return (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero); }
        public static bool operator !=(MediaCaptureEngineSourceFormatChangedEventArgs x, MediaCaptureEngineSourceFormatChangedEventArgs y) { return !(x == y); }
        public bool Equals(MediaCaptureEngineSourceFormatChangedEventArgs other) { return this == other; }
        public override bool Equals(object obj) { return obj is MediaCaptureEngineSourceFormatChangedEventArgs o && this == o; }
        public override int GetHashCode() { return ThisPtr.GetHashCode(); }
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange installs the new dictionary only if the field is still null. When
            // threads race, one dictionary wins and the rest are dropped. Returning the field
            // instead of the local hands every caller the winning dictionary.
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
        /// These getters call the native object through _inner on every read. Nothing is cached in
        /// this wrapper.
        /// </summary>
        public global::Windows.Media.MediaProperties.IMediaEncodingProperties NativeFormat => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineSourceFormatChangedEventArgsMethods.get_NativeFormat(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineSourceFormatChangedEventArgs);
        public global::Windows.Media.MediaProperties.IMediaEncodingProperties OutputFormat => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineSourceFormatChangedEventArgsMethods.get_OutputFormat(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineSourceFormatChangedEventArgs);
        public global::Windows.Media.Capture.MediaStreamType StreamType => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineSourceFormatChangedEventArgsMethods.get_StreamType(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineSourceFormatChangedEventArgs);

        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Forwards interface queries to the native object. IInspectable is reported as unhandled
        /// so the runtime's default handling applies. IsOverridableInterface returns false for
        /// every IID, so it holds back nothing else.
        /// </summary>
        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and any non-negative value counts as success. In that case
            // ppv holds the native pointer for the requested interface. On every unhandled path
            // ppv stays zero from the first line.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

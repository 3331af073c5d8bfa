/*
 * Wraps a native Windows Runtime event-args object so .NET code can read a display's identifier
 * and whether HDR is enabled on it. An instance is never activated here; it is built only around
 * an existing native object, either through FromAbi from a raw pointer or through the internal
 * constructor from an object reference. Both property getters call into the native object through
 * the interface reference held in _inner. Equality and hashing follow the native interface
 * pointer, not the managed wrapper. Interface queries other than IInspectable are passed on to the
 * native object.
 */
using System;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgs))]
    public sealed class MediaCaptureEngineDisplayHdrStateChangedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Holds the native object already narrowed to the event-args interface; the constructor
        /// sets it, and the property getters, ThisPtr and NativeObject all read it.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Created on first use by MakeQueryInterfaceCache, so instances whose interfaces are never
        /// queried do not allocate it.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineDisplayHdrStateChangedEventArgs => _inner;
        public static MediaCaptureEngineDisplayHdrStateChangedEventArgs FromAbi(nint thisPtr)
        {
            // A zero pointer yields a null wrapper instead of an attempt to unwrap a missing
            // native object.
            if (thisPtr == default)
            {
                return default;
            }
            return (MediaCaptureEngineDisplayHdrStateChangedEventArgs)global::WinRT.MarshalInspectable<MediaCaptureEngineDisplayHdrStateChangedEventArgs>.FromAbi(thisPtr);
        }
        internal MediaCaptureEngineDisplayHdrStateChangedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Asking objRef for this interface IID up front means that later property calls can
            // invoke the interface's methods directly on _inner.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgsMethods.IID);
        }

        /// <summary>
        /// Two wrappers are equal when they hold the same native interface pointer, even if they
        /// are different managed instances; null maps to zero, so two nulls compare equal and null
        /// never equals a live object.
        /// </summary>
        public static bool operator ==(MediaCaptureEngineDisplayHdrStateChangedEventArgs x, MediaCaptureEngineDisplayHdrStateChangedEventArgs y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(MediaCaptureEngineDisplayHdrStateChangedEventArgs x, MediaCaptureEngineDisplayHdrStateChangedEventArgs y) => !(x == y);
        public bool Equals(MediaCaptureEngineDisplayHdrStateChangedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is MediaCaptureEngineDisplayHdrStateChangedEventArgs other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers land in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The new dictionary is installed only if the field is still null, so when threads
            // race every caller returns the one dictionary that won.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public string DisplayIdentifier
        {
            get
            {
                // Each read crosses into native code; the value is not cached on the wrapper.
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgsMethods.get_DisplayIdentifier(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineDisplayHdrStateChangedEventArgs);
            }
        }
        public bool IsHdrEnabled
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgsMethods.get_IsHdrEnabled(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineDisplayHdrStateChangedEventArgs);
            }
        }
        /// <summary>
        /// Returns false for every IID, so only the IInspectable check below decides whether a
        /// query is left unhandled.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left to the default interop path, which answers it for the wrapper
            // itself.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT; any non-negative value means success, and ppv then holds
            // the native interface pointer the caller receives.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native Windows Runtime event-args object that carries a numeric failure code and a
 * message. Unlike a wrapper that can only unwrap, it can also be created from .NET: the public
 * constructor obtains the runtime class's activation factory, asks it to create the native object
 * from the code and message, and keeps a reference to the result in _inner. Existing native
 * objects enter through FromAbi or the internal constructor. The getters for Code and Message call
 * into the native object each time, and equality follows the native interface pointer.
 */
using System;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgs))]
    public sealed partial class MediaCaptureEngineFailedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Caches the activation factory across all instances; the property below reuses it only
        /// while it belongs to the current context.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgsFactory;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgs => _inner;
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgsFactory
        {
            get
            {
                var objRef = ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgsFactory;
                // A factory obtained in another context is not reused; the code fetches a new one
                // and overwrites the cache.
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                // Looks up the factory by runtime class name and the factory interface IID, then
                // stores it for later constructions in this context.
                return ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgsFactory = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs", global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgsFactoryMethods.IID);
            }
        }
        public MediaCaptureEngineFailedEventArgs(uint code, string message)
        {
            // CreateInstance returns a raw pointer to the new native object, passing code and
            // message through unchanged.
            nint ptr = _IMediaCaptureEngineFailedEventArgsFactoryMethods.CreateInstance(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgsFactory, code, message);
            try
            {
                // Wraps the raw pointer in an object reference for the event-args interface;
                // everything else on this instance works through this reference.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgsMethods.IID, false);
            }
            finally
            {
                // Runs even if wrapping throws, so the reference carried by the raw pointer is
                // always released once the wrapping step has finished.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Must come after _inner is set, because ThisPtr reads _inner; it registers this
            // wrapper against the native pointer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static MediaCaptureEngineFailedEventArgs FromAbi(nint thisPtr)
        {
            // A zero pointer yields null rather than a wrapper around nothing.
            if (thisPtr == default)
            {
                return default;
            }
            return (MediaCaptureEngineFailedEventArgs)global::WinRT.MarshalInspectable<MediaCaptureEngineFailedEventArgs>.FromAbi(thisPtr);
        }
        internal MediaCaptureEngineFailedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Narrows objRef to the event-args interface so that Code and Message can call its
            // methods directly.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgsMethods.IID);
        }

        /// <summary>
        /// Compares native interface pointers: two different wrappers around the same native object
        /// are equal, two nulls are equal, and null never equals a live object.
        /// </summary>
        public static bool operator ==(MediaCaptureEngineFailedEventArgs x, MediaCaptureEngineFailedEventArgs y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(MediaCaptureEngineFailedEventArgs x, MediaCaptureEngineFailedEventArgs y) => !(x == y);
        public bool Equals(MediaCaptureEngineFailedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is MediaCaptureEngineFailedEventArgs other && this == other;
        /// <summary>
        /// Uses the same pointer as ==, keeping hash codes consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Installs the dictionary only while the field is null, so concurrent first callers
            // all return one shared instance.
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
        public uint Code
        {
            get
            {
                // Reads the code from the native object on every access; no copy is kept on the
                // wrapper.
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgsMethods.get_Code(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgs);
            }
        }
        public string Message
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgsMethods.get_Message(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineFailedEventArgs);
            }
        }
        /// <summary>
        /// Returns false for every IID, so the IInspectable test below is the only early exit.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // Queries for IInspectable are left unhandled so the default interop path answers
            // them.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any other IID is forwarded to the native object; a non-negative HRESULT from TryAs
            // means ppv now holds the interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

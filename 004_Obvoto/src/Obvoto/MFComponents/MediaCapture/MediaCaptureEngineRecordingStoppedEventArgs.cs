/*
 * Wraps a native Windows Runtime object that carries the outcome of a stopped recording: a stop
 * reason and an integer error code, both read-only and both read from the native object. New
 * instances can only be made through a cached factory interface. One constructor passes the reason
 * alone, and the other passes the reason with an error code. An existing native reference can also
 * be adopted through the internal constructor or FromAbi. Equality follows the native pointer, and
 * interface queries from native code go to the wrapped object, except IInspectable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using ABI.Obvoto.MFComponents.MediaCapture;
using ABI.System;
#pragma warning disable 0169 // warning CS0169: The field '...' is never used
#pragma warning disable 0414 // warning CS0414: The field '...' is assigned but its value is never used
#pragma warning disable 0649 // warning CS0649: Field '...' is never assigned to, and will always have its default value
#pragma warning disable 1591 // warning CS1591: Missing XML comment for publicly visible type or member '...'

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgs))]
    public sealed partial class MediaCaptureEngineRecordingStoppedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, IDynamicInterfaceCastable, IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Pointer behind _inner. Equality, hashing and registration with the wrapper tables use
        /// it.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgs => _inner;
         /// <summary>
         /// Factory interface reference, cached statically and fetched again when it is absent or
         /// was obtained in a different COM context. It is the only activation path in this class,
         /// since there is no parameterless constructor.
         /// </summary>
         static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgsFactory => ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgsFactory is { } objRef && objRef.IsInCurrentContext ? objRef : ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgsFactory = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs", global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgsFactoryMethods.IID);
        /// <summary>
        /// Builds a native object from a stop reason alone. Both public constructors follow the
        /// same create, wrap, release, register and Init sequence.
        /// </summary>
        public unsafe MediaCaptureEngineRecordingStoppedEventArgs(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason reason)
        {
            // CreateInstance hands back an owned raw pointer, which the finally block below
            // releases.
            IntPtr ptr = _IMediaCaptureEngineRecordingStoppedEventArgsFactoryMethods.CreateInstance(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgsFactory, (reason));
            try
            {
                // _inner takes its own reference to the event-args interface, so it outlives the
                // raw pointer.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgsMethods.IID, false);
            }
            finally
            {
                // Releases the factory's pointer even if wrapping fails, so no reference is left
                // behind.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Must follow the assignment to _inner, because ThisPtr reads it.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Same as the reason-only constructor, but passes errorCode to the second factory method,
        /// CreateInstance2.
        /// </summary>
        public unsafe MediaCaptureEngineRecordingStoppedEventArgs(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason reason, int errorCode)
        {
            // The reason and error code go straight to native code. No managed copy is kept, and
            // the properties below read them back from the native object.
            IntPtr ptr = _IMediaCaptureEngineRecordingStoppedEventArgsFactoryMethods.CreateInstance2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgsFactory, (reason), (errorCode));
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgsMethods.IID, false);
            }
            finally
            {
                // Same unconditional release of the raw factory pointer as in the first
                // constructor.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Creates a <see cref="MediaCaptureEngineRecordingStoppedEventArgs"/> from the provided ABI pointer.
        /// </summary>
        /// <param name="thisPtr">The pointer to the WinRT object, usually retrieved via <see cref="WinRT.Projections.GetAbi(IWinRTObject)"/>.</param>
        /// <remarks>
        /// This method queries for the native runtime class and increments the reference count.
        /// The resulting instance DOES NOT own the reference.
        /// </remarks>
        /// <returns>An instance wrapping the supplied ABI pointer.</returns>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs? FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps a reference that already exists, asking it for the event-args interface. It does
        /// not register the pointer or call ComWrappersHelper.Init.
        /// </summary>
        internal MediaCaptureEngineRecordingStoppedEventArgs(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgsMethods.IID);
        }
        /// <summary>
        /// Two wrappers are equal when they point at the same native object. A null wrapper counts
        /// as IntPtr.Zero, so it equals only another null.
        /// </summary>
        public static bool operator ==(MediaCaptureEngineRecordingStoppedEventArgs x, MediaCaptureEngineRecordingStoppedEventArgs y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(MediaCaptureEngineRecordingStoppedEventArgs x, MediaCaptureEngineRecordingStoppedEventArgs y) => !(x == y);
        public bool Equals(MediaCaptureEngineRecordingStoppedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is MediaCaptureEngineRecordingStoppedEventArgs other && this == other;
        /// <summary>
        /// Matches == by hashing the same pointer.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first successful CompareExchange stores a dictionary. Racing callers
            // discard theirs and share the stored one.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        // IMediaCaptureEngineRecordingStoppedEventArgs
        public int ErrorCode => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgsMethods.get_ErrorCode(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgs);
        /// <summary>
        /// Has no setter, like ErrorCode above. Each access calls into native code, so the value
        /// reflects the native object, not a cached copy.
        /// </summary>
        public global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason Reason => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgsMethods.get_Reason(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgs);
        /// <summary>
        /// Returns false for any IID, leaving IInspectable as the only request that GetInterface
        /// refuses up front.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        /// <summary>
        /// The <see cref="ICustomQueryInterface"/> implementation for the current runtime class.
        /// </summary>
        /// <param name="iid">The IID of the interface to retrieve.</param>
        /// <param name="ppv">The resulting interface pointer.</param>
        /// <returns><inheritdoc cref="ICustomQueryInterface.GetInterface" path="/returns"/></returns>
        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // Starts at null so every NotHandled return leaves no pointer behind.
            ppv = IntPtr.Zero;
            // If any any overridable interface has been implemented, we can't
            // do anything due to requiring the CCW and this method not being
            // virtual.
            if (IsOverridableInterface(iid) ||
                // We don't want to hand back the wrapped _inner IInspectable, as that
                // pointer is only for composition and can cause WinRT API to trigger
                // undesired composition.
                global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // Requests other than IInspectable are forwarded to the native object.
            var unwrapped = ((global::WinRT.IWinRTObject)this).NativeObject;
            int hr = unwrapped.TryAs(iid, out ppv);
            // A result of zero or more means the native object supplied the interface, so the
            // request is Handled. A negative HRESULT returns NotHandled with ppv still null.
            return hr >= 0 ? CustomQueryInterfaceResult.Handled : CustomQueryInterfaceResult.NotHandled;
        }
    }
}

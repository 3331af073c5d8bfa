/*
 * Wraps a native Windows Runtime object that carries two flags and a list of unsigned process ids.
 * Each value is read from native code on every access, through the interface reference stored in
 * _inner. A wrapper comes either from FromAbi, which maps a raw pointer to its managed object, or
 * from the internal constructor, which narrows a given reference to the interface all three
 * getters use. Equality and hashing go by native pointer, and GetInterface passes COM interface
 * queries on to the native object.
 */
using System;
using System.Runtime.InteropServices;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType($"Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgs))]
    public sealed partial class MediaCaptureEngineUsageActivityChangedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// This is the native pointer that identifies the wrapped object, and both equality and
        /// hashing read it. NativeObject here also returns _inner, so both branches yield the same
        /// pointer.
        /// </summary>
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineUsageActivityChangedEventArgs => _inner;
/// <summary>
/// A zero pointer maps to null. Any other pointer is handed to MarshalInspectable, which returns a
/// wrapper for it, and the result is cast to this class.
/// </summary>
public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs FromAbi(nint thisPtr) => thisPtr == default ? null : (global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs)global::WinRT.MarshalInspectable<Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.FromAbi(thisPtr);

        internal MediaCaptureEngineUsageActivityChangedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // The reference is narrowed to the event-args interface once, here, so every property
            // call below reuses it instead of querying on each call.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgsMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, with null counting as zero. Two nulls are equal, and two
        /// distinct wrappers over the same native pointer are equal too.
        /// </summary>
        public static bool operator ==(MediaCaptureEngineUsageActivityChangedEventArgs x, MediaCaptureEngineUsageActivityChangedEventArgs y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        public static bool operator !=(MediaCaptureEngineUsageActivityChangedEventArgs x, MediaCaptureEngineUsageActivityChangedEventArgs y) => !(x == y);
        public bool Equals(MediaCaptureEngineUsageActivityChangedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is MediaCaptureEngineUsageActivityChangedEventArgs o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that compare equal always hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Stores the new dictionary only if the field is still null. When two threads race,
            // the loser's dictionary is dropped and both return the one that was stored.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// The dictionary is built on first read, so a wrapper never queried through IWinRTObject
        /// allocates none.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        // Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgs
        public global::System.Boolean IsInExclusiveUseByOtherApp => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgsMethods.get_IsInExclusiveUseByOtherApp(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineUsageActivityChangedEventArgs);
        public global::System.Boolean IsStreamingInOtherApp => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgsMethods.get_IsStreamingInOtherApp(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineUsageActivityChangedEventArgs);
        /// <summary>
        /// Nothing is cached: each read of this list or of the two flags above makes a fresh native
        /// call and returns what the native side gives at that moment.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.UInt32> ProcessIdsUsing => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgsMethods.get_ProcessIdsUsing(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineUsageActivityChangedEventArgs);
        /// <summary>
        /// Always returns false, so in GetInterface only the IInspectable check can decline a
        /// query.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is declined with NotHandled, which leaves the runtime to answer it by
            // its default query path instead of this wrapper.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and any non-negative value means success with ppv holding
            // the interface pointer. A failed query falls through to NotHandled.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

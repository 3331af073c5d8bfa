/*
 * Wraps a native Windows Runtime settings object for a media capture engine in a sealed managed
 * class whose properties forward to the native interface held in _inner. An instance either
 * activates a new native object through a cached activation factory or adopts an existing
 * reference through the internal constructor or FromAbi. Equality and hashing depend on the native
 * pointer, not on the managed object. Two lazily created concurrent dictionaries serve the interop
 * runtime. Interface queries arriving from native code are passed to the wrapped object, except
 * requests for IInspectable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using ABI.Obvoto.MFComponents.MediaCapture;
using ABI.System;
using System.Numerics;
#pragma warning disable 0169 // warning CS0169: The field '...' is never used
#pragma warning disable 0414 // warning CS0414: The field '...' is assigned but its value is never used
#pragma warning disable 0649 // warning CS0649: Field '...' is never assigned to, and will always have its default value
#pragma warning disable 1591 // warning CS1591: Missing XML comment for publicly visible type or member '...'

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettingsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettings))]
    public sealed partial class MediaCaptureEngineInitializationSettings : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, IDynamicInterfaceCastable, IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Raw native interface pointer behind this wrapper, read from _inner. Equality, hashing
        /// and registration all key on it, so two wrappers over the same native object act as one.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings => _inner;
         /// <summary>
         /// Activation factory for the runtime class, cached in a static field. It is fetched again
         /// through ActivationFactory.Get when the cached reference is missing or
         /// IsInCurrentContext reports it belongs to another COM context. The assignment expression
         /// stores the new reference and returns it in one step.
         /// </summary>
         static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineInitializationSettings => ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineInitializationSettings is { } objRef && objRef.IsInCurrentContext ? objRef : ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineInitializationSettings = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings");
        public unsafe MediaCaptureEngineInitializationSettings()
        {
            // Asks the factory for a new default instance typed to the settings interface IID and
            // keeps the reference in _inner. This step must come first because ThisPtr, on the
            // next line, reads _inner.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineInitializationSettings, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.IID);
            // Maps the native pointer to this managed object, so the same pointer marshalled back
            // later can resolve to this wrapper instead of a new one.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Creates a <see cref="MediaCaptureEngineInitializationSettings"/> from the provided ABI pointer.
        /// </summary>
        /// <param name="thisPtr">The pointer to the WinRT object, usually retrieved via <see cref="WinRT.Projections.GetAbi(IWinRTObject)"/>.</param>
        /// <remarks>
        /// This method queries for the native runtime class and increments the reference count.
        /// The resulting instance DOES NOT own the reference.
        /// </remarks>
        /// <returns>An instance wrapping the supplied ABI pointer.</returns>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings? FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.FromAbi(thisPtr);
        /// <summary>
        /// Adopts an existing native reference by asking it for the settings interface through As.
        /// Unlike the public constructor, it does not activate an instance, register the pointer or
        /// call ComWrappersHelper.Init.
        /// </summary>
        internal MediaCaptureEngineInitializationSettings(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.IID);
        }
        /// <summary>
        /// Compares native pointers and treats a null wrapper as IntPtr.Zero. Two nulls are equal,
        /// and a null never equals a live wrapper. Two distinct managed wrappers around one native
        /// object are equal.
        /// </summary>
        public static bool operator ==(MediaCaptureEngineInitializationSettings x, MediaCaptureEngineInitializationSettings y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(MediaCaptureEngineInitializationSettings x, MediaCaptureEngineInitializationSettings y) => !(x == y);
        public bool Equals(MediaCaptureEngineInitializationSettings other) => this == other;
        public override bool Equals(object obj) => obj is MediaCaptureEngineInitializationSettings other && this == other;
        /// <summary>
        /// Hashes the same native pointer that == compares, so wrappers that are equal get equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// The interop runtime reaches the native object through this member. It returns the same
        /// reference the properties use.
        /// </summary>
        WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Installs a new dictionary only if the field is still null. A thread that loses the
            // race drops its own dictionary and returns the winner's, so concurrent first callers
            // share one cache.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Created on first use. Later reads find the field set and skip MakeQueryInterfaceCache.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Uses the same race-tolerant first-use creation as the query-interface cache, for
            // per-type data the interop runtime keeps with this object.
            Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        // IMediaCaptureEngineInitializationSettings
        public string AudioDeviceId
        {
            // Every read and write crosses to the native object through the interface reference.
            // No value is cached on the managed side, so a change made natively shows up on the
            // next read.
            get => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.get_AudioDeviceId(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings);
            set => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.set_AudioDeviceId(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings, value);
        }
        public string CompositionId
        {
            get => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.get_CompositionId(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings);
            set => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.set_CompositionId(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings, value);
        }
        public global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags FeatureFlags
        {
            get => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.get_FeatureFlags(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings);
            set => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.set_FeatureFlags(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings, value);
        }
        public global::System.Numerics.Vector4 MultiviewBackgroundColor
        {
            get => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.get_MultiviewBackgroundColor(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings);
            set => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.set_MultiviewBackgroundColor(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings, value);
        }
        public global::Windows.Media.Capture.MediaCaptureSharingMode SharingMode
        {
            get => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.get_SharingMode(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings);
            set => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.set_SharingMode(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings, value);
        }
        public string VideoDeviceId
        {
            get => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.get_VideoDeviceId(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings);
            set => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.set_VideoDeviceId(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings, value);
        }
        /// <summary>
        /// Has no setter, so the list object can't be replaced through this wrapper. Each read asks
        /// the native object for the list again.
        /// </summary>
        public global::System.Collections.Generic.IList<string> VideoDeviceIds => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.get_VideoDeviceIds(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineInitializationSettings);
        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable check can turn a
        /// request away before it reaches the native object.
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
            // Cleared first so that every NotHandled path hands back a null pointer.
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
            // Any other IID is queried on the wrapped native object.
            var unwrapped = ((global::WinRT.IWinRTObject)this).NativeObject;
            int hr = unwrapped.TryAs(iid, out ppv);
            // Non-negative HRESULTs count as success. S_OK (0) or S_FALSE (1) give Handled, with
            // ppv filled in by TryAs. A failure such as E_NOINTERFACE, which is negative, gives
            // NotHandled, so the runtime falls back to its default query handling.
            return hr >= 0 ? CustomQueryInterfaceResult.Handled : CustomQueryInterfaceResult.NotHandled;
        }
    }
}

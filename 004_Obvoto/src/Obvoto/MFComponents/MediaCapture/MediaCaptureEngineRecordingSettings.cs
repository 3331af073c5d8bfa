/*
 * Wraps a native Windows Runtime recording-settings object in a managed class whose single
 * property, SeparateAudioTrack, reads and writes the native value. A new native object comes from
 * one of two cached factory references. The parameterless constructor uses plain activation, and
 * the bool constructor uses a factory interface that takes the initial flag. An existing reference
 * can also be adopted through the internal constructor or FromAbi. Identity follows the native
 * pointer, and interface queries from native code are passed on to the wrapped object.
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
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettingsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettings))]
    public sealed partial class MediaCaptureEngineRecordingSettings : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, IDynamicInterfaceCastable, IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Native pointer taken from _inner. Registration, equality and GetHashCode all depend on
        /// it.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettings => _inner;
         /// <summary>
         /// Plain activation factory, kept in a static field and fetched again when it is missing
         /// or belongs to another COM context.
         /// </summary>
         static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingSettings => ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingSettings is { } objRef && objRef.IsInCurrentContext ? objRef : ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingSettings = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings");
        public unsafe MediaCaptureEngineRecordingSettings()
        {
            // Creates a default native instance and stores its settings-interface reference. This
            // must run before the next line, because ThisPtr reads _inner.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingSettings, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsMethods.IID);
            // Links this wrapper to the native pointer, so marshalling the same pointer back can
            // find this object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Separate cached reference to the factory interface that creates instances with
        /// arguments. It is requested with that interface's IID and refreshed under the same
        /// context rule as the plain factory.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettingsFactory => ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettingsFactory is { } objRef && objRef.IsInCurrentContext ? objRef : ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettingsFactory = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings", global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsFactoryMethods.IID);
        public unsafe MediaCaptureEngineRecordingSettings(bool separateAudioTrack)
        {
            // The factory call returns a raw pointer that this constructor owns. The try/finally
            // that follows makes sure that pointer is released.
            IntPtr ptr = _IMediaCaptureEngineRecordingSettingsFactoryMethods.CreateInstance(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettingsFactory, (separateAudioTrack));
            try
            {
                // Wraps the pointer as the settings interface. _inner holds its own reference,
                // which stays valid after the raw pointer is released.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsMethods.IID, false);
            }
            finally
            {
                // Runs whether or not wrapping throws, so the reference returned by CreateInstance
                // does not leak on failure.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Registration and setup happen only after _inner is assigned, which is the same order
            // the parameterless constructor uses.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Creates a <see cref="MediaCaptureEngineRecordingSettings"/> from the provided ABI pointer.
        /// </summary>
        /// <param name="thisPtr">The pointer to the WinRT object, usually retrieved via <see cref="WinRT.Projections.GetAbi(IWinRTObject)"/>.</param>
        /// <remarks>
        /// This method queries for the native runtime class and increments the reference count.
        /// The resulting instance DOES NOT own the reference.
        /// </remarks>
        /// <returns>An instance wrapping the supplied ABI pointer.</returns>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings? FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.FromAbi(thisPtr);
        /// <summary>
        /// Adopts an existing reference through As for the settings interface. It skips activation,
        /// registration and ComWrappersHelper.Init.
        /// </summary>
        internal MediaCaptureEngineRecordingSettings(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsMethods.IID);
        }
        /// <summary>
        /// Native pointer equality, with null mapped to IntPtr.Zero. For example, two wrappers
        /// built by FromAbi over the same pointer compare equal, and null == null is true.
        /// </summary>
        public static bool operator ==(MediaCaptureEngineRecordingSettings x, MediaCaptureEngineRecordingSettings y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(MediaCaptureEngineRecordingSettings x, MediaCaptureEngineRecordingSettings y) => !(x == y);
        public bool Equals(MediaCaptureEngineRecordingSettings other) => this == other;
        public override bool Equals(object obj) => obj is MediaCaptureEngineRecordingSettings other && this == other;
        /// <summary>
        /// Consistent with ==, because both use ThisPtr.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange sets the field only while it is null. Every caller then returns
            // whichever dictionary won.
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
        // IMediaCaptureEngineRecordingSettings
        public bool SeparateAudioTrack
        {
            // Forwards to the native getter and setter on each access. The value given to the bool
            // constructor is therefore read back from native state, not from a managed copy.
            get => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsMethods.get_SeparateAudioTrack(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettings);
            set => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsMethods.set_SeparateAudioTrack(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettings, value);
        }
        /// <summary>
        /// Always false, so no IID is held back from the native object on these grounds.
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
            // Zeroed so a rejected request returns a null pointer.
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
            var unwrapped = ((global::WinRT.IWinRTObject)this).NativeObject;
            // TryAs reports failure as a negative HRESULT instead of throwing.
            int hr = unwrapped.TryAs(iid, out ppv);
            // Any non-negative HRESULT, including S_FALSE, counts as Handled. A negative result
            // leaves the query to the default COM handling.
            return hr >= 0 ? CustomQueryInterfaceResult.Handled : CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native Windows Runtime object, created through the class's activation factory, and
 * exposes it as a Windows.Media.Effects IBasicAudioEffect and an IMediaExtension. The
 * default-interface reference in _inner is set at construction. The effect and extension
 * interfaces are each queried once from it on first use and cached in their own fields. Every
 * effect method and property forwards to the native IBasicAudioEffect, and SetProperties forwards
 * to IMediaExtension. Equality, hashing and QueryInterface are keyed on the native pointer.
 */
using Obvoto.MFComponents.MediaCapture;
using ABI.Obvoto.MFComponents.MediaCapture;
using ABI.Windows.Media;
using ABI.Windows.Media.Effects;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using WinRT;
using WinRT.Interop;
namespace Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// These attributes map this managed class to its Windows Runtime class, its ABI helper type
    /// and the factory that creates wrappers for incoming native pointers.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.TimeFixAudioEffect))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.TimeFixAudioEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.ITimeFixAudioEffect))]
    public sealed class TimeFixAudioEffect : global::Windows.Media.Effects.IBasicAudioEffect, global::Windows.Media.IMediaExtension, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Default-interface reference, assigned once by either constructor; NativeObject returns
        /// it and every lazily queried interface is derived from it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Cached IBasicAudioEffect reference; null until the first effect call and then shared by
        /// all effect members.
        /// </summary>
        private global::WinRT.IObjectReference ___objRef_global__Windows_Media_Effects_IBasicAudioEffect;
        private global::WinRT.IObjectReference ___objRef_global__Windows_Media_IMediaExtension;
        /// <summary>
        /// Static activation factory shared across instances; the getter re-fetches it when the
        /// cached one belongs to another COM context.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixAudioEffect;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_ITimeFixAudioEffect => _inner;
        /// <summary>
        /// Native pointer behind _inner, used to register the wrapper, to compare wrappers and to
        /// compute the hash.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Queries IBasicAudioEffect and keeps the first result stored, so concurrent first calls
        /// end up sharing one reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Media_Effects_IBasicAudioEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_Effects_IBasicAudioEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Media.Effects.IBasicAudioEffectMethods.IID), null);
            return ___objRef_global__Windows_Media_Effects_IBasicAudioEffect;
        }
        /// <summary>
        /// After the first call this is a plain field read; no further QueryInterface happens.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Media_Effects_IBasicAudioEffect => ___objRef_global__Windows_Media_Effects_IBasicAudioEffect ?? Make___objRef_global__Windows_Media_Effects_IBasicAudioEffect();
        /// <summary>
        /// Same lazy, first-writer-wins pattern for IMediaExtension, used only by SetProperties.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Media_IMediaExtension()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_IMediaExtension, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Media.IMediaExtensionMethods.IID), null);
            return ___objRef_global__Windows_Media_IMediaExtension;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Media_IMediaExtension => ___objRef_global__Windows_Media_IMediaExtension ?? Make___objRef_global__Windows_Media_IMediaExtension();
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixAudioEffect
        {
            get
            {
                // Reuses the cached factory only while it is valid in the current context;
                // otherwise a new one is obtained and stored.
                if (!(___objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixAudioEffect is global::WinRT.IObjectReference _obj) || !_obj.IsInCurrentContext)
                {
                    return ___objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixAudioEffect = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.TimeFixAudioEffect");
                }
                return _obj;
            }
        }
        /// <summary>
        /// Activates a fresh native effect.
        /// </summary>
        public TimeFixAudioEffect()
        {
            // The instance is requested as the class's default interface, so _inner must be
            // assigned before ThisPtr can be read below.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixAudioEffect, ABI.Obvoto.MFComponents.MediaCapture.ITimeFixAudioEffectMethods.IID);
            // Registers this wrapper for the native pointer so later marshalling of that pointer
            // can resolve to this object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer gives null; any other pointer is turned into a wrapper by
        /// MarshalInspectable.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.TimeFixAudioEffect FromAbi(nint thisPtr) => thisPtr == default ? null : (global::Obvoto.MFComponents.MediaCapture.TimeFixAudioEffect)global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.TimeFixAudioEffect>.FromAbi(thisPtr);
        /// <summary>
        /// Builds a wrapper around an existing native object without activating one, narrowing the
        /// reference to the default interface.
        /// </summary>
        internal TimeFixAudioEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Obvoto.MFComponents.MediaCapture.ITimeFixAudioEffectMethods.IID);
        }
        /// <summary>
        /// Compares native pointers, with null as 0: two wrappers of the same pointer are equal
        /// even as separate managed objects, and null equals only null.
        /// </summary>
        public static bool operator ==(TimeFixAudioEffect x, TimeFixAudioEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(TimeFixAudioEffect x, TimeFixAudioEffect y) => !(x == y);
        public bool Equals(TimeFixAudioEffect other) => this == other;
        public override bool Equals(object obj) => obj is TimeFixAudioEffect o && this == o;
        /// <summary>
        /// Uses the same pointer as equality, so equal wrappers produce equal hashes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Creates the query-interface cache on first request; if two threads race, only one
        /// dictionary is kept.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Same lazy creation for the additional type data that the WinRT runtime stores per
        /// wrapper.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Passes the audio format to the native effect.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void SetEncodingProperties(global::Windows.Media.MediaProperties.AudioEncodingProperties encodingProperties)
        {
            ABI.Windows.Media.Effects.IBasicAudioEffectMethods.SetEncodingProperties(_objRef_global__Windows_Media_Effects_IBasicAudioEffect, encodingProperties);
        }
        /// <summary>
        /// Each frame context goes directly to the native implementation; no managed processing or
        /// buffering happens here.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void ProcessFrame(global::Windows.Media.Effects.ProcessAudioFrameContext context)
        {
            ABI.Windows.Media.Effects.IBasicAudioEffectMethods.ProcessFrame(_objRef_global__Windows_Media_Effects_IBasicAudioEffect, context);
        }
        /// <summary>
        /// Forwards the close reason to the native effect.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void Close(global::Windows.Media.Effects.MediaEffectClosedReason reason)
        {
            ABI.Windows.Media.Effects.IBasicAudioEffectMethods.Close(_objRef_global__Windows_Media_Effects_IBasicAudioEffect, reason);
        }
        /// <summary>
        /// Forwards the discard request to the native effect.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void DiscardQueuedFrames()
        {
            ABI.Windows.Media.Effects.IBasicAudioEffectMethods.DiscardQueuedFrames(_objRef_global__Windows_Media_Effects_IBasicAudioEffect);
        }
        /// <summary>
        /// Configuration goes through IMediaExtension, a separate cached reference from the effect
        /// interface.
        /// </summary>
        public void SetProperties(global::Windows.Foundation.Collections.IPropertySet configuration)
        {
            ABI.Windows.Media.IMediaExtensionMethods.SetProperties(_objRef_global__Windows_Media_IMediaExtension, configuration);
        }
        /// <summary>
        /// The list is read from the native effect on each access and not cached here.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public global::System.Collections.Generic.IReadOnlyList<global::Windows.Media.MediaProperties.AudioEncodingProperties> SupportedEncodingProperties
        {
            get
            {
                return ABI.Windows.Media.Effects.IBasicAudioEffectMethods.get_SupportedEncodingProperties(_objRef_global__Windows_Media_Effects_IBasicAudioEffect);
            }
        }
        /// <summary>
        /// Read from the native effect on every access.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public bool UseInputFrameForOutput
        {
            get
            {
                return ABI.Windows.Media.Effects.IBasicAudioEffectMethods.get_UseInputFrameForOutput(_objRef_global__Windows_Media_Effects_IBasicAudioEffect);
            }
        }
        /// <summary>
        /// Always false, so no IID is excluded from forwarding by this check.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Answers QueryInterface calls that native code makes on the managed wrapper.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left NotHandled, so the runtime's default handling answers it.
            if (IsOverridableInterface(iid) || (global::WinRT.Interop.IID.IID_IInspectable == iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any other IID is asked of the native object; an HRESULT of zero or above is success
            // and fills ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native Windows Runtime object, created through its activation factory, and exposes it as
 * a Windows.Media.Effects IBasicVideoEffect and an IMediaExtension. _inner holds the
 * default-interface reference from construction. The video-effect and extension interfaces are
 * each queried from that reference on first use and then cached. Every effect method and
 * capability property forwards to the native IBasicVideoEffect and returns its answer unchanged.
 * Equality, hashing and QueryInterface all key on the native pointer, so separate wrappers of one
 * native object count as equal.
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
    /// These attributes link the managed class to its Windows Runtime class, its ABI helper type
    /// and the factory that wraps native pointers of this class.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.TimeFixVideoEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.ITimeFixVideoEffect))]
    public sealed class TimeFixVideoEffect : global::Windows.Media.Effects.IBasicVideoEffect, global::Windows.Media.IMediaExtension, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Default-interface reference assigned once by a constructor; all other interface
        /// references are queried from it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Cached IBasicVideoEffect reference; null until a video-effect member is first used.
        /// </summary>
        private global::WinRT.IObjectReference ___objRef_global__Windows_Media_Effects_IBasicVideoEffect;
        private global::WinRT.IObjectReference ___objRef_global__Windows_Media_IMediaExtension;
        /// <summary>
        /// Activation factory shared by all instances and refreshed when used from a different COM
        /// context.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixVideoEffect;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_ITimeFixVideoEffect => _inner;
        /// <summary>
        /// Native pointer used for registration, equality and hashing; with _inner set it is read
        /// from _inner directly.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Queries IBasicVideoEffect and stores the result only while the field is still null;
        /// every caller returns the stored reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Media_Effects_IBasicVideoEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_Effects_IBasicVideoEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Media.Effects.IBasicVideoEffectMethods.IID), null);
            return ___objRef_global__Windows_Media_Effects_IBasicVideoEffect;
        }
        /// <summary>
        /// Later calls read the cached field without another QueryInterface.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Media_Effects_IBasicVideoEffect => ___objRef_global__Windows_Media_Effects_IBasicVideoEffect ?? Make___objRef_global__Windows_Media_Effects_IBasicVideoEffect();
        /// <summary>
        /// Lazily queries IMediaExtension with the same compare-exchange pattern; only
        /// SetProperties uses it.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Media_IMediaExtension()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_IMediaExtension, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Media.IMediaExtensionMethods.IID), null);
            return ___objRef_global__Windows_Media_IMediaExtension;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Media_IMediaExtension => ___objRef_global__Windows_Media_IMediaExtension ?? Make___objRef_global__Windows_Media_IMediaExtension();
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixVideoEffect
        {
            get
            {
                // The cached factory is kept only if IsInCurrentContext is true; otherwise a new
                // factory for this context replaces it.
                if (!(___objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixVideoEffect is global::WinRT.IObjectReference _obj) || !_obj.IsInCurrentContext)
                {
                    return ___objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixVideoEffect = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect");
                }
                return _obj;
            }
        }
        /// <summary>
        /// Creates a new native effect through the activation factory.
        /// </summary>
        public TimeFixVideoEffect()
        {
            // Activation returns the default interface; ThisPtr depends on _inner, so this
            // assignment has to come before the registration below.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_TimeFixVideoEffect, ABI.Obvoto.MFComponents.MediaCapture.ITimeFixVideoEffectMethods.IID);
            // Maps the native pointer to this wrapper so marshalling that pointer later can find
            // this object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer returns null; any other pointer goes to MarshalInspectable.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect FromAbi(nint thisPtr) => thisPtr == default ? null : (global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect)global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native object without activation, narrowed to the default interface;
        /// unlike the public constructor it does not register the wrapper here.
        /// </summary>
        internal TimeFixVideoEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Obvoto.MFComponents.MediaCapture.ITimeFixVideoEffectMethods.IID);
        }
        /// <summary>
        /// Equality by native pointer, null counting as 0: wrappers around pointer 0x2000 compare
        /// equal, and a wrapper never equals null because its pointer is non-zero.
        /// </summary>
        public static bool operator ==(TimeFixVideoEffect x, TimeFixVideoEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(TimeFixVideoEffect x, TimeFixVideoEffect y) => !(x == y);
        public bool Equals(TimeFixVideoEffect other) => this == other;
        public override bool Equals(object obj) => obj is TimeFixVideoEffect o && this == o;
        /// <summary>
        /// The hash comes from the pointer that equality compares, keeping the two consistent.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Lazily creates the per-instance query-interface cache; a racing thread's extra
        /// dictionary is dropped.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Lazily creates the additional-type-data dictionary under the same first-writer-wins
        /// rule.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Hands the video format and the Direct3D device, passed as given, to the native effect.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void SetEncodingProperties(global::Windows.Media.MediaProperties.VideoEncodingProperties encodingProperties, global::Windows.Graphics.DirectX.Direct3D11.IDirect3DDevice device)
        {
            ABI.Windows.Media.Effects.IBasicVideoEffectMethods.SetEncodingProperties(_objRef_global__Windows_Media_Effects_IBasicVideoEffect, encodingProperties, device);
        }
        /// <summary>
        /// Frame processing happens entirely in the native effect; the context is forwarded
        /// directly.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void ProcessFrame(global::Windows.Media.Effects.ProcessVideoFrameContext context)
        {
            ABI.Windows.Media.Effects.IBasicVideoEffectMethods.ProcessFrame(_objRef_global__Windows_Media_Effects_IBasicVideoEffect, context);
        }
        /// <summary>
        /// Forwards the close reason to the native implementation.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void Close(global::Windows.Media.Effects.MediaEffectClosedReason reason)
        {
            ABI.Windows.Media.Effects.IBasicVideoEffectMethods.Close(_objRef_global__Windows_Media_Effects_IBasicVideoEffect, reason);
        }
        /// <summary>
        /// Forwards the discard request to the native effect.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void DiscardQueuedFrames()
        {
            ABI.Windows.Media.Effects.IBasicVideoEffectMethods.DiscardQueuedFrames(_objRef_global__Windows_Media_Effects_IBasicVideoEffect);
        }
        /// <summary>
        /// Configuration goes through the separately cached IMediaExtension reference.
        /// </summary>
        public void SetProperties(global::Windows.Foundation.Collections.IPropertySet configuration)
        {
            ABI.Windows.Media.IMediaExtensionMethods.SetProperties(_objRef_global__Windows_Media_IMediaExtension, configuration);
        }
        /// <summary>
        /// Read from the native effect each time.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public bool IsReadOnly
        {
            get
            {
                return ABI.Windows.Media.Effects.IBasicVideoEffectMethods.get_IsReadOnly(_objRef_global__Windows_Media_Effects_IBasicVideoEffect);
            }
        }
        /// <summary>
        /// Fetched from the native effect on every access; the list is not cached.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public global::System.Collections.Generic.IReadOnlyList<global::Windows.Media.MediaProperties.VideoEncodingProperties> SupportedEncodingProperties
        {
            get
            {
                return ABI.Windows.Media.Effects.IBasicVideoEffectMethods.get_SupportedEncodingProperties(_objRef_global__Windows_Media_Effects_IBasicVideoEffect);
            }
        }
        /// <summary>
        /// Returns the memory-type flags reported by the native effect.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public global::Windows.Media.Effects.MediaMemoryTypes SupportedMemoryTypes
        {
            get
            {
                return ABI.Windows.Media.Effects.IBasicVideoEffectMethods.get_SupportedMemoryTypes(_objRef_global__Windows_Media_Effects_IBasicVideoEffect);
            }
        }
        /// <summary>
        /// Read from the native effect on every access.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public bool TimeIndependent
        {
            get
            {
                return ABI.Windows.Media.Effects.IBasicVideoEffectMethods.get_TimeIndependent(_objRef_global__Windows_Media_Effects_IBasicVideoEffect);
            }
        }
        /// <summary>
        /// Returns false for every IID, so only the IInspectable test in GetInterface can stop
        /// forwarding.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Used when native code queries the managed wrapper for an interface.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left NotHandled so the default runtime handling answers it.
            if (IsOverridableInterface(iid) || (global::WinRT.Interop.IID.IID_IInspectable == iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Other IIDs are tried on the native object; a non-negative HRESULT counts as success
            // with ppv set, and any failure falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

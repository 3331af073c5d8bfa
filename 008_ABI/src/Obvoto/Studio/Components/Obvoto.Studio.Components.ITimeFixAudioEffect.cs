/*
 * Wraps a Windows Runtime audio effect class that is activated by its runtime class name.
 * Construction activates the native class and keeps a reference to its default interface. Every
 * IBasicAudioEffect and IMediaExtension member forwards to the native object through a
 * per-interface reference that is obtained by QueryInterface on first use. The lazy references and
 * caches use Interlocked.CompareExchange so that concurrent first accesses settle on one stored
 * value. Equality and hashing compare native pointers, and ICustomQueryInterface passes COM
 * queries other than IInspectable on to the native object.
 */
#pragma warning disable

namespace Obvoto.Studio.Components
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.Marshalling;
    using global::System.Threading;
    using global::Windows.Foundation.Collections;
    using global::Windows.Media;
    using global::Windows.Media.Effects;
    using global::Windows.Media.MediaProperties;
    using global::WinRT;
    using global::WinRT.Interop;

    [global::WinRT.WindowsRuntimeTypeAttribute("Obvoto.Studio.Components")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Obvoto.Studio.Components.TimeFixAudioEffect))]
    [global::ABI.Obvoto.Studio.Components.TimeFixAudioEffectRcwFactoryAttribute]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Obvoto.Studio.Components.ITimeFixAudioEffect))]
    public sealed class TimeFixAudioEffect : global::Windows.Media.Effects.IBasicAudioEffect, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<TimeFixAudioEffect>, global::Windows.Media.IMediaExtension
    {
        /// <summary>
        /// Default-interface reference set by both constructors; NativeObject returns it, so every
        /// other interface reference is derived from it.
        /// </summary>
        private readonly WinRT.IObjectReference _inner;
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Media_Effects_IBasicAudioEffect;
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Media_IMediaExtension;
        /// <summary>
        /// Static, so the activation factory is shared by all instances and refetched only when the
        /// context changes.
        /// </summary>
        private static volatile WinRT.IObjectReference ___objRef_global__Obvoto_Studio_Components_TimeFixAudioEffect;
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Native pointer used for registration, equality and hashing.
        /// </summary>
        private IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Obvoto_Studio_Components_ITimeFixAudioEffect => this._inner;

        /// <summary>
        /// CompareExchange stores the new reference only if the field is still null and returns the
        /// old value. Null means this thread stored, so ?? reads back its own reference; otherwise
        /// another thread's reference wins and this one is not kept.
        /// </summary>
        private WinRT.IObjectReference Make___objRef_global__Windows_Media_Effects_IBasicAudioEffect() => Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_Effects_IBasicAudioEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As(ABI.Windows.Media.Effects.IBasicAudioEffectMethods.IID), null) ?? ___objRef_global__Windows_Media_Effects_IBasicAudioEffect;
        private WinRT.IObjectReference _objRef_global__Windows_Media_Effects_IBasicAudioEffect => ___objRef_global__Windows_Media_Effects_IBasicAudioEffect ?? Make___objRef_global__Windows_Media_Effects_IBasicAudioEffect();
        private WinRT.IObjectReference Make___objRef_global__Windows_Media_IMediaExtension() => Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_IMediaExtension, ((global::WinRT.IWinRTObject)this).NativeObject.As(ABI.Windows.Media.IMediaExtensionMethods.IID), null) ?? ___objRef_global__Windows_Media_IMediaExtension;
        private WinRT.IObjectReference _objRef_global__Windows_Media_IMediaExtension => ___objRef_global__Windows_Media_IMediaExtension ?? Make___objRef_global__Windows_Media_IMediaExtension();
        /// <summary>
        /// The cached factory is reused only when IsInCurrentContext is true. Otherwise, for
        /// example on first use or from another COM context, the factory is fetched again by class
        /// name and overwrites the static field.
        /// </summary>
        private static WinRT.IObjectReference _objRef_global__Obvoto_Studio_Components_TimeFixAudioEffect => ___objRef_global__Obvoto_Studio_Components_TimeFixAudioEffect?.IsInCurrentContext == true ? ___objRef_global__Obvoto_Studio_Components_TimeFixAudioEffect : (___objRef_global__Obvoto_Studio_Components_TimeFixAudioEffect = global::WinRT.ActivationFactory.Get("Obvoto.Studio.Components.TimeFixAudioEffect"));
        public TimeFixAudioEffect()
        {
            // Activates a new native instance through the factory and queries it for the default
            // interface.
            this._inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_Studio_Components_TimeFixAudioEffect, ABI.Obvoto.Studio.Components.ITimeFixAudioEffectMethods.IID);
            // Must follow the assignment to _inner, because ThisPtr reads it; this maps the native
            // pointer to this wrapper instance.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static global::Obvoto.Studio.Components.TimeFixAudioEffect FromAbi(IntPtr thisPtr)
        {
            // A zero pointer returns null without calling the marshaller.
            if (thisPtr == IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<global::Obvoto.Studio.Components.TimeFixAudioEffect>.FromAbi(thisPtr);
        }

        internal TimeFixAudioEffect(WinRT.IObjectReference objRef)
        {
            // Used by the RCW factory; querying for the default IID makes _inner point at the same
            // interface as an activated instance.
            this._inner = objRef.As(ABI.Obvoto.Studio.Components.ITimeFixAudioEffectMethods.IID);
        }

        /// <summary>
        /// Identity is by native pointer: two wrappers over the same default interface are equal,
        /// and two nulls compare as zero against zero, so they are equal.
        /// </summary>
        public static bool operator ==(TimeFixAudioEffect x, TimeFixAudioEffect y) => (x is not null ? x.ThisPtr : IntPtr.Zero) == (y is not null ? y.ThisPtr : IntPtr.Zero);
        public static bool operator !=(TimeFixAudioEffect x, TimeFixAudioEffect y) => !(x == y);

        public bool Equals(TimeFixAudioEffect other) => this == other;

        /// <summary>
        /// Anything that is not a TimeFixAudioEffect, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is TimeFixAudioEffect && this == (TimeFixAudioEffect)obj;

        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => this._inner;

        /// <summary>
        /// Same CompareExchange pattern as the interface references; a dictionary that loses the
        /// race is discarded.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache() => Interlocked.CompareExchange(ref this._queryInterfaceCache, new(), null) ?? this._queryInterfaceCache;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => this._queryInterfaceCache ?? MakeQueryInterfaceCache();
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData() => Interlocked.CompareExchange(ref this._additionalTypeData, new(), null) ?? this._additionalTypeData;
        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => this._additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Each IBasicAudioEffect member forwards to the native object; the first call triggers the
        /// QueryInterface for that interface.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void SetEncodingProperties(global::Windows.Media.MediaProperties.AudioEncodingProperties encodingProperties) => ABI.Windows.Media.Effects.IBasicAudioEffectMethods.SetEncodingProperties(_objRef_global__Windows_Media_Effects_IBasicAudioEffect, encodingProperties);
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void ProcessFrame(global::Windows.Media.Effects.ProcessAudioFrameContext context) => ABI.Windows.Media.Effects.IBasicAudioEffectMethods.ProcessFrame(_objRef_global__Windows_Media_Effects_IBasicAudioEffect, context);
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void Close(global::Windows.Media.Effects.MediaEffectClosedReason reason) => ABI.Windows.Media.Effects.IBasicAudioEffectMethods.Close(_objRef_global__Windows_Media_Effects_IBasicAudioEffect, reason);
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void DiscardQueuedFrames() => ABI.Windows.Media.Effects.IBasicAudioEffectMethods.DiscardQueuedFrames(_objRef_global__Windows_Media_Effects_IBasicAudioEffect);
        /// <summary>
        /// Goes through the IMediaExtension reference, which is acquired separately from the
        /// IBasicAudioEffect one.
        /// </summary>
        public void SetProperties(global::Windows.Foundation.Collections.IPropertySet configuration) => ABI.Windows.Media.IMediaExtensionMethods.SetProperties(_objRef_global__Windows_Media_IMediaExtension, configuration);
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public global::System.Collections.Generic.IReadOnlyList<global::Windows.Media.MediaProperties.AudioEncodingProperties> SupportedEncodingProperties => ABI.Windows.Media.Effects.IBasicAudioEffectMethods.get_SupportedEncodingProperties(_objRef_global__Windows_Media_Effects_IBasicAudioEffect);
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public bool UseInputFrameForOutput => ABI.Windows.Media.Effects.IBasicAudioEffectMethods.get_UseInputFrameForOutput(_objRef_global__Windows_Media_Effects_IBasicAudioEffect);

        private bool IsOverridableInterface(in global::System.Guid iid)
            => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Cleared first so that every NotHandled return for IInspectable leaves the out
            // pointer at zero.
            ppv = default;

            // Queries for IInspectable are left to the runtime rather than going to the native
            // object. IsOverridableInterface always returns false, so it adds nothing to this
            // test.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT; a non-negative value means the native object supports iid
            // and ppv holds the pointer returned to the COM caller.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // A failed native query is reported as NotHandled so that the runtime carries on with
            // its own lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

namespace Obvoto.Studio.Components
{
    /// <summary>
    /// The default interface of TimeFixAudioEffect. It adds no member: everything the class does goes
    /// through IBasicAudioEffect and IMediaExtension. The component's metadata is not in the tree, so
    /// its IID is the name-based one (UUID v5 over the full name, in WinRT's namespace).
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.Studio.Components")]
    [global::System.Runtime.InteropServices.Guid("F66D5B5B-C7F5-589F-9B80-08CFBB827DBD")]
    internal interface ITimeFixAudioEffect
    {
    }
}

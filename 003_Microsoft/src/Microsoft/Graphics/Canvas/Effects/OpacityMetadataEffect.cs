/*
 * Wraps a native Windows Runtime opacity-metadata effect in a sealed managed class. The effect's
 * properties and interface methods hold no managed state: each one passes an interface-specific
 * object reference to a static ABI helper, which makes the native call. The public constructor
 * activates a new native object. The internal constructor and FromAbi wrap an existing one.
 * Secondary interface references are queried from the native object on first use and cached with
 * CompareExchange, so concurrent callers end up sharing one reference. Equality and hashing
 * compare native pointers, and ICustomQueryInterface forwards interface queries to the native
 * object, except IInspectable.
 */
using ABI.Microsoft.Graphics.Canvas.Effects;
using System.Numerics;
using System;
using ABI.System;
using WinRT;

#pragma warning disable 0169

namespace Microsoft.Graphics.Canvas.Effects
{
    /// <summary>
    /// Settings such as Source or OpaqueRectangle are read from and written to the native object on
    /// each access. Two wrappers over the same native pointer therefore observe the same values.
    /// </summary>
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.OpacityMetadataEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.OpacityMetadataEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(IOpacityMetadataEffect))]
    public sealed class OpacityMetadataEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<OpacityMetadataEffect>
    {
        /// <summary>
        /// This is the IOpacityMetadataEffect interface of the native object. Both constructors
        /// assign it once, and it is also returned as NativeObject, so every other interface
        /// reference is queried from it.
        /// </summary>
        private readonly WinRT.IObjectReference _inner;
        /// <summary>
        /// This is the raw native pointer used for registration, equality and hashing; in practice
        /// it comes from _inner.
        /// </summary>
        private IntPtr ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// The effect's own interface needs no lazy query, because _inner already is that
        /// interface.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityMetadataEffect => _inner;
        /// <summary>
        /// The field is volatile so that a thread reading it sees a reference another thread has
        /// fully published.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // CompareExchange stores the freshly queried reference only while the field is still
            // null. If another thread stored first, its reference stays, and the return reads the
            // field, so every caller gets the same cached object.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// After the first call this fast path returns the cached reference without a further
        /// interface query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        /// <summary>
        /// This is the ICanvasImage reference, created lazily with the same race-tolerant pattern;
        /// only the GetBounds overloads read it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        /// <summary>
        /// This is the IDisposable reference, created lazily the same way and used only by Dispose.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        /// <summary>
        /// This is the IGraphicsEffect reference, created lazily and used by the Name property.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        /// <summary>
        /// The activation factory is static, so it is shared by all instances and fetched only when
        /// the cache is empty or unusable in the calling context.
        /// </summary>
        private static volatile WinRT.IObjectReference __activationFactory;
        private static WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityMetadataEffect {
            get
            {
                var objRef = __activationFactory;
                // A cached factory from a different COM context is not reused. The getter fetches
                // a new one and overwrites the field, so the cache holds the factory of whichever
                // context asked last.
                if (objRef is not null && objRef.IsInCurrentContext) return objRef;
                // The factory is looked up by its runtime class name.
                return __activationFactory = WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.OpacityMetadataEffect");
            }
        }

        public OpacityMetadataEffect()
        {
            // The factory creates a new native instance and returns its IOpacityMetadataEffect
            // interface directly, so ThisPtr is valid for the next two steps.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityMetadataEffect, ABI.Microsoft.Graphics.Canvas.Effects.IOpacityMetadataEffectMethods.IID);
            // This registers the wrapper against its native pointer so the interop layer can map
            // the pointer back to this managed object. It must follow the assignment of _inner,
            // because ThisPtr reads it.
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // This completes ComWrappers setup for the freshly activated reference.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer yields null rather than a wrapper. Any other pointer is handed to
        /// MarshalInspectable, which produces the managed object for it.
        /// </summary>
        public static OpacityMetadataEffect FromAbi(nint thisPtr) => thisPtr != IntPtr.Zero ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.OpacityMetadataEffect>.FromAbi(thisPtr) : null;

        internal OpacityMetadataEffect(WinRT.IObjectReference objRef)
        {
            // This wraps an existing reference by querying it for IOpacityMetadataEffect. Unlike
            // the public constructor, it performs no ComWrappers registration or Init.
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.IOpacityMetadataEffectMethods.IID);
        }

        /// <summary>
        /// Equality is identity of the native pointer: two distinct wrappers over one native object
        /// compare equal. A null operand counts as IntPtr.Zero, so null == null is true and null ==
        /// live object is false.
        /// </summary>
        public static bool operator ==(OpacityMetadataEffect x, OpacityMetadataEffect y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(OpacityMetadataEffect x, OpacityMetadataEffect y) => !(x == y);
        public bool Equals(OpacityMetadataEffect other) => this == other;
        public override bool Equals(object obj) => obj is OpacityMetadataEffect that && this == that;
        /// <summary>
        /// The hash is built from the same pointer, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// CompareExchange returns the previous value. When it was null, this thread's dictionary
        /// was installed and the ?? reads it back; otherwise the other thread's dictionary is
        /// returned and the new one is dropped.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// This uses the same lazy, race-tolerant creation as the query-interface cache, for type
        /// data the WinRT runtime attaches to this object.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The ICanvasEffect members go through the lazily queried ICanvasEffect reference, so the
        /// first such call also performs the interface query.
        /// </summary>
        public void InvalidateSourceRectangle(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Both GetBounds overloads go through ICanvasImage; the second passes the transform on to
        /// the native call unchanged.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public global::Windows.Foundation.Rect GetBounds(Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Dispose forwards to the native IDisposable implementation. Nothing shown here releases
        /// or clears _inner or the cached references.
        /// </summary>
        public void Dispose() => ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// A nullable precision is passed through as is, in both directions, to the ICanvasEffect
        /// accessor.
        /// </summary>
        public global::System.Nullable<Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public bool CacheOutput
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        /// <summary>
        /// Name is routed through the IGraphicsEffect reference rather than the effect's own
        /// interface.
        /// </summary>
        public string Name
        {
            get => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        /// <summary>
        /// OpaqueRectangle and Source use _inner directly, with no lazy query.
        /// </summary>
        public global::Windows.Foundation.Rect OpaqueRectangle
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IOpacityMetadataEffectMethods.get_OpaqueRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityMetadataEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IOpacityMetadataEffectMethods.set_OpaqueRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityMetadataEffect, value);
        }
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IOpacityMetadataEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityMetadataEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IOpacityMetadataEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityMetadataEffect, value);
        }

        #region IOverridable

        /// <summary>
        /// No interface ID is ever treated as overridable, so in GetInterface only the IInspectable
        /// comparison can decide the first branch.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
            => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // ppv is cleared first so that it is zeroed on the NotHandled path.
            ppv = default;
            // For IInspectable, NotHandled is returned so the runtime falls back to its default
            // handling instead of this object's native IInspectable.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Every other ID is tried on the native object. A non-negative HRESULT from TryAs
            // means success, so ppv holds the native interface and the query counts as handled; a
            // failure code yields NotHandled.
            return ((WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
        #endregion
    }
}

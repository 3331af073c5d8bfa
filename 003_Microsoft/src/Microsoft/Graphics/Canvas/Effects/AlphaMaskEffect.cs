/*
 * Wraps a native Windows Runtime alpha-mask effect object. Managed code can create it, set its
 * Source and AlphaMask inputs, and call the canvas-effect, canvas-image, graphics-effect and
 * dispose members it also implements. Construction activates the native object through a cached
 * activation factory and keeps the returned IAlphaMaskEffect reference in _inner. Each other
 * interface reference is queried from that same object by IID on first use, then kept in a
 * volatile field. Members hold no managed state of their own: each forwards to a static ABI helper
 * with the matching interface reference, and equality, hashing and custom QueryInterface handling
 * all go back to the same native object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.AlphaMaskEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffect))]
    public sealed class AlphaMaskEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::System.IDisposable, global::Microsoft.Graphics.Canvas.ICanvasImage, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<AlphaMaskEffect>
    {
        /// <summary>
        /// NativeObject below also returns _inner, so both branches read the same reference. The
        /// resulting IAlphaMaskEffect interface pointer is what equality and hashing compare.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// The type's own interface needs no query, because both constructors obtain _inner for the
        /// IAlphaMaskEffect IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffect => _inner;
        global::WinRT.IObjectReference _inner { get; }
        /// <summary>
        /// Cached ICanvasEffect reference, volatile so a reference published by one thread is seen
        /// by others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect() {
            // CompareExchange stores the newly queried reference only if the field is still null,
            // so when two threads race both return the single reference that was stored. The same
            // pattern is repeated for each interface below.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }

        /// <summary>
        /// Null means not yet queried; once the field is set, later calls read it and skip the
        /// query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage() {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable() {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource() {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect() {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_AlphaMaskEffect;
        /// <summary>
        /// The static factory reference is reused only while it belongs to the current COM context.
        /// A null or foreign-context reference is replaced by a fresh ActivationFactory.Get result
        /// with a plain assignment, so concurrent callers may each fetch one and the last write
        /// stays.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_AlphaMaskEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_AlphaMaskEffect is var localRef && localRef != null && localRef.IsInCurrentContext ? localRef : (___objRef_global__Microsoft_Graphics_Canvas_Effects_AlphaMaskEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect"));
        public AlphaMaskEffect()
        {
            // Activation must come first, because ThisPtr on the next line reads _inner.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_AlphaMaskEffect, ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectMethods.IID);
            // Associates this managed instance with the native pointer in the WinRT ComWrappers
            // support.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Fetches the activation factory on every call, bypassing the cached reference above, and
        /// casts it to the requested interface type I.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect").AsInterface<I>();
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffectStatics;
        /// <summary>
        /// Uses the same per-context caching as the activation factory reference, but requests the
        /// statics interface IID; it backs IsSupported.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffectStatics => ___objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffectStatics is var localRef && localRef != null && localRef.IsInCurrentContext ? localRef : (___objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffectStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect", ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectStaticsMethods.IID));

        public static bool IsSupported
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectStaticsMethods.get_IsSupported(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffectStatics);
        }
        /// <summary>
        /// A zero pointer maps to null; any other pointer is marshaled into an AlphaMaskEffect by
        /// MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native object by querying it for the IAlphaMaskEffect IID. Unlike the
        /// public constructor, it activates nothing and does not register the instance.
        /// </summary>
        internal AlphaMaskEffect(global::WinRT.IObjectReference objRef) => _inner = (objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectMethods.IID));
        /// <summary>
        /// Identity is the native interface pointer, with null standing for a zero pointer. Two
        /// wrappers around the same native object compare equal, null == null is true, and null
        /// against a live instance is false.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect x, global::Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect x, global::Microsoft.Graphics.Canvas.Effects.AlphaMaskEffect y) => !(x == y);
        public bool Equals(AlphaMaskEffect other) => this == other;
        public override bool Equals(object obj) => obj is AlphaMaskEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal instances give equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Per-instance cache keyed by managed interface type, handed to the WinRT runtime through
        /// IWinRTObject and created lazily by MakeQueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// Always true here, since _inner holds the native reference this wrapper stands for.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Installs a new dictionary only if none exists yet. A thread that loses the race
            // drops its own dictionary and returns the stored one, so all callers share one cache.
            global::System.Threading.Interlocked.CompareExchange(
                ref _queryInterfaceCache,
                new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(),
                null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// A second lazily created dictionary, exposed to the runtime as AdditionalTypeData and
        /// built the same way as the query-interface cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(
                ref _additionalTypeData,
                new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(),
                null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The ICanvasEffect members from here on pass their arguments unchanged to the native
        /// object through the lazily queried ICanvasEffect reference. The first call to any of them
        /// therefore performs that query.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }

        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }

        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }

        /// <summary>
        /// No length check is made here; the three arrays go to the native call as given.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }

        /// <summary>
        /// Both GetBounds overloads go through the ICanvasImage reference; the second also passes a
        /// transform.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }

        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }

        /// <summary>
        /// Calls the native object's dispose method through its IDisposable interface. The managed
        /// references held in _inner and the cached fields are not cleared here.
        /// </summary>
        public void Dispose()
        {
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// AlphaMask and Source are this effect's own members, so they use _inner directly rather
        /// than a separately queried interface.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource AlphaMask
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectMethods.get_AlphaMask(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectMethods.set_AlphaMask(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffect, value);
        }
        /// <summary>
        /// A null value is passed through to the native setter, and the getter can return null.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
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
        /// Name is read and written through the IGraphicsEffect interface reference, queried on
        /// first use.
        /// </summary>
        public string Name
        {
            get => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IAlphaMaskEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAlphaMaskEffect, value);
        }

        /// <summary>
        /// Always false, so in GetInterface only the IInspectable check can short-circuit.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Called through ICustomQueryInterface when an interface IID is requested from this
        /// managed object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            // Cleared first so the early NotHandled return leaves no pointer behind.
            ppv = default;
            // IInspectable is returned as NotHandled so the runtime's default handling supplies it
            // rather than the native object.
            if ((IsOverridableInterface(iid)) || (global::WinRT.Interop.IID.IID_IInspectable == iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            else if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                // A non-negative HRESULT from TryAs means the native object supports the IID. In
                // that case ppv holds its pointer and the query is answered by the native object.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            else
            {
                // A failing HRESULT returns NotHandled, so the runtime falls back to its default
                // QueryInterface handling.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
        }
    }
}

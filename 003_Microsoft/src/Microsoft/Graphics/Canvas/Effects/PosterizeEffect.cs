/*
 * Wraps a native Windows Runtime posterize effect object in a .NET class, so callers can set
 * per-channel value counts, a source and common canvas-effect settings, and can query it like any
 * canvas image. The public constructor activates the native object through a class factory that is
 * cached in a static field. Every property and method then forwards to a native interface pointer.
 * The IPosterizeEffect reference is held in _inner, and each other interface is queried from that
 * same object on first use and kept in a volatile field. Equality and hashing compare native
 * pointers, and the ICustomQueryInterface hook hands COM interface requests to the wrapped object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    /// <summary>
    /// The attributes link the class to its runtime class name, its ABI helper type and an RCW
    /// factory, and name IPosterizeEffect as the interface whose reference _inner holds.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.PosterizeEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.PosterizeEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IPosterizeEffect))]
    public sealed class PosterizeEffect : global::Microsoft.Graphics.Canvas.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect>
    {
        /// <summary>
        /// Reference to the native object, already queried for IPosterizeEffect; both constructors
        /// set it, and it also serves as NativeObject, so every interface queried later is derived
        /// from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Pointer used for identity in ==, Equals and GetHashCode; both branches resolve through
        /// _inner, since NativeObject returns that field.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// IPosterizeEffect needs no separate query because _inner was obtained for that IID, so
        /// the posterize-specific members reuse it directly.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect => _inner;
        /// <summary>
        /// Cache for the ICanvasEffect interface; volatile, so a reference published by one thread
        /// is read in full by others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // CompareExchange stores the new reference only while the field is still null; when
            // two threads race, the first to publish wins and both return that stored reference,
            // while the other query result is not kept.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// The fast path reads the cached field, and only a null value triggers the query, so after
        /// the first successful publish no further QueryInterface is made.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        /// <summary>
        /// Same lazy pattern as ICanvasEffect; this reference serves both GetBounds overloads.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Same lazy pattern; this reference is used only by Dispose.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        /// <summary>
        /// Same lazy pattern; this reference serves the Name property.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();


        /// <summary>
        /// Static, so one activation factory is shared by all instances created with the public
        /// constructor.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_PosterizeEffect;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_PosterizeEffect
        {
            get
            {
                var __objRef___Microsoft_Graphics_Canvas_Effects_PosterizeEffect = ___objRef_global__Microsoft_Graphics_Canvas_Effects_PosterizeEffect;
                // The cached factory is reused only while it belongs to the caller's current COM
                // context; one obtained in another context is replaced instead of being used
                // across contexts.
                if (__objRef___Microsoft_Graphics_Canvas_Effects_PosterizeEffect is not null && __objRef___Microsoft_Graphics_Canvas_Effects_PosterizeEffect.IsInCurrentContext)
                {
                    return __objRef___Microsoft_Graphics_Canvas_Effects_PosterizeEffect;
                }

                // Fetches the factory by runtime class name and caches it; concurrent callers may
                // each fetch one, and the last assignment is the one that stays.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_PosterizeEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.PosterizeEffect");
            }
        }
        public PosterizeEffect()
        {
            // Creates a new native instance through the class factory and queries it for
            // IPosterizeEffect in one step.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_PosterizeEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.IID);
            // Registers this wrapper against the native pointer so that later marshaling of that
            // pointer can map back to this instance; it must follow the assignment to _inner
            // because ThisPtr reads that field.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Completes ComWrappers setup for the newly activated reference after registration.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer yields null without marshaling; any other pointer is handed to
        /// MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect FromAbi(nint thisPtr) =>
            thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect>.FromAbi(thisPtr);

        /// <summary>
        /// Wraps an existing native reference by querying it for IPosterizeEffect; unlike the
        /// public constructor, it does no registration or ComWrappers initialization.
        /// </summary>
        internal PosterizeEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.IID);
        }

        /// <summary>
        /// Identity is native pointer equality, and a null operand counts as pointer zero, so two
        /// nulls compare equal. Example: two distinct wrappers around the same IPosterizeEffect
        /// pointer compare equal, while a null and a live wrapper do not.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect x, global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect x, global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Effects.PosterizeEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, which keeps Equals and GetHashCode consistent.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Marks the native object as unwrappable and exposes _inner as NativeObject, which every
        /// lazy interface query in this class starts from.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Per-type cache of queried interface references, created on first access with the same
        /// CompareExchange pattern so that all threads share one dictionary.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Per-type store for extra data, created on first access in the same way.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The canvas-effect methods pass their arguments unchanged to the ICanvasEffect interface,
        /// fetching that interface on the first call.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.ICanvasEffect sourceEffect, uint sourceIndex, Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.ICanvasEffect[] sourceEffects, uint[] sourceIndices, Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);

        /// <summary>
        /// Both GetBounds overloads go through ICanvasImage; the second also passes the transform
        /// matrix to the native call.
        /// </summary>
        public Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Disposes the native effect through its IDisposable interface; the wrapper's cached
        /// references are left as they are.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// The per-channel counts are read and written directly on IPosterizeEffect; this wrapper
        /// passes the value through without checking it.
        /// </summary>
        public int BlueValueCount
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.get_BlueValueCount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.set_BlueValueCount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect, value);
        }
        /// <summary>
        /// Nullable precision; a null value is passed to the native setter as it stands.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasBufferPrecision? BufferPrecision
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public bool CacheOutput
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public int GreenValueCount
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.get_GreenValueCount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.set_GreenValueCount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect, value);
        }
        /// <summary>
        /// Name lives on IGraphicsEffect, so it uses that lazily fetched reference instead of
        /// _inner.
        /// </summary>
        public string Name
        {
            get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        public int RedValueCount
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.get_RedValueCount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.set_RedValueCount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect, value);
        }
        /// <summary>
        /// Source is read and set through IPosterizeEffect, not through the IGraphicsEffectSource
        /// interface.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IPosterizeEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IPosterizeEffect, value);
        }

        /// <summary>
        /// Returns false for every IID, so no interface is held back from forwarding in
        /// GetInterface.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv starts at zero so that a NotHandled return never leaves a stale pointer behind.
            ppv = global::System.IntPtr.Zero;
            // IInspectable requests are left to the runtime's default handling instead of being
            // forwarded to the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            var nativeObject = ((global::WinRT.IWinRTObject)this).NativeObject;
            // TryAs returns an HRESULT; any non-negative value, such as S_OK, reports Handled with
            // ppv set, and a negative failure code reports NotHandled so the runtime carries on
            // with its normal lookup.
            var hr = nativeObject.TryAs(iid, out ppv);
            return hr >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

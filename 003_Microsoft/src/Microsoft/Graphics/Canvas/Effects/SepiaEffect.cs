/*
 * Wraps a native Windows Runtime sepia effect object in a managed class whose properties and
 * methods forward to it through interface references. The public constructor gets the cached
 * activation factory, activates a native instance and keeps it in _inner as its ISepiaEffect
 * reference, while FromAbi and the internal constructor wrap an instance that already exists.
 * Members of the other implemented interfaces reach the same native object through references
 * queried from _inner on first use and then cached per wrapper. Equality and hashing follow the
 * native ISepiaEffect pointer, not the managed object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.SepiaEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.SepiaEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.ISepiaEffect))]
    public sealed partial class SepiaEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<SepiaEffect>
    {
        /// <summary>
        /// The ISepiaEffect reference to the native object, set once by either constructor; it is
        /// also the object returned as NativeObject, so every other interface reference is queried
        /// from it.
        /// </summary>
        private readonly WinRT.IObjectReference _inner;
        /// <summary>
        /// Raw ISepiaEffect pointer, used for registration in the constructor and for equality and
        /// hashing.
        /// </summary>
        private nint ThisPtr
        {
            get { return _inner != null ? _inner.ThisPtr : ((WinRT.IWinRTObject)this).NativeObject.ThisPtr; }
        }
        /// <summary>
        /// ISepiaEffect members need no extra query because _inner already holds that interface.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ISepiaEffect
        {
            get => _inner;
        }
        /// <summary>
        /// Cache for the ICanvasEffect reference, null until first use; volatile so a reference
        /// published by one thread is seen by others.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        /// <summary>
        /// Queries the native object for ICanvasEffect and publishes the result only if the field
        /// is still null. If two threads race, both perform the query but only the first reference
        /// is kept, and each caller returns the field, so all share that one reference.
        /// </summary>
        private WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            System.Threading.Interlocked.CompareExchange(
                ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect,
                ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID),
                null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Reads the cache and falls back to the query on a miss, so the query cost is paid on the
        /// first ICanvasEffect call only.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect
        {
            get => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        }
        /// <summary>
        /// Same lazy, first-writer-wins cache as the ICanvasEffect reference, here for
        /// ICanvasImage, used by both GetBounds overloads.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            System.Threading.Interlocked.CompareExchange(
                ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage,
                ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID),
                null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage
        {
            get => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        }
        /// <summary>
        /// Lazily queried IDisposable reference used only by Dispose, following the same
        /// publish-once pattern.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            System.Threading.Interlocked.CompareExchange(
                ref ___objRef_global__System_IDisposable,
                ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID),
                null);
            return ___objRef_global__System_IDisposable;
        }
        private WinRT.IObjectReference _objRef_global__System_IDisposable
        {
            get => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        }
        /// <summary>
        /// Lazily queried IGraphicsEffectSource reference, cached with the same compare-exchange
        /// pattern; nothing shown here reads it.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            System.Threading.Interlocked.CompareExchange(
                ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource,
                ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID),
                null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource
        {
            get => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        }
        /// <summary>
        /// Lazily queried IGraphicsEffect reference, needed only by the Name property.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            System.Threading.Interlocked.CompareExchange(
                ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect,
                ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID),
                null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect
        {
            get => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        }

        /// <summary>
        /// Activation factory shared by all instances; static, so one fetch serves every
        /// constructor call in the same context.
        /// </summary>
        private static volatile WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_SepiaEffect;
        /// <summary>
        /// Reuses the cached factory only when it exists and is valid in the calling COM context;
        /// otherwise it fetches the factory by its runtime class name and overwrites the cache, so
        /// the last fetch wins when contexts alternate.
        /// </summary>
        private static WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_SepiaEffect
        {
            get
            {
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_SepiaEffect;
                if (objRef != null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_SepiaEffect = WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.SepiaEffect");
            }
        }
        /// <summary>
        /// Creates a new native effect. The steps run in order: activation fills _inner, ThisPtr
        /// then reads that pointer for registration, and Init receives the same reference last.
        /// </summary>
        public SepiaEffect()
        {
            // Activates a default native instance through the factory and keeps it as the
            // ISepiaEffect interface.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_SepiaEffect, ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.IID);
            // Registers this wrapper against the native pointer it has just obtained.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

    /// <summary>
    /// Turns a native pointer into a managed wrapper; a zero pointer gives null instead of a
    /// wrapper.
    /// </summary>
    public static unsafe global::Microsoft.Graphics.Canvas.Effects.SepiaEffect FromAbi(global::System.IntPtr thisPtr)
        {
            if(thisPtr == default)
            {
                return default;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.SepiaEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing native reference by querying it for ISepiaEffect; unlike the public
        /// constructor it performs no activation or registration.
        /// </summary>
        internal SepiaEffect(WinRT.IObjectReference objRef) => _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.IID);
        /// <summary>
        /// Two wrappers are equal when their native ISepiaEffect pointers match, even if they are
        /// different managed objects. A null side counts as a zero pointer, so two nulls are equal
        /// and null never equals a live wrapper.
        /// </summary>
        public static unsafe bool operator ==(SepiaEffect x, SepiaEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static unsafe bool operator !=(SepiaEffect x, SepiaEffect y) => !(x == y);
        public unsafe bool Equals(SepiaEffect other) => this == other;
        public override unsafe bool Equals(object obj) => obj is SepiaEffect that && this == that;
        /// <summary>
        /// Hashes the same native pointer that equality compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Lets the interop layer treat this wrapper as carrying a native object it may unwrap.
        /// </summary>
        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Per-wrapper cache of interface references keyed by managed type, made on first access by
        /// the interop layer.
        /// </summary>
        private volatile System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache =>
            _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Builds the dictionary and keeps whichever instance was published first, so racing
        /// callers all get the same cache.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            System.Threading.Interlocked.CompareExchange(
                ref _queryInterfaceCache,
                new System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference>(),
                null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Per-wrapper store of extra type data for the interop layer, created lazily in the same
        /// first-writer-wins way.
        /// </summary>
        private volatile System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> _additionalTypeData;
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData =>
            _additionalTypeData ?? MakeAdditionalTypeData();
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(
                ref _additionalTypeData,
                new System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object>(),
                null);
            return _additionalTypeData;
        }

        /// <summary>
        /// Forwarded to the native ICanvasEffect; the first call on any ICanvasEffect member
        /// triggers its interface query.
        /// </summary>
        public unsafe void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }

        /// <summary>
        /// Returns the native result array for the given resource creator unchanged.
        /// </summary>
        public unsafe global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }

        /// <summary>
        /// Passes all arguments straight to the native effect, which computes the source rectangle.
        /// </summary>
        public unsafe global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }

        /// <summary>
        /// Array form of GetRequiredSourceRectangle, passing the three input arrays through to the
        /// native call as given.
        /// </summary>
        public unsafe global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Bounds come from the native ICanvasImage interface, queried on first use.
        /// </summary>
        public unsafe global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }

        /// <summary>
        /// Same as the other overload with a transform added; both share one cached ICanvasImage
        /// reference.
        /// </summary>
        public unsafe global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }
        /// <summary>
        /// Disposes the native object through its IDisposable interface; the managed references
        /// stay in place afterwards.
        /// </summary>
        public unsafe void Dispose()
        {
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// Read and written directly on the ISepiaEffect interface held in _inner, with no extra
        /// query.
        /// </summary>
        public unsafe global::Microsoft.Graphics.Canvas.CanvasAlphaMode AlphaMode
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.get_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISepiaEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.set_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISepiaEffect, value);
            }
        }

        /// <summary>
        /// Nullable in the managed signature and forwarded as given to the ICanvasEffect interface.
        /// </summary>
        public unsafe global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }

        /// <summary>
        /// Forwarded to ICanvasEffect, sharing its lazily queried reference with the methods above.
        /// </summary>
        public unsafe bool CacheOutput
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }

        /// <summary>
        /// Stored and validated natively; the wrapper keeps no copy of the value.
        /// </summary>
        public unsafe float Intensity
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.get_Intensity(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISepiaEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.set_Intensity(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISepiaEffect, value);
            }
        }

        /// <summary>
        /// Belongs to IGraphicsEffect, so the first get or set triggers that interface's query.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                return ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            }
            set
            {
                ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
            }
        }

        /// <summary>
        /// The input image, read and written through ISepiaEffect; the getter returns whatever the
        /// native object currently holds.
        /// </summary>
        public unsafe global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISepiaEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ISepiaEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISepiaEffect, value);
            }
        }
    }
}

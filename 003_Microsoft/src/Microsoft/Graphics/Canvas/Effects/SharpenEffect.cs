/*
 * Wraps a native Windows Runtime sharpen effect so managed code can set its amount, threshold and
 * source and use it as a canvas effect and image. An instance either activates a new native object
 * through a cached activation factory or wraps an existing object reference, and holds the
 * ISharpenEffect reference in _inner. Each member forwards to an ABI helper, passing the object
 * reference for the interface that declares it. References for the other interfaces are queried
 * from the native object on first use and cached through compare-exchange, so threads racing on
 * first use end up sharing one reference. Equality and hashing compare native pointers, and
 * interface queries from the runtime are passed on to the native object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    #pragma warning disable 0169

    /// <summary>
    /// Sealed projection class. Its state is object references into one native object plus two
    /// lazily created caches; it has no managed copy of the effect's properties.
    /// </summary>
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Graphics.Canvas.Effects.SharpenEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.SharpenEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(ISharpenEffect))]
    public sealed class SharpenEffect :
        global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.SharpenEffect>
    {
        /// <summary>
        /// Reference to the native object's ISharpenEffect interface. Both constructors set it
        /// before anything else reads ThisPtr, and IWinRTObject.NativeObject returns it too, so
        /// every other interface reference is queried from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Per-interface references. Each is null until the matching property is first read;
        /// volatile makes a reference published by one thread visible to others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;

        /// <summary>
        /// The raw native pointer, read from _inner, is this wrapper's identity for equality,
        /// hashing and registration.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        /// <summary>
        /// ISharpenEffect members need no query: _inner was already obtained for that IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ISharpenEffect => _inner;

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // The new reference is stored only if the field is still null. If another thread
            // stored one first, this thread's reference is not kept and the stored one is
            // returned, so all callers share a single reference.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Fast path: once the field is set, later reads skip the query entirely.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
                return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
                return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
                return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        /// <summary>
        /// Activation factory shared by every constructor call, cached per class rather than per
        /// instance.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_SharpenEffect;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_SharpenEffect
        {
            get
            {
                var __objRef___MIDL____g__Microsoft_CGraphics_CCanvas_CEffects_CSharpenEffect = ___objRef_global__Microsoft_Graphics_Canvas_Effects_SharpenEffect;
                // A cached factory is reused only while it belongs to the caller's current
                // context. For example, the first construction finds null and fetches the factory;
                // a later construction from another context finds IsInCurrentContext false,
                // fetches again and overwrites the field.
                if (__objRef___MIDL____g__Microsoft_CGraphics_CCanvas_CEffects_CSharpenEffect is not null && __objRef___MIDL____g__Microsoft_CGraphics_CCanvas_CEffects_CSharpenEffect.IsInCurrentContext)
                {
                    return __objRef___MIDL____g__Microsoft_CGraphics_CCanvas_CEffects_CSharpenEffect;
                }
                // The assignment both updates the cache and returns the fresh factory in one
                // expression.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_SharpenEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.SharpenEffect");
            }
        }
        /// <summary>
        /// Caches exposed through IWinRTObject; they are created on first access and never reset
        /// here.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Creates a new native sharpen effect.
        /// </summary>
        public SharpenEffect()
        {
            // Asks the factory for a new instance and keeps the reference for the ISharpenEffect
            // IID.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_SharpenEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.IID);
            // Must come after _inner is set, because ThisPtr reads it; the registration ties this
            // managed object to its native pointer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // The false argument is passed through as is; this constructor's setup ends here.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Turns a raw ABI pointer into a wrapper.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.SharpenEffect FromAbi(nint thisPtr)
        {
            // A zero pointer yields null without touching the marshaler.
            if (thisPtr == (nint)0)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.SharpenEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing native object, converting the given reference to ISharpenEffect.
        /// Unlike the public constructor, it neither registers the object nor calls Init.
        /// </summary>
        internal SharpenEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.IID);
        }
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.SharpenEffect x, global::Microsoft.Graphics.Canvas.Effects.SharpenEffect y)
        {
            // Null sides count as pointer zero, so two nulls are equal, while null against a live
            // wrapper is unequal as long as its pointer is nonzero. Two wrappers over the same
            // native interface pointer are equal even if they are different managed objects.
            return (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        }
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.SharpenEffect x, global::Microsoft.Graphics.Canvas.Effects.SharpenEffect y)
        {
            return !(x == y);
        }
        public bool Equals(Microsoft.Graphics.Canvas.Effects.SharpenEffect other)
        {
            // Defers to the operator, so IEquatable and == agree.
            return this == other;
        }
        override public bool Equals(object obj)
        {
            // Any object that is not a SharpenEffect, null included, is unequal.
            return obj is Microsoft.Graphics.Canvas.Effects.SharpenEffect other && this == other;
        }
        override public int GetHashCode()
        {
            // Hashes the same pointer that equality compares, so equal wrappers give equal hashes.
            return ThisPtr.GetHashCode();
        }

        /// <summary>
        /// Initialized to true and never changed.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject { get; } = true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same publish-once pattern as the interface references. A dictionary built by a
            // losing thread is dropped, and the one stored first is returned.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Mirrors MakeQueryInterfaceCache for the type-data dictionary.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Invalidation and rectangle queries belong to ICanvasEffect. The first call to any of
        /// them queries the native object for that interface.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            // Returns whatever array the ABI helper marshals back; this wrapper neither copies nor
            // checks it.
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            // The three arrays are passed through unchanged, with no length check at this level.
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Both GetBounds overloads go through the ICanvasImage reference; the second also passes a
        /// transform matrix.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }
        public void Dispose()
        {
            // Disposes the native object through its IDisposable interface. The wrapper's own
            // cached references stay in their fields afterwards.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// Amount, Source and Threshold travel through _inner. The wrapper applies no range check,
        /// so values reach the native object as given.
        /// </summary>
        public float Amount
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.get_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISharpenEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.set_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISharpenEffect, value);
            }
        }
        /// <summary>
        /// Nullable on the managed side; a null value is handed to the ABI helper like any other.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasBufferPrecision? BufferPrecision
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// CacheOutput and BufferPrecision are ICanvasEffect properties, so they share that lazily
        /// queried reference.
        /// </summary>
        public bool CacheOutput
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// Name belongs to IGraphicsEffect and uses its own cached reference.
        /// </summary>
        public string Name
        {
            get
            {
                return global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            }
            set
            {
                global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
            }
        }
        /// <summary>
        /// The source is typed as IGraphicsEffectSource, so another effect can be used as the input
        /// here.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISharpenEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISharpenEffect, value);
            }
        }
        public float Threshold
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.get_Threshold(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISharpenEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ISharpenEffectMethods.set_Threshold(_objRef_global__Microsoft_Graphics_Canvas_Effects_ISharpenEffect, value);
            }
        }
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // Returns false for every IID, so the first check in GetInterface turns only on the
            // IInspectable comparison.
            return false;
        }
        /// <summary>
        /// Called when the runtime asks this managed object for a COM interface.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Cleared first so every NotHandled path leaves ppv at zero.
            ppv = default;
            // IInspectable is left to the runtime's default handling rather than taken from the
            // native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native object supports the IID. ppv then
            // holds its pointer and the query counts as answered; otherwise the runtime falls back
            // to its own lookup.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore 0169

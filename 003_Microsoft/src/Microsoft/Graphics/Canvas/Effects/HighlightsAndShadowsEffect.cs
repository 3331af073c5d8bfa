/*
 * Wraps a native Windows Runtime highlights-and-shadows image effect as a .NET class, forwarding
 * every property and method to the native object through per-interface object references. The
 * public constructor creates a new native instance from a cached activation factory, while FromAbi
 * and the internal constructor wrap a native object that already exists. References for the
 * secondary interfaces are queried from the native object only on first use and published with a
 * compare-exchange, so threads that race on a first call end up sharing one stored reference.
 * Equality and hashing compare native pointers, so two wrappers around the same native object are
 * equal.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffect))]
    public sealed class HighlightsAndShadowsEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<HighlightsAndShadowsEffect>
    {
        /// <summary>
        /// Reference to the native object as the effect's own interface, set by both constructors;
        /// NativeObject returns it and every other interface reference is queried from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Raw native pointer of the wrapped object, used for identity in equality, hashing and
        /// wrapper registration.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        
        /// <summary>
        /// Cached ICanvasEffect reference; stays null until the first member that needs it runs,
        /// and volatile so a reference published by one thread is seen by others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // The store only happens while the field is still null, so if two threads race, the
            // first stored reference wins and the other thread's query result is not kept.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            // Reads the field back rather than returning the local query result, so every caller
            // gets the single published reference.
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }

        /// <summary>
        /// Fast path reads the cached field and only falls into the query when it is still null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        
        /// <summary>
        /// No query is needed here because _inner was already obtained for this interface's IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect => _inner;
        
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        
        /// <summary>
        /// Same publish-once pattern for ICanvasImage, which backs both GetBounds overloads.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        
        /// <summary>
        /// Same publish-once pattern for IDisposable, which backs Dispose.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        
        /// <summary>
        /// Same publish-once pattern for IGraphicsEffectSource.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        
        /// <summary>
        /// Same publish-once pattern for IGraphicsEffect, which backs the Name property.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        
        /// <summary>
        /// Static cache of the activation factory, shared by every instance created through the
        /// public constructor.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_HighlightsAndShadowsEffect;
        
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_HighlightsAndShadowsEffect
        {
            get
            {
                var __typename = "Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect";
                var __factory = ___objRef_global__Microsoft_Graphics_Canvas_Effects_HighlightsAndShadowsEffect;
                // A cached factory is reused only if it belongs to the calling COM context;
                // otherwise a new one is fetched.
                if (__factory is not null && __factory.IsInCurrentContext)
                {
                    return __factory;
                }
                // Overwrites the cache, so the static field holds the factory for whichever
                // context asked most recently.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_HighlightsAndShadowsEffect = global::WinRT.ActivationFactory.Get(__typename);
            }
        }
        
        public HighlightsAndShadowsEffect()
        {
            // Activates a new native instance and requests this effect's own interface directly,
            // so _inner needs no further query.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_HighlightsAndShadowsEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.IID);
            // Must run after _inner is set, because ThisPtr reads through it; links this wrapper
            // to its native pointer in the ComWrappers support layer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static HighlightsAndShadowsEffect FromAbi(nint thisPtr)
        {
            // A zero pointer yields null without any marshaling; otherwise marshaling produces the
            // wrapper for that native object.
            return thisPtr == default ? null : global::WinRT.MarshalInspectable<HighlightsAndShadowsEffect>.FromAbi(thisPtr);
        }
        
        internal HighlightsAndShadowsEffect(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for the effect interface; unlike the public constructor,
            // this path does not register the wrapper or call ComWrappersHelper.Init.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.IID);
        }

        /// <summary>
        /// Null operands compare as pointer zero, so two nulls are equal, while null against a live
        /// wrapper compares zero with its pointer and is unequal.
        /// </summary>
        public static bool operator ==(HighlightsAndShadowsEffect x, HighlightsAndShadowsEffect y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        public static bool operator !=(HighlightsAndShadowsEffect x, HighlightsAndShadowsEffect y) => !(x == y);
        /// <summary>
        /// Both Equals overloads defer to the pointer comparison, so separate wrappers of one
        /// native object are equal.
        /// </summary>
        public bool Equals(HighlightsAndShadowsEffect other) => this == other;
        public override bool Equals(object obj) => obj is HighlightsAndShadowsEffect that && this == that;
        /// <summary>
        /// Hash comes from the same pointer the equality test uses, which keeps it consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Always true for this class.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Per-instance cache mapping managed types to interface references, created on first
        /// access.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Allocates a dictionary and publishes it only if none exists yet, so concurrent first
            // readers share one instance.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Per-instance store of extra data keyed by type, created lazily in the same way as the
        /// query cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same compare-exchange publishing as MakeQueryInterfaceCache.
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Forwards to the native ICanvasEffect interface; the first call to any ICanvasEffect
        /// member triggers the interface query.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }

        /// <summary>
        /// Returns the array produced by the native call, with no further processing here.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }

        /// <summary>
        /// Single-source form; the arguments pass unchanged to the native method.
        /// </summary>
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }

        /// <summary>
        /// Array form; the three arrays pass unchanged to the native call, and no length agreement
        /// is checked here.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }

        /// <summary>
        /// Uses the ICanvasImage reference, queried on its first use.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }

        /// <summary>
        /// Same as the overload above, with the transform also passed to the native call.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }

        /// <summary>
        /// Goes through the IDisposable reference, which is queried on first use like the other
        /// secondary interfaces.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// Nullable value read from and written to the native effect through ICanvasEffect.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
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
        /// Flag read and written through ICanvasEffect.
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
        /// This and the other effect-specific properties use _inner directly, so they need no
        /// interface query; values reach the native setter with no range check in this class.
        /// </summary>
        public float Clarity
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.get_Clarity(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.set_Clarity(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect, value);
            }
        }
        /// <summary>
        /// Passed straight to the native getter and setter.
        /// </summary>
        public float Highlights
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.get_Highlights(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.set_Highlights(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect, value);
            }
        }
        /// <summary>
        /// Passed straight to the native getter and setter.
        /// </summary>
        public float MaskBlurAmount
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.get_MaskBlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.set_MaskBlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect, value);
            }
        }
        /// <summary>
        /// Stored on the native object through IGraphicsEffect rather than the effect's own
        /// interface.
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
        /// Passed straight to the native getter and setter.
        /// </summary>
        public float Shadows
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.get_Shadows(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.set_Shadows(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect, value);
            }
        }
        /// <summary>
        /// Input image, read and written through the effect's own interface; whatever the setter
        /// receives, null included, goes directly to the native call.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect, value);
            }
        }
        /// <summary>
        /// Flag passed straight to the native getter and setter.
        /// </summary>
        public bool SourceIsLinearGamma
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.get_SourceIsLinearGamma(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IHighlightsAndShadowsEffectMethods.set_SourceIsLinearGamma(_objRef_global__Microsoft_Graphics_Canvas_Effects_IHighlightsAndShadowsEffect, value);
            }
        }
        /// <summary>
        /// Returns false for every IID, so the first test in GetInterface never matches.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Cleared first so the output stays zero on the NotHandled paths.
            ppv = default;
            // IInspectable is left NotHandled so the runtime answers that request itself instead
            // of forwarding it.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and a negative value means the native object lacks the
            // interface. That case maps to NotHandled, while any non-negative result maps to
            // Handled with ppv set by the query.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
    }
}

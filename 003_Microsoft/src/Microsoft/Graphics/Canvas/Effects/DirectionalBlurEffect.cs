/*
 * Wraps a native Windows Runtime directional blur effect object so that C# code can use it as an
 * ordinary class. The public constructor asks a cached activation factory for a new native
 * instance, and the internal constructor wraps a reference that already exists. Either way
 * `_inner` ends up holding the object's IDirectionalBlurEffect reference. The blur-specific
 * properties call through `_inner` directly. The ICanvasEffect, ICanvasImage, IDisposable and
 * IGraphicsEffect members first get that interface from the native object on first use, then keep
 * it in a per-instance field. Equality, hashing and custom interface queries all work on the
 * underlying native pointer rather than on the C# wrapper instance.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffect))]
    public sealed class DirectionalBlurEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect>
    {
        /// <summary>
        /// Set only by the two constructors, each of which queries for the IDirectionalBlurEffect
        /// IID. It also serves as `IWinRTObject.NativeObject`, so every other interface reference
        /// in this class is obtained from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// These five volatile fields start null and are filled lazily by the matching `Make___`
        /// method. Volatile ensures a reference published by one thread is seen by others without a
        /// lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;

        /// <summary>
        /// This pointer decides identity in `==` and `GetHashCode`. The public constructor also
        /// passes it to `RegisterObjectForInterface`.
        /// </summary>
        private nint ThisPtr => _inner == null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        /// <summary>
        /// No extra query is needed here because `_inner` was already obtained for the
        /// IDirectionalBlurEffect IID. `Angle`, `BlurAmount`, `BorderMode`, `Optimization` and
        /// `Source` use it directly.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect => _inner;

        /// <summary>
        /// Returns the cached reference when present, and otherwise builds it once.
        /// `InvalidateSourceRectangle`, the `GetInvalidRectangles`/`GetRequiredSourceRectangle(s)`
        /// methods, `BufferPrecision` and `CacheOutput` all reach the native object through this
        /// getter.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // CompareExchange stores the new reference only if the field is still null. If two
            // threads race, the loser's reference is dropped, and both return the value actually
            // stored, so every caller shares one cached reference.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            // Same once-only publication as for ICanvasEffect, here for the ICanvasImage IID used
            // by the two `GetBounds` overloads.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Same publication pattern, for the IDisposable interface that `Dispose` calls
            // through.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            // Same publication pattern, for the IGraphicsEffectSource IID; no member of this class
            // reads this getter.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            // Same publication pattern, for the IGraphicsEffect IID behind the `Name` property.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }

        /// <summary>
        /// Shared by all instances and holds the activation factory used by the public constructor.
        /// </summary>
        private volatile static global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_DirectionalBlurEffect;
        /// <summary>
        /// The cached factory is reused only when it belongs to the calling thread's context.
        /// Otherwise a new one is fetched by runtime class name and overwrites the cache with a
        /// plain write, so racing threads may each fetch one and the last write stays.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_DirectionalBlurEffect => (___objRef_global__Microsoft_Graphics_Canvas_Effects_DirectionalBlurEffect is {} objRef && objRef.IsInCurrentContext) ? objRef : (___objRef_global__Microsoft_Graphics_Canvas_Effects_DirectionalBlurEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect"));
        public DirectionalBlurEffect()
        {
            // Asks the factory for a new native instance and requests the IDirectionalBlurEffect
            // IID, which is the invariant `_inner` keeps in both constructors.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_DirectionalBlurEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.IID);
            // Links this wrapper to its native pointer. `ThisPtr` reads `_inner`, so this call
            // must come after the assignment above.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Receives the `_inner` reference that was just created, so it also depends on the
            // activation step running first.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>Creates an RCW instance for the provide native pointer. This allows one to create a `DirectionalBlurEffect` instance from a `IInspectable` pointer from the native side.</summary>
        public static global::Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect FromAbi(global::System.IntPtr thisPtr)
        {
            // A zero pointer yields a null wrapper rather than being handed to the marshaler.
            if (thisPtr == default)
            {
                return default;
            }
            
            // Lets the WinRT marshaling layer build or find the wrapper for this IInspectable
            // pointer.
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect>.FromAbi(thisPtr);
        }
        internal DirectionalBlurEffect(global::WinRT.IObjectReference objRef) 
        {
            // Wraps a reference that already exists by querying it for IDirectionalBlurEffect.
            // Unlike the public constructor, it does not register the object or call
            // `ComWrappersHelper.Init`.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.IID);
        }

        /// <summary>
        /// Null operands map to a zero pointer, so two nulls compare equal and null never equals a
        /// live wrapper. Two distinct C# wrappers with the same native pointer compare equal.
        /// </summary>
        public static bool operator==(global::Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect x, global::Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator!=(global::Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect x, global::Microsoft.Graphics.Canvas.Effects.DirectionalBlurEffect y) => !(x == y);
        /// <summary>
        /// Both `Equals` overloads defer to the pointer comparison. An object of any other type is
        /// never equal.
        /// </summary>
        public bool Equals(DirectionalBlurEffect other) => this == other;
        public override bool Equals(object obj) => obj is DirectionalBlurEffect other && this == other;
        /// <summary>
        /// Hashes the same pointer that `==` compares, so equal wrappers produce equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// Keyed by runtime type handle and holding interface references. It is created only when
        /// first requested.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Creates the dictionary at most once even under races. Whichever instance wins the
            // CompareExchange is the one all callers receive.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Per-instance store for extra data keyed by runtime type. It uses the same lazy,
        /// race-tolerant creation as the query-interface cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// This and the next three methods pass their arguments unchanged to the native
        /// ICanvasEffect implementation. The first call to any of them triggers the lazy interface
        /// query.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Forwards to the native ICanvasImage `GetBounds` without a transform.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }
        /// <summary>
        /// Same as the previous overload, but passes the transform matrix through to the native
        /// call.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }

        public void Dispose()
        {
            // Forwards to the native object's Dispose through the lazily obtained IDisposable
            // reference.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
    
        // Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffect
        public float Angle
        {
            get
            {
                // Reads and writes go straight through `_inner` with no caching, so each access is
                // a native call.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.get_Angle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.set_Angle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect, value);
            }
        }
        public float BlurAmount
        {
            get
            {
                // Like `Angle`, each get and set is a direct native call on the
                // IDirectionalBlurEffect reference.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.get_BlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.set_BlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect, value);
            }
        }
        public global::Microsoft.Graphics.Canvas.Effects.EffectBorderMode BorderMode
        {
            get
            {
                // Passes the EffectBorderMode enum value through unchanged in both directions.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.get_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.set_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect, value);
            }
        }

        // Microsoft.Graphics.Canvas.Effects.ICanvasEffect
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get
            {
                // Nullable, so a null value can be read from and written to the native
                // ICanvasEffect property.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        public bool CacheOutput
        {
            get
            {
                // Goes through the ICanvasEffect reference, not `_inner`, so the first access
                // performs the interface query.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }

        // Windows.Graphics.Effects.IGraphicsEffect
        public string Name
        {
            get
            {
                // Uses the IGraphicsEffect reference; the string value is passed to and from the
                // native side unchanged.
                return global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            }
            set
            {
                global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
            }
        }

        // Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffect
        public global::Microsoft.Graphics.Canvas.Effects.EffectOptimization Optimization
        {
            get
            {
                // Passes the EffectOptimization value straight through the IDirectionalBlurEffect
                // reference.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.get_Optimization(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.set_Optimization(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect, value);
            }
        }
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                // The input image is stored on the native object, not in a C# field. Reading it
                // returns whatever the native side reports.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDirectionalBlurEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDirectionalBlurEffect, value);
            }
        }

        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // Returns false for every IID, so in `GetInterface` only the IInspectable comparison
            // can select the first branch.
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Starts at zero so that each NotHandled return leaves a zero pointer unless TryAs has
            // set it.
            ppv = default;
            // IInspectable requests are reported as not handled, leaving them to the runtime's
            // normal lookup.
            if (IsOverridableInterface(iid) || iid == global::WinRT.Interop.IID.IID_IInspectable)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            else if(((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // Reached when the native object rejects the IID, so the runtime continues its own
            // interface lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

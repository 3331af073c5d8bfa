/*
 * Wraps a native WinRT opacity effect as a .NET object and forwards every property and method to
 * it through ABI helper calls on interface references. The public constructor activates a new
 * native instance through a cached activation factory, while the internal constructor and FromAbi
 * wrap a native object that already exists. The IOpacityEffect reference in _inner is fixed at
 * construction. References for the other implemented interfaces are queried from it on first use
 * and cached per instance, with a compare-exchange so that threads racing on first use all end up
 * with one stored reference. Equality and hashing compare native pointers, so two wrappers around
 * the same native object count as equal.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0414 // The field 'xxx' is assigned but its value is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value
#pragma warning disable CS0108 // 'xxx' hides inherited member 'xxx'. Use the new keyword if hiding was intended.
#nullable enable
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.OpacityEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.OpacityEffectRcwFactoryAttribute]    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IOpacityEffect))]
    public sealed unsafe class OpacityEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,global::Windows.Graphics.Effects.IGraphicsEffect,global::Windows.Graphics.Effects.IGraphicsEffectSource,global::Microsoft.Graphics.Canvas.ICanvasImage,global::System.IDisposable,global::System.Runtime.InteropServices.ICustomQueryInterface,global::WinRT.IWinRTObject,global::System.Runtime.InteropServices.IDynamicInterfaceCastable,global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.OpacityEffect>
    {
        /// <summary>
        /// Holds the native object as IOpacityEffect; both constructors set it and, being readonly,
        /// it never changes afterwards.
        /// </summary>
        private readonly global::WinRT.IObjectReference? _inner;
        /// <summary>
        /// Per-instance interface caches, each null until the matching property is first read, and
        /// volatile so a reference stored by one thread is seen by others.
        /// </summary>
        private volatile global::WinRT.IObjectReference? ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference? ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference? ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference? ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference? ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static factory caches shared by all instances and replaced whenever the cached reference
        /// is not usable in the calling context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference? ____objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect;
        private static volatile global::WinRT.IObjectReference? ____objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics;
        /// <summary>
        /// Dictionaries exposed through IWinRTObject for the WinRT runtime's own use; each is
        /// created lazily by its Make method.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object?>? _additionalTypeData;
        /// <summary>
        /// Raw native pointer used for registration in the constructor and for equality and
        /// hashing.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// The IOpacityEffect interface needs no query, because _inner was already obtained for
        /// that interface's IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffect => _inner;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // The query runs every time the field is still null, but CompareExchange stores a
            // result only if the field is still null, so when two threads race the first store
            // stays and the second result is not kept.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            // Reads the field back rather than returning the local query result, so every caller
            // gets the stored winner.
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect!;
        }
        /// <summary>
        /// Fast path: only a null field falls through to the query, so the QueryInterface cost is
        /// paid once per instance.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        /// <summary>
        /// Same lazy pattern for ICanvasImage, which both GetBounds overloads use.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage!;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        /// <summary>
        /// Same lazy pattern for IDisposable, which Dispose uses.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable!;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// Same lazy pattern, keyed by the IGraphicsEffectSource IID.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource!;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        /// <summary>
        /// Same lazy pattern for IGraphicsEffect, which backs the Name property.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect!;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect
        {
            get
            {
                // Copies the volatile static field into a local so the null check, the context
                // check and the return all see the same reference even if another thread replaces
                // the field in between.
                var __local__objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect = ____objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect;
                // A cached factory is reused only if it belongs to the current COM context; a
                // factory fetched in another context fails this check and is fetched again.
                if (__local__objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect is not null && __local__objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect.IsInCurrentContext)
                {
                    return __local__objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect;
                }
                // The assignment both refreshes the shared cache and returns the new factory, so
                // the cache holds whichever context fetched it last.
                return ____objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.OpacityEffect");
            }
        }

        /// <summary>
        /// Creates a new native opacity effect; the steps must run in this order because ThisPtr
        /// and Init both read _inner.
        /// </summary>
        public OpacityEffect()
        {
            // Activates through the factory, asking directly for the IOpacityEffect IID so _inner
            // can back Opacity and Source without a further query.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_OpacityEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectMethods.IID);
            // Registers this wrapper with the WinRT ComWrappers support against the native pointer
            // it now holds.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface((object)this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Fetches the activation factory afresh on each call, bypassing the static caches, and
        /// returns it as the requested interface type.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.OpacityEffect").AsInterface<I>();
        /// <summary>
        /// Same context-checked caching as the factory above, but the factory is requested for the
        /// IOpacityEffectStatics IID.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics
        {
            get
            {
                var __local__objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics = ____objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics;
                if (__local__objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics is not null && __local__objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics.IsInCurrentContext)
                {
                    return __local__objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics;
                }
                return ____objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.OpacityEffect", global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectStaticsMethods.IID);
            }
        }
        /// <summary>
        /// Goes through the statics factory, so the first call in a context activates that factory.
        /// </summary>
        public static bool IsSupported => global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectStaticsMethods.get_IsSupported(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffectStatics);
        /// <summary>
        /// A zero pointer yields null instead of a wrapper; any other pointer is handed to
        /// MarshalInspectable to produce the managed object.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.OpacityEffect FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? default : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.OpacityEffect>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native reference by querying it for IOpacityEffect; unlike the public
        /// constructor it performs no registration or Init call.
        /// </summary>
        internal OpacityEffect(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectMethods.IID);
        /// <summary>
        /// Null sides become a zero pointer, so two nulls are equal, and two distinct wrappers over
        /// the same native pointer are equal as well.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.OpacityEffect? x, global::Microsoft.Graphics.Canvas.Effects.OpacityEffect? y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.OpacityEffect? x, global::Microsoft.Graphics.Canvas.Effects.OpacityEffect? y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.OpacityEffect? other) => this == other;
        /// <summary>
        /// Objects of any other type are never equal; matching wrappers defer to the pointer
        /// comparison in ==.
        /// </summary>
        public override bool Equals(object? obj) => obj is global::Microsoft.Graphics.Canvas.Effects.OpacityEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// Resolves to the IOpacityEffect reference in _inner; the lazy Make methods query their
        /// interfaces from this reference.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner ?? _objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffect;
        private global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Racing threads may each allocate a dictionary, but only the first is stored and
            // returned to all of them.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Created on first access, so wrappers that never need the cache never allocate it.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object?> MakeAdditionalTypeData()
        {
            // Same first-store-wins creation as the query-interface cache.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object?>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object?> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Forwards to the native ICanvasEffect; the first ICanvasEffect member called on an
        /// instance triggers that interface's QueryInterface.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }
        /// <summary>
        /// Returns the invalid rectangles that the native effect reports for the given resource
        /// creator.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }
        /// <summary>
        /// Single-source form; sourceEffect may be null, and the result comes straight from the
        /// native call.
        /// </summary>
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect? sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }
        /// <summary>
        /// Multi-source form; the three source arrays are passed as given, with no length checks on
        /// this side.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect?[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Bounds are computed natively through ICanvasImage.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }
        /// <summary>
        /// Same as the other overload but passes a transform, so the native side reports bounds in
        /// the transformed space.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }
        /// <summary>
        /// Calls the native Dispose through the IDisposable reference; none of the managed
        /// interface references held in fields are cleared here.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Nullable precision is passed through both ways; the native side decides what null means.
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
        /// Read and written through the cached ICanvasEffect reference.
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
        /// Backed by IGraphicsEffect rather than IOpacityEffect, so its first use triggers a
        /// separate interface query.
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
        /// Uses _inner directly, so no lazy query is involved; no range check on the value is made
        /// on this side.
        /// </summary>
        public float Opacity
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectMethods.get_Opacity(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectMethods.set_Opacity(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffect, value);
            }
        }
        /// <summary>
        /// Also uses _inner; the source object is marshaled by the ABI helper in both directions.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IOpacityEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IOpacityEffect, value);
            }
        }
        /// <summary>
        /// Returns false for every IID, so the overridable-interface check never causes a query to
        /// be declined.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Assigned first so the out parameter is set on every early return.
            ppv = default;
            // IInspectable queries are declined so the runtime answers them by its default
            // handling instead of this method.
            if (IsOverridableInterface(in iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            // Any other IID is tried on the native object; a non-negative HRESULT means success,
            // and ppv then holds the interface pointer that TryAs obtained.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            // Interfaces the native object lacks are reported as not handled, leaving the runtime
            // to continue its normal lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

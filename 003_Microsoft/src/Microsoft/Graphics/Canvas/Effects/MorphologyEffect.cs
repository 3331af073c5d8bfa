/*
 * Wraps a native Windows Runtime morphology effect object in a .NET class and forwards every
 * member call to it. The public constructor creates a native instance through a cached activation
 * factory, and the internal one wraps a reference that already exists; either way, the result is
 * kept in _inner for the IMorphologyEffect interface. The other interfaces (ICanvasEffect,
 * ICanvasImage, IDisposable, IGraphicsEffect, IGraphicsEffectSource) are queried from that native
 * object the first time they are needed and then cached per instance. Two wrappers are equal and
 * hash alike when they point at the same native object, and COM interface queries on the wrapper
 * are passed on to the native object.
 */
#pragma warning disable 0169

// Warning CsWinRT1028: Class is not marked partial
#pragma warning disable CsWinRT1028

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.MorphologyEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.MorphologyEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.IMorphologyEffect))]
    public sealed class MorphologyEffect :
        global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.MorphologyEffect>
    {
        /// <summary>
        /// Holds the native object for the IMorphologyEffect interface. It is set exactly once, in
        /// whichever constructor runs, and every other interface reference is queried from it
        /// through NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Each of these per-interface caches starts null and is filled at most once by its Make
        /// method. Volatile makes sure a reference published by one thread is seen whole by the
        /// others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static, so every instance shares one activation factory reference. The getter below can
        /// replace it when it is no longer usable in the calling context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_MorphologyEffect;
        /// <summary>
        /// Both dictionaries stay null until something first asks for them through IWinRTObject, so
        /// an instance that never needs them never allocates them.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// This is the raw native pointer. It serves as this wrapper's identity for equality,
        /// hashing and ComWrappers registration.
        /// </summary>
        private nint ThisPtr => _inner != null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// No extra query is needed here, because both constructors already obtained _inner for the
        /// IMorphologyEffect IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect => _inner;

        /// <summary>
        /// Queries the native object for ICanvasEffect, and CompareExchange stores the result only
        /// if the field is still null. The method then returns the field, not its own query result.
        /// For example, if two threads race, both query, the first stores reference A, and the
        /// second finds the field set and leaves it alone; both return A and the second query
        /// result is dropped.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// The fast path is a single volatile read. The query runs only while the field is still
        /// null, which is on first use.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        /// <summary>
        /// Works the same way as the ICanvasEffect pair above. The two GetBounds overloads reach
        /// the native object through this reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        /// <summary>
        /// Same lazy query-and-publish pattern; only Dispose uses this reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// Same pattern, for the IGraphicsEffectSource interface.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        /// <summary>
        /// Same pattern; the Name property goes through this reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_MorphologyEffect
        {
            get
            {
                // Reading the field into a local once means the context check and the return use
                // the same reference, even if another thread replaces the field in between.
                var cached = ___objRef_global__Microsoft_Graphics_Canvas_Effects_MorphologyEffect;
                // A cached factory is reused only if it is valid in the current context. Otherwise
                // a new one is fetched and overwrites the static field. No compare-exchange is
                // used here, so when threads race the last write wins.
                if (cached != null && cached.IsInCurrentContext)
                {
                    return cached;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_MorphologyEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.MorphologyEffect");
            }
        }

        /// <summary>
        /// The order matters: the native instance has to exist before its pointer can be registered
        /// and its reference initialised.
        /// </summary>
        public MorphologyEffect()
        {
            // Creates the native object through the factory and returns a reference already cast
            // to the IMorphologyEffect IID.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_MorphologyEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.IID);
            // Links this managed object to the native pointer in the ComWrappers support, using
            // ThisPtr, which needs _inner to be set first.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer maps to null. Any other pointer is handed to MarshalInspectable, which
        /// produces the managed wrapper for it.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.MorphologyEffect FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.MorphologyEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing native reference by querying it for IMorphologyEffect. Unlike the
        /// public constructor, it does not register the object or call ComWrappersHelper.Init.
        /// </summary>
        internal MorphologyEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, with null counted as pointer zero. Two separate wrappers over
        /// one native object are therefore equal, and null == null is true because 0 == 0.
        /// </summary>
        public static bool operator ==(MorphologyEffect x, MorphologyEffect y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        public static bool operator !=(MorphologyEffect x, MorphologyEffect y) => !(x == y);
        public bool Equals(MorphologyEffect other) => this == other;
        public override bool Equals(object obj) => obj is MorphologyEffect other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, so objects that are equal also get equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// All lazily queried interface references in this class come from this value, which is
        /// _inner itself.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Uses the same compare-exchange publication as the interface caches. A dictionary built
        /// by a thread that loses the race is thrown away, so every caller ends up with one shared
        /// instance.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Follows the same lazy, race-tolerant creation as MakeQueryInterfaceCache.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The four ICanvasEffect forwarders below, along with BufferPrecision and CacheOutput, all
        /// go through the lazily queried ICanvasEffect reference. The first call of any of them
        /// triggers that query.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
            => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
            => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
            => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
            => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
            => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
            => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Forwards to the native IDisposable implementation. It does not clear _inner or any
        /// cached interface reference.
        /// </summary>
        public void Dispose()
            => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// The value is nullable, and the ABI helper carries that nullability to and from the
        /// native property.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }

        public bool CacheOutput
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }

        /// <summary>
        /// Height, Mode, Source and Width use _inner directly, so no lazy query is involved.
        /// </summary>
        public int Height
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.get_Height(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.set_Height(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect, value);
        }

        public global::Microsoft.Graphics.Canvas.Effects.MorphologyEffectMode Mode
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.get_Mode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.set_Mode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect, value);
        }

        /// <summary>
        /// Goes through the IGraphicsEffect reference, not through _inner.
        /// </summary>
        public string Name
        {
            get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }

        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect, value);
        }

        public int Width
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.get_Width(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IMorphologyEffectMethods.set_Width(_objRef_global__Microsoft_Graphics_Canvas_Effects_IMorphologyEffect, value);
        }

        /// <summary>
        /// Because this always returns false, the check in GetInterface excludes only IInspectable.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        /// <summary>
        /// The runtime calls this when a COM client queries the wrapper for an interface. ppv is
        /// cleared first so that every NotHandled path returns a zero pointer.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // For IInspectable, NotHandled tells the runtime to fall back to its own normal lookup
            // rather than hand out the native object's pointer.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT. Any value of zero or more means success and fills ppv with
            // the native interface pointer, and Handled makes the runtime return that pointer as
            // it is.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // When the native object does not support the IID, the decision goes back to the
            // runtime's default handling.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

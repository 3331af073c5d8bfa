/*
 * Wraps a native Windows Runtime color-source effect so managed code can use it as a canvas
 * effect, canvas image, graphics effect and disposable object. The public constructor creates a
 * new native instance through a cached activation factory, while the internal constructor wraps a
 * reference that already exists. Every member forwards to static ABI helpers and passes the object
 * reference for the interface that member belongs to. Each such reference is queried from the
 * native object by interface ID on first use and then kept in a field. Equality and hashing
 * compare native pointers, and custom QueryInterface requests are answered by asking the native
 * object.
 */
using ABI.Microsoft.Graphics.Canvas.Effects;
using ABI.System;
using ABI.Windows.Graphics.Effects;
using System;
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Windows.Foundation;
using Windows.UI;
using WinRT;
using WinRT.Interop;
using ABI.Microsoft.Graphics.Canvas;
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.ColorSourceEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.ColorSourceEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(IColorSourceEffect))]
    public sealed class ColorSourceEffect : ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<ColorSourceEffect>
    {
        /// <summary>
        /// Native object viewed as IColorSourceEffect, set by both constructors; it serves as
        /// NativeObject, every other interface reference is queried from it, and Color and ColorHdr
        /// use it directly.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private WinRT.IObjectReference Make_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // CompareExchange stores the new reference only while the field is still null, so when
            // two threads race the later reference is dropped and both return whatever the field
            // holds afterwards, not necessarily the one this call just queried.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Volatile so the null check in the accessor below sees a reference published by another
        /// thread without taking a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IColorSourceEffect => _inner;
        /// <summary>
        /// The first read runs the query and store above; later reads return the stored reference,
        /// so the native query happens once per wrapper in the normal case.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        /// <summary>
        /// Same lazy query-and-publish pattern for ICanvasImage, which both GetBounds overloads
        /// use.
        /// </summary>
        private global::WinRT.IObjectReference Make_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        /// <summary>
        /// Same pattern for IDisposable, which only Dispose uses.
        /// </summary>
        private global::WinRT.IObjectReference Make_objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make_objRef_global__System_IDisposable();

        /// <summary>
        /// Same pattern for IGraphicsEffectSource.
        /// </summary>
        private global::WinRT.IObjectReference Make_objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make_objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        /// <summary>
        /// Same pattern for IGraphicsEffect, which backs the Name property.
        /// </summary>
        private global::WinRT.IObjectReference Make_objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make_objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        /// <summary>
        /// Activation factory shared by all instances, fetched by runtime class name; the cached
        /// factory is reused only while it belongs to the caller's current COM context.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ColorSourceEffect
        {
            get
            {
                var local = ___objRef_global__Microsoft_Graphics_Canvas_Effects_ColorSourceEffect;
                if (local is not null && local.IsInCurrentContext)
                {
                    return local;
                }
                // A factory from another context is replaced by a fresh one through plain
                // assignment, so concurrent callers may each fetch one; the last write stays
                // cached, and each caller uses the value it fetched.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ColorSourceEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ColorSourceEffect");
            }

        }
        private volatile static global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ColorSourceEffect;
        public ColorSourceEffect()
        {
            // Creates the native instance and asks for its IColorSourceEffect interface in one
            // step; _inner must be set here before ThisPtr is read on the next line.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_ColorSourceEffect, ABI.Microsoft.Graphics.Canvas.Effects.IColorSourceEffectMethods.IID);
            // Associates this managed instance with the native pointer in the runtime's wrapper
            // registry.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null instead of a wrapper; any other pointer is turned into a
        /// wrapper by the runtime's marshaling helper.
        /// </summary>
        public static ColorSourceEffect FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<ColorSourceEffect>.FromAbi(thisPtr);

        /// <summary>
        /// Per-instance cache of interface references keyed by managed type, created lazily by
        /// MakeQueryInterfaceCache.
        /// </summary>
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        internal ColorSourceEffect(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for IColorSourceEffect and keeps the result; unlike the
            // public constructor, this path does no registration.
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.IColorSourceEffectMethods.IID);

        }


        /// <summary>
        /// Identity is the native pointer, and a null operand counts as pointer zero: two nulls are
        /// equal, null never equals a live wrapper, and two separate wrappers over one native
        /// object compare equal.
        /// </summary>
        public static bool operator ==(ColorSourceEffect x, ColorSourceEffect y) => (x is not null ? x.ThisPtr : default) == (y is not null ? y.ThisPtr : default);

        public static bool operator !=(ColorSourceEffect x, ColorSourceEffect y) => !(x == y);

        public bool Equals(ColorSourceEffect other) => this == other;

        /// <summary>
        /// Objects of any other type are never equal, even when they wrap the same native object.
        /// </summary>
        public override bool Equals(object obj) => obj is ColorSourceEffect that && this == that;

        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers give equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();


        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            // Lazy creation with the same race rule as the interface references: a dictionary that
            // loses the exchange is dropped and never used.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same lazy, race-tolerant creation for the additional type data dictionary.
            Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Native interface pointer used for equality, hashing and wrapper registration, normally
        /// taken from _inner.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        /// <summary>
        /// Each effect member below forwards its arguments unchanged to the ICanvasEffect helper;
        /// the first call queries that interface from the native object.
        /// </summary>
        public void InvalidateSourceRectangle(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, Rect invalidRectangle) => ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public Rect[] GetInvalidRectangles(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public Rect GetRequiredSourceRectangle(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, Rect outputRectangle, ICanvasEffect sourceEffect, uint sourceIndex, Rect sourceBounds) => ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public Rect[] GetRequiredSourceRectangles(Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, Rect outputRectangle, ICanvasEffect[] sourceEffects, uint[] sourceIndices, Rect[] sourceBounds) => ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Both GetBounds overloads go through the ICanvasImage reference; the second also passes a
        /// transform, so the bounds it returns are for the transformed image.
        /// </summary>
        public Rect GetBounds(Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public Rect GetBounds(Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, System.Numerics.Matrix3x2 transform) => ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Disposal goes through the native IDisposable interface rather than through any managed
        /// state held by this wrapper.
        /// </summary>
        public void Dispose() => IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// Nullable on both get and set, so a value may be absent in either direction.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasBufferPrecision? BufferPrecision { get => ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect); set => ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value); }
        public bool CacheOutput { get => ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect); set => ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value); }
        /// <summary>
        /// Color and ColorHdr read and write through _inner with no extra query; ColorHdr carries
        /// the color as a four-component vector.
        /// </summary>
        public Color Color { get => IColorSourceEffectMethods.get_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorSourceEffect); set => IColorSourceEffectMethods.set_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorSourceEffect, value); }
        public Vector4 ColorHdr { get => IColorSourceEffectMethods.get_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorSourceEffect); set => IColorSourceEffectMethods.set_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorSourceEffect, value); }
        /// <summary>
        /// Name is read and written through the IGraphicsEffect reference, queried on first use.
        /// </summary>
        public string Name { get => IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect); set => IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value); }

        /// <summary>
        /// Always false, so the IInspectable check below is the only request left to the runtime's
        /// default handling.
        /// </summary>
        bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            // Cleared first so the out pointer is zero on every NotHandled path.
            ppv = default;

            // IInspectable is declined so the runtime supplies its own implementation for it.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT, where any value of zero or above means success and ppv
            // then holds the native interface pointer; a failure falls through to NotHandled so
            // the runtime can try other sources.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

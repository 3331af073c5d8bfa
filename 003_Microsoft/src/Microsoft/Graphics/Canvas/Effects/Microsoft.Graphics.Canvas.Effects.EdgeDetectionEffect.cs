/*
 * Wraps a native Windows Runtime edge detection effect object so managed code can use it as a
 * canvas effect, a graphics effect and an image. Each property and effect method forwards to
 * native code. The effect-specific members use the interface reference in _inner. The
 * ICanvasEffect, ICanvasImage, IDisposable and IGraphicsEffect members each use their own
 * interface reference, queried from _inner's object on first use and cached in a volatile field.
 * Either constructor sets _inner once, and every other interface reference depends on it. Equality
 * and hashing rest on the native interface pointer, not on managed object identity.
 */
using WinRT;
using static WinRT.ExceptionHelpers;
using System;

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.EdgeDetectionEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.EdgeDetectionEffectRcwFactory]
    [WinRT.ProjectedRuntimeClass(typeof(IEdgeDetectionEffect))]
    public sealed class EdgeDetectionEffect : global::Microsoft.Graphics.Canvas.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<EdgeDetectionEffect>
    {
        /// <summary>
        /// Reference to the native object's IEdgeDetectionEffect interface, assigned once by a
        /// constructor. NativeObject returns it, so each lazily queried interface below is obtained
        /// from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Lazily filled caches, one per extra interface; null means not yet queried. They are
        /// volatile so that a reference published by one thread is seen by others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Activation factory shared by all instances; because it is static, it is checked against
        /// the current context on each use rather than trusted blindly.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_EdgeDetectionEffect;
        /// <summary>
        /// Both dictionaries stay null until first requested through the IWinRTObject members
        /// below, and are keyed by managed type handle.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Raw native pointer that equality and hashing compare. It reads _inner, so it is only
        /// usable after a constructor has assigned _inner.
        /// </summary>
        private IntPtr ThisPtr => _inner != null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Effect-specific members use _inner directly, since it already holds this interface and
        /// no further query is needed.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect => _inner;

        /// <summary>
        /// Queries the native object for ICanvasEffect and stores the result only if the field is
        /// still null. When two threads race, the first stored reference wins and both return that
        /// one, while the loser's queried reference goes unused. The same pattern repeats in each
        /// Make method below.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            global::System.Threading.Interlocked.CompareExchange<global::WinRT.IObjectReference>(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// The fast path reads the cached field; only a null field triggers the query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange<global::WinRT.IObjectReference>(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange<global::WinRT.IObjectReference>(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange<global::WinRT.IObjectReference>(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange<global::WinRT.IObjectReference>(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_EdgeDetectionEffect
        {
            get
            {
                // The cached factory is reused only while it belongs to the current context. A
                // factory from another context, or no factory at all, causes a fresh lookup by
                // runtime class name that replaces the cached value.
                var factory = ___objRef_global__Microsoft_Graphics_Canvas_Effects_EdgeDetectionEffect;
                if (factory != null && factory.IsInCurrentContext)
                {
                    return factory;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_EdgeDetectionEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.EdgeDetectionEffect");
            }
        }

        public EdgeDetectionEffect()
        {
            // Activates a new native instance through the class factory, asking directly for the
            // IEdgeDetectionEffect interface.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_EdgeDetectionEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.IID);
            // Registration reads ThisPtr, which dereferences _inner, so it has to come after the
            // activation line above.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Initializes ComWrappers handling for the newly activated reference, after
            // registration.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer yields null instead of a wrapper; any other pointer goes through the
        /// marshaler to obtain the managed object.
        /// </summary>
        public static EdgeDetectionEffect FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<EdgeDetectionEffect>.FromAbi(thisPtr);

        internal EdgeDetectionEffect(global::WinRT.IObjectReference objRef)
        {
            // Wraps an existing reference by querying it for IEdgeDetectionEffect. Unlike the
            // public constructor, this path performs no activation and no registration.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.IID);
        }

        /// <summary>
        /// Two wrappers are equal when their native interface pointers match, even if they are
        /// different managed objects. Null maps to IntPtr.Zero, so null == null is true, and a
        /// wrapper with a non-zero pointer differs from null.
        /// </summary>
        public static bool operator ==(EdgeDetectionEffect x, EdgeDetectionEffect y) => (x is null ? IntPtr.Zero : x.ThisPtr) == (y is null ? IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(EdgeDetectionEffect x, EdgeDetectionEffect y) => !(x == y);
        public bool Equals(EdgeDetectionEffect other) => this == other;
        /// <summary>
        /// Routes through the operator, so an argument of any other type returns false.
        /// </summary>
        public override bool Equals(object obj) => obj is EdgeDetectionEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer the operator compares, so equal wrappers produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// The runtime's view of the native object is the same reference that the effect-specific
        /// members use.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Same first-writer-wins publication as the interface caches, so concurrent first callers
        /// all end up sharing one dictionary.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The ICanvasEffect methods pass their arguments unchanged to the lazily queried
        /// ICanvasEffect reference, and results such as rectangle arrays come back from the native
        /// call.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Both GetBounds overloads go through ICanvasImage; the second one also passes a Matrix3x2
        /// transform.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Sends Dispose to the native IDisposable interface, whose reference is queried on this
        /// first call if it is not cached yet.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// Properties hold no managed state. Each get and set is a native call through _inner, so
        /// reads reflect the native effect and writes change it directly.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasAlphaMode AlphaMode
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.get_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.set_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect, value);
        }
        public float Amount
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.get_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.set_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect, value);
        }
        public float BlurAmount
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.get_BlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.set_BlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect, value);
        }
        /// <summary>
        /// Null is an allowed value here. This property and CacheOutput go through ICanvasEffect
        /// rather than _inner.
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
        public global::Microsoft.Graphics.Canvas.Effects.EdgeDetectionEffectMode Mode
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.get_Mode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.set_Mode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect, value);
        }
        /// <summary>
        /// Name is read and written through the IGraphicsEffect interface, not the effect-specific
        /// one.
        /// </summary>
        public string Name
        {
            get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        public bool OverlayEdges
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.get_OverlayEdges(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.set_OverlayEdges(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect, value);
        }
        /// <summary>
        /// Any IGraphicsEffectSource is accepted, and since this class implements that interface,
        /// one effect can serve as another's input.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IEdgeDetectionEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEdgeDetectionEffect, value);
        }

        /// <summary>
        /// Returns false for every IID, so the check below depends only on the IInspectable
        /// comparison.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // ppv starts at zero, so callers see a null pointer on each NotHandled path.
            ppv = IntPtr.Zero;
            // IInspectable is not forwarded; returning NotHandled leaves it to the runtime's
            // default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Every other IID is forwarded to the native object, and a non-negative HRESULT means
            // success. For example, S_OK (0) returns Handled with the pointer that TryAs set,
            // while E_NOINTERFACE (negative) falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

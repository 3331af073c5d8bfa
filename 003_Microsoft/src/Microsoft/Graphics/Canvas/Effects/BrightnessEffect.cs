/*
 * Wraps a native Windows Runtime brightness effect so managed code can use it as a canvas effect,
 * a graphics effect, an image and a disposable object. The public constructor activates a new
 * native instance through a shared activation factory. The internal constructor adopts an existing
 * object reference instead. Either way, the reference to the brightness interface is stored in
 * _inner. Each property and method forwards to an ABI helper together with a reference to the
 * interface that declares the member. References to the other interfaces are queried from _inner
 * on first use and then cached per instance. Equality and hashing compare native pointers, and COM
 * interface queries against the wrapper are answered by the same native object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Foundation;
using Windows.Graphics.Effects;
namespace Microsoft.Graphics.Canvas.Effects
{
    /// <summary>
    /// Brightness effect
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.BrightnessEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.BrightnessEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IBrightnessEffect))]
    public sealed class BrightnessEffect :
        global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect>
    {
        /// <summary>
        /// Reference to the native object's brightness interface, assigned once by either
        /// constructor. Every lazily made interface reference below is queried from it through
        /// NativeObject, so it must be set before any of them is read.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Declared volatile so that a reference one thread publishes through the interlocked
        /// exchange below is seen by other threads without taking a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect
        {
            get
            {
                // The fast path returns the cached reference, and only a null value falls through
                // to the creation step. After the first successful call, later reads do no native
                // query.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make____objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
            }
        }
        private global::WinRT.IObjectReference Make____objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // The native object is queried for the ICanvasEffect IID on each call that gets here.
            // CompareExchange stores the result only if the field is still null, so when two
            // threads race, only the first result to arrive is kept.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            // Returns the field rather than the freshly queried value, so every racing caller gets
            // the single reference that was actually stored.
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Uses the same lazy, publish-once pattern for the ICanvasImage interface, which both
        /// GetBounds overloads pass to their helpers.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage
        {
            get
            {
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make____objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
            }
        }
        private global::WinRT.IObjectReference Make____objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        /// <summary>
        /// Uses the same lazy pattern for the IDisposable interface, which Dispose forwards
        /// through. The native object is queried for it only when Dispose is first called.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable
        {
            get
            {
                return ___objRef_global__System_IDisposable ?? Make____objRef_global__System_IDisposable();
            }
        }
        private global::WinRT.IObjectReference Make____objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Uses the same lazy pattern, keyed by the IGraphicsEffectSource IID.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource
        {
            get
            {
                return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make____objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
            }
        }
        private global::WinRT.IObjectReference Make____objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        /// <summary>
        /// Uses the same lazy pattern for the IGraphicsEffect interface, through which the Name
        /// property reads and writes.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect
        {
            get
            {
                return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make____objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
            }
        }
        private global::WinRT.IObjectReference Make____objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        /// <summary>
        /// No query is needed for the brightness interface, because _inner already holds a
        /// reference to exactly that interface. Every brightness-specific member goes through here.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IBrightnessEffect
        {
            get
            {
                return _inner;
            }
        }
        /// <summary>
        /// The activation factory is static, so it is shared by all instances, and it is refreshed
        /// whenever it is used from a different COM context.
        /// </summary>
        private volatile static global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect
        {
            get
            {
                // The field is copied to a local so that the null check, the context check and the
                // return all see the same value, even if another thread replaces the field in
                // between.
                global::WinRT.IObjectReference __objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect = ___objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect;
                // A cached factory is reused only when it belongs to the calling thread's current
                // COM context. For example, a factory fetched on one apartment thread is not
                // reused from a thread in another context. Instead, a new factory is fetched and
                // overwrites the shared field.
                if (__objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect is not null && __objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect.IsInCurrentContext)
                {
                    return __objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.BrightnessEffect");
            }
        }
        /// <summary>
        /// Gets or sets the black point.
        /// </summary>
        public global::System.Numerics.Vector2 BlackPoint
        {
            // BlackPoint, Source and WhitePoint all go through the brightness interface held in
            // _inner, so reading or writing them never triggers a lazy query.
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.get_BlackPoint(_objRef_global__Microsoft_Graphics_Canvas_Effects_IBrightnessEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.set_BlackPoint(_objRef_global__Microsoft_Graphics_Canvas_Effects_IBrightnessEffect, value);
        }
        /// <summary>
        /// Gets or sets the preferred buffer precision.
        /// </summary>
        public CanvasBufferPrecision? BufferPrecision
        {
            // The value is nullable. The first access of this property, or of CacheOutput,
            // triggers the lazy ICanvasEffect query.
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        /// <summary>
        /// Gets or sets a Boolean value that indicates whether to enable the effect output cache.
        /// </summary>
        public bool CacheOutput
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        /// <summary>
        /// Gets or sets the name of the graphics effect.
        /// </summary>
        public string Name
        {
            // Name goes through the IGraphicsEffect reference, which is queried on first use.
            get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        /// <summary>
        /// The source of the effect.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IBrightnessEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IBrightnessEffect, value);
        }
        /// <summary>
        /// Gets or sets the white point.
        /// </summary>
        public global::System.Numerics.Vector2 WhitePoint
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.get_WhitePoint(_objRef_global__Microsoft_Graphics_Canvas_Effects_IBrightnessEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.set_WhitePoint(_objRef_global__Microsoft_Graphics_Canvas_Effects_IBrightnessEffect, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrightnessEffect"/> class.
        /// </summary>
        public BrightnessEffect()
        {
            // Asks the shared factory to activate a new native instance and return it as the
            // brightness interface IID. The result becomes _inner, which the next two steps depend
            // on.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_BrightnessEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.IID);
            // Registers this managed wrapper against the native pointer so the pointer can map
            // back to this instance. It must come after _inner is assigned, because ThisPtr reads
            // _inner.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Passes the new reference to the ComWrappers helper as the final construction step,
            // after registration.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect FromAbi(nint thisPtr)
        {
            // A zero native pointer maps to a null wrapper rather than to an exception.
            if (thisPtr == default)
            {
                return null;
            }
            // For any non-zero pointer, the generic inspectable marshaller produces the managed
            // object, which is then cast to this type.
            return (global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect)global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect>.FromAbi(thisPtr);
        }

        internal BrightnessEffect(global::WinRT.IObjectReference objRef)
        {
            // Adopts an existing reference by querying it for the brightness interface, so _inner
            // always points at that interface whichever interface objRef held. Unlike the public
            // constructor, this path does no registration and no helper initialization.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IBrightnessEffectMethods.IID);
        }
        /// <summary>
        /// The brightness reference doubles as the native object from which all other interface
        /// references are queried.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// The raw native pointer is the identity used by the equality operators and by
        /// GetHashCode.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Two wrappers are equal when their native pointers match, and a null side counts as
        /// pointer zero. For example, null == null gives 0 == 0, which is true, while null == an
        /// instance compares 0 with a non-zero pointer, which is false. Two separate wrappers
        /// around the same native interface pointer compare equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect x, global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect x, global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect y) => !(x == y);

        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect other) => this == other;

        /// <summary>
        /// Any object that is not a BrightnessEffect, including null, is unequal. Otherwise the
        /// pointer comparison above decides.
        /// </summary>
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Effects.BrightnessEffect other && this == other;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers always produce equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// Per-instance cache of interface references keyed by managed type. It is created only on
        /// first request.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publishes a new dictionary only if none exists yet, so racing threads all end up
            // sharing the one dictionary that won the exchange.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Per-instance store of extra data keyed by type, created lazily with the same
        /// publish-once pattern.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable check can turn a
        /// request away before the native query.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv starts at zero, so every NotHandled result leaves the caller with a null
            // pointer.
            ppv = default;
            // Requests for IInspectable are declined here, which leaves them to the runtime's
            // default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, where a non-negative value means success and ppv then
            // holds the native interface pointer. For example, S_OK (0) gives Handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // A failed query, with a negative HRESULT, lets the runtime continue its own interface
            // lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }

        /// <summary>
        /// Invalidates a region of a particular source rectangle of the effect.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        /// <summary>
        /// Gets the regions of each source's rectangle that are invalid and need to be redrawn.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        /// <summary>
        /// Gets the region of the specified source rectangle that's required to draw the output effect for a specified region.
        /// </summary>
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        /// <summary>
        /// Gets the rectangles that are required in order to render the effect to the output for a specified region.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Calculates the bounds of the image.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        /// <summary>
        /// Calculates the bounds of the image.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Releases the resources held by this object.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
    }
}

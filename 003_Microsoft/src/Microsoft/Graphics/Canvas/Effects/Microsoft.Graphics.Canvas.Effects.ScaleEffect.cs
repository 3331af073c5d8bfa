/*
 * Wraps a native Windows Runtime scale effect so .NET code can use it as a canvas effect, canvas
 * image, graphics effect and disposable object. The public constructor creates a new native
 * instance through the class activation factory. The internal constructor wraps a reference that
 * already exists. Either way, the reference to the default scale-effect interface is kept in
 * _inner. Properties and effect methods hand that reference, or a lazily queried interface
 * reference, to static ABI helpers that make the native call. Each extra interface is queried on
 * first use and cached with Interlocked.CompareExchange, so racing threads end up sharing one
 * stored reference. Equality and hashing compare native pointers, and COM queries are answered by
 * the native object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.ScaleEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.ScaleEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IScaleEffect))]
    public sealed class ScaleEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<ScaleEffect>
    {
        /// <summary>
        /// Reference to the native object's default scale-effect interface. It is set once by
        /// either constructor, and it is also what NativeObject returns, so every lazily queried
        /// interface below is obtained from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Per-instance caches for the other interfaces, null until first use. They are volatile so
        /// a thread that reads a non-null value sees the reference another thread published.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static, so it is shared by all instances. It holds the activation factory used only by
        /// the public constructor, and it is reused only while it belongs to the caller's current
        /// context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect;
        /// <summary>
        /// Backing fields for the IWinRTObject caches, created on demand by MakeQueryInterfaceCache
        /// and MakeAdditionalTypeData.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Native pointer that serves as this wrapper's identity for registration, equality and
        /// hashing.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        // Helper to get strongly-typed object reference to default interface.
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect => _inner;

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // The query result is stored only if the field is still null. If another thread stored
            // first, its reference is kept and this one is dropped. Returning the field rather
            // than the local result means every caller gets the same cached reference.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            // Same lazy pattern for the canvas-image interface, which both GetBounds overloads
            // use.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Same lazy pattern for the disposable interface, which only Dispose reads.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            // Same lazy pattern, keyed by the effect-source interface identifier.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            // Same lazy pattern for the graphics-effect interface, which the Name getter and
            // setter use.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }

        // Helper to get strongly-typed object reference to interface.
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        /// <summary>
        /// Activation factory for this runtime class, fetched by class name and cached in the
        /// static field.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect
        {
            get
            {
                var __localObjRef___objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect = ___objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect;
                // The comparison with true makes a null cache count as a miss. A factory cached
                // from a different context is also treated as a miss and is fetched again.
                if (__localObjRef___objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect?.IsInCurrentContext == true) return __localObjRef___objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect;
                // A freshly fetched factory overwrites the shared field. If callers in different
                // contexts alternate, each one replaces the other's factory, and the last write
                // wins.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ScaleEffect");
            }
        }
        public ScaleEffect()
        {
            // Activates a new native instance and asks it for the scale-effect interface. This
            // must happen first, because ThisPtr and the Init call both read _inner.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_ScaleEffect, ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.IID);
            // Registers this managed wrapper against its native pointer. This step must follow the
            // assignment above, since ThisPtr reads _inner.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Runs after registration, once _inner holds the activated reference.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>Creates a <see cref="ScaleEffect" /> from the specified ABI pointer.</summary>
        /// <param name="thisPtr">The instance pointer.</param>
        /// <returns>The <see cref="ScaleEffect" /> instance, or <see langword="null" />  if <paramref name="thisPtr" /> is <c>null</c>.</returns>
        public static global::Microsoft.Graphics.Canvas.Effects.ScaleEffect FromAbi(nint thisPtr)
        {
            // A zero pointer returns null straight away, without going through the marshaler.
            if (thisPtr == default)
            {
                return default;
            }
            // The marshaler resolves the pointer to a wrapper object, which is then cast to
            // ScaleEffect.
            return (global::Microsoft.Graphics.Canvas.Effects.ScaleEffect)global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.ScaleEffect>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Wraps an existing reference instead of activating a new object. Unlike the public
        /// constructor, it does not register the wrapper or call ComWrappersHelper.Init.
        /// </summary>
        internal ScaleEffect(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for the scale-effect interface and keeps the result, not
            // objRef itself.
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.IID);
        }
        /// <summary>
        /// A null side counts as pointer zero, so two nulls are equal. Two different managed
        /// wrappers over the same native pointer are also equal, for example two FromAbi results
        /// for one effect.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.ScaleEffect x, global::Microsoft.Graphics.Canvas.Effects.ScaleEffect y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.ScaleEffect x, global::Microsoft.Graphics.Canvas.Effects.ScaleEffect y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.ScaleEffect other) => this == other;
        /// <summary>
        /// Any object that is not a ScaleEffect compares unequal. Otherwise the result comes from
        /// the pointer-based operator.
        /// </summary>
        public override bool Equals(object obj) => obj is ScaleEffect other && this == other;
        /// <summary>
        /// Hashes the same native pointer that == compares, so wrappers that are equal produce
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the interop layer that this wrapper always holds a native object it can unwrap.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // A new dictionary is allocated on each call that reaches this point. Only the first
            // one stored is kept, and a losing thread's dictionary is discarded.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same publish-once pattern as the query-interface cache.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            // The first call to any ICanvasEffect member triggers the interface query. Later calls
            // reuse the cached reference.
            ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            // The rectangle array comes back from the native call unchanged.
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            // The three source arrays are passed along as given. Any relation between their
            // lengths is left to the native side.
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            // Both GetBounds overloads go through the cached canvas-image reference. This one
            // takes no transform.
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            // Same as the overload above, with the transform passed through to the native call.
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }
        /// <summary>
        /// Forwards disposal to the native object. _inner and the cached interface references are
        /// not cleared here.
        /// </summary>
        public void Dispose()
        {
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::Microsoft.Graphics.Canvas.Effects.EffectBorderMode BorderMode
        {
            // Scale-specific properties such as this one use _inner directly, so they never
            // trigger an interface query.
            get => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.get_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.set_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect, value);
        }
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            // Nullable on the managed side. A null value is passed to and returned from the native
            // call as is.
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public bool CacheOutput
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public global::System.Numerics.Vector2 CenterPoint
        {
            // The center point is handed to the native setter without any managed-side checks.
            get => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.get_CenterPoint(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.set_CenterPoint(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect, value);
        }
        public global::Microsoft.Graphics.Canvas.CanvasImageInterpolation InterpolationMode
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.get_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.set_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect, value);
        }
        public string Name
        {
            // Name lives on the graphics-effect interface rather than the scale-effect one, so its
            // first use triggers that query.
            get => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        public global::System.Numerics.Vector2 Scale
        {
            // The scale vector goes straight to the native object. Values such as zero or negative
            // components are not checked on this side.
            get => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.get_Scale(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.set_Scale(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect, value);
        }
        public float Sharpness
        {
            // The sharpness value is passed through to the native object with no range check here.
            get => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.get_Sharpness(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.set_Sharpness(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect, value);
        }
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            // The source is read and written through the default scale-effect interface, not the
            // effect-source reference.
            get => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IScaleEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IScaleEffect, value);
        }
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // No interface identifier is treated as overridable, so in GetInterface only
            // IInspectable takes the first early return.
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // The output pointer is zeroed first, so both NotHandled returns hand back a null
            // pointer.
            ppv = default;
            // IInspectable queries are left to the runtime's default handling instead of the
            // native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                // Forward to default implementation
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and any value of zero or above means success, with ppv
            // holding the interface pointer from the native object. A failed query falls through
            // to NotHandled below.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // Forward to default implemenation when
            // not an overridable interface.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

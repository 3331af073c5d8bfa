/*
 * Wraps a native Win2D color-matrix effect object in a managed class and forwards every member to
 * it. The public constructor gets the type's activation factory, creates the native instance and
 * keeps its IColorMatrixEffect reference in _inner, while the internal constructor and FromAbi
 * wrap a native object that already exists. Members of other interfaces (ICanvasEffect,
 * ICanvasImage, IDisposable, IGraphicsEffect) go through interface references that are queried
 * from the native object on first use and then cached. Equality and hashing compare native
 * interface pointers, not managed references. ICustomQueryInterface passes interface requests from
 * native callers straight to the wrapped object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.ColorMatrixEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.IColorMatrixEffect))]
    public sealed class ColorMatrixEffect
        : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect>
    {        
        /// <summary>
        /// The IColorMatrixEffect reference that every constructor sets. Identity, NativeObject and
        /// the effect-specific properties all read it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// This and the next four volatile fields each cache one queried interface reference. A
        /// field stays null until its matching property is first read, and after that it is set
        /// once and never replaced.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static cache of the activation factory, shared by every instance. It is reused only
        /// while it still belongs to the calling context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ColorMatrixEffect;
        /// <summary>
        /// Raw native pointer of the wrapped IColorMatrixEffect interface. The equality operators
        /// and GetHashCode use it as the object's identity.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Effect-specific calls use _inner directly, because it was already obtained for this
        /// interface's IID when the object was built.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect => _inner;
        /// <summary>
        /// Queries the native object for ICanvasEffect and publishes the result with
        /// CompareExchange, which stores it only if the field is still null. If two threads race,
        /// both query, but the first store wins and both return that stored reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, (global::WinRT.IObjectReference)((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }

        /// <summary>
        /// Lazy accessor: the cached field when it is set, otherwise one query through the Make
        /// method. The same pattern is repeated for each cached interface below.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, (global::WinRT.IObjectReference)((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, (global::WinRT.IObjectReference)((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, (global::WinRT.IObjectReference)((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, (global::WinRT.IObjectReference)((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        /// <summary>
        /// When the cached factory is missing or belongs to another context, a new one is fetched
        /// by runtime class name and written back. Concurrent callers may each fetch one, and the
        /// last write stays in the field.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ColorMatrixEffect
        {
            get
            {
                // The volatile field is read once into a local, so the null check and the context
                // check test the same reference.
                var factory = ___objRef_global__Microsoft_Graphics_Canvas_Effects_ColorMatrixEffect;
                if (factory is not null && factory.IsInCurrentContext)
                {
                    return factory;
                }

                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ColorMatrixEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect");
            }
        }

        /// <summary>
        /// Creates a brand-new native effect.
        /// </summary>
        public ColorMatrixEffect()
        {
            // Activates an instance through the cached factory and asks for the IColorMatrixEffect
            // IID, so _inner is set before ThisPtr is read on the next line.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_ColorMatrixEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.IID);
            // Ties this managed wrapper to its native pointer, using ThisPtr, which needs _inner
            // from the step above.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Creates an instance of <see cref="global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect" /> from the native ABI pointer.
        /// </summary>
        /// <param name="thisPtr">The native ABI pointer.</param>
        /// <returns>The object instance.</returns>
        public static global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect FromAbi(nint thisPtr)
        {
            if (thisPtr == (nint)0)
            {
                return null;
            }

            // Any other pointer is marshaled as an inspectable object and cast to this class.
            return (global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect)global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps a native object that already exists. It only queries that object for
        /// IColorMatrixEffect and skips the registration and Init steps the public constructor
        /// performs.
        /// </summary>
        internal ColorMatrixEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.IID);
        }

        /// <summary>
        /// Two wrappers are equal when their IColorMatrixEffect pointers match, so separate managed
        /// wrappers over the same native object compare equal. A null side counts as pointer 0, so
        /// two nulls are equal, and a null and a live wrapper (non-zero pointer) are not.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect x, global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect y) => ((object)x != null ? x.ThisPtr : (nint)0) == ((object)y != null ? y.ThisPtr : (nint)0);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect x, global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect y) => !(x == y);
        /// <summary>
        /// Both Equals overloads defer to the pointer comparison. An object of any other type is
        /// never equal.
        /// </summary>
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Effects.ColorMatrixEffect other && this == other;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers get equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Lazily created cache from managed type handles to queried interface references, exposed
        /// through IWinRTObject.QueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The dictionary is stored only if the field is still null, so concurrent first
            // callers all end up with the same instance.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Second lazily created per-instance dictionary, exposed as
        /// IWinRTObject.AdditionalTypeData. It is built the same way as the query cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// This method and the three that follow forward to the native ICanvasEffect interface. The
        /// first call triggers the query for that interface if it has not run yet.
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

        /// <summary>
        /// The source effects, indices and bounds arrays are passed as given. No lengths are
        /// compared here.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }

        /// <summary>
        /// Both GetBounds overloads go through the lazily queried ICanvasImage reference. The
        /// second one passes the transform matrix along unchanged.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }

        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }

        /// <summary>
        /// Forwards to the native object's IDisposable, queried on first use. The cached interface
        /// references and _inner are left in place.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// AlphaMode, ClampOutput, ColorMatrix and Source are IColorMatrixEffect members, so they
        /// go through _inner with no extra query.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasAlphaMode AlphaMode
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.get_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect);
            }

            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.set_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect, value);
            }
        }

        /// <summary>
        /// BufferPrecision and CacheOutput are ICanvasEffect members and share that lazily queried
        /// reference. BufferPrecision is nullable, so null can be read or written.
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

        public bool ClampOutput
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.get_ClampOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect);
            }

            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.set_ClampOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect, value);
            }
        }

        /// <summary>
        /// The 5x4 matrix value is passed as-is to and from the native effect.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.Matrix5x4 ColorMatrix
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.get_ColorMatrix(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect);
            }

            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.set_ColorMatrix(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect, value);
            }
        }

        /// <summary>
        /// Name comes from IGraphicsEffect, which uses its own cached interface reference.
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
        /// The effect's single input, typed as IGraphicsEffectSource.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect);
            }

            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IColorMatrixEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorMatrixEffect, value);
            }
        }        

        /// <summary>
        /// Always false, so in GetInterface below only the IInspectable check can reject a request
        /// before the native object is asked.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // The out pointer gets a value first, so it is zero on every path that returns
            // NotHandled.
            ppv = default;
            // Requests for IInspectable are returned as NotHandled, which leaves them to the
            // runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            else if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // The native object does not support the IID, so the runtime's normal lookup takes
            // over.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

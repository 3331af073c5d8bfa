/*
 * Wraps a native Windows Runtime effect object that applies a 2D matrix transform to a source
 * image, passing each effect property and method across the ABI through a reference to the
 * matching native interface. The public constructor activates a new native instance through a
 * cached activation factory, while the internal constructor and FromAbi wrap a native pointer that
 * already exists. The reference for the primary interface is fixed at construction; references for
 * the secondary interfaces are queried lazily on first use and published with compare-exchange so
 * concurrent callers share one reference. Equality and hashing go by the native pointer, not by
 * the managed wrapper.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.Transform2DEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.Transform2DEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.ITransform2DEffect))]
    public sealed class Transform2DEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.Transform2DEffect>
    {
        /// <summary>
        /// Native reference queried for the ITransform2DEffect IID; both constructors set it,
        /// NativeObject returns it, and the primary-interface accessor below hands it out with no
        /// further query.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Each of these five fields caches one secondary interface of the same native object; each
        /// starts null and is filled by its Make method on first use. They are volatile so a
        /// reference published by one thread is seen by the others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static and shared by every instance: holds the activation factory, which the getter
        /// below re-checks against the current COM context on each read.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_Transform2DEffect;

        /// <summary>
        /// Created lazily by MakeQueryInterfaceCache and handed to the WinRT runtime through
        /// IWinRTObject; this class never reads or writes its entries itself.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Raw native pointer used by equality, hashing and ComWrappers registration; it is the
        /// pointer of the ITransform2DEffect reference, not of IUnknown.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect => _inner;
        /// <summary>
        /// Queries the native object for ICanvasEffect, but stores the result only if the field is
        /// still null. If threads A and B both find null, both query; A's compare-exchange stores
        /// its reference, B's finds it non-null and leaves it, and both return A's reference read
        /// back from the field.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Fast path reads the cached field, so only the first access pays for the native query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        /// <summary>
        /// Returns the cached factory only when it belongs to the current COM context; otherwise it
        /// fetches a fresh one by runtime class name and overwrites the cache. This is a plain
        /// store, so two racing threads each fetch one and the later write wins.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_Transform2DEffect
        {
            get
            {
                var __local_objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_Transform2DEffect;
                if (__local_objRef is not null && __local_objRef.IsInCurrentContext)
                {
                    return __local_objRef;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_Transform2DEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.Transform2DEffect");
            }
        }
        /// <summary>
        /// Order matters: the instance must be activated first so ThisPtr is valid, then this
        /// wrapper is registered with ComWrappers for that pointer, and only then is
        /// ComWrappersHelper.Init called on the reference.
        /// </summary>
        public Transform2DEffect()
        {
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_Transform2DEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.IID);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null without touching the native side; any other pointer goes
        /// through MarshalInspectable, whose result is cast to this type.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.Transform2DEffect FromAbi(nint thisPtr)
        {
            return thisPtr == global::System.IntPtr.Zero ? null : (global::Microsoft.Graphics.Canvas.Effects.Transform2DEffect)global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.Transform2DEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing reference by querying it for the ITransform2DEffect IID; unlike the
        /// public constructor, it does no ComWrappers registration and no Init.
        /// </summary>
        internal Transform2DEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.IID);
        }


        /// <summary>
        /// Null operands map to a zero pointer, so two nulls compare equal and null is unequal to
        /// any live wrapper. Two distinct wrappers whose primary-interface pointers match compare
        /// equal.
        /// </summary>
        public static bool operator ==(Transform2DEffect x, Transform2DEffect y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(Transform2DEffect x, Transform2DEffect y) => !(x == y);
        public bool Equals(Transform2DEffect other) => this == other;
        public override bool Equals(object obj) => obj is Transform2DEffect other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, so objects equal under == share a hash code.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Same publish pattern as the interface references: only the first dictionary stored wins,
        /// and every caller returns the stored one.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Every ICanvasEffect member forwards through the lazily made ICanvasEffect reference, so
        /// the first call to any of them triggers the native query.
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
        /// Bounds come from the native ICanvasImage interface; the overload below also passes a
        /// matrix, applied by the native code.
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
        /// Forwards to the native IDisposable; the cached interface references in this wrapper are
        /// left untouched.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Transform-specific properties use _inner directly, because it was already queried for
        /// ITransform2DEffect and needs no lazy lookup.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.EffectBorderMode BorderMode
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.get_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.set_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect, value);
            }
        }
        /// <summary>
        /// Nullable value passed both ways, so a null set here reaches the native setter as null
        /// rather than a default precision.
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
        /// Forwarded through the ICanvasEffect reference, like BufferPrecision above.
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
        public global::Microsoft.Graphics.Canvas.CanvasImageInterpolation InterpolationMode
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.get_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.set_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect, value);
            }
        }
        /// <summary>
        /// Belongs to IGraphicsEffect, so this is the one property served by the lazily made
        /// IGraphicsEffect reference.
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
        /// Plain float handed to the native setter; this wrapper checks no range.
        /// </summary>
        public float Sharpness
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.get_Sharpness(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.set_Sharpness(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect, value);
            }
        }
        /// <summary>
        /// Takes any IGraphicsEffectSource, and this class is itself one, so one effect can be
        /// assigned as the source of another.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect, value);
            }
        }
        /// <summary>
        /// Matrix3x2 is a struct, so the getter returns a copy: changing a field of the returned
        /// value alters nothing until the whole matrix is assigned back through the setter.
        /// </summary>
        public global::System.Numerics.Matrix3x2 TransformMatrix
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.get_TransformMatrix(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform2DEffectMethods.set_TransformMatrix(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform2DEffect, value);
            }
        }
        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable test can skip
        /// forwarding.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {

            return false;
        }
    
        /// <summary>
        /// ppv is zeroed first so that each NotHandled return leaves it zero. IInspectable is left
        /// NotHandled, leaving that interface to the runtime's default handling; any other IID is
        /// forwarded to the native object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
    
            // TryAs returns an HRESULT, where zero or above means success, so success hands back
            // the native interface pointer in ppv as Handled; a failed query falls through to
            // NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
    
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

}

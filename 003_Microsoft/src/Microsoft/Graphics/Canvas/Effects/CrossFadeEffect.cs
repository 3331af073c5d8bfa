/*
 * Wraps a native Windows Runtime cross-fade effect object so .NET code can use it as a canvas
 * effect, a canvas image, a graphics effect and a graphics effect source. An instance either
 * activates a new native object through the class activation factory or adopts an existing object
 * reference; either way `_inner` holds the ICrossFadeEffect interface pointer. Every instance
 * member forwards to a static helper in the ABI namespace, passing a reference for the interface
 * that declares it. References other than ICrossFadeEffect are queried from `_inner` on first use
 * and cached. Static members use factory references that are cached and refreshed when the calling
 * context changes, and equality compares native pointers.
 */
#pragma warning disable 169
#pragma warning disable 414
#pragma warning disable 649
#nullable enable

namespace Microsoft.Graphics.Canvas.Effects
{
    /// <summary>
    /// These attributes link the class to its runtime class name, its default interface and its ABI
    /// helper type, and name the factory the interop layer uses to build this wrapper from a native
    /// pointer.
    /// </summary>
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.ICrossFadeEffect))]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.CrossFadeEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.CrossFadeEffectRcwFactory]
    public sealed class CrossFadeEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.CrossFadeEffect>
    {
        /// <summary>
        /// Reference to the native object's ICrossFadeEffect interface, assigned once by either
        /// constructor. It backs NativeObject, ThisPtr and the CrossFade, Source1 and Source2
        /// properties, and every other interface reference is queried from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Creates a new native instance through the cached activation factory. `_inner` must be
        /// assigned first because ThisPtr reads it when the wrapper is registered against its
        /// native pointer in the next step.
        /// </summary>
        public CrossFadeEffect()
        {
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_Microsoft_Graphics_Canvas_Effects_CrossFadeEffect, ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.IID);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Looks up the activation factory by class name on every call, without using the cached
        /// static references, and returns it cast to the requested interface I.
        /// </summary>
        public static unsafe I As<I>()
        {
            return global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.CrossFadeEffect").AsInterface<I>();
        }

        /// <summary>
        /// Answers through the statics interface of the activation factory, so no instance is
        /// needed.
        /// </summary>
        public static unsafe bool IsSupported
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectStaticsMethods.get_IsSupported(_objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffectStatics);
            }
        }

        /// <summary>
        /// A zero pointer returns null without touching the marshaler. Any other pointer is handed
        /// to MarshalInspectable, which produces the managed CrossFadeEffect for it.
        /// </summary>
        public static unsafe CrossFadeEffect FromAbi(global::System.IntPtr thisPtr)
        {
            if (thisPtr == default)
            {
                return default!;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.CrossFadeEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Adopts an existing native object by querying it for ICrossFadeEffect. Unlike the public
        /// constructor, it does not register the wrapper or call the ComWrappers init step.
        /// </summary>
        internal CrossFadeEffect(global::WinRT.IObjectReference obj)
        {
            _inner = obj.As(ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.IID);
        }

        /// <summary>
        /// Identity is the native interface pointer, and a null operand counts as the zero pointer.
        /// So two nulls are equal, null never equals a live instance, and two wrappers over the
        /// same native pointer compare equal.
        /// </summary>
        public static bool operator ==(CrossFadeEffect x, CrossFadeEffect y)
        {
            return (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        }
        public static bool operator !=(CrossFadeEffect x, CrossFadeEffect y)
        {
            return !(x == y);
        }
        /// <summary>
        /// A null `other` is passed straight to the operator, which maps it to the zero pointer and
        /// so returns false for a live instance.
        /// </summary>
        public bool Equals(CrossFadeEffect? other)
        {
            return this == other!;
        }
        /// <summary>
        /// Any object that is not a CrossFadeEffect, including null, compares unequal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            CrossFadeEffect? other = obj as CrossFadeEffect;
            return other is not null && this == other;
        }

        /// <summary>
        /// Hashes the same native pointer that the operators compare, so equal wrappers always
        /// produce equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ThisPtr.GetHashCode();
        }
        /// <summary>
        /// The ICanvasEffect members forward through a reference to that interface, which is
        /// queried from the native object on first use and then reused.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public unsafe global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public unsafe global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public unsafe global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect?[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Both GetBounds overloads go through the ICanvasImage reference. The second overload
        /// passes a transform along with the resource creator.
        /// </summary>
        public unsafe global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        => ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public unsafe global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        => ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Forwards to the native IDisposable interface. `_inner` and the cached interface
        /// references are left in place.
        /// </summary>
        public unsafe void Dispose()
        => ABI.System.IDisposableMethods.Dispose(_objRef_System_IDisposable);

        /// <summary>
        /// A null value can pass through here, since the property type is nullable.
        /// </summary>
        public unsafe global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public unsafe bool CacheOutput
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        /// <summary>
        /// The ICrossFadeEffect properties use `_inner` directly, so they never need an extra
        /// interface query.
        /// </summary>
        public unsafe float CrossFade
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.get_CrossFade(_objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.set_CrossFade(_objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffect, value);
        }
        /// <summary>
        /// Name belongs to IGraphicsEffect, so it uses that lazily cached reference.
        /// </summary>
        public unsafe string? Name
        {
            get => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_Windows_Graphics_Effects_IGraphicsEffect);
            set => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        /// <summary>
        /// Source1 and Source2 are the two inputs given to the native effect, set through
        /// ICrossFadeEffect.
        /// </summary>
        public unsafe global::Windows.Graphics.Effects.IGraphicsEffectSource Source1
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.get_Source1(_objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.set_Source1(_objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffect, value);
        }
        public unsafe global::Windows.Graphics.Effects.IGraphicsEffectSource Source2
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.get_Source2(_objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectMethods.set_Source2(_objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffect, value);
        }

        /// <summary>
        /// Returning false means no interface ID is held back for managed code. Only IInspectable
        /// is excluded in GetInterface.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// ppv is cleared first so that every NotHandled path leaves it at zero. IInspectable is
        /// left to the runtime's default handling. Any other ID is queried on the native object,
        /// and a negative HRESULT from TryAs is reported as NotHandled.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (this.IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }

        /// <summary>
        /// Raw pointer of the ICrossFadeEffect interface, used by equality, hashing and constructor
        /// registration.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Each volatile field caches one interface reference. Its companion property returns the
        /// cached value, or calls the matching Make method when the field is still null.
        /// </summary>
        private volatile global::WinRT.IObjectReference? ___objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private volatile global::WinRT.IObjectReference? ___objRef_Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_Microsoft_Graphics_Canvas_ICanvasImage();
        private volatile global::WinRT.IObjectReference? ___objRef_System_IDisposable;
        private global::WinRT.IObjectReference _objRef_System_IDisposable => ___objRef_System_IDisposable ?? Make___objRef_System_IDisposable();
        private volatile global::WinRT.IObjectReference? ___objRef_Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference _objRef_Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_Windows_Graphics_Effects_IGraphicsEffectSource();
        /// <summary>
        /// CompareExchange with a null comparand stores the queried reference only if the field is
        /// still empty. If two threads race, the first stored reference wins, the other is
        /// discarded, and both return the stored one.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_Microsoft_Graphics_Canvas_Effects_ICanvasEffect!;
        }
        private volatile global::WinRT.IObjectReference? ___objRef_Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference _objRef_Windows_Graphics_Effects_IGraphicsEffect => ___objRef_Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_Windows_Graphics_Effects_IGraphicsEffect();
        private global::WinRT.IObjectReference Make___objRef_Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_Microsoft_Graphics_Canvas_ICanvasImage!;
        }
        private global::WinRT.IObjectReference Make___objRef_System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_System_IDisposable!;
        }
        private global::WinRT.IObjectReference Make___objRef_Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_Windows_Graphics_Effects_IGraphicsEffectSource!;
        }
        private global::WinRT.IObjectReference Make___objRef_Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_Windows_Graphics_Effects_IGraphicsEffect!;
        }

        /// <summary>
        /// No extra query is needed, because both constructors already asked for this interface
        /// when they filled `_inner`.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffect => _inner;

        /// <summary>
        /// The interop layer is told that this wrapper always has a native object it can unwrap,
        /// namely `_inner`.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Per-instance cache of interface references keyed by managed type. The dictionary is
        /// created on first access, and CompareExchange ensures that only one instance is ever
        /// published.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache!;
        }
        /// <summary>
        /// Per-instance storage keyed by type handle, created lazily in the same way as the
        /// interface cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData!;
        }

        /// <summary>
        /// Cached statics-interface reference of the activation factory, used by IsSupported.
        /// </summary>
        private static volatile global::WinRT.IObjectReference? ___objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffectStatics;
        private static global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffectStatics
        {
            // The cached reference is reused only if it belongs to the current context; otherwise
            // the factory is fetched again. Writes are plain assignments, so threads that race may
            // each fetch a reference, and the last one written stays.
            get
            {
                global::WinRT.IObjectReference? objRef = ___objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffectStatics;
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_Microsoft_Graphics_Canvas_Effects_ICrossFadeEffectStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.CrossFadeEffect", ABI.Microsoft.Graphics.Canvas.Effects.ICrossFadeEffectStaticsMethods.IID);
            }
        }

        /// <summary>
        /// Cached activation factory, fetched without an interface ID, that the public constructor
        /// uses to create native instances. It is refreshed by the same context check as the
        /// statics reference.
        /// </summary>
        private static volatile global::WinRT.IObjectReference? ___objRef_Microsoft_Graphics_Canvas_Effects_CrossFadeEffect;
        private static global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Effects_CrossFadeEffect
        {
            get
            {
                global::WinRT.IObjectReference? objRef = ___objRef_Microsoft_Graphics_Canvas_Effects_CrossFadeEffect;
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_Microsoft_Graphics_Canvas_Effects_CrossFadeEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.CrossFadeEffect");
            }
        }
    }
}

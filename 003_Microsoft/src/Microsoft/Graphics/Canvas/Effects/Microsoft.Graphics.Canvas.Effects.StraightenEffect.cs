/*
 * Exposes a native Windows Runtime straighten effect as a C# class by forwarding its effect
 * properties and methods to the native object through interface-specific object references. The
 * IStraightenEffect reference is set once by a constructor. References for the other interfaces
 * are queried from the native object on first use and cached in volatile fields with a
 * compare-exchange, so concurrent callers end up sharing one reference. Equality and hashing
 * compare native pointers. A custom QueryInterface hook lets COM callers reach any interface the
 * native object supports.
 */
#pragma warning disable CS0108

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IStraightenEffect))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.StraightenEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.StraightenEffectRcwFactory()]
    public sealed class StraightenEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.StraightenEffect>
    {
        /// <summary>
        /// Raw native pointer used to register the wrapper in the constructor and to compare and
        /// hash instances. It reads _inner when that is set and otherwise the pointer of the
        /// IWinRTObject native object.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner == null ? (((global::WinRT.IWinRTObject)this).NativeObject).ThisPtr : _inner.ThisPtr;

        /// <summary>
        /// Reference to the primary IStraightenEffect interface, assigned by either constructor and
        /// never replaced. It is also what NativeObject returns, so each lazily queried interface
        /// reference below is derived from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Straighten-specific members (Angle, InterpolationMode, MaintainSize, Source) use _inner
        /// directly, so they need no extra interface query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect => _inner;

        /// <summary>
        /// Lazily filled ICanvasEffect reference. It is volatile so a thread that reads it non-null
        /// also sees the fully built reference another thread published.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // Queries the native object for ICanvasEffect and stores the result only if the field
            // is still null. If two threads race, the first stored reference wins and both return
            // it; the loser's freshly queried reference is simply not kept.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect
        {
            get
            {
                // The fast path returns the cached reference. Only the first access, or a racing
                // one, pays for the interface query.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
            }
        }


        /// <summary>
        /// Same publish-once pattern, for the ICanvasImage reference that both GetBounds overloads
        /// call through.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage
        {
            get
            {
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
            }
        }


        /// <summary>
        /// Same publish-once pattern, for the IDisposable reference that Dispose calls through.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable
        {
            get
            {
                return ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
            }
        }


        /// <summary>
        /// Same publish-once pattern, applied to IGraphicsEffectSource.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource
        {
            get
            {
                return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
            }
        }


        /// <summary>
        /// Same publish-once pattern, for the IGraphicsEffect reference that the Name property
        /// uses.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect
        {
            get
            {
                return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
            }
        }


        /// <summary>
        /// Activation factory reference shared by all instances, used only by the public
        /// constructor to create native objects.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_StraightenEffect;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_StraightenEffect
        {
            get
            {
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_StraightenEffect;
                // A cached factory is reused only when it belongs to the calling COM context. For
                // example, a factory cached by a call from context A is not handed to a later call
                // from context B; that call fetches a new one and overwrites the field.
                if (objRef?.IsInCurrentContext == true)
                {
                    return objRef;
                }
                // The assignment expression yields the newly fetched factory, so the caller
                // receives exactly what was stored.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_StraightenEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.StraightenEffect");
            }
        }

        /// <summary>
        /// Per-instance cache that the WinRT runtime uses for interface casts on this object. It is
        /// created on first access through MakeQueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// Creates a brand-new native effect. The shared factory activates an instance and asks it
        /// for IStraightenEffect. _inner must be assigned first because ThisPtr reads it. The
        /// wrapper is then registered for that pointer, so marshaling the same pointer back later
        /// can resolve to this object.
        /// </summary>
        public StraightenEffect()
        {
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_StraightenEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.IID);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer yields null. Any other pointer is resolved by the WinRT marshaler, which
        /// can return an existing wrapper rather than a new one.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.StraightenEffect FromAbi(global::System.IntPtr thisPtr)
        {
            if (thisPtr == default)
            {
                return default;
            }

            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.StraightenEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing native object instead of activating one, by querying the given
        /// reference for IStraightenEffect. Unlike the public constructor, it does no ComWrappers
        /// registration or Init here.
        /// </summary>
        internal StraightenEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.IID);
        }

        /// <summary>
        /// Identity is decided by native pointer, not by the managed object, so two wrappers over
        /// the same native interface pointer compare equal. A null operand counts as pointer zero,
        /// so null == null is true and null never equals a live wrapper.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.StraightenEffect x, global::Microsoft.Graphics.Canvas.Effects.StraightenEffect y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.StraightenEffect x, global::Microsoft.Graphics.Canvas.Effects.StraightenEffect y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.StraightenEffect other) => this == other;
        /// <summary>
        /// Any object that is not a StraightenEffect, including null, compares unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is StraightenEffect other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, keeping hashing consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// NativeObject hands the runtime the primary reference, which GetInterface and the lazy
        /// interface queries build on.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publish-once creation: if another thread installed a dictionary first, this thread's
            // new dictionary is discarded and the installed one is returned.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache
            ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Per-instance type data store for the WinRT runtime, lazily created with the same
        /// publish-once pattern.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData
            ?? MakeAdditionalTypeData();
        /// <summary>
        /// The ICanvasEffect members forward straight to the native implementation; the first call
        /// triggers the ICanvasEffect interface query.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Both GetBounds overloads go through the lazily obtained ICanvasImage reference; the
        /// second also passes a transform to the native call.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Disposal is delegated to the native IDisposable implementation. The managed wrapper does
        /// not clear its cached references here.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// Every get and set is a native call; nothing is cached or validated on the managed side.
        /// </summary>
        public float Angle
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.get_Angle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.set_Angle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect, value);
        }

        /// <summary>
        /// The nullable value goes to and from the native setter and getter unchanged, so null can
        /// be stored and read back.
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

        public global::Microsoft.Graphics.Canvas.CanvasImageInterpolation InterpolationMode
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.get_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.set_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect, value);
        }

        public bool MaintainSize
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.get_MaintainSize(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.set_MaintainSize(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect, value);
        }

        /// <summary>
        /// Name lives on the IGraphicsEffect interface, so the first access queries the native
        /// object for it.
        /// </summary>
        public string Name
        {
            get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }

        /// <summary>
        /// The source is held by the native effect, not by this wrapper; reading it returns
        /// whatever the native getter hands back.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.IStraightenEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IStraightenEffect, value);
        }


        /// <summary>
        /// Returns false for every IID, so in GetInterface only IInspectable is declined before the
        /// native object is asked.
        /// </summary>
        bool IsOverridableInterface(in global::System.Guid iid)
        {
                return false;
        }

        /// <summary>
        /// COM QueryInterface hook for this managed object. ppv is zeroed first so that the early
        /// NotHandled return yields a zero pointer. IInspectable is left to the runtime's default
        /// handling, since NotHandled tells the runtime to fall back to its own implementation.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            
            // TryAs returns an HRESULT, and any non-negative value means success with ppv set to
            // the native object's interface pointer. A negative HRESULT falls through to
            // NotHandled, leaving the runtime to try its own lookup.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

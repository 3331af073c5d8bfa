/*
 * Wraps a native vignette effect object so that managed code can set its amount, curve, colors and
 * source, and can use it as an effect and an image. Every property and method forwards to a static
 * ABI helper and passes the object reference for the interface that declares it. The
 * vignette-specific members use the reference held in _inner. The effect, image, disposable and
 * graphics-effect members each use a reference that is queried from the native object on first use
 * and cached afterwards. The public constructor creates a native object through a cached
 * activation factory, while the internal constructor and FromAbi wrap an object that already
 * exists, and identity, equality and hashing all rest on the native pointer rather than on the
 * managed instance.
 */
#pragma warning disable 0169 // The field 'x' is never used
#pragma warning disable 0649 // Field 'x' is never assigned to, and will always have its default value null


#nullable enable

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.VignetteEffect))]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(IVignetteEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.VignetteEffectRcwFactory]
    public sealed class VignetteEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.VignetteEffect>
    {
        /// <summary>
        /// Reference to the native object's vignette interface, set once by either constructor.
        /// NativeObject returns it, so every interface query below starts from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Per-interface references that stay null until first use. They are volatile so that a
        /// reference one thread publishes through CompareExchange is seen by other threads that
        /// read the field without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static, so one activation factory reference is shared by all instances. The getter below
        /// replaces it when the cached one belongs to another context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_VignetteEffect;

        /// <summary>
        /// Raw pointer of the wrapped interface, used for registration in the constructor and for
        /// equality and hashing.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Needs no lazy query, because _inner already holds the vignette interface.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect => _inner;

        /// <summary>
        /// Queries the native object for the interface by IID and stores the result only if the
        /// field is still null. If another thread stored one first, that reference is the one
        /// returned, so all callers share a single reference per interface.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }

        /// <summary>
        /// After the first call the cached field is non-null, so no further query is made.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        /// <summary>
        /// Follows the same lazy pattern; both GetBounds overloads use this reference.
        /// </summary>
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

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_VignetteEffect
        {
            get
            {
                // The field is read once into a local so that the check and the return see the
                // same value, even if another thread replaces the field in the meantime.
                var local = ___objRef_global__Microsoft_Graphics_Canvas_Effects_VignetteEffect;
                // A factory obtained in a different COM context is not reused from this one. It is
                // fetched again and simply assigned to the field, so when threads race, the last
                // one to fetch wins.
                if (local is not null && local.IsInCurrentContext) return local;
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_VignetteEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.VignetteEffect");
            }
        }
        /// <summary>
        /// The steps must stay in this order: _inner has to be set before ThisPtr is read for
        /// registration, and registration ties this wrapper to the new native pointer before
        /// initialization runs.
        /// </summary>
        public VignetteEffect()
        {
            // Activates a new native instance through the factory and asks directly for the
            // vignette interface's IID, so _inner already is that interface.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_VignetteEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.IID);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static global::Microsoft.Graphics.Canvas.Effects.VignetteEffect FromAbi(nint thisPtr)
        {
            // A zero pointer yields null instead of a wrapper.
            if (thisPtr == default) return default;

            // A non-zero pointer is turned into a wrapper by the library's inspectable marshaller.
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.VignetteEffect>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Wraps an existing reference and queries it for the vignette interface, so _inner holds
        /// that interface whichever interface objRef arrived as.
        /// </summary>
        internal VignetteEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.IID);
        }

        /// <summary>
        /// Compares native pointers and treats null as pointer zero. Two nulls are equal, null and
        /// a live wrapper are not, and two distinct managed wrappers of the same native interface
        /// pointer are equal.
        /// </summary>
        public static bool operator ==(VignetteEffect x, Microsoft.Graphics.Canvas.Effects.VignetteEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(VignetteEffect x, Microsoft.Graphics.Canvas.Effects.VignetteEffect y) => !(x == y);
        public bool Equals(Microsoft.Graphics.Canvas.Effects.VignetteEffect other) => this == other;
        public override bool Equals(object? obj) => obj is Microsoft.Graphics.Canvas.Effects.VignetteEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Cache of interface references keyed by managed type. It is created on first access with
        /// the same CompareExchange pattern as the interface fields, so concurrent first callers
        /// share one dictionary.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Extra per-type data for the library, created lazily in the same way.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The effect-level members forward through the ICanvasEffect reference, which is queried
        /// from the native object the first time any of them runs; their arguments are passed
        /// through without checks on the managed side.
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
        /// The three arrays are handed over as given, and nothing here checks that their lengths
        /// agree.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Bounds queries go through the ICanvasImage reference; the overload below also passes a
        /// transform.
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
        /// Forwards to the native object's Dispose. The interface references cached in this wrapper
        /// are left as they are.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Vignette-specific properties call the native object on every get and set. Nothing is
        /// cached here, and values are sent without any range check.
        /// </summary>
        public float Amount
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.get_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.set_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect, value);
            }
        }
        /// <summary>
        /// Null is a valid value and is passed to and from the native side as such.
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
        /// Color and ColorHdr are separate native accessors, and this wrapper keeps no copy of
        /// either, so any link between the two is up to the native object.
        /// </summary>
        public global::Windows.UI.Color Color
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.get_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.set_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect, value);
            }
        }
        public global::System.Numerics.Vector4 ColorHdr
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.get_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.set_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect, value);
            }
        }
        public float Curve
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.get_Curve(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.set_Curve(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect, value);
            }
        }
        /// <summary>
        /// Name belongs to IGraphicsEffect, so it goes through that lazily queried reference rather
        /// than through _inner.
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
        /// Source is read and written through the vignette interface, not through
        /// IGraphicsEffectSource.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IVignetteEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IVignetteEffect, value);
            }
        }
        /// <summary>
        /// Returns false for every IID, so the first test in GetInterface passes only for
        /// IInspectable.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv is an out parameter and must be assigned before the early return, so it is
            // zeroed first.
            ppv = default;

            // IInspectable is left to the runtime's default handling instead of being answered
            // from the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any other IID is queried on the native object; a non-negative HRESULT means success,
            // and ppv then holds the interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // A failed query reports NotHandled, which leaves the runtime to attempt its own
            // lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native Windows Runtime shadow effect so .NET code can use it as an ordinary object, with
 * each public member passing its arguments to a static ABI helper along with the object reference
 * for the interface that declares it. The instance holds one reference, _inner, for the
 * shadow-effect interface. It gets it either by activating a new native object through a cached
 * static factory or by querying a reference handed to the internal constructor. References for the
 * other interfaces are queried from the native object on first use and published once through
 * compare-exchange, so concurrent callers end up sharing one. Equality and hashing compare the
 * native interface pointer, and custom interface queries on the wrapper are passed on to the
 * native object.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using WinRT;

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.ShadowEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.ShadowEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.IShadowEffect))]
    public sealed class ShadowEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<ShadowEffect>
    {
        /// <summary>
        /// Set once by either constructor and returned as IWinRTObject.NativeObject, so every
        /// lazily made interface reference below is queried from this one object.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Per-interface caches that stay null until the matching Make method fills them; volatile
        /// so a reference published by one thread is read fresh by others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Activation factory shared by all instances; the getter below reuses it only while it
        /// belongs to the caller's current context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ShadowEffect;
        /// <summary>
        /// Raw native pointer used for registration, equality and hashing; it normally comes from
        /// _inner, and the NativeObject route is taken only when _inner is null.
        /// </summary>
        private nint ThisPtr
        {
            get
            {
                if (_inner is null)
                {
                    return ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
                }
                return _inner.ThisPtr;
            }
        }
        /// <summary>
        /// Dictionaries the WinRT runtime asks for through IWinRTObject; each stays null until
        /// first requested and is then created once by its Make method.
        /// </summary>
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// No query is needed here because both constructors obtain _inner with the shadow-effect
        /// interface IID, so _inner already is that interface.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect => _inner;
        /// <summary>
        /// Reads the cache field and calls the Make method only while it is null; nothing in this
        /// class resets the field, so a made reference lasts for the life of the wrapper.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable check can decline
        /// a query before the native object is asked.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        /// <summary>
        /// IInspectable queries return NotHandled so the runtime answers them itself; any other IID
        /// is asked of the native object, where a non-negative HRESULT, which means success in COM,
        /// gives Handled with ppv set by TryAs, and a failure gives NotHandled.
        /// </summary>
        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }

        /// <summary>
        /// The cached factory is returned only if it is non-null and in the current context;
        /// otherwise a fresh one is fetched and written back, so after a context change the field
        /// holds the newest factory and racing threads simply overwrite each other.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ShadowEffect
        {
            get
            {
                global::WinRT.IObjectReference _localRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_ShadowEffect;
                if (_localRef is not null && _localRef.IsInCurrentContext)
                {
                    return _localRef;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ShadowEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ShadowEffect");
            }
        }

        /// <summary>
        /// Order matters: _inner must be assigned before ThisPtr is read for registration, and
        /// registration happens before ComWrappersHelper.Init is called on that same reference.
        /// </summary>
        public ShadowEffect()
        {
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_ShadowEffect, ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.IID);
            _ = global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer returns null without touching the marshaler; any other pointer is turned
        /// into a wrapper by MarshalInspectable and cast to this type.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.ShadowEffect FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
            {
                return default;
            }
            return (global::Microsoft.Graphics.Canvas.Effects.ShadowEffect)global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.ShadowEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing native reference by querying it for the shadow-effect interface;
        /// unlike the public constructor it neither registers the wrapper nor calls
        /// ComWrappersHelper.Init.
        /// </summary>
        internal ShadowEffect(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.IID);
        }
        
        /// <summary>
        /// A null operand counts as pointer zero, so two nulls compare equal, and two wrappers are
        /// equal exactly when their shadow-effect interface pointers match, even if they are
        /// different .NET objects.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.ShadowEffect x, global::Microsoft.Graphics.Canvas.Effects.ShadowEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.ShadowEffect x, global::Microsoft.Graphics.Canvas.Effects.ShadowEffect y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.ShadowEffect other) => this == other;
        public override bool Equals(object obj) => obj is ShadowEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer that equality compares, so wrappers that are equal always
        /// produce the same hash code.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Reports true so the runtime may unwrap this object to the native reference returned by
        /// NativeObject.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject { get => true; }
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject { get => _inner; }
        /// <summary>
        /// CompareExchange installs the new dictionary only if the field is still null, and the
        /// field is then read again. A thread that loses the race discards its dictionary and
        /// returns the winner's, so all callers share one cache.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache { get => _queryInterfaceCache ?? MakeQueryInterfaceCache(); }
        
        /// <summary>
        /// Same compare-exchange pattern as MakeQueryInterfaceCache, giving one shared dictionary
        /// of extra type data.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData { get => _additionalTypeData ?? MakeAdditionalTypeData(); }
        
        
        /// <summary>
        /// The As query runs before CompareExchange, so racing threads may each query, but only the
        /// first stored reference is kept and every caller returns that one from the field.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }

        /// <summary>
        /// The first call to any of these four effect methods triggers the ICanvasEffect query; the
        /// arguments go to the native object unchanged.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }
        /// <summary>
        /// Takes one source effect and index and returns a single rectangle; the plural form below
        /// takes parallel arrays and returns an array.
        /// </summary>
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Same lazy, first-writer-wins query as the other Make methods, here for the image
        /// interface used by both GetBounds overloads.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }

        /// <summary>
        /// Bounds of the effect output, given in the resource creator's space, are computed on the
        /// native side.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }
        /// <summary>
        /// Same as the overload above but applies the given transform before the bounds are
        /// measured.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }
        /// <summary>
        /// Queried only when Dispose is first called, so a wrapper that is never disposed never
        /// asks for this interface.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        /// <summary>
        /// Forwards disposal to the native object; the wrapper's cached references are not cleared,
        /// so later calls still go through them to the native side.
        /// </summary>
        public void Dispose()
        {
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Queried on demand like the other interface references and stored in its field by the
        /// same first-writer-wins exchange.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }

        /// <summary>
        /// BlurAmount, Optimization, both shadow colours and Source go straight through _inner, so
        /// using them never triggers an extra interface query.
        /// </summary>
        public float BlurAmount
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.get_BlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.set_BlurAmount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect, value);
        }
        /// <summary>
        /// These two settings belong to the effect interface, so the first get or set here makes
        /// the ICanvasEffect reference if no method has already done so.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public bool CacheOutput
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        /// <summary>
        /// Made the first time Name is read or written, using the same compare-exchange pattern as
        /// the other Make methods.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }

        /// <summary>
        /// The name lives on the Windows graphics effect interface rather than on the shadow-effect
        /// interface, so it uses its own lazily made reference.
        /// </summary>
        public string Name
        {
            get => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        public global::Microsoft.Graphics.Canvas.Effects.EffectOptimization Optimization
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.get_Optimization(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.set_Optimization(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect, value);
        }
        /// <summary>
        /// A four-component vector form of the shadow colour, stored through the same shadow-effect
        /// interface as ShadowColor below.
        /// </summary>
        public global::System.Numerics.Vector4 ShadowColorHdr
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.get_ShadowColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.set_ShadowColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect, value);
        }
        public global::Windows.UI.Color ShadowColor
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.get_ShadowColor(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.set_ShadowColor(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect, value);
        }
        /// <summary>
        /// The input image for the shadow, stored on the native object; setting it hands the given
        /// source to the ABI helper as is.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IShadowEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IShadowEffect, value);
        }
    }
}

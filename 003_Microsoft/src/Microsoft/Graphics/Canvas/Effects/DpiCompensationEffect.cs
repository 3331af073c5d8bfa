/*
 * Wraps a native Windows Runtime DPI compensation effect: each property and method hands its
 * arguments to a static helper that makes the call through a reference to one native interface.
 * The public constructor gets the activation factory, activates an instance and keeps its
 * reference to the effect's own interface in _inner. The internal constructor instead converts an
 * existing reference. References to the other interfaces (canvas effect, canvas image, disposable,
 * graphics effect) are queried from _inner the first time a member needs them and then kept per
 * instance. Equality and hashing compare native pointers, not managed wrapper instances.
 */
#pragma warning disable 0169    // The field 'xxx' is never used
#pragma warning disable 0649    // Field 'xxx' is never assigned to, and will always have its default value 'yyy'
#pragma warning disable 0414    // The private field 'xxx' is assigned but its value is never used
#pragma warning disable 1591    // Missing XML comment for publicly visible type or member 'Type_or_Member'
#pragma warning disable 1573    // Parameter 'parameter_name' has no matching param tag in the XML comment for 'parameter_name' (but other parameters do)
#pragma warning disable 0108    // Suppress "Foo hides inherited member Foo. Use the new keyword if hiding was intended." when a controlsl member overrides a Xaml defined member.

using ABI.Microsoft.Graphics.Canvas.Effects;
using System;
using System.Runtime.InteropServices;
using WinRT;

namespace Microsoft.Graphics.Canvas.Effects
{
    /// <summary>
    /// The attributes tie the class to its runtime class name, its helper type, its wrapper factory
    /// and the IDpiCompensationEffect interface it projects as its default.
    /// </summary>
    [WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.DpiCompensationEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.DpiCompensationEffectRcwFactory()]
    [WinRT.ProjectedRuntimeClass(typeof(IDpiCompensationEffect))]
    public sealed class DpiCompensationEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, ICustomQueryInterface, WinRT.IWinRTObject, IDynamicInterfaceCastable, IEquatable<DpiCompensationEffect>
    {
        /// <summary>
        /// Raw native pointer of the wrapped object; the equality operators, GetHashCode and the
        /// constructor's registration all rely on it, so it must not change after construction.
        /// </summary>
        private IntPtr ThisPtr => _inner == null ? (((WinRT.IWinRTObject)this).NativeObject).ThisPtr : _inner.ThisPtr;

        /// <summary>
        /// Reference to the IDpiCompensationEffect interface, set once by either constructor; it is
        /// also returned as NativeObject, so every lazy interface query below starts from it.
        /// </summary>
        private readonly WinRT.IObjectReference _inner;
        /// <summary>
        /// The effect-specific properties (BorderMode, InterpolationMode, Source, SourceDpi) call
        /// through _inner directly, with no extra interface query.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect => _inner;
        /// <summary>
        /// Cached ICanvasEffect reference; volatile so a value published by one thread is seen by
        /// the unlocked null check in the accessor below.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // The field is stored only if it is still null, so racing first calls agree on one
            // reference. Example: threads A and B both see null and both query; A's exchange
            // stores its result, B's exchange finds it non-null and leaves it, and both return A's
            // reference.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((WinRT.IWinRTObject)this).NativeObject.As(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// The fast path returns the cached reference, and only a null field leads to the query;
        /// the invalidation, required-rectangle, BufferPrecision and CacheOutput members all go
        /// through here.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        /// <summary>
        /// The same lazy compare-exchange pattern holds the ICanvasImage reference used by both
        /// GetBounds overloads.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((WinRT.IWinRTObject)this).NativeObject.As(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        /// <summary>
        /// The same pattern again holds the IDisposable reference, which Dispose uses.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((WinRT.IWinRTObject)this).NativeObject.As(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((WinRT.IWinRTObject)this).NativeObject.As(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        /// <summary>
        /// The same pattern holds the IGraphicsEffect reference behind the Name property.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((WinRT.IWinRTObject)this).NativeObject.As(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        /// <summary>
        /// The activation factory is shared by every instance, unlike the per-instance interface
        /// references above.
        /// </summary>
        private static volatile WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_DpiCompensationEffect;
        private static WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_DpiCompensationEffect
        {
            get
            {
                var cache = ___objRef_global__Microsoft_Graphics_Canvas_Effects_DpiCompensationEffect;
                // A cached factory is reused only when it exists and is usable in the calling
                // context; otherwise a fresh one is fetched and overwrites the field. This is a
                // plain assignment, so threads racing here may each fetch a factory, and the last
                // one written is kept.
                return ((cache is not null) && cache.IsInCurrentContext) ? cache : (___objRef_global__Microsoft_Graphics_Canvas_Effects_DpiCompensationEffect = WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.DpiCompensationEffect"));
            }
        }
        /// <summary>
        /// Creates a new <see cref="DpiCompensationEffect"/>.
        /// </summary>
        /// <returns>
        /// A reference to the newly created object.
        /// </returns>
        /// <remarks>
        /// This is the WinRT activatable constructor for the type, which corresponds to the 'Constructor' method on a factory interface with no parameters. Calling this method is equivalent to calling the 'new' keyword in C#.
        /// 
        /// For more information see https://docs.microsoft.com/en-us/uwp/winrt-cref/winrt-type-system#constructors.
        /// </remarks>
        public DpiCompensationEffect() 
        {
            // Activation asks directly for the IDpiCompensationEffect interface, so _inner is the
            // default interface from the start and needs no later conversion.
            this._inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_DpiCompensationEffect, ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.IID);
            // Must follow activation, since ThisPtr reads _inner; the interop layer now associates
            // this managed wrapper with that native pointer.
            WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Completes wrapper setup for the new reference, after registration has taken place.
            WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null rather than a wrapper; any other pointer is passed to the
        /// marshaler, which returns the managed wrapper for it.
        /// </summary>
        public static DpiCompensationEffect FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<DpiCompensationEffect>.FromAbi(thisPtr);

        internal DpiCompensationEffect(WinRT.IObjectReference objRef)
        {
            // Converts the given reference to the IDpiCompensationEffect interface; unlike the
            // public constructor, it does not register the wrapper or call Init.
            this._inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.IID);
        }

        /// <summary>
        /// Null sides count as a zero pointer, so two nulls are equal and a null never equals a
        /// live wrapper. Two distinct managed wrappers over the same native pointer compare equal.
        /// </summary>
        public static bool operator ==(DpiCompensationEffect x, DpiCompensationEffect y) => (x?.ThisPtr ?? System.IntPtr.Zero) == (y?.ThisPtr ?? System.IntPtr.Zero);
        public static bool operator !=(DpiCompensationEffect x, DpiCompensationEffect y) => !(x == y);
        public bool Equals(DpiCompensationEffect other) => this == other;
        public override bool Equals(object obj) => obj is DpiCompensationEffect that && this == that;
        /// <summary>
        /// The hash comes from the same pointer that == compares, which keeps hashing consistent
        /// with equality.
        /// </summary>
        public override int GetHashCode() => (ThisPtr).GetHashCode();

        /// <summary>
        /// This wrapper always reports that it has a native object that can be unwrapped.
        /// </summary>
        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => this._inner;

        private System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The same compare-exchange pattern as the interface references: racing callers share
            // whichever dictionary was stored first.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// The cache maps a managed type handle to an interface reference and is created only on
        /// first access.
        /// </summary>
        private volatile System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // The additional type data dictionary is created lazily in the same way, so unused
            // wrappers never allocate it.
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        private volatile System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> _additionalTypeData;
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Invalidate the source rectangle for the specified source input.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            // The call uses the ICanvasEffect reference, so the first call to any canvas-effect
            // member pays for the interface query.
            ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }
        /// <summary>
        /// Works out the invalid rectangles from the source effect.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            // The array is produced by the native effect and marshaled back. The resource creator
            // must supply DPI, as the parameter type requires.
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }
        /// <summary>
        /// Gets the region of the source effect that's required to create the specified output rectangle.
        /// </summary>
        /// <returns>
        /// The required source rectangle.
        /// </returns>
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            // All five arguments are forwarded unchanged; the single-source form of the plural
            // method below.
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }
        /// <summary>
        /// Works out the required regions of the source(s) from the specified required output.
        /// </summary>
        /// <returns>
        /// An array that contains the required regions of the source(s).
        /// </returns>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            // The three arrays are passed together to the native call; the shown code does not
            // check that their lengths match.
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Gets the bounds of the image in DIPs, relative to the image origin.
        /// </summary>
        /// <returns>
        /// The bounds of the DIPs image, in DIPs.
        /// </returns>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            // This overload and the transformed one share the lazily queried ICanvasImage
            // reference.
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }
        /// <summary>
        /// Gets the bounds of the image in DIPs, relative to the image origin.
        /// </summary>
        /// <returns>
        /// The bounds of the DIPs image, in DIPs.
        /// </returns>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            // Same call with a transform added, so the native side computes bounds after
            // transforming.
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }
        /// <summary>
        /// Frees resources used by the effect.
        /// </summary>
        public void Dispose()
        {
            // Disposal is forwarded to the native object's IDisposable; the managed wrapper and
            // its cached references are left as they are.
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// The border mode of the DpiCompensationEffect.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.EffectBorderMode BorderMode
        {
            get
            {
                // Effect-specific properties read and write through _inner, with no lazy query.
                return ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.get_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.set_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect, value);
            }
        }
        /// <summary>
        /// The output buffer precision of the ICanvasEffect. Specify 'Auto' to use the default buffer precision specified by Direct2D.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get
            {
                // The nullable value crosses the ICanvasEffect interface as is, so callers may
                // read or write null.
                return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// Indicates whether the output of the effect should be cached or not. When true, results are cached by the effect. When false, no caching occurs and the effect is reprocessed for each rendering pass. 
        /// </summary>
        public bool CacheOutput
        {
            get
            {
                // CacheOutput shares the ICanvasEffect reference with BufferPrecision and the
                // rectangle methods.
                return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the CanvasImageInterpolation mode to use when resampling the image during scaling.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasImageInterpolation InterpolationMode
        {
            get
            {
                // The value goes through the default interface, like BorderMode.
                return ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.get_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.set_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect, value);
            }
        }
        /// <summary>
        /// The name of the IGraphicsEffect.
        /// </summary>
        public string Name
        {
            get
            {
                // Name is the one property served by the IGraphicsEffect reference.
                return ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            }
            set
            {
                ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
            }
        }
        /// <summary>
        /// Gets or sets the source of the Dpi compensation effect.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                // The source is marshaled as the IGraphicsEffectSource interface, so any object
                // exposing that interface can be assigned.
                return ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect, value);
            }
        }
        /// <summary>
        /// The DPI of the source bitmaps.
        /// </summary>
        public global::System.Numerics.Vector2 SourceDpi
        {
            get
            {
                // Both components of the Vector2 are read and written together in one native call.
                return ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.get_SourceDpi(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.IDpiCompensationEffectMethods.set_SourceDpi(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDpiCompensationEffect, value);
            }
        }
        /// <summary>
        /// Always returns false, so GetInterface declines only IInspectable requests before
        /// querying the native object.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // ppv is zeroed first so that the early NotHandled return hands back a null pointer.
            ppv = default;
            // At this level, which is the most derived level of the COM object, we need to allow
            // the derived type to override the IDynamicInterfaceCastable interface and the [ExclusiveTo] interface
            // if requested as we can't use QueryInterface to return those interfaces.
            if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT-style code, where a non-negative value means success and
            // ppv holds the interface. For example, 0 gives Handled, while a negative failure code
            // falls through to NotHandled and lets the runtime's normal lookup continue.
            if (((WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
                return CustomQueryInterfaceResult.Handled;
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Exposes a native Windows Runtime atlas effect object to managed code, forwarding every method
 * and property to that object through interface references. The public constructor gets the
 * class's activation factory, creates a new native instance through it and registers this wrapper
 * for its pointer. The internal constructor instead wraps a reference that already exists. The
 * references for ICanvasEffect, ICanvasImage, IDisposable, IGraphicsEffect and
 * IGraphicsEffectSource are queried from the native object on first use and then cached, while
 * IAtlasEffect calls go through the wrapped reference itself. Equality and hashing use the native
 * pointer, so two wrappers around one native object compare equal.
 */
using ABI.Microsoft.Graphics.Canvas.Effects;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;

#pragma warning disable 169 // warning CS0169: The field '...' is never used
#pragma warning disable 649 // warning CS0649: Field is never assigned to, and will always have its default value

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Graphics.Canvas.Effects.AtlasEffect))]
    [AtlasEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IAtlasEffect))]
    public sealed class AtlasEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, IDisposable, ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<global::Microsoft.Graphics.Canvas.Effects.AtlasEffect>
    {
        /// <summary>
        /// The native object as IAtlasEffect, set by both constructors; it doubles as NativeObject
        /// and as the IAtlasEffect reference used by PaddingRectangle, Source and SourceRectangle.
        /// </summary>
        private readonly IObjectReference _inner;

        /// <summary>
        /// Raw native pointer behind this wrapper, used by equality, hashing and registration in
        /// the public constructor.
        /// </summary>
        private IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Cached ICanvasEffect reference, null until the first call that needs it; volatile so a
        /// reference published by one thread is seen by others.
        /// </summary>
        private volatile IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;

        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IAtlasEffect => _inner;

        private IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // The native object is queried for the interface, but the result is stored only if the
            // field is still null; reading the field back means a thread that lost the race
            // returns the reference the winner stored, so all callers share one.
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Fast path reads the cached field; only a null field leads to the query in the Make
        /// method.
        /// </summary>
        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private volatile IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;

        private IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            // Same publish-once pattern as the ICanvasEffect reference, here for ICanvasImage,
            // which GetBounds uses.
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private volatile IObjectReference ___objRef_global__System_IDisposable;

        private IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Same publish-once pattern, for the IDisposable reference that Dispose calls through.
            Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private volatile IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;

        private IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            // Same publish-once pattern, for IGraphicsEffectSource; nothing in this class reads
            // this reference.
            Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private volatile IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;

        private IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            // Same publish-once pattern, for IGraphicsEffect, which backs the Name property.
            Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

        /// <summary>
        /// Activation factory cached for all instances of the class.
        /// </summary>
        private static volatile IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_AtlasEffect;
        private static IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_AtlasEffect
        {
            get
            {
                var __objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_AtlasEffect;
                // A cached factory is reused only when it belongs to the current context;
                // otherwise a new one is fetched.
                if (__objRef is not null && __objRef.IsInCurrentContext) {
                return __objRef;
                }
                // Plain assignment rather than compare-exchange, so threads racing here may each
                // fetch a factory, and the last write stays cached.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_AtlasEffect = ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.AtlasEffect");
            }
        }

        public unsafe AtlasEffect()
        {
            // Creates a new native instance and asks it for IAtlasEffect; _inner must be set
            // before the next line, because ThisPtr reads it.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_AtlasEffect, ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.IID);
            // Registers this wrapper for the native pointer with the interop layer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static unsafe AtlasEffect FromAbi(IntPtr thisPtr)
        {
            // A null pointer maps to a null wrapper instead of a marshalling call.
            if (thisPtr == IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<AtlasEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps a native reference that already exists, querying it for IAtlasEffect; unlike the
        /// public constructor, it does no registration.
        /// </summary>
        internal AtlasEffect(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.IID);
        }

        /// <summary>
        /// Null operands count as IntPtr.Zero, so two nulls are equal and null against a live
        /// wrapper is not; two wrappers over one native object are equal even as distinct managed
        /// objects.
        /// </summary>
        public static unsafe bool operator ==(AtlasEffect x, AtlasEffect y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static unsafe bool operator !=(AtlasEffect x, AtlasEffect y) => !(x == y);

        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.AtlasEffect other) => this == other;
        /// <summary>
        /// Any object that is not an AtlasEffect, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Effects.AtlasEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer equality compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the interop layer this wrapper can be unwrapped to its native object.
        /// </summary>
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        IObjectReference IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Per-instance cache keyed by managed type, created lazily by the interop layer's first
        /// access.
        /// </summary>
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            // Publish-once: a dictionary is stored only if none exists yet, and the return reads
            // the field so every caller gets the stored instance.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        /// <summary>
        /// Second lazily created per-instance map, keyed by managed type.
        /// </summary>
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same publish-once pattern as the query-interface cache.
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        // System.Runtime.InteropServices.ICustomQueryInterface.GetInterface.
        unsafe CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // ppv is cleared first so every NotHandled path returns a zero pointer.
            ppv = IntPtr.Zero;
            // IInspectable requests are left to the runtime's default handling;
            // IsOverridableInterface always returns false here, so only IInspectable takes this
            // branch.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            else if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            // Interfaces the native object rejects fall back to the runtime's default handling.
            return CustomQueryInterfaceResult.NotHandled;
        }

        private bool IsOverridableInterface(Guid iid)
        {
            // No interface is treated as overridable.
            return false;
        }

        /// <summary>
        /// The four ICanvasEffect methods pass their arguments unchanged to the native object
        /// through the cached ICanvasEffect reference.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Both GetBounds overloads go through the ICanvasImage reference; the second also passes a
        /// transform.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Forwards to the native object's IDisposable, so disposal happens on the native side, not
        /// in managed state.
        /// </summary>
        public void Dispose() => ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// Nullable, so a value may be absent; get and set go through ICanvasEffect.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        /// <summary>
        /// Read and written through ICanvasEffect.
        /// </summary>
        public bool CacheOutput
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        /// <summary>
        /// Name is the only member served through IGraphicsEffect.
        /// </summary>
        public string Name
        {
            get => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        /// <summary>
        /// This and the next two properties are the atlas-specific members, read and written
        /// through _inner with no extra query.
        /// </summary>
        public global::Windows.Foundation.Rect PaddingRectangle
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.get_PaddingRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAtlasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.set_PaddingRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAtlasEffect, value);
        }
        /// <summary>
        /// Source is held on the native side; this wrapper keeps no copy.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAtlasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAtlasEffect, value);
        }
        /// <summary>
        /// Read and written through the same IAtlasEffect reference as PaddingRectangle.
        /// </summary>
        public global::Windows.Foundation.Rect SourceRectangle
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.get_SourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAtlasEffect);
            set => ABI.Microsoft.Graphics.Canvas.Effects.IAtlasEffectMethods.set_SourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_IAtlasEffect, value);
        }
    }
}

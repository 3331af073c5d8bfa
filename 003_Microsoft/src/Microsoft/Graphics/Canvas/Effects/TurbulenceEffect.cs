/*
 * Presents a native Windows Runtime turbulence effect to .NET code as an ordinary class. Every
 * public member forwards to the native object through an interface reference. Either constructor
 * sets `_inner` to the object's ITurbulenceEffect reference. The ICanvasEffect, ICanvasImage,
 * IDisposable, IGraphicsEffect and IGraphicsEffectSource references are obtained lazily from the
 * native object, then cached in volatile fields. Each cache is published once with
 * Interlocked.CompareExchange. Equality and hashing go by the native interface pointer, and
 * ICustomQueryInterface passes interface requests to the native object, except IInspectable.
 */
#pragma warning disable 0108 // new keyword hiding
#pragma warning disable 0169 // never used field
#pragma warning disable 1591 // public XML doc comment

#nullable enable

using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;
using Windows.Foundation.Metadata;
using Windows.Graphics.Effects;

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.TurbulenceEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.TurbulenceEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.ITurbulenceEffect))]
    public sealed class TurbulenceEffect :
        global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
        global::Windows.Graphics.Effects.IGraphicsEffect,
        global::Windows.Graphics.Effects.IGraphicsEffectSource,
        global::Microsoft.Graphics.Canvas.ICanvasImage,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect>
    {
        /// <summary>
        /// Set once by either constructor to the reference for the ITurbulenceEffect IID. It backs
        /// ThisPtr, NativeObject and every Turbulence-specific property.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Each of these five fields is a per-interface cache that stays null until the interface
        /// is first used. Volatile makes a reference published on one thread visible to readers on
        /// others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static, so all instances share one activation factory. The getter fetches it again when
        /// the cached one is not usable in the caller's context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_TurbulenceEffect;

        /// <summary>
        /// Native pointer used for equality, hashing and wrapper registration. Because NativeObject
        /// also returns `_inner`, both branches read from the same reference.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Turbulence-specific members use `_inner` directly: it already points at this interface,
        /// so they need no lookup or cache.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect => _inner;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "IObjectReference is an interop type and Dispose is not expected to be called.")]
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect( )
        {
            // The reference is stored only if the field is still null. If two threads race, the
            // loser's new reference is dropped. Returning the field instead of the local result
            // means every caller gets the winner's instance.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Fast path returns the cached reference. Only the first use, or a racing first use, pays
        /// for the interface lookup.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect( );
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "IObjectReference is an interop type and Dispose is not expected to be called.")]
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage( )
        {
            // Same publish-once pattern, for the ICanvasImage reference used by both GetBounds
            // overloads.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage( );
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "IObjectReference is an interop type and Dispose is not expected to be called.")]
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable( )
        {
            // Same publish-once pattern, for the reference that Dispose calls through.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable( );
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "IObjectReference is an interop type and Dispose is not expected to be called.")]
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource( )
        {
            // Same publish-once pattern, for IGraphicsEffectSource; no member in this class reads
            // that accessor.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource( );
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "IObjectReference is an interop type and Dispose is not expected to be called.")]
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect( )
        {
            // Same publish-once pattern, for the reference behind the Name property.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect( );
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_TurbulenceEffect
        {
            get
            {
                // The static field is read once into a local, so the null check, the context check
                // and the return all see one value even if another thread overwrites the field
                // meanwhile.
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_TurbulenceEffect;
                // A factory obtained in another context is not reused. Without a lock, concurrent
                // callers may each fetch a factory, and the last assignment wins.
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }

                // The assignment expression stores the fresh factory and also returns it, so the
                // next call in this context takes the fast path.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_TurbulenceEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.TurbulenceEffect");
            }
        }

        /// <summary>
        /// Creates a brand-new native effect, unlike the internal constructor, which wraps an
        /// existing one.
        /// </summary>
        public TurbulenceEffect()
        {
            // Activation asks for the ITurbulenceEffect IID, so `_inner` is ready for the
            // Turbulence properties with no later lookup.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_TurbulenceEffect, ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.IID);
            // Must run after `_inner` is assigned, because ThisPtr reads it. It associates this
            // managed wrapper with that native pointer in the interop runtime.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Finishes wrapper setup using the activated reference; it runs last because it needs
            // `_inner`.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Turns a raw native pointer into a wrapper for marshaling. A zero pointer yields null
        /// instead of an exception or an empty wrapper.
        /// </summary>
        public static TurbulenceEffect FromAbi(nint thisPtr)
        {
            if (thisPtr == IntPtr.Zero)
            {
                return null;
            }

            return WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps a reference that already exists: As narrows it to ITurbulenceEffect. Unlike the
        /// public constructor, it neither registers the wrapper nor calls Init.
        /// </summary>
        internal TurbulenceEffect(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, treating null as zero. So two nulls are equal, null never
        /// equals a live wrapper, and two distinct managed wrappers over the same native pointer
        /// are equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect x, global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect y){return (x is null ? default(nint) : x.ThisPtr) == (y is null ? default(nint) : y.ThisPtr);}

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect x, global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect y){return !(x == y);}

        /// <summary>
        /// Reuses the pointer comparison, so a null argument gives false for a live instance.
        /// </summary>
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect other){return this == other;}

        /// <summary>
        /// Any object that is not a TurbulenceEffect, including null, gives false before pointers
        /// are compared.
        /// </summary>
        public override bool Equals(object obj){return obj is global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffect that && this == that;}

        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that are equal always produce
        /// equal hashes.
        /// </summary>
        public override int GetHashCode(){return ThisPtr.GetHashCode();}

        /// <summary>
        /// Tells the interop layer that this wrapper can always be unwrapped to its native object.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        /// <summary>
        /// Exposes `_inner` itself, so every lazy lookup above starts from the ITurbulenceEffect
        /// reference.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Per-instance map from a managed interface type to its native reference, used by the
        /// interop layer; created only on first access.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "ConcurrentDictionary not expected to be Disposed.")]
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache( )
        {
            // Same publish-once rule as the reference caches: if two threads race, one dictionary
            // is dropped and every caller shares the one that was stored.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>( ), null);
            return _queryInterfaceCache;
        }
        System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache( );

        /// <summary>
        /// Per-instance store keyed by type for the interop layer's extra data. It is created
        /// lazily, the same way as the query cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "ConcurrentDictionary not expected to be Disposed.")]
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData( )
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>( ), null);
            return _additionalTypeData;
        }
        System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData( );

        /// <summary>
        /// The first call to any ICanvasEffect member triggers the lazy lookup of the ICanvasEffect
        /// reference. Later calls reuse it.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }

        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            // The returned array comes from marshaling the native result; no copy or filter is
            // applied here.
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }

        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }

        /// <summary>
        /// The three arrays are passed to the native method unchanged. This method does not check
        /// that their lengths match each other.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }

        /// <summary>
        /// Both GetBounds overloads share the ICanvasImage reference. The second overload also
        /// passes a transform matrix to the native call.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }

        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }

        /// <summary>
        /// Forwards to the native Dispose only. `_inner` and the cached references stay set, so
        /// later calls still go to the native object.
        /// </summary>
        public void Dispose()
        {
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// A null value passes through to the native side as an absent precision instead of being
        /// replaced with a default.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// Read and written on the native object each time; the wrapper stores no copy.
        /// </summary>
        public bool CacheOutput
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// Each Turbulence property makes a direct native call through `_inner` and caches nothing.
        /// A read after a write returns whatever the native side reports, including any adjustment
        /// it made.
        /// </summary>
        public global::System.Numerics.Vector2 Frequency
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.get_Frequency(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.set_Frequency(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect, value);
            }
        }
        /// <summary>
        /// Goes through the lazily obtained IGraphicsEffect reference rather than `_inner`, so the
        /// first access triggers that lookup.
        /// </summary>
        public string Name
        {
            get
            {
                return ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            }
            set
            {
                ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
            }
        }
        /// <summary>
        /// The enum value crosses to the native side unchanged; this wrapper does no range check.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.TurbulenceEffectNoise Noise
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.get_Noise(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.set_Noise(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect, value);
            }
        }
        /// <summary>
        /// Plain int forwarded as is; any limit on its value is not checked in this wrapper.
        /// </summary>
        public int Octaves
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.get_Octaves(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.set_Octaves(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect, value);
            }
        }
        public global::System.Numerics.Vector2 Offset
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.get_Offset(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.set_Offset(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect, value);
            }
        }
        /// <summary>
        /// Forwarded without change, so zero and negative values reach the native side exactly as
        /// given.
        /// </summary>
        public int Seed
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.get_Seed(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.set_Seed(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect, value);
            }
        }
        public global::System.Numerics.Vector2 Size
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.get_Size(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.set_Size(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect, value);
            }
        }
        /// <summary>
        /// Like the other Turbulence properties, this property is backed by `_inner` with no
        /// managed state.
        /// </summary>
        public bool Tileable
        {
            get
            {
                return ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.get_Tileable(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect);
            }
            set
            {
                ABI.Microsoft.Graphics.Canvas.Effects.ITurbulenceEffectMethods.set_Tileable(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITurbulenceEffect, value);
            }
        }
        /// <summary>
        /// Always returns false, so in GetInterface only the IInspectable test can stop a request
        /// before it reaches the native object.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }

        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            // Cleared first so that ppv is zero whenever the method returns NotHandled.
            ppv = default;
            // Requests for IInspectable are left to the runtime's default handling instead of
            // being answered from the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT-style code, so any value of zero or more means success and
            // ppv now holds the native pointer for iid.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }

            // Reached when the native object does not support iid; ppv may be whatever TryAs
            // wrote.
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

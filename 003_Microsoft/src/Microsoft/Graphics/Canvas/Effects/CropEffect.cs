/*
 * CropEffect wraps a native Windows Runtime crop effect object and forwards each public member to
 * a helper that makes the native call. The public constructor gets an activation factory, which is
 * cached in a static field and shared by all instances. It then creates a native instance and
 * keeps its ICropEffect reference in _inner. The internal constructor instead wraps a reference it
 * is given. ICropEffect members use _inner directly. Members of the other interfaces
 * (ICanvasEffect, ICanvasImage, IDisposable, IGraphicsEffect) first obtain a reference for that
 * interface from the native object and cache it in a volatile field. Equality and hashing compare
 * native pointers rather than managed identity.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;

#pragma warning disable

namespace Microsoft.Graphics.Canvas.Effects
{
    /// <summary>
    /// These attributes give the runtime class name, the ABI helper type, the factory used to
    /// create wrappers for native pointers, and ICropEffect as the class's default interface.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.CropEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.CropEffectRcwFactory()]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.ICropEffect))]
    public sealed class CropEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CropEffect>
    {
        /// <summary>
        /// Both constructors set this to a reference obtained for the ICropEffect IID. It also
        /// serves as IWinRTObject.NativeObject, so every other interface reference is derived from
        /// it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Each interface reference is null until its property is first read. Volatile makes a
        /// reference published by one thread visible to later readers on other threads.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static, so every CropEffect instance shares one activation factory. The getter replaces
        /// it when the cached one is not usable in the current context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect;
        /// <summary>
        /// This raw native pointer is the identity used by Equals, the == operator, GetHashCode and
        /// the registration in the public constructor.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// These two dictionaries back the IWinRTObject cache properties. They are created lazily
        /// so that instances which never need them allocate nothing.
        /// </summary>
        private volatile ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// No extra interface lookup is needed for ICropEffect, because _inner was already obtained
        /// for that IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICropEffect => _inner;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // CompareExchange stores the new reference only if the field is still null. If two
            // threads race, only the first result is kept. Returning the field rather than the
            // local result means every caller gets the same stored reference.
            _ = Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }

        /// <summary>
        /// The fast path returns the cached field. Make is called only when the field is null, and
        /// Make repeats the null check atomically.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            // This uses the same race-tolerant pattern for ICanvasImage. The reference it stores
            // serves both GetBounds overloads.
            _ = Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // This uses the same pattern for IDisposable. The resulting reference is what Dispose
            // calls through.
            _ = Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            // This uses the same pattern for the IGraphicsEffectSource interface IID.
            _ = Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            // This uses the same pattern for IGraphicsEffect. The Name getter and setter use the
            // resulting reference.
            _ = Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }

        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();


        private unsafe static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect
        {
            get
            {
                // The static field is read once into a local, so the null check and the context
                // check apply to the same object even if another thread reassigns the field.
                var __objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect = ___objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect;
                // The cached factory is reused only if it is non-null and IsInCurrentContext is
                // true; otherwise ActivationFactory.Get fetches a new one and overwrites the
                // field. There is no lock, so concurrent first calls may each fetch a factory, and
                // the last write stays cached.
                return (__objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect is not null && __objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect.IsInCurrentContext) ? __objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect : (___objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.CropEffect"));
            }
        }

        /// <summary>
        /// Creates a new instance of CropEffect.
        /// </summary>
        public CropEffect()
        {
            // The factory creates a new native instance and asks for its ICropEffect interface, so
            // _inner never holds a bare IUnknown here.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_CropEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.IID);
            // This registers the managed wrapper against its native pointer with the ComWrappers
            // support layer. The step depends on _inner having been set on the previous line,
            // because ThisPtr reads it.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, this.ThisPtr);
            // ComWrappersHelper.Init is called with the new reference once registration is done.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Creates an RCW type from the provided ABI pointer. 
        /// </summary>
        public static unsafe CropEffect FromAbi(nint thisPtr) => thisPtr == System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<CropEffect>.FromAbi(thisPtr);

        /// <summary>
        /// Creates the RCW.
        /// </summary>
        /// <param name="objRef"> The object reference to the implementing WinRT runtime class or interface.</param>
        internal CropEffect(global::WinRT.IObjectReference objRef)
        {
            // The given reference, which may be for any interface or for the runtime class, is
            // converted to ICropEffect. Unlike the public constructor, this path makes no
            // registration or Init calls.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.IID);
        }
        /// <summary>
        /// A non-CropEffect or a null argument gives false; otherwise the pointer comparison in the
        /// == operator decides the result.
        /// </summary>
        public override bool Equals(object obj) => obj is CropEffect other && this == other;

        /// <summary>
        /// A null other maps to IntPtr.Zero. For example, two separate wrappers over native pointer
        /// 0x1000 compare equal, while wrappers over 0x1000 and 0x2000 do not.
        /// </summary>
        public bool Equals(CropEffect other) => ((ThisPtr is { } ptr) ? ptr : System.IntPtr.Zero) == ((other?.ThisPtr is { } otherPtr) ? otherPtr : System.IntPtr.Zero);

        /// <summary>
        /// Null operands become IntPtr.Zero, so null == null is true. A null operand never equals a
        /// wrapper whose ThisPtr is non-zero.
        /// </summary>
        public static bool operator ==(CropEffect x, CropEffect y) => ((x is not null) ? x.ThisPtr : IntPtr.Zero) == ((y is not null) ? y.ThisPtr : System.IntPtr.Zero);

        public static bool operator !=(CropEffect x, CropEffect y) => !(x == y);

        /// <summary>
        /// This hashes the same pointer that Equals compares, which keeps equal wrappers in the
        /// same hash bucket.
        /// </summary>
        public override int GetHashCode() => ((ThisPtr is { } ptr) ? ptr : System.IntPtr.Zero).GetHashCode();
        /// <summary>
        /// Set to true at construction and never changed, this tells the WinRT layer that the
        /// native object behind this wrapper can be unwrapped.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject { get; } = true;

        /// <summary>
        /// NativeObject is simply _inner. Each lazy interface reference and each GetInterface
        /// lookup starts from it.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => this._inner;

        private ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // This uses the same CompareExchange pattern as the interface references. A losing
            // thread's new dictionary is dropped, and callers share the first one stored.
            _ = Interlocked.CompareExchange(ref this._queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return this._queryInterfaceCache;
        }

        /// <summary>
        /// The field is read first, and a dictionary is created only on the first access.
        /// </summary>
        ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => this._queryInterfaceCache ?? MakeQueryInterfaceCache();

        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // The additional type data dictionary is created with the same publish-once pattern.
            _ = Interlocked.CompareExchange(ref this._additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return this._additionalTypeData;
        }

        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => this._additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Marks a range of the effect's source as invalid.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::System.UInt32 sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);

        /// <summary>
        /// Returns a list of rectangles marked as invalid.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            // The first ICanvasEffect member called on an instance triggers the lazy lookup of the
            // ICanvasEffect reference. Later calls reuse the cached one.
            var __retval = global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
            // The null-forgiving operator only suppresses a compiler warning. Whatever array the
            // helper returned is passed back unchanged.
            return __retval!;
        }

        /// <summary>
        /// Computes the extent of the effect's source required in order to fulfil a
        /// request for the output bounds of this effect.
        /// </summary>
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, global::System.UInt32 sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);

        /// <summary>
        /// Computes the extents of multiple source images.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, global::System.UInt32[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            // The three arrays go to the helper as given. This method does not check that their
            // lengths match.
            var __retval = global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
            // As in GetInvalidRectangles, the helper's result is returned as is.
            return __retval!;
        }

        /// <summary>
        /// Calculates the drawing bounds of an image.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);

        /// <summary>
        /// Calculates the drawing bounds of an image, as transformed by the specified
        /// matrix.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);

        /// <summary>
        /// Releases the resources associated with this object.
        /// </summary>
        public void Dispose()
        => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        /// <summary>
        /// Gets or sets how the effect handles samples that are outside the bounds of
        /// the input.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.EffectBorderMode BorderMode
        {
            get
            {
                // BorderMode reads through _inner, the ICropEffect reference, so it needs no extra
                // interface lookup.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.get_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICropEffect);
            }

            set
            {
                // The value is passed to the native setter without any managed-side validation.
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.set_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICropEffect, value);
            }
        }

        /// <summary>
        /// Gets or sets how many bits per-channel will be used by suitable buffers in
        /// the graph.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get
            {
                // The getter returns the nullable value the helper produces. A null result is a
                // valid value for this property, not an error.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }

            set
            {
                // A null value is forwarded like any other, so the native side receives the
                // nullable as it is.
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }

        /// <summary>
        /// Gets or sets whether every element in the effect chain should attempt to
        /// cache its output.
        /// </summary>
        public global::System.Boolean CacheOutput
        {
            get
            {
                // CacheOutput is an ICanvasEffect member, so it shares the lazily created
                // ICanvasEffect reference with BufferPrecision and the rectangle methods.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }

            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }

        /// <summary>
        /// Gets or sets a user-assigned name for the effect.
        /// </summary>
        public global::System.String Name
        {
            get
            {
                // Name goes through the IGraphicsEffect reference, which is a different interface
                // from ICropEffect and ICanvasEffect, and may trigger that reference's first
                // lookup.
                return global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            }

            set
            {
                // The string is passed straight to the helper, and a null value is not rejected
                // here.
                global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
            }
        }

        /// <summary>
        /// Gets or sets the source of the image that will be cropped.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                // The source comes back from the native ICropEffect getter as an
                // IGraphicsEffectSource.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICropEffect);
            }

            set
            {
                // Setting Source hands the value to the native setter through _inner. The wrapper
                // keeps no managed copy of the source.
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICropEffect, value);
            }
        }

        /// <summary>
        /// Gets or sets the region of the image that will be preserved
        /// by the cropping operation.
        /// </summary>
        public global::Windows.Foundation.Rect SourceRectangle
        {
            get
            {
                // The preserved region is read from the native object each time, and no value is
                // cached in this class.
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.get_SourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICropEffect);
            }

            set
            {
                // The rectangle is forwarded unchanged, and this setter performs no check on its
                // width or height.
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICropEffectMethods.set_SourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICropEffect, value);
            }
        }
        /// <summary>
        /// This returns false for every IID, so the first branch in GetInterface always falls
        /// through.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out System.IntPtr ppv)
        {
            // ppv is cleared first, so every NotHandled return hands back a zero pointer.
            ppv = default;
            if (IsOverridableInterface(iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Requests for IInspectable return NotHandled here, so the default runtime handling
            // answers them instead of the native object.
            if (WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, where a value of zero or more means success and ppv then
            // holds the native interface pointer. For example, a supported IID gives Handled,
            // while an unsupported one yields a negative HRESULT and falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

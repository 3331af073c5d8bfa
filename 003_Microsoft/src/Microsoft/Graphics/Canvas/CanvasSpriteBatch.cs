/*
 * Wraps a native Windows Runtime sprite batch object in a sealed managed class. Every drawing
 * call, DPI conversion, device lookup and Dispose is passed to a static helper in the ABI
 * namespace, together with an interface reference taken from the one underlying native object. The
 * constructor narrows the incoming reference to the sprite batch interface and keeps it in _inner.
 * References for the resource-creator, DPI and IDisposable interfaces are queried from that object
 * on first use and then cached. The static IsSupported call goes through a separately cached
 * activation factory, and equality, hashing and COM QueryInterface requests all use the native
 * pointer or native object.
 */
namespace Microsoft.Graphics.Canvas
{
    using global::System;
    using global::System.Collections.Concurrent;
    using global::System.Runtime.InteropServices;
#pragma warning disable
    using global::Windows.Foundation.Collections;
#pragma warning restore
    using global::WinRT.Interop;
    /// <summary>
    /// These attributes tie the class to the runtime class name it projects, the ABI helper type
    /// and projected interface used for marshalling, and the CanvasSpriteBatchRcwFactory attribute.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.CanvasSpriteBatch))]
    [global::ABI.Microsoft.Graphics.Canvas.CanvasSpriteBatchRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.ICanvasSpriteBatch))]
    public sealed class CanvasSpriteBatch : global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasSpriteBatch>
    {
        /// <summary>
        /// Sprite batch interface reference, assigned once in the constructor; NativeObject returns
        /// it, so every lazily queried reference below is obtained from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Both branches end at the same reference, because NativeObject returns _inner; the raw
        /// pointer read here drives equality and hashing.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// The sprite batch interface needs no separate query, because the constructor already
        /// narrowed _inner to it.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch => _inner;

        /// <summary>
        /// Cached DPI interface reference, null until first use; volatile so a reference published
        /// by one thread is seen by others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi()
        {
            // CompareExchange stores the new reference only if the field is still null. If two
            // threads race, both return the first stored reference and the loser's query result is
            // not kept.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpiMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi;
        }
        /// <summary>
        /// Fast path reads the cached field; only the first access, or a race on it, pays for the
        /// interface query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi();
        /// <summary>
        /// Cached resource-creator interface reference, built with the same lazy CompareExchange
        /// pattern as the DPI reference.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator();
        /// <summary>
        /// Cached IDisposable reference, also filled lazily, so Dispose triggers its interface
        /// query on the first call.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// Provides a query method to acquire references to this type's COM interfaces.
        /// </summary>
        /// <typeparam name="I">A COM interface type.</typeparam>
        /// <returns>An object that can be used to acquire references to this type's COM interfaces.</returns>
        public static I As<I>()
            => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasSpriteBatch").AsInterface<I>();

#pragma warning disable CA1416
        /// <summary>
        /// Static cache of the statics interface from the activation factory, shared by all
        /// instances.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatchStatics;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatchStatics
        {
            get
            {
                global::WinRT.IObjectReference __f = ___objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatchStatics;
                // A cached factory is reused only while it is valid in the calling context;
                // otherwise a fresh one is fetched.
                if (__f is not null && __f.IsInCurrentContext)
                {
                    return __f;
                }

                // This cache is overwritten by plain assignment rather than CompareExchange, so
                // concurrent callers may each fetch a factory and the last write stays in the
                // field.
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatchStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasSpriteBatch", global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchStaticsMethods.IID);
            }
        }

        /// <summary>
        /// Static query needing no instance: the device goes to the statics interface's IsSupported
        /// and its answer is returned as is.
        /// </summary>
        public static bool IsSupported(global::Microsoft.Graphics.Canvas.CanvasDevice device)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchStaticsMethods.IsSupported(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatchStatics, device);
        }
#pragma warning restore CA1416

        /// <summary>
        /// A zero pointer maps to null; any other pointer is handed to MarshalInspectable to obtain
        /// the managed wrapper.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.CanvasSpriteBatch FromAbi(nint thisPtr)
            => thisPtr == (nint)0 ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasSpriteBatch>.FromAbi(thisPtr);

        /// <summary>
        /// The reference is queried for the sprite batch interface, so _inner holds that interface
        /// no matter which interface objRef came in as.
        /// </summary>
        internal CanvasSpriteBatch(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.IID);
        }

        /// <inheritdoc />
        public static bool operator ==(CanvasSpriteBatch x, CanvasSpriteBatch y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        /// <inheritdoc />
        public static bool operator !=(CanvasSpriteBatch x, CanvasSpriteBatch y) => !(x == y);
        /// <inheritdoc />
        public bool Equals(CanvasSpriteBatch other) => this == other;
        /// <inheritdoc />
        public override bool Equals(object obj) => obj is CanvasSpriteBatch other && this == other;
        /// <inheritdoc />
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Reports the native object as unwrappable; NativeObject exposes _inner, the source for
        /// the lazy interface queries.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Creates the QueryInterface cache on first access; CompareExchange keeps a single
        /// dictionary if threads race, and the losing dictionary is dropped.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Cache read by the WinRT runtime when casting this object to other interfaces; it stays
        /// null until first requested.
        /// </summary>
        ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// Same lazy, race-tolerant creation for the per-type data dictionary the runtime can
        /// attach to this object.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Each Draw overload passes its arguments unchanged and in order to the matching ABI Draw
        /// on the sprite batch reference. No argument checks happen in this class.
        /// </summary>
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::Windows.Foundation.Rect destRect)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, destRect);
        }
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Vector2 offset)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, offset);
        }
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Matrix3x2 transform)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, transform);
        }
        /// <summary>
        /// The tint overloads add a Vector4 after the placement argument (rectangle, offset or
        /// transform).
        /// </summary>
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::Windows.Foundation.Rect destRect, global::System.Numerics.Vector4 tint)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, destRect, tint);
        }
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Vector2 offset, global::System.Numerics.Vector4 tint)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, offset, tint);
        }
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Matrix3x2 transform, global::System.Numerics.Vector4 tint)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, transform, tint);
        }
        /// <summary>
        /// The flip overloads add a CanvasSpriteFlip after the tint.
        /// </summary>
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::Windows.Foundation.Rect destRect, global::System.Numerics.Vector4 tint, global::Microsoft.Graphics.Canvas.CanvasSpriteFlip flip)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, destRect, tint, flip);
        }
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Matrix3x2 transform, global::System.Numerics.Vector4 tint, global::Microsoft.Graphics.Canvas.CanvasSpriteFlip flip)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, transform, tint, flip);
        }
        /// <summary>
        /// The fullest overload forwards offset, tint, origin, rotation, scale and flip in exactly
        /// this order, so reordering parameters here would change what reaches the native call.
        /// </summary>
        public void Draw(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Vector2 offset, global::System.Numerics.Vector4 tint, global::System.Numerics.Vector2 origin, float rotation, global::System.Numerics.Vector2 scale, global::Microsoft.Graphics.Canvas.CanvasSpriteFlip flip)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.Draw(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, offset, tint, origin, rotation, scale, flip);
        }
        /// <summary>
        /// DrawFromSpriteSheet mirrors the Draw overloads, adding a sourceRect after the placement
        /// argument and forwarding it to the ABI DrawFromSpriteSheet on the same reference.
        /// </summary>
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::Windows.Foundation.Rect destRect, global::Windows.Foundation.Rect sourceRect)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, destRect, sourceRect);
        }
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Vector2 offset, global::Windows.Foundation.Rect sourceRect)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, offset, sourceRect);
        }
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Matrix3x2 transform, global::Windows.Foundation.Rect sourceRect)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, transform, sourceRect);
        }
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::Windows.Foundation.Rect destRect, global::Windows.Foundation.Rect sourceRect, global::System.Numerics.Vector4 tint)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, destRect, sourceRect, tint);
        }
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Vector2 offset, global::Windows.Foundation.Rect sourceRect, global::System.Numerics.Vector4 tint)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, offset, sourceRect, tint);
        }
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Matrix3x2 transform, global::Windows.Foundation.Rect sourceRect, global::System.Numerics.Vector4 tint)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, transform, sourceRect, tint);
        }
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::Windows.Foundation.Rect destRect, global::Windows.Foundation.Rect sourceRect, global::System.Numerics.Vector4 tint, global::Microsoft.Graphics.Canvas.CanvasSpriteFlip flip)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, destRect, sourceRect, tint, flip);
        }
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Matrix3x2 transform, global::Windows.Foundation.Rect sourceRect, global::System.Numerics.Vector4 tint, global::Microsoft.Graphics.Canvas.CanvasSpriteFlip flip)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, transform, sourceRect, tint, flip);
        }
        /// <summary>
        /// The fullest sprite-sheet overload adds origin, rotation, scale and flip after sourceRect
        /// and tint, in the same order as the fullest Draw overload.
        /// </summary>
        public void DrawFromSpriteSheet(global::Microsoft.Graphics.Canvas.CanvasBitmap bitmap, global::System.Numerics.Vector2 offset, global::Windows.Foundation.Rect sourceRect, global::System.Numerics.Vector4 tint, global::System.Numerics.Vector2 origin, float rotation, global::System.Numerics.Vector2 scale, global::Microsoft.Graphics.Canvas.CanvasSpriteFlip flip)
        {
            global::ABI.Microsoft.Graphics.Canvas.ICanvasSpriteBatchMethods.DrawFromSpriteSheet(_objRef_global__Microsoft_Graphics_Canvas_ICanvasSpriteBatch, bitmap, offset, sourceRect, tint, origin, rotation, scale, flip);
        }

        /// <summary>
        /// Goes through the DPI interface reference, so the first call here or to Dpi triggers that
        /// interface query.
        /// </summary>
        public float ConvertPixelsToDips(int pixels)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpiMethods.ConvertPixelsToDips(_objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi, pixels);
        }
        /// <summary>
        /// The rounding mode is passed through, so how fractional pixel counts are rounded is
        /// decided by the native call.
        /// </summary>
        public int ConvertDipsToPixels(float dips, global::Microsoft.Graphics.Canvas.CanvasDpiRounding dpiRounding)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpiMethods.ConvertDipsToPixels(_objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi, dips, dpiRounding);
        }
        /// <summary>
        /// Releases the native resource through the IDisposable reference; _inner and the cached
        /// references are not cleared, so the wrapper still holds them afterwards.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Read through the resource-creator reference on every access; the result is not cached
        /// here.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator);
            }
        }

        /// <summary>
        /// Read through the DPI interface reference on each access, never cached in a field.
        /// </summary>
        public float Dpi
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpiMethods.get_Dpi(_objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreatorWithDpi);
            }
        }

        /// <summary>
        /// Returns false for every IID, so the first test in GetInterface reduces to the
        /// IInspectable check.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Answers COM QueryInterface calls made on the managed object. ppv is zeroed first so it
        /// is defined on every NotHandled path.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out IntPtr ppv)
        {
            ppv = (IntPtr)0;
            // IInspectable requests are left to the runtime's default handling instead of the
            // native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any other IID is tried on the native object; a non-negative HRESULT counts as
            // success, and the pointer it returns in ppv is handed back as Handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
               return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

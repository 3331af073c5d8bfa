/*
 * Exposes a native Windows Runtime virtual bitmap as a managed object. Each instance holds
 * `_inner`, a reference to the native `ICanvasVirtualBitmap` interface, and forwards its
 * properties and calls to ABI helper methods. The `ICanvasImage`, `IDisposable` and
 * `IGraphicsEffectSource` references are queried from that native object on first use and cached
 * per instance. The static `LoadAsync` overloads go through a class-wide factory reference
 * instead. Equality and hashing compare native interface pointers, and `ICustomQueryInterface`
 * passes interface queries on to the native object.
 */
namespace Microsoft.Graphics.Canvas
{
    using global::System;
    using global::System.Collections.Concurrent;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::WinRT;
    using global::WinRT.Interop;

    [WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.CanvasVirtualBitmap))]
    [global::ABI.Microsoft.Graphics.Canvas.CanvasVirtualBitmapRcwFactory]
    [ProjectedRuntimeClass(typeof(ICanvasVirtualBitmap))]
    public sealed class CanvasVirtualBitmap : global::Microsoft.Graphics.Canvas.ICanvasImage, global::Windows.Graphics.Effects.IGraphicsEffectSource, IDisposable, ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<CanvasVirtualBitmap>
    {
        /// <summary>
        /// The `ICanvasVirtualBitmap` reference set by the constructor. `NativeObject`, `ThisPtr`
        /// and every instance property read it, and the other per-instance interface references are
        /// queried from it.
        /// </summary>
        private readonly IObjectReference _inner;
        /// <summary>
        /// These three fields stay null until the matching Make method stores a reference once.
        /// `volatile` lets other threads see the stored reference without locking.
        /// </summary>
        private volatile IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile IObjectReference ___objRef_global__System_IDisposable;
        private volatile IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        /// <summary>
        /// Unlike the per-instance caches, this static factory reference is overwritten whenever it
        /// is read from a context other than the one that created it.
        /// </summary>
        private static volatile IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics;
        /// <summary>
        /// Both dictionaries start null and are created only when the `IWinRTObject` members ask
        /// for them.
        /// </summary>
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Raw native pointer used by the equality operators and `GetHashCode`. The fallback branch
        /// goes through `NativeObject`, which returns the same `_inner` field.
        /// </summary>
        private nint ThisPtr
        {
            get
            {
                if ((object)_inner != null)
                {
                    return _inner.ThisPtr;
                }
                return ((IWinRTObject)this).NativeObject.ThisPtr;
            }
        }

        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmap
        {
            get { return _inner; }
        }

        /// <summary>
        /// Queries the native object for `ICanvasImage`. `CompareExchange` stores `created` only if
        /// the field is still null, so if two threads race, both return the first stored reference
        /// and the loser's reference is not kept.
        /// </summary>
        private IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            IObjectReference created = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID);
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, created, null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }

        /// <summary>
        /// The fast path returns the cached reference; only the first access pays for the native
        /// query.
        /// </summary>
        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage
        {
            get { return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage(); }
        }

        /// <summary>
        /// Same publish-once pattern as for `ICanvasImage`, here for the `IDisposable` reference
        /// that `Dispose` uses.
        /// </summary>
        private IObjectReference Make___objRef_global__System_IDisposable()
        {
            IObjectReference created = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID);
            Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, created, null);
            return ___objRef_global__System_IDisposable;
        }

        private IObjectReference _objRef_global__System_IDisposable
        {
            get { return ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable(); }
        }

        /// <summary>
        /// Same publish-once pattern for the `IGraphicsEffectSource` interface.
        /// </summary>
        private IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            IObjectReference created = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID);
            Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, created, null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }

        private IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource
        {
            get { return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource(); }
        }

        /// <summary>
        /// Looks up the activation factory by runtime class name on every call, with no caching,
        /// and returns it cast to the requested interface type.
        /// </summary>
        public static I As<I>()
        {
            return ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasVirtualBitmap").AsInterface<I>();
        }

        /// <summary>
        /// The field is read once into a local so the null check, the context check and the return
        /// all see the same value. A cached factory is reused only from the context that created
        /// it; from any other context a new factory is fetched and replaces the cache.
        /// </summary>
        private static IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics
        {
            get
            {
                IObjectReference cached = ___objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics;
                if ((object)cached != null && cached.IsInCurrentContext)
                {
                    return cached;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics = ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasVirtualBitmap", global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.IID);
            }
        }

        /// <summary>
        /// Every `LoadAsync` overload forwards to the statics interface. The three sources (file
        /// name, `Uri`, stream) each come in three forms: bare, with options, and with options plus
        /// alpha mode. The bitmap is available only when the returned operation completes.
        /// </summary>
        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, string fileName)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, fileName);
        }

        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, string fileName, CanvasVirtualBitmapOptions options)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, fileName, options);
        }

        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, string fileName, CanvasVirtualBitmapOptions options, CanvasAlphaMode alpha)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, fileName, options, alpha);
        }

        /// <summary>
        /// `Uri` source, forwarded through the same statics reference as the file-name overloads.
        /// </summary>
        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, Uri uri)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, uri);
        }

        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, Uri uri, CanvasVirtualBitmapOptions options)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, uri, options);
        }

        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, Uri uri, CanvasVirtualBitmapOptions options, CanvasAlphaMode alpha)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, uri, options, alpha);
        }

        /// <summary>
        /// Stream source, forwarded through the same statics reference.
        /// </summary>
        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, global::Windows.Storage.Streams.IRandomAccessStream stream)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, stream);
        }

        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, global::Windows.Storage.Streams.IRandomAccessStream stream, CanvasVirtualBitmapOptions options)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, stream, options);
        }

        public static global::Windows.Foundation.IAsyncOperation<CanvasVirtualBitmap> LoadAsync(ICanvasResourceCreator resourceCreator, global::Windows.Storage.Streams.IRandomAccessStream stream, CanvasVirtualBitmapOptions options, CanvasAlphaMode alpha)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapStaticsMethods.LoadAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmapStatics, resourceCreator, stream, options, alpha);
        }

        /// <summary>
        /// A zero pointer yields null rather than a wrapper; any other pointer is handed to
        /// `MarshalInspectable`, which returns the managed object for it.
        /// </summary>
        public static CanvasVirtualBitmap FromAbi(nint thisPtr)
        {
            if (thisPtr == IntPtr.Zero)
            {
                return null;
            }
            return MarshalInspectable<CanvasVirtualBitmap>.FromAbi(thisPtr);
        }

        /// <summary>
        /// `objRef.As` queries for the `ICanvasVirtualBitmap` IID, so `_inner` always holds that
        /// interface whichever interface `objRef` refers to.
        /// </summary>
        internal CanvasVirtualBitmap(IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, with null treated as zero. So two separate wrappers over the
        /// same native interface pointer are equal, `null == null` is true, and null against any
        /// live wrapper is false.
        /// </summary>
        public static bool operator ==(CanvasVirtualBitmap x, CanvasVirtualBitmap y)
        {
            nint left = (object)x != null ? x.ThisPtr : IntPtr.Zero;
            nint right = (object)y != null ? y.ThisPtr : IntPtr.Zero;
            return left == right;
        }

        public static bool operator !=(CanvasVirtualBitmap x, CanvasVirtualBitmap y)
        {
            return !(x == y);
        }

        public bool Equals(CanvasVirtualBitmap other)
        {
            return this == other;
        }

        /// <summary>
        /// The `as` cast turns objects of other types into null, so they compare unequal rather
        /// than throwing.
        /// </summary>
        public override bool Equals(object obj)
        {
            CanvasVirtualBitmap other = obj as CanvasVirtualBitmap;
            return (object)other != null && this == other;
        }

        /// <summary>
        /// Hashes the same pointer that `==` compares, so wrappers that are equal get equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ThisPtr.GetHashCode();
        }

        /// <summary>
        /// Tells the interop layer that this wrapper's underlying native object can be passed to
        /// native code directly.
        /// </summary>
        bool IWinRTObject.HasUnwrappableNativeObject
        {
            get { return true; }
        }

        IObjectReference IWinRTObject.NativeObject
        {
            get { return _inner; }
        }

        /// <summary>
        /// Publish-once creation: if two threads race, the dictionary that lost the
        /// `CompareExchange` is dropped and both callers get the stored one.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache
        {
            get { return _queryInterfaceCache ?? MakeQueryInterfaceCache(); }
        }

        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData
        {
            get { return _additionalTypeData ?? MakeAdditionalTypeData(); }
        }

        /// <summary>
        /// The first `GetBounds` call triggers the lazy `ICanvasImage` query; later calls reuse the
        /// cached reference.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }

        public global::Windows.Foundation.Rect GetBounds(ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }

        /// <summary>
        /// Calls the native `Dispose` through the lazily queried `IDisposable` reference.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// Each property getter makes a native call on every access; no value is cached on the
        /// managed side.
        /// </summary>
        public global::Windows.Foundation.Rect Bounds
        {
            get { return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapMethods.get_Bounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmap); }
        }

        public CanvasDevice Device
        {
            get { return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmap); }
        }

        public bool IsCachedOnDemand
        {
            get { return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapMethods.get_IsCachedOnDemand(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmap); }
        }

        public global::Windows.Foundation.Size Size
        {
            get { return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapMethods.get_Size(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmap); }
        }

        public global::Windows.Graphics.Imaging.BitmapSize SizeInPixels
        {
            get { return global::ABI.Microsoft.Graphics.Canvas.ICanvasVirtualBitmapMethods.get_SizeInPixels(_objRef_global__Microsoft_Graphics_Canvas_ICanvasVirtualBitmap); }
        }

        /// <summary>
        /// Returns false for every IID, so in `GetInterface` only the `IInspectable` check can send
        /// a query to the default handling.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }

        /// <summary>
        /// `ppv` is zeroed first so it is defined on the early `NotHandled` return. `IInspectable`
        /// is left to the runtime's default handling. Any other IID is queried on the native
        /// object, and a non-negative HRESULT means `ppv` holds the native pointer and the query is
        /// reported as handled.
        /// </summary>
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native image brush in a managed class. Each public constructor asks a shared activation
 * factory to create the native object, stores an object reference to it in `_inner`, and registers
 * this wrapper against the native pointer. Every property get and set is forwarded to ABI helper
 * methods, passing a reference for the interface that declares it. The brush and disposable
 * interface references are fetched lazily from the native object by IID and kept in volatile
 * fields. Equality and hashing use the native pointer rather than managed identity, and a custom
 * query-interface hook hands interface requests on to the native object.
 */
namespace Microsoft.Graphics.Canvas.Brushes
{
    [WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush))]
    [ABI.Microsoft.Graphics.Canvas.Brushes.CanvasImageBrushRcwFactory]
    [ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrush))]
    public sealed partial class CanvasImageBrush : global::Microsoft.Graphics.Canvas.Brushes.ICanvasBrush, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush>
    {
        /// <summary>
        /// Builds the native object through the factory's `Create` call; the two-argument
        /// constructor repeats the same wrap, release and register steps with `CreateWithImage`.
        /// </summary>
        public CanvasImageBrush(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            // The raw pointer from the factory is released in the `finally` block, so it does not
            // leak if `GetObjectReferenceForInterface` throws; `_inner` holds the reference the
            // wrapper keeps using.
            var __this = _ICanvasImageBrushFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrushFactory, resourceCreator); try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__this, global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.IID, false);
            }
            finally
            {
                _ = global::WinRT.MarshalInspectable<object>.DisposeAbi(__this);
            }
            // Registration must come after `_inner` is assigned, because `ThisPtr` reads `_inner`,
            // and its fallback goes through `NativeObject`, which also returns `_inner`; with
            // `_inner` still null, the fallback would throw `NullReferenceException`.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            _ = global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer yields null without touching the marshaler; any other pointer is turned
        /// into a wrapper by `MarshalInspectable`.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush FromAbi(global::System.IntPtr thisPtr)
        {
            if (thisPtr == default) return null;
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Two distinct managed wrappers around the same native pointer compare equal. Null maps to
        /// a zero pointer, so null == null is true, and null against a wrapper with a nonzero
        /// pointer is false.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush x, global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        public static bool operator !=(global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush x, global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush y) => !(x == y);

        public bool Equals(global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush other) => this == other;
        /// <summary>
        /// Any object that is not a `CanvasImageBrush`, including null, gives false; otherwise it
        /// uses the pointer comparison of `==`.
        /// </summary>
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush that && this == that;

        /// <summary>
        /// Hashes the same native pointer that `==` compares, so wrappers that are equal also hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Created on first use by `MakeQueryInterfaceCache`; `volatile` makes a dictionary
        /// published by one thread visible to the others.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? (MakeQueryInterfaceCache());
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // `CompareExchange` stores the new dictionary only if the field is still null. When
            // threads race, all of them then return the one dictionary that won, and the losers'
            // dictionaries are dropped.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            // Reads the field again instead of returning the local `new()`, so a thread that lost
            // the race gets the installed instance.
            return _queryInterfaceCache;
        }

        /// <summary>
        /// Uses the same lazy, race-tolerant initialization as the query-interface cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? (MakeAdditionalTypeData());
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        /// <summary>
        /// Reference for the image-brush interface, assigned in every constructor; the image-brush
        /// properties use it directly through the alias below.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Reference for the base brush interface, queried from the native object on first use and
        /// then reused.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush => ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush ?? (Make___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush());
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush()
        {
            // Racing threads may each call `As` and get their own reference, but only the first
            // one stored is kept and returned to all of them.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush;
        }

        /// <summary>
        /// `Device`, `Opacity` and `Transform` go through the brush interface reference, so the
        /// first access to any of them triggers the lazy query.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush);
        public float Opacity { get => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.get_Opacity(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush); set => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.set_Opacity(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush, value); }
        public global::System.Numerics.Matrix3x2 Transform { get => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.get_Transform(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush); set => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.set_Transform(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush, value); }
        /// <summary>
        /// Cached reference for the native disposable interface, filled on first `Dispose` by the
        /// same compare-exchange pattern.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? (Make___objRef_global__System_IDisposable());
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        /// <summary>
        /// Forwards to the native disposable interface only. `_inner` and the cached references are
        /// left in place, and a repeated call forwards again.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// Native pointer used for equality, hashing and registration; it falls back to
        /// `NativeObject` only when `_inner` is null.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush => _inner;
        /// <summary>
        /// Static, so one factory reference is shared by all instances.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrushFactory;
        /// <summary>
        /// The cached factory is reused only if it is non-null and valid in the current context;
        /// otherwise it is fetched again by class name and factory IID and overwrites the field.
        /// Without interlocking, concurrent callers may each fetch one, and the last write wins.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrushFactory => ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrushFactory is var objRef && objRef is not null && objRef.IsInCurrentContext ? objRef : (___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrushFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Brushes.CanvasImageBrush", global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushFactoryMethods.IID));
        /// <summary>
        /// Builds the native brush through `CreateWithImage`, passing the image along with the
        /// resource creator; the remaining steps match the one-argument constructor.
        /// </summary>
        public CanvasImageBrush(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Microsoft.Graphics.Canvas.ICanvasImage image)
        {
            var __this = _ICanvasImageBrushFactoryMethods.CreateWithImage(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrushFactory, resourceCreator, image); try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__this, global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.IID, false);
            }
            finally
            {
                _ = global::WinRT.MarshalInspectable<object>.DisposeAbi(__this);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            _ = global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Each get and set is a native call through `_inner`, with no managed caching or
        /// validation of the value.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasEdgeBehavior ExtendX { get => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.get_ExtendX(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush); set => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.set_ExtendX(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush, value); }
        public global::Microsoft.Graphics.Canvas.CanvasEdgeBehavior ExtendY { get => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.get_ExtendY(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush); set => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.set_ExtendY(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush, value); }
        public global::Microsoft.Graphics.Canvas.ICanvasImage Image { get => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.get_Image(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush); set => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.set_Image(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush, value); }
        public global::Microsoft.Graphics.Canvas.CanvasImageInterpolation Interpolation { get => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.get_Interpolation(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush); set => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.set_Interpolation(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush, value); }
        /// <summary>
        /// The nullable rectangle is handed through unchanged in both directions, so null reaches
        /// the native side as null.
        /// </summary>
        public global::System.Nullable<global::Windows.Foundation.Rect> SourceRectangle { get => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.get_SourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush); set => global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.set_SourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasImageBrush, value); }

        /// <summary>
        /// Wraps an existing reference by querying the image-brush IID. Unlike the public
        /// constructors, it neither registers the wrapper nor calls `ComWrappersHelper.Init`.
        /// </summary>
        internal CanvasImageBrush(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasImageBrushMethods.IID);
        }
        /// <summary>
        /// Always false, so no IID takes the overridable path in `GetInterface`.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Requests for `IInspectable` return `NotHandled` so the runtime's default handling
        /// answers them. Every other IID is tried on the native object with `TryAs`, and a
        /// non-negative result means success.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // `ppv` starts at zero so that every return path leaves the out parameter assigned.
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

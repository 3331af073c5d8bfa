#pragma warning disable 0108 // new keyword hiding
#pragma warning disable 0169 // field never used
namespace Microsoft.Graphics.Canvas.Geometry
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry))]
    [global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometryRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometry))]
    public sealed class CanvasCachedGeometry :
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<CanvasCachedGeometry>
    {
        /// <summary>
        /// Reference to the default class interface, set once in the constructor; ThisPtr, Device
        /// and IWinRTObject.NativeObject all read it.
        /// </summary>
        readonly global::WinRT.IObjectReference _inner;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// Raw native pointer that identity comparison and hashing are built on.
        /// </summary>
        private nint ThisPtr => (_inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject : _inner).ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometry => _inner;
        /// <summary>
        /// CompareExchange stores the new reference only while the field is still null and returns
        /// the old value. If this thread won, the old value is null and ?? rereads the field, which
        /// now holds our reference. If another thread won, its reference is returned and ours is
        /// discarded, so every caller gets the same instance.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, (global::WinRT.IObjectReference)((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null) ?? ___objRef_global__System_IDisposable;
        /// <summary>
        /// Fast path reads the volatile field; only the first access pays for the interface query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics
        {
            get
            {
                // Unlike the instance field, this cache is checked against the current COM
                // context. A reference created in another context is not reused.
                var cached = ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics;
                if (cached is not null && cached.IsInCurrentContext)
                {
                    return cached;
                }
                // On a miss or a context change the factory is fetched again and overwrites the
                // field, with no compare-exchange, so the last writer wins.
                return ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry", global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryStaticsMethods.IID);
            }
        }
        /// <summary>
        /// Each factory overload passes the shared statics reference plus its arguments. The
        /// overloads differ only in which optional values (flattening tolerance, stroke style) they
        /// supply.
        /// </summary>
        public static CanvasCachedGeometry CreateFill(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry? geometry)
        => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryStaticsMethods.CreateFill(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics, geometry);
        public static CanvasCachedGeometry CreateFill(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry? geometry, float flatteningTolerance)
        => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryStaticsMethods.CreateFill(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics, geometry, flatteningTolerance);
        public static CanvasCachedGeometry CreateStroke(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry? geometry, float strokeWidth)
        => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryStaticsMethods.CreateStroke(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics, geometry, strokeWidth);
        public static CanvasCachedGeometry CreateStroke(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry? geometry, float strokeWidth, global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle? strokeStyle)
        => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryStaticsMethods.CreateStroke(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics, geometry, strokeWidth, strokeStyle);
        public static CanvasCachedGeometry CreateStroke(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry? geometry, float strokeWidth, global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle? strokeStyle, float flatteningTolerance)
        => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryStaticsMethods.CreateStroke(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometryStatics, geometry, strokeWidth, strokeStyle, flatteningTolerance);

        /// <summary>
        /// A zero pointer yields null instead of a wrapper around nothing.
        /// </summary>
        public static CanvasCachedGeometry FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<CanvasCachedGeometry>.FromAbi(thisPtr);

        /// <summary>
        /// Fetches the factory without an interface ID on every call and casts it to I; nothing is
        /// cached.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry").AsInterface<I>();
        internal CanvasCachedGeometry(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for the class interface, so _inner may be a different
            // reference from objRef.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryMethods.IID);
        }
        /// <summary>
        /// A null operand maps to pointer 0, so two nulls are equal and null never equals a live
        /// wrapper. Two separate wrappers around the same native object compare equal because their
        /// pointers match.
        /// </summary>
        public static bool operator ==(CanvasCachedGeometry x, CanvasCachedGeometry y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CanvasCachedGeometry x, CanvasCachedGeometry y) => !(x == y);
        public bool Equals(CanvasCachedGeometry other) => this == other;
        public override bool Equals(object obj) => obj is CanvasCachedGeometry that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, keeping Equals and GetHashCode consistent.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// Same lazy compare-exchange pattern as the IDisposable reference: concurrent first
        /// callers all end up with one shared dictionary.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public void Dispose()
        {
            // The first Dispose triggers the lazy IDisposable query, then calls through the native
            // interface.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasCachedGeometry);
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // Returning false means no interface ID is held back from forwarding below.
            return false;
        }

        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left to the runtime's default lookup rather than answered from the
            // wrapped object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT; a non-negative value means success and ppv holds the
            // interface pointer. Any failure falls through to NotHandled so the runtime continues
            // its own lookup.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

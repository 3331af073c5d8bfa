/*
 * Wraps a native SVG attribute holding a list of 2-D points and forwards every member to static
 * ABI helpers. The points interface is bound once in the constructor, while the general attribute
 * and IDisposable interfaces are queried from it on first use and cached with a first-writer-wins
 * compare-and-swap. Points can be read whole, read or written by range, or trimmed from the end,
 * and none of these members checks indices or counts before forwarding. Two wrappers are equal
 * when they share a native pointer.
 */
namespace Microsoft.Graphics.Canvas.Svg
{
    /// <summary>
    /// A class representing attributes that consist of a list of points.
    /// </summary>
    [global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttributeRcwFactory]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgPointsAttribute))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public sealed unsafe class CanvasSvgPointsAttribute : global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasSvgPointsAttribute>
    {

        /// <summary>
        /// Points interface of the native object; used by every points member and returned as
        /// IWinRTObject.NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Identity pointer for equality and hashing, taken from _inner.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPointsAttribute => _inner;

        /// <summary>
        /// Volatile cache for the general attribute interface, empty until first used.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute()
        {
            // If two threads both find the field null, both query, but CompareExchange keeps only
            // the first result and both return it.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        }
        /// <summary>
        /// The query runs only while the cached field is still null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute => ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute ?? Make___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute();

        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // IDisposable reference cached the same way, used only by Dispose.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// A zero pointer becomes null; any other is resolved by the WinRT marshaler.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.FromAbi(thisPtr);

        internal CanvasSvgPointsAttribute(global::WinRT.IObjectReference objRef)
        {
            // Stores the reference narrowed to the points interface.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPointsAttributeMethods.IID);
        }

        /// <summary>
        /// Null compares as IntPtr.Zero, so two nulls are equal and distinct wrappers over one
        /// native object are equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute y) => (x is not null ? x.ThisPtr : global::System.IntPtr.Zero) == (y is not null ? y.ThisPtr : global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute y) => !(x == y);

        public bool Equals(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute other && this == other;
        /// <summary>
        /// Hash from the pointer equality uses, so equal wrappers give equal hashes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // First dictionary stored wins; others allocated in a race are dropped.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        /// <summary>
        /// Interface-reference cache for the WinRT runtime, keyed by type handle and created on
        /// first read.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Extra type data for the WinRT runtime, allocated on demand.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;



        public global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute Clone()
        {
            // Clone, GetElement and Device use the general attribute reference, so the first of
            // them triggers its query.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.Clone(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }
        public global::Microsoft.Graphics.Canvas.Svg.CanvasSvgNamedElement GetElement()
        {
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.GetElement(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }

        public void Dispose()
        {
            // Forwards to the native IDisposable and leaves this wrapper's fields untouched.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }

        public global::System.Numerics.Vector2[] Points
        {
            // Whole point list as returned by the ABI helper; read-only here, edited through
            // SetPoints and RemovePointsAtEnd.
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPointsAttributeMethods.get_Points(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPointsAttribute);
        }

        public global::System.Numerics.Vector2[] GetPoints(int startIndex, int elementCount)
        {
            // Passes startIndex and elementCount to the native side unchanged.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPointsAttributeMethods.GetPoints(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPointsAttribute, startIndex, elementCount);
        }
        public void RemovePointsAtEnd(int pointCount)
        {
            // Count is forwarded without a check against the current number of points.
            global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPointsAttributeMethods.RemovePointsAtEnd(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPointsAttribute, pointCount);
        }
        public void SetPoints(int startIndex, global::System.Numerics.Vector2[] points)
        {
            // Forwards the start index and the Vector2 array unchanged for the native side to
            // write.
            global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPointsAttributeMethods.SetPoints(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPointsAttribute, startIndex, points);
        }
        /// <summary>
        /// Always false, leaving IInspectable as the only IID handled specially.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
            => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Ensures ppv is zero on the early-return path.
            ppv = global::System.IntPtr.Zero;
            // IInspectable is left to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // Handled only when TryAs reports a non-negative HRESULT, in which case ppv carries
            // the interface pointer.
            return (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Exposes a native SVG path attribute as a managed class whose members forward to static ABI
 * helpers, each taking one of three references to the same native object. The path interface
 * reference is fixed in the constructor; the general attribute and IDisposable references are
 * looked up from it lazily, stored once with a compare-and-swap, and reused. Path data is held
 * natively as two sequences, commands and float segment data, read whole through Commands and
 * SegmentData or by range through the Get, Set and RemoveAtEnd methods. Identity is the native
 * pointer, so wrappers over one object are equal.
 */
using Microsoft.Graphics.Canvas.Geometry;

namespace Microsoft.Graphics.Canvas.Svg
{
    /// <summary>
    /// A class representing path attributes for SVG elements.
    /// </summary>
    [global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttributeRcwFactory]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttribute))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public sealed unsafe class CanvasSvgPathAttribute : global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasSvgPathAttribute>
    {

        /// <summary>
        /// Holds the path attribute interface of the native object; every path member calls through
        /// it, and IWinRTObject.NativeObject returns it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Pointer behind _inner, the sole input to equality and hashing.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute => _inner;

        /// <summary>
        /// Lazily filled reference for the general attribute interface, null until Clone,
        /// GetElement or Device first reads it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute()
        {
            // Several threads may run the query at once, but only the first non-null store sticks,
            // so every caller gets back the same reference.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        }
        /// <summary>
        /// Reads the field first and falls back to the query only while it is null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute => ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute ?? Make___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute();

        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Same pattern for IDisposable, whose reference only Dispose uses.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// IntPtr.Zero yields null; otherwise the WinRT marshaler supplies the managed wrapper.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute>.FromAbi(thisPtr);

        internal CanvasSvgPathAttribute(global::WinRT.IObjectReference objRef)
        {
            // Narrows the incoming reference to the path interface, which all path members rely
            // on.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.IID);
        }

        /// <summary>
        /// Null operands become IntPtr.Zero before the comparison, e.g. two nulls are equal and two
        /// distinct wrappers over one native object are equal too.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute y) => (x is not null ? x.ThisPtr : global::System.IntPtr.Zero) == (y is not null ? y.ThisPtr : global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute y) => !(x == y);

        public bool Equals(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathAttribute other && this == other;
        /// <summary>
        /// Uses the same pointer as equality, keeping hashing consistent with ==.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary stored survives a race; losing allocations are discarded.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        /// <summary>
        /// Created on first access and handed to the WinRT runtime for caching interface references
        /// by type.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Extra per-type data for the WinRT runtime, built lazily like the cache above.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;



        public global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute Clone()
        {
            // Uses the general attribute reference, forcing the lazy query on the first call.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.Clone(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }
        public global::Microsoft.Graphics.Canvas.Svg.CanvasSvgNamedElement GetElement()
        {
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.GetElement(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }

        public void Dispose()
        {
            // Forwards to the native object's IDisposable; this wrapper keeps its references
            // afterwards.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }

        public global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathCommand[] Commands
        {
            // Full command list as returned by the ABI helper; there is no setter, so changes go
            // through SetCommands and RemoveCommandsAtEnd.
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.get_Commands(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute);
        }

        public float[] SegmentData
        {
            // Full float segment data, changed only through SetSegmentData and
            // RemoveSegmentDataAtEnd.
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.get_SegmentData(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute);
        }

        public global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry CreatePathGeometry()
        {
            // Builds geometry from the current path data without passing a fill rule, leaving the
            // choice to the native side.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.CreatePathGeometry(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute);
        }
        public global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry CreatePathGeometry(global::Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination fill)
        {
            // Same, with the caller's filled-region rule passed through unchanged.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.CreatePathGeometry(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute, fill);
        }
        public global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathCommand[] GetCommands(int startIndex, int elementCount)
        {
            // Both startIndex and elementCount go to the native side as given; this wrapper does
            // no range check of its own.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.GetCommands(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute, startIndex, elementCount);
        }
        public float[] GetSegmentData(int startIndex, int elementCount)
        {
            // Range read of the segment data, forwarded with both numbers unchanged.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.GetSegmentData(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute, startIndex, elementCount);
        }
        public void RemoveCommandsAtEnd(int commandsCount)
        {
            // Passes the count straight through without comparing it to the current number of
            // commands.
            global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.RemoveCommandsAtEnd(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute, commandsCount);
        }
        public void RemoveSegmentDataAtEnd(int commandsCount)
        {
            // Takes its count in a parameter named commandsCount and forwards it as is to the
            // segment data removal.
            global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.RemoveSegmentDataAtEnd(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute, commandsCount);
        }
        public void SetCommands(int startIndex, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPathCommand[] commands)
        {
            // Forwards the start index and the array reference unchanged; the native side applies
            // the write.
            global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.SetCommands(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute, startIndex, commands);
        }
        public void SetSegmentData(int startIndex, float[] segmentData)
        {
            // Forwards the start index and float array unchanged for the native side to write.
            global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPathAttributeMethods.SetSegmentData(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPathAttribute, startIndex, segmentData);
        }
        /// <summary>
        /// Always false, so only the IInspectable test below can short-circuit a query.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
            => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Gives ppv a defined zero value on every path that does not obtain an interface.
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                // IInspectable goes to the runtime's default handling, not to this wrapper.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT from TryAs means the native object supplied the interface and
            // ppv holds it; a negative one leaves the query unhandled.
            return (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

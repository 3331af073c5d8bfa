/*
 * Wraps a native SVG paint attribute in a managed class whose members all forward to static ABI
 * helpers, each call passing one of three references to the same native object. The reference for
 * the paint interface is fixed at construction in _inner. The references for the general attribute
 * interface and for IDisposable are queried from _inner on first use and then cached. Equality,
 * hashing and the COM interop hooks all key off the native pointer behind _inner, so two wrappers
 * over one native object compare equal.
 */
namespace Microsoft.Graphics.Canvas.Svg
{
    /// <summary>
    /// A class representing common attributes for elements that define color, like style, stopColor, or floodColor.
    /// </summary>
    [global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttributeRcwFactory]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttribute))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public sealed unsafe class CanvasSvgPaintAttribute : global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasSvgPaintAttribute>
    {

        /// <summary>
        /// Reference to the native object already narrowed to the paint attribute interface; it is
        /// also what IWinRTObject.NativeObject returns, so every other interface is queried from
        /// it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Native pointer that ==, Equals and GetHashCode use as identity, read from _inner.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPaintAttribute => _inner;

        /// <summary>
        /// Cache for the general attribute interface; it stays null until Clone, GetElement or
        /// Device first needs it, and volatile makes a non-null value written by one thread visible
        /// to the others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute()
        {
            // CompareExchange with a null comparand stores only if the field is still empty: if
            // two threads race, both query the interface, the first store wins, the second result
            // is dropped, and both return the stored winner.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        }
        /// <summary>
        /// Fast path reads the field, so only a null field pays for the interface query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute => ___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute ?? Make___objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute();

        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Same first-writer-wins caching, here for the IDisposable interface that Dispose
            // calls through.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// A zero pointer maps to null rather than to a wrapper; any other pointer is handed to the
        /// WinRT marshaler to obtain the managed object.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute>.FromAbi(thisPtr);

        internal CanvasSvgPaintAttribute(global::WinRT.IObjectReference objRef)
        {
            // Narrows the incoming reference to the paint attribute interface before anything else
            // can use the instance.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttributeMethods.IID);
        }

        /// <summary>
        /// Compares native pointers with null treated as IntPtr.Zero: (null, null) is true, and
        /// null against a wrapper with a non-zero pointer is false.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute y) => (x is not null ? x.ThisPtr : global::System.IntPtr.Zero) == (y is not null ? y.ThisPtr : global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute y) => !(x == y);

        public bool Equals(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintAttribute other && this == other;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Racing callers may each allocate a dictionary, but only the first one stored is kept
            // and every caller returns it.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        /// <summary>
        /// Per-instance cache of interface references keyed by type handle, exposed to the WinRT
        /// runtime and created on first read.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Per-type extra data for the WinRT runtime, created lazily in the same way.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;



        public global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute Clone()
        {
            // Clone, GetElement and Device go through the general attribute reference, so their
            // first call triggers the lazy query above.
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.Clone(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }
        public global::Microsoft.Graphics.Canvas.Svg.CanvasSvgNamedElement GetElement()
        {
            return global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.GetElement(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }

        public void Dispose()
        {
            // Only forwards the call through the IDisposable reference; none of this wrapper's
            // fields are cleared here.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);
        }

        public global::Windows.UI.Color Color
        {
            // Color, Id and PaintType use _inner directly and need no extra interface query.
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttributeMethods.get_Color(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPaintAttribute);
            set => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttributeMethods.set_Color(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPaintAttribute, value);
        }

        public string Id
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttributeMethods.get_Id(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPaintAttribute);
            set => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttributeMethods.set_Id(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPaintAttribute, value);
        }

        public global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPaintType PaintType
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttributeMethods.get_PaintType(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPaintAttribute);
            set => global::ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgPaintAttributeMethods.set_PaintType(_objRef_global__Microsoft_Graphics_Canvas_Svg_ICanvasSvgPaintAttribute, value);
        }

        /// <summary>
        /// Returns false for every IID, so the test in GetInterface reduces to the IInspectable
        /// comparison.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
            => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Sets the out value first so the early return leaves ppv zero.
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                // IInspectable is left to the runtime's default handling instead of being answered
                // from the native object.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT where any non-negative value is success: 0 gives Handled
            // with ppv set, while a negative failure code gives NotHandled.
            return (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

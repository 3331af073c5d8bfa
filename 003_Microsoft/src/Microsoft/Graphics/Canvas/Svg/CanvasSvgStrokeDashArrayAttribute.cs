/*
 * Wraps a native Windows Runtime SVG stroke-dash-array attribute and lets callers read, write and
 * trim its dash values with optional length units. The wrapper keeps three references to the same
 * native object. _inner is the dash-array interface used by the dash methods. A lazily queried
 * ICanvasSvgAttribute reference serves Clone, GetElement and Device, and a lazily queried
 * IDisposable reference serves Dispose. Each lazy reference is obtained on first use and then
 * reused. Equality, hashing and interface queries follow the same pointer-based pattern as the
 * other wrappers.
 */
using System;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Graphics.Canvas.Svg
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute))]
    [global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttributeRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttribute))]
    public sealed class CanvasSvgStrokeDashArrayAttribute :
        global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute>
    {
        /// <summary>
        /// The native object as ICanvasSvgStrokeDashArrayAttribute. It is fixed at construction and
        /// backs every dash method, ThisPtr and NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgStrokeDashArrayAttribute => _inner;

        /// <summary>
        /// Cached ICanvasSvgAttribute view of the native object; it stays null until Clone,
        /// GetElement or Device first needs it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        private global::WinRT.IObjectReference Make___objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute()
        {
            // The As query runs before CompareExchange, so racing threads may each query the
            // native object. Only the first stored reference is kept, and every caller returns
            // that one.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.IID), null);
            return ___objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute;
        }
        /// <summary>
        /// Reads the cached reference and falls back to the one-time creation path only while it is
        /// still null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute => ___objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute ?? Make___objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute();

        /// <summary>
        /// Cached IDisposable view of the native object; it stays null until Dispose is first
        /// called.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Queries the same NativeObject for the IDisposable IID and keeps the first result
            // stored if threads race.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();


        /// <summary>Creates a <see cref="global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute"/> from the native pointer.</summary>
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute FromAbi(nint thisPtr) => thisPtr == default ? default : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute>.FromAbi(thisPtr);

        /// <summary>
        /// Creates an instance with the existing native object.
        /// </summary>
        internal CanvasSvgStrokeDashArrayAttribute(global::WinRT.IObjectReference objRef)
        {
            // Narrows objRef to the dash-array IID so that _inner always exposes the dash methods.
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttributeMethods.IID);
        }


        /// <summary>
        /// Null counts as a zero pointer. Otherwise two wrappers are equal exactly when their
        /// dash-array interface pointers match.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Svg.CanvasSvgStrokeDashArrayAttribute other && this == other;
        /// <summary>
        /// Hashes the pointer compared by ==, so hashing agrees with Equals.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publishes one dictionary for all threads; a dictionary built by a losing thread is
            // dropped.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same single-publish pattern for the AdditionalTypeData dictionary.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();


        // Methods for 'ICanvasSvgStrokeDashArrayAttribute'

        public float[] GetDashes() => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttributeMethods.GetDashes(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgStrokeDashArrayAttribute);

        /// <summary>
        /// Ranged overload. It passes startIndex and elementCount through unchanged and returns the
        /// units for the values through outputUnitsElements alongside the returned float array.
        /// </summary>
        public float[] GetDashes(int startIndex, int elementCount, out global::Microsoft.Graphics.Canvas.Svg.CanvasSvgLengthUnits[] outputUnitsElements) => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttributeMethods.GetDashes(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgStrokeDashArrayAttribute, startIndex, elementCount, out outputUnitsElements);

        /// <summary>
        /// dashCount is forwarded unchanged, with no range check on the managed side.
        /// </summary>
        public void RemoveDashesAtEnd(int dashCount) => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttributeMethods.RemoveDashesAtEnd(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgStrokeDashArrayAttribute, dashCount);

        /// <summary>
        /// The three SetDashes overloads differ only in how units are supplied: none at all, one
        /// unit for every value, or a parallel array giving one unit per value.
        /// </summary>
        public void SetDashes(int startIndex, float[] dashes) => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttributeMethods.SetDashes(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgStrokeDashArrayAttribute, startIndex, dashes);

        public void SetDashes(int startIndex, float[] dashes, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgLengthUnits units) => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttributeMethods.SetDashes(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgStrokeDashArrayAttribute, startIndex, dashes, units);

        public void SetDashes(int startIndex, float[] dashValues, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgLengthUnits[] unitValues) => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgStrokeDashArrayAttributeMethods.SetDashes(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgStrokeDashArrayAttribute, startIndex, dashValues, unitValues);

        // Methods for 'ICanvasSvgAttribute'

        public global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute Clone() => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.Clone(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);

        /// <summary>
        /// Like Clone and Device, this goes through the lazily obtained ICanvasSvgAttribute
        /// reference, so the first call also triggers that interface query.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Svg.CanvasSvgNamedElement GetElement() => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.GetElement(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);

        // Methods for 'global::System.IDisposable'

        /// <summary>Releases the underlying object.</summary>
        public void Dispose() => ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);


        // Properties for 'ICanvasSvgAttribute'

        public global::Microsoft.Graphics.Canvas.CanvasDevice Device => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttributeMethods.get_Device(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgAttribute);

        /// <summary>
        /// False for every IID, so GetInterface's early exit depends only on the IInspectable test.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid) =>
            false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IInspectable is left to the runtime's default handling rather than answered with a
            // native pointer.
            if (IsOverridableInterface(iid) || IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            unsafe
            {
                // Asks the native object for the IID; a success HRESULT fills ppv with the
                // interface pointer.
                int hr = ((IWinRTObject)this).NativeObject.TryAs(iid, out ppv);

                // Any HRESULT of zero or above means Handled; anything negative means NotHandled.
                return hr >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
        }
    }
}

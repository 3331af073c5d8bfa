/*
 * Wraps a native Windows Runtime SVG text element, whose Text property reads and writes the
 * element's string through the reference held in _inner. A second reference to the same native
 * object, as IDisposable, is queried lazily the first time Dispose runs and is then reused.
 * Equality and hashing use the native interface pointer, and the per-instance dictionaries are
 * created once even under concurrent first access. Interface queries other than IInspectable are
 * answered by the native object.
 */
using System;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Graphics.Canvas.Svg
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement))]
    [global::ABI.Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElementRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgTextElement))]
    public sealed class CanvasSvgTextElement :
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>
    {
        /// <summary>
        /// The native object as ICanvasSvgTextElement. It is assigned once and used by Text,
        /// ThisPtr and NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgTextElement => _inner;

        /// <summary>
        /// Cached IDisposable view of the native object; it stays null until Dispose first needs
        /// it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // The interface query runs before CompareExchange. Concurrent first calls may each
            // perform it, but the first stored reference is the one kept and returned.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();


        /// <summary>Creates a <see cref="global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement"/> from the native pointer.</summary>
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement FromAbi(nint thisPtr) => thisPtr == default ? default : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.FromAbi(thisPtr);

        /// <summary>
        /// Creates an instance with the existing native object.
        /// </summary>
        internal CanvasSvgTextElement(global::WinRT.IObjectReference objRef)
        {
            // Narrows objRef to the text-element IID so that Text always calls through the right
            // interface.
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgTextElementMethods.IID);
        }


        /// <summary>
        /// Null is compared as a zero pointer. Wrappers are equal when they share a native
        /// text-element pointer, even if they are distinct managed objects.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement x, global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, which keeps hashing consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary stored is kept, so every thread sees one shared cache.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same one-time publication for AdditionalTypeData.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();


        // Methods for 'global::System.IDisposable'


        /// <summary>Releases the underlying object.</summary>
        public void Dispose() => ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);


        // Properties for 'ICanvasSvgTextElement'

        public string Text
        {
            get => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgTextElementMethods.get_Text(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgTextElement);
            // The cast to System.String does not change the value, so a null assignment reaches
            // the ABI setter as null.
            set => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgTextElementMethods.set_Text(_objRef_Microsoft_Graphics_Canvas_Svg_ICanvasSvgTextElement, (global::System.String)value);
        }

        /// <summary>
        /// Constant false, so the IInspectable comparison alone decides the early NotHandled return
        /// in GetInterface.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid) =>
            false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IInspectable is deliberately declined, so the runtime handles that query itself.
            if (IsOverridableInterface(iid) || IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            unsafe
            {
                // Forwards the query to the native object; ppv is set only when the HRESULT
                // reports success.
                int hr = ((IWinRTObject)this).NativeObject.TryAs(iid, out ppv);

                // A non-negative HRESULT maps to Handled and a negative one to NotHandled.
                return hr >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
        }
    }
}

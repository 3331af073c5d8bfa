/*
 * Wraps a native Windows Runtime deferral object whose only operation, Complete, is forwarded to
 * an ABI helper through the reference held in _inner. It follows the same pattern as the other
 * wrappers here. Identity is the native interface pointer, two per-instance dictionaries are
 * created lazily and thread-safely, and interface queries other than IInspectable go to the native
 * object.
 */
using System;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Graphics.Canvas.Printing
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral))]
    [global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferralRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Printing.ICanvasPrintDeferral))]
    public sealed class CanvasPrintDeferral :
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>
    {
        /// <summary>
        /// The native object viewed as ICanvasPrintDeferral. It is assigned once and used by
        /// Complete, by ThisPtr and as IWinRTObject.NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Raw pointer that ==, Equals and GetHashCode all rely on.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Printing_ICanvasPrintDeferral => _inner;

        /// <summary>Creates a <see cref="global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral"/> from the native pointer.</summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral FromAbi(nint thisPtr) => thisPtr == default ? default : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.FromAbi(thisPtr);

        /// <summary>
        /// Creates an instance with the existing native object.
        /// </summary>
        internal CanvasPrintDeferral(global::WinRT.IObjectReference objRef)
        {
            // Narrows objRef to the ICanvasPrintDeferral IID, so later calls always go through
            // that interface.
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDeferralMethods.IID);
        }


        /// <summary>
        /// Identity comparison on native pointers, with null treated as a zero pointer. Two
        /// wrappers over one native deferral are equal; a wrapper and null are not.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral other && this == other;
        /// <summary>
        /// Uses the same pointer as ==, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Left null until first read, then filled by MakeQueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The first thread to store a dictionary wins. Later or racing callers get that same
            // instance, so no caller ends up holding a private copy.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same one-time initialisation as the query-interface cache, for the
            // AdditionalTypeData dictionary.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();


        // Methods for 'ICanvasPrintDeferral'

        public void Complete() => ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDeferralMethods.Complete(_objRef_Microsoft_Graphics_Canvas_Printing_ICanvasPrintDeferral);


        /// <summary>
        /// Returns false for every IID, so only the IInspectable test below can short-circuit
        /// GetInterface.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid) =>
            false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IInspectable is declined so that the runtime supplies it by default rather than the
            // native pointer.
            if (IsOverridableInterface(iid) || IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            unsafe
            {
                // Forwards the query to the native object; ppv receives the pointer when the
                // HRESULT succeeds.
                int hr = ((IWinRTObject)this).NativeObject.TryAs(iid, out ppv);

                // Treats zero and positive HRESULTs as Handled and negative ones as NotHandled.
                return hr >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
        }
    }
}

/*
 * Wraps a native Windows Runtime object that describes one print-preview page request, exposing
 * its drawing session, page number, print task options and deferral as .NET members. Each of these
 * public members forwards to a static helper in the ABI namespace and passes the single interface
 * reference held in _inner. The only other managed state is two dictionaries that are created on
 * first use. Equality and hashing compare the native interface pointer, so two wrappers around the
 * same native object count as equal. When the runtime queries for an interface, the native object
 * is asked, except for IInspectable, which is left to default handling.
 */
using System;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Graphics.Canvas.Printing
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgs))]
    public sealed class CanvasPreviewEventArgs :
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>
    {
        /// <summary>
        /// Holds the native object as its ICanvasPreviewEventArgs interface. It is set once in the
        /// constructor and read by every forwarding member, by ThisPtr and by
        /// IWinRTObject.NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Gives the raw interface pointer that equality and GetHashCode compare.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_Printing_ICanvasPreviewEventArgs => _inner;

        /// <summary>Creates a <see cref="global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs"/> from the native pointer.</summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs FromAbi(nint thisPtr) => thisPtr == default ? default : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.FromAbi(thisPtr);

        /// <summary>
        /// Creates an instance with the existing native object.
        /// </summary>
        internal CanvasPreviewEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Queries the incoming reference for the ICanvasPreviewEventArgs IID, so _inner points
            // at that interface whichever interface objRef was created for.
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgsMethods.IID);
        }


        /// <summary>
        /// A null operand maps to a zero pointer. Two nulls are therefore equal, and null never
        /// equals a live wrapper. For example, two FromAbi wrappers over the same pointer compare
        /// equal even when they are different managed instances.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs x, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs x, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, which keeps hashing consistent with Equals.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the WinRT layer that NativeObject can be passed back to native code directly.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Volatile, so a thread that reads a non-null value sees a fully built dictionary.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Stores the new dictionary only while the field is still null. If two threads race,
            // the losing thread's dictionary is discarded and both return the winner.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();


        // Methods for 'ICanvasPreviewEventArgs'

        public global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral GetDeferral() => ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgsMethods.GetDeferral(_objRef_Microsoft_Graphics_Canvas_Printing_ICanvasPreviewEventArgs);


        // Properties for 'ICanvasPreviewEventArgs'

        public global::Microsoft.Graphics.Canvas.CanvasDrawingSession DrawingSession => ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgsMethods.get_DrawingSession(_objRef_Microsoft_Graphics_Canvas_Printing_ICanvasPreviewEventArgs);
        public uint PageNumber => ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgsMethods.get_PageNumber(_objRef_Microsoft_Graphics_Canvas_Printing_ICanvasPreviewEventArgs);
        public global::Windows.Graphics.Printing.PrintTaskOptions PrintTaskOptions => ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgsMethods.get_PrintTaskOptions(_objRef_Microsoft_Graphics_Canvas_Printing_ICanvasPreviewEventArgs);

        /// <summary>
        /// Always false, so the GetInterface check below depends only on the IInspectable
        /// comparison.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid) =>
            false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // Returning NotHandled for IInspectable lets the runtime answer that query itself
            // rather than handing out the native object's pointer.
            if (IsOverridableInterface(iid) || IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            unsafe
            {
                // Asks the native object for the requested IID; on success ppv receives the
                // interface pointer.
                int hr = ((IWinRTObject)this).NativeObject.TryAs(iid, out ppv);

                // Any non-negative HRESULT counts as success; a negative one leaves the query
                // NotHandled.
                return hr >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
        }
    }
}

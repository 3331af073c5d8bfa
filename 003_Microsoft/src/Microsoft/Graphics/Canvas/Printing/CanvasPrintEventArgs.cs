/*
 * Wraps the native argument object handed to print handlers, letting managed code get a drawing
 * session, a deferral, the print task options and the DPI. There is no public constructor:
 * instances come from FromAbi, which maps a native pointer to a managed object, or from the
 * internal constructor, which queries an existing reference for the argument interface. Each
 * member forwards to a static ABI helper using _inner, so nothing is cached on the managed side
 * and every read or write reaches the native object. Equality and hashing follow the native
 * pointer.
 */
namespace Microsoft.Graphics.Canvas.Printing
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(ICanvasPrintEventArgs))]
    public  sealed class CanvasPrintEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>
    {
        /// <summary>
        /// Only link to the native argument object, set once in the constructor and used by every
        /// member.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs FromAbi(global::System.IntPtr thisPtr)
        {
            // A zero pointer maps to null instead of a wrapper.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Queries the given reference for the argument interface, so the reference may be for
        /// another interface of the same native object.
        /// </summary>
        internal CanvasPrintEventArgs(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.IID);
        }
        /// <summary>
        /// Wrappers are equal when they hold the same native pointer; null is treated as a zero
        /// pointer, so two nulls compare equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CanvasPrintEventArgs that && this == that;
        /// <summary>
        /// Uses the same pointer as equality so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => this.ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Interop caches created on first access; CompareExchange keeps only the first dictionary
        /// if two threads race to create one.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Pointer read from _inner for equality and hashing.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintEventArgs => _inner;
        /// <summary>
        /// Each call goes to the native object; this wrapper keeps no record of the deferrals or
        /// drawing sessions it returns.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral GetDeferral() => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.GetDeferral(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintEventArgs);
        public global::Microsoft.Graphics.Canvas.CanvasDrawingSession CreateDrawingSession() => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.CreateDrawingSession(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintEventArgs);
        /// <summary>
        /// Not cached: a get after a set reads the value back from the native object rather than
        /// from a managed field.
        /// </summary>
        public float Dpi
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.get_Dpi(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintEventArgs);
            set => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.set_Dpi(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintEventArgs, value);
        }
        /// <summary>
        /// Each read calls the native object again.
        /// </summary>
        public global::Windows.Graphics.Printing.PrintTaskOptions PrintTaskOptions => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.get_PrintTaskOptions(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintEventArgs);
        /// <summary>
        /// Always false, leaving IInspectable as the only interface declined before asking the
        /// native object.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Declines IInspectable, then returns Handled with ppv set when the native object's
        /// HRESULT is non-negative, and NotHandled otherwise.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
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

/*
 * Wraps the native argument object given to handlers when print task options change, exposing the
 * current preview page number, a settable new preview page number, the options and a deferral.
 * Like the print argument wrapper it has no public constructor and only wraps an existing native
 * object, through FromAbi or the internal constructor. All members forward to static ABI helpers
 * through _inner, so reads and writes go to the native object directly and nothing is held on the
 * managed side. Equality and hashing use the native pointer.
 */
namespace Microsoft.Graphics.Canvas.Printing
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(ICanvasPrintTaskOptionsChangedEventArgs))]
    public  sealed class CanvasPrintTaskOptionsChangedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>
    {
        /// <summary>
        /// Reference to the options-changed interface that every member goes through.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs FromAbi(global::System.IntPtr thisPtr)
        {
            // A null native pointer gives a null wrapper rather than an exception.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Queries the supplied reference for the options-changed interface rather than storing it
        /// as given.
        /// </summary>
        internal CanvasPrintTaskOptionsChangedEventArgs(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.IID);
        }
        /// <summary>
        /// Equal when both wrap the same native pointer; a null side counts as a zero pointer, so
        /// null equals null.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CanvasPrintTaskOptionsChangedEventArgs that && this == that;
        /// <summary>
        /// Same pointer as equality, keeping hashing consistent with ==.
        /// </summary>
        public override int GetHashCode() => this.ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Interop cache made on first access; if two threads race, CompareExchange keeps the first
        /// dictionary and both callers get it.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Second lazily made dictionary, published the same way as the query cache.
        /// </summary>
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
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintTaskOptionsChangedEventArgs => _inner;
        /// <summary>
        /// Forwards to the native object; the wrapper keeps no reference to the returned deferral.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral GetDeferral() => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.GetDeferral(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintTaskOptionsChangedEventArgs);
        /// <summary>
        /// Read-only here; NewPreviewPageNumber is the only member with a setter.
        /// </summary>
        public uint CurrentPreviewPageNumber => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.get_CurrentPreviewPageNumber(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintTaskOptionsChangedEventArgs);
        /// <summary>
        /// The setter passes the value to the native object with no range check, so a page number
        /// of 0 or one past the last page is sent as given.
        /// </summary>
        public uint NewPreviewPageNumber
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.get_NewPreviewPageNumber(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintTaskOptionsChangedEventArgs);
            set => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.set_NewPreviewPageNumber(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintTaskOptionsChangedEventArgs, value);
        }
        /// <summary>
        /// Not cached: each read calls the native object.
        /// </summary>
        public global::Windows.Graphics.Printing.PrintTaskOptions PrintTaskOptions => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.get_PrintTaskOptions(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintTaskOptionsChangedEventArgs);
        /// <summary>
        /// Always false, so only IInspectable is declined before the native object is asked.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Handled with ppv set when the native object's HRESULT is non-negative; NotHandled for
        /// IInspectable or when the query fails.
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

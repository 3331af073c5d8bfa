/*
 * Wraps a native file object and exposes its single value, Path, which is read from the native
 * object on each access through the interface reference taken in the constructor. Equality,
 * hashing and FromAbi work from the native pointer. The query-interface and type-data dictionaries
 * are created on first use with a compare-exchange, so concurrent first readers share one
 * instance.
 */
#pragma warning disable 0219
#pragma warning disable 0169

namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2File))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2FileRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2File))]
    public sealed class CoreWebView2File : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Microsoft.Web.WebView2.Core.CoreWebView2File>
    {
        /// <summary>
        /// Holds objRef narrowed to the file interface; Path, ThisPtr and NativeObject all read
        /// through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference __inner;

        unsafe private global::System.IntPtr ThisPtr => __inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2File => __inner;

        public static global::Microsoft.Web.WebView2.Core.CoreWebView2File FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2File>.FromAbi(thisPtr);

        /// <summary>
        /// Narrows objRef to the file interface by IID once, so later calls do not query again.
        /// </summary>
        internal CoreWebView2File(global::WinRT.IObjectReference objRef)
            => __inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FileMethods.IID);

        /// <summary>
        /// Null sides count as IntPtr.Zero, so null == null is true, and null against a live
        /// wrapper is false unless that wrapper's pointer is zero. Two wrappers sharing one native
        /// pointer compare equal.
        /// </summary>
        unsafe public static bool operator ==(CoreWebView2File x, CoreWebView2File y) => ((object)x != null ? x.ThisPtr : global::System.IntPtr.Zero) == ((object)y != null ? y.ThisPtr : global::System.IntPtr.Zero);
        unsafe public static bool operator !=(CoreWebView2File x, CoreWebView2File y) => !(x == y);
        public bool Equals(CoreWebView2File other) => this == other;
        unsafe public override bool Equals(object obj) => obj is CoreWebView2File other && this == other;
        /// <summary>
        /// Hash comes from the same pointer == compares, keeping it consistent with equality.
        /// </summary>
        public override int GetHashCode() => (ThisPtr).GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => __inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// CompareExchange returns null to the thread whose dictionary it installs, and that thread
        /// then reads the field; a thread that loses the race drops its own dictionary and gets the
        /// stored one.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null) ?? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null) ?? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Not cached: every read calls into the native object.
        /// </summary>
        public string Path => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FileMethods.get_Path(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2File);

        /// <summary>
        /// Always false, so in GetInterface only IInspectable skips the native lookup.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// IInspectable is refused so the runtime supplies it; other interfaces are asked of the
        /// native object, and a negative result leaves the query to the runtime.
        /// </summary>
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            else if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0)
            {
                // A negative value from TryAs means the native object did not supply the
                // interface; NotHandled leaves the query to the runtime.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
    }
}

/*
 * Wraps a native file-system handle and exposes its kind, path and permission, each read from the
 * native object on access through the single interface reference taken in the constructor. FromAbi
 * turns a zero pointer into null, while equality and hashing follow the native pointer. The cache
 * dictionaries are created on first use with a compare-exchange so concurrent first readers share
 * one. GetInterface lets the runtime answer IInspectable and forwards other interface requests to
 * the native object.
 */
#pragma warning disable 0219
#pragma warning disable 0169

namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandle))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandleRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2FileSystemHandle))]
    public sealed class CoreWebView2FileSystemHandle : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandle>
    {
        /// <summary>
        /// Interface reference obtained once in the constructor; all three getters and the pointer
        /// used for identity come from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference __inner;

        /// <summary>
        /// NativeObject returns __inner, so both sides of the ?? read the same reference.
        /// </summary>
        unsafe private global::System.IntPtr ThisPtr => __inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FileSystemHandle => __inner;

        /// <summary>
        /// Zero becomes null rather than a wrapper around nothing; other pointers are passed to
        /// MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandle FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandle>.FromAbi(thisPtr);

        internal CoreWebView2FileSystemHandle(global::WinRT.IObjectReference objRef)
            => __inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FileSystemHandleMethods.IID);

        /// <summary>
        /// Compares native pointers, with null as IntPtr.Zero: null == null is true, and distinct
        /// wrappers over one pointer are equal.
        /// </summary>
        unsafe public static bool operator ==(CoreWebView2FileSystemHandle x, CoreWebView2FileSystemHandle y) => ((object)x != null ? x.ThisPtr : global::System.IntPtr.Zero) == ((object)y != null ? y.ThisPtr : global::System.IntPtr.Zero);
        unsafe public static bool operator !=(CoreWebView2FileSystemHandle x, CoreWebView2FileSystemHandle y) => !(x == y);
        public bool Equals(CoreWebView2FileSystemHandle other) => this == other;
        unsafe public override bool Equals(object obj) => obj is CoreWebView2FileSystemHandle other && this == other;
        /// <summary>
        /// Uses the same pointer as ==, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => (ThisPtr).GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => __inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// Only the first dictionary stored by CompareExchange is kept; a losing thread's
        /// allocation is dropped and it reads the winner's.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null) ?? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null) ?? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Kind, Path and Permission are not cached; each read is a fresh native call, so two reads
        /// can differ if the native handle changes in between.
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandleKind Kind => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FileSystemHandleMethods.get_Kind(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FileSystemHandle);

        public string Path => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FileSystemHandleMethods.get_Path(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FileSystemHandle);

        public global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandlePermission Permission => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FileSystemHandleMethods.get_Permission(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FileSystemHandle);

        /// <summary>
        /// Returns false for every IID, leaving IInspectable as the only query refused before the
        /// native lookup.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// IInspectable is always left to the runtime here; any other interface is delegated to the native
        /// object, and a negative result leaves the query to the runtime.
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
                // Negative from TryAs means the native object did not supply the interface, so the
                // runtime handles the query.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
    }
}

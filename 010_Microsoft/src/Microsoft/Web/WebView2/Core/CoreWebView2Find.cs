/*
 * Wraps a native find session: StartAsync, FindNext, FindPrevious and Stop are forwarded to the
 * native object, ActiveMatchIndex and MatchCount are read from it, and the two events report
 * changes to those values. Every call goes through the one interface reference taken in the
 * constructor, and no search state is kept on the managed side, so each property read asks the
 * native object again. Equality and hashing follow the native pointer, and the cache dictionaries
 * are created on first use with a compare-exchange.
 */
#pragma warning disable 0219
#pragma warning disable 0169

namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2Find))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2FindRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2Find))]
    public sealed class CoreWebView2Find : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Microsoft.Web.WebView2.Core.CoreWebView2Find>
    {
        /// <summary>
        /// Interface reference taken in the constructor; every method, event accessor and property
        /// goes through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference __inner;

        unsafe private global::System.IntPtr ThisPtr => __inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find => __inner;

        /// <summary>
        /// Zero maps to null; any other pointer is handed to MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Web.WebView2.Core.CoreWebView2Find FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2Find>.FromAbi(thisPtr);

        internal CoreWebView2Find(global::WinRT.IObjectReference objRef)
            => __inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.IID);

        /// <summary>
        /// Null counts as IntPtr.Zero, so two nulls are equal, and two wrappers over the same
        /// native pointer are equal even as different managed objects.
        /// </summary>
        unsafe public static bool operator ==(CoreWebView2Find x, CoreWebView2Find y) => ((object)x != null ? x.ThisPtr : global::System.IntPtr.Zero) == ((object)y != null ? y.ThisPtr : global::System.IntPtr.Zero);
        unsafe public static bool operator !=(CoreWebView2Find x, CoreWebView2Find y) => !(x == y);
        public bool Equals(CoreWebView2Find other) => this == other;
        unsafe public override bool Equals(object obj) => obj is CoreWebView2Find other && this == other;
        /// <summary>
        /// Hashes the same pointer == compares, so equal wrappers share a hash.
        /// </summary>
        public override int GetHashCode() => (ThisPtr).GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => __inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// CompareExchange keeps only the first dictionary; the winner gets null back and reads the
        /// field, and any loser gets the stored dictionary.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null) ?? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null) ?? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Returns the native IAsyncAction directly; options is passed through unchanged.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction StartAsync(global::Microsoft.Web.WebView2.Core.CoreWebView2FindOptions options)
            => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.StartAsync(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find, options);

        public void FindNext()
            => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.FindNext(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find);

        public void FindPrevious()
            => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.FindPrevious(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find);

        public void Stop()
            => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.Stop(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find);

        public event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object> ActiveMatchIndexChanged
        {
            // Each add or remove asks the ABI helper for this object's event source and subscribes
            // or unsubscribes the handler there; removal needs the same delegate instance that was
            // added.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.Get_ActiveMatchIndexChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.Get_ActiveMatchIndexChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find, this).Unsubscribe(value);
        }

        public event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object> MatchCountChanged
        {
            // Same pattern as ActiveMatchIndexChanged, with its own event source.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.Get_MatchCountChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.Get_MatchCountChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find, this).Unsubscribe(value);
        }

        /// <summary>
        /// Read fresh on each access, so a value taken before an ActiveMatchIndexChanged event can
        /// be stale after it.
        /// </summary>
        public int ActiveMatchIndex => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.get_ActiveMatchIndex(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find);

        /// <summary>
        /// Also a fresh native read; pair it with MatchCountChanged to know when to read again.
        /// </summary>
        public int MatchCount => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindMethods.get_MatchCount(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Find);

        /// <summary>
        /// Always false, so in GetInterface only IInspectable is refused before the native lookup.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// IInspectable is refused so the runtime supplies it; any other interface is asked of the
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
                // interface, so NotHandled lets the runtime resolve it.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2FindOptions))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2FindOptionsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2FindOptions))]
    public sealed class CoreWebView2FindOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<CoreWebView2FindOptions>
    {
        private readonly global::WinRT.IObjectReference _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions => _inner;
        public static CoreWebView2FindOptions FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<CoreWebView2FindOptions>.FromAbi(thisPtr);
        internal CoreWebView2FindOptions(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.IID);
        }

        public static bool operator ==(CoreWebView2FindOptions x, CoreWebView2FindOptions y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);

        public static bool operator !=(CoreWebView2FindOptions x, CoreWebView2FindOptions y) => !(x == y);
        public bool Equals(CoreWebView2FindOptions other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2FindOptions o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public string FindTerm
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.get_FindTerm(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.set_FindTerm(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions, value);
        }

        public bool IsCaseSensitive
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.get_IsCaseSensitive(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.set_IsCaseSensitive(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions, value);
        }

        public bool ShouldHighlightAllMatches
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.get_ShouldHighlightAllMatches(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.set_ShouldHighlightAllMatches(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions, value);
        }

        public bool ShouldMatchWord
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.get_ShouldMatchWord(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.set_ShouldMatchWord(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions, value);
        }

        public bool SuppressDefaultFindDialog
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.get_SuppressDefaultFindDialog(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptionsMethods.set_SuppressDefaultFindDialog(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2FindOptions, value);
        }

        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // No overridable default interface
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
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

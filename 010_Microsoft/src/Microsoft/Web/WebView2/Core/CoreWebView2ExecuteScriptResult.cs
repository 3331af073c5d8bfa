/*
 * Wraps a native script-execution result so managed code can read whether the script succeeded,
 * its JSON result and its script exception, or try to get the result as a string. The constructor
 * keeps one interface reference that backs Succeeded, ResultAsJson and Exception.
 * TryGetResultAsString goes through a second interface, queried from the same native object on
 * first use and then cached. Equality and hashing use the native pointer, and every lazily built
 * member is published with a compare-exchange so that concurrent first callers end up sharing one
 * instance.
 */
#pragma warning disable 0219
#pragma warning disable 0169

namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ExecuteScriptResult))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ExecuteScriptResultRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResult))]
    public sealed class CoreWebView2ExecuteScriptResult : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Microsoft.Web.WebView2.Core.CoreWebView2ExecuteScriptResult>
    {
        /// <summary>
        /// Interface reference taken in the constructor and never reassigned; ThisPtr, NativeObject
        /// and the three property getters all read through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference __inner;

        /// <summary>
        /// Both sides of the ?? read the same reference, because NativeObject returns __inner; this
        /// pointer is what equality and hashing compare.
        /// </summary>
        unsafe private global::System.IntPtr ThisPtr => __inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Cached second interface reference, null until TryGetResultAsString first needs it;
        /// volatile so a value published by CompareExchange on one thread is seen by readers on
        /// others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual;
        /// <summary>
        /// The As query runs before the exchange, so two racing first callers may both query, but
        /// CompareExchange installs only the first result. It returns null to the winner, which
        /// falls through to read the field it just set, and the loser receives the winner's
        /// reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResult_ManualMethods.IID), null) ?? ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual();
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult => __inner;

        /// <summary>
        /// A zero pointer maps to null instead of a wrapper; any other pointer is handed to
        /// MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Web.WebView2.Core.CoreWebView2ExecuteScriptResult FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2ExecuteScriptResult>.FromAbi(thisPtr);

        internal CoreWebView2ExecuteScriptResult(global::WinRT.IObjectReference objRef)
            => __inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResultMethods.IID);

        /// <summary>
        /// Identity is by native pointer, with a null side counted as IntPtr.Zero: two nulls
        /// compare equal, and two different managed wrappers around the same native pointer also
        /// compare equal. The (object) casts keep the null checks from calling this operator again.
        /// </summary>
        unsafe public static bool operator ==(CoreWebView2ExecuteScriptResult x, CoreWebView2ExecuteScriptResult y) => ((object)x != null ? x.ThisPtr : global::System.IntPtr.Zero) == ((object)y != null ? y.ThisPtr : global::System.IntPtr.Zero);
        unsafe public static bool operator !=(CoreWebView2ExecuteScriptResult x, CoreWebView2ExecuteScriptResult y) => !(x == y);
        public bool Equals(CoreWebView2ExecuteScriptResult other) => this == other;
        unsafe public override bool Equals(object obj) => obj is CoreWebView2ExecuteScriptResult other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that compare equal also hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => (ThisPtr).GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => __inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// Each caller may allocate a dictionary, but only the first one stored survives and every
        /// caller gets that one.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null) ?? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null) ?? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Uses the lazily queried second interface rather than __inner; the int from that call is
        /// returned unchanged, with the text in stringResult.
        /// </summary>
        public int TryGetResultAsString(out string stringResult)
            => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResult_ManualMethods.TryGetResultAsString(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult_Manual, out stringResult);

        public global::Microsoft.Web.WebView2.Core.CoreWebView2ScriptException Exception => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResultMethods.get_Exception(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult);

        public string ResultAsJson => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResultMethods.get_ResultAsJson(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult);

        public bool Succeeded => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResultMethods.get_Succeeded(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2ExecuteScriptResult);

        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable check can send a
        /// query straight to NotHandled.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// IInspectable is always refused here so the runtime handles it itself; any other
        /// interface is asked of the native object, and a negative result maps to NotHandled.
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
                // TryAs reports failure with a negative value, meaning the native object did not
                // supply the interface, so the runtime is left to resolve it.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
    }
}

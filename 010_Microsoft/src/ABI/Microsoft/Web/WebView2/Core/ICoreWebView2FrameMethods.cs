/*
 * Gives each wrapper object over the native frame interface one cached event source apiece for its
 * Destroyed and NameChanged events. Each Get method takes the native object reference plus the
 * managed owner. It finds or creates that owner's entry in a per-event weak table, which is itself
 * created on first use. A new entry wraps the add and remove function pointers read from the
 * native object's function table.
 */
#pragma warning disable

namespace ABI.Microsoft.Web.WebView2.Core
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.Marshalling;
    using global::System.Threading;
    using global::WinRT;
    using global::WinRT.Interop;
    using global::Windows.Foundation;
    using global::Microsoft.Web.WebView2.Core;

    internal static class ICoreWebView2FrameMethods
    {
        /// <summary>
        /// Weak table from owner object to Destroyed event source, so an entry lives no longer than
        /// its owner. Volatile so that a table published by one thread is seen by the others.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>> _Destroyed_;
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>> MakeDestroyedTable()
        {
            // CompareExchange publishes a table only if none exists yet. A thread that loses the
            // race drops its own table and returns the one already stored.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _Destroyed_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>>(), null);
            return _Destroyed_;
        }
        /// <summary>
        /// Reads the stored table and creates one only when the field is still null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>> _Destroyed => _Destroyed_ ?? MakeDestroyedTable();
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>> Get_Destroyed2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // GetValue builds a source only for an owner not already present, so repeated calls
            // share one source per frame wrapper.
            return _Destroyed.GetValue(_thisObj, (key) => {
                unsafe
                {
                    // Function pointers are read from the native object's function table through
                    // this pointer.
                    void* ThisPtr = _obj.ThisPtr.ToPointer();
                    // Slot 9 becomes the add call, which returns a registration token through its
                    // pointer argument. Slot 10 becomes the remove call, which accepts that token.
                    // The last argument is 0 here and 1 for NameChanged.
                    return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Web_WebView2_Core_CoreWebView2Frame__object_(_obj,
                        (delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>)(*(void***)ThisPtr)[9],
                        (delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>)(*(void***)ThisPtr)[10],
                        0);
                }
            });
        }
        /// <summary>
        /// NameChanged keeps its own table, built the same way, so its entries stay apart from
        /// Destroyed's.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>> _NameChanged_;
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>> MakeNameChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _NameChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>>(), null);
            return _NameChanged_;
        }
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>>> _NameChanged => _NameChanged_ ?? MakeNameChangedTable();
        /// <summary>
        /// Same lookup as Get_Destroyed2, keyed on _thisObj in the NameChanged table.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object>> Get_NameChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _NameChanged.GetValue(_thisObj, (key) => {
                unsafe
                {
                    void* ThisPtr = _obj.ThisPtr.ToPointer();
                    // Here the add and remove calls come from slots 7 and 8, and the source is
                    // given 1.
                    return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Web_WebView2_Core_CoreWebView2Frame__object_(_obj,
                        (delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>)(*(void***)ThisPtr)[7],
                        (delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>)(*(void***)ThisPtr)[8],
                        1);
                }
            });
        }
    }
}

/*
 * Keeps one lazily built event source per wrapper object for the find interface's
 * ActiveMatchIndexChanged and MatchCountChanged events. A caller passes the native object
 * reference and its managed owner. The matching Get method looks the owner up in that event's weak
 * table. On a miss, it reads the add and remove function pointers from the native object's
 * function table and builds the source, so repeated calls for one owner return the same source.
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

    internal static class ICoreWebView2FindMethods
    {
        /// <summary>
        /// Cache keyed by the managed owner object. The weak table drops an entry once its owner is
        /// collected, so caching never keeps a wrapper alive. The field is volatile so a reader
        /// sees a table published by another thread.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>> _ActiveMatchIndexChanged_;
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>> MakeActiveMatchIndexChangedTable()
        {
            // Stores a new table only while the field is still null. If two threads race, one
            // table wins and the other is discarded. Rereading the field returns the winner to
            // both threads.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _ActiveMatchIndexChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>>(), null);
            return _ActiveMatchIndexChanged_;
        }
        /// <summary>
        /// Once the field is set, readers take it directly; only early callers reach the creation
        /// method.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>> _ActiveMatchIndexChanged => _ActiveMatchIndexChanged_ ?? MakeActiveMatchIndexChangedTable();
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>> Get_ActiveMatchIndexChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The factory runs only when _thisObj has no entry yet, so each owner gets one event
            // source for this event.
            return _ActiveMatchIndexChanged.GetValue(_thisObj, (key) => {
                unsafe
                {
                    // The raw native interface pointer; dereferencing it yields the object's table
                    // of function pointers.
                    void* ThisPtr = _obj.ThisPtr.ToPointer();
                    // Slot 8 is cast to the add signature, which writes a registration token
                    // through a pointer. Slot 9 is cast to the remove signature, which takes that
                    // token back. The trailing 0 sets this source apart from the 1 given for the
                    // other event.
                    return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Web_WebView2_Core_CoreWebView2Find__object_(_obj,
                        (delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>)(*(void***)ThisPtr)[8],
                        (delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>)(*(void***)ThisPtr)[9],
                        0);
                }
            });
        }
        /// <summary>
        /// Separate table for the second event, so its sources never mix with those of the first.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>> _MatchCountChanged_;
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>> MakeMatchCountChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _MatchCountChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>>(), null);
            return _MatchCountChanged_;
        }
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>>> _MatchCountChanged => _MatchCountChanged_ ?? MakeMatchCountChangedTable();
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object>> Get_MatchCountChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _MatchCountChanged.GetValue(_thisObj, (key) => {
                unsafe
                {
                    void* ThisPtr = _obj.ThisPtr.ToPointer();
                    // Slots 10 and 11 follow the same add and remove pattern, paired with 1.
                    return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Web_WebView2_Core_CoreWebView2Find__object_(_obj,
                        (delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>)(*(void***)ThisPtr)[10],
                        (delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>)(*(void***)ThisPtr)[11],
                        1);
                }
            });
        }
    }
}

/*
 * Lets callers add and remove handlers on four events of a native object reached through a
 * COM-style pointer. Each event has a lazily created weak table that maps each projected object to
 * one EventSource. That EventSource is built from the add and remove function pointers read out of
 * the object's vtable. Each Get_X2 fetches or creates the EventSource for one object, and each
 * Get_X wraps it as a pair of subscribe and unsubscribe delegates. The four events follow the same
 * pattern and differ only in argument type, vtable slots and the integer passed last to the
 * EventSource.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::Windows.Foundation;
    using global::Windows.Graphics;
    using global::WinRT;
    using global::WinRT.Interop;

    using global::Obvoto.MFComponents.MediaCapture;

    public static unsafe partial class IPreviewContextMethods
    {
        /// <summary>
        /// Holds one table per event, keyed weakly by the projected object, so an entry lives only
        /// as long as that object does. The field is volatile so that a table published by one
        /// thread is seen by others reading through the lazy property. It starts null and is filled
        /// on first use.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>> _DpiScaleChanged_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>> _PanelSizeChanged_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>> _PreviewMonitorChanged_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>> _SwapChainPanelChanged_;

        /// <summary>
        /// Creates the DpiScaleChanged table on first use, in a way that is race tolerant.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>> MakeDpiScaleChangedTable()
        {
            // The field is set only if it is still null. When several threads race, each builds a
            // table, but only the first is stored and the others are dropped.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _DpiScaleChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>>(), null);
            // Returns the field, not the local new table, so a thread that lost the race still
            // gets the stored table.
            return _DpiScaleChanged_;
        }
        /// <summary>
        /// Reads the field directly once it is set and only takes the slower creation path while it
        /// is null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>> _DpiScaleChanged => _DpiScaleChanged_ ?? MakeDpiScaleChangedTable();
        /// <summary>
        /// Returns Subscribe and Unsubscribe bound to the same EventSource, so a handler removed
        /// through the second delegate is matched against the one added through the first.
        /// </summary>
        public static (global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>, global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>) Get_DpiScaleChanged(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var __eventSource = (Get_DpiScaleChanged2(_obj, _thisObj));
            return (__eventSource.Subscribe, __eventSource.Unsubscribe);
        }
        /// <summary>
        /// GetValue runs the factory only when _thisObj has no entry yet, so repeated calls for the
        /// same object share one EventSource and its registration state. The lambda captures _obj,
        /// so the native pointer used is the one from the first call for that object.
        /// </summary>
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>> Get_DpiScaleChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The first dereference of ThisPtr gives the vtable. Adding 13 or 14 steps that many
            // pointer-sized slots, and dereferencing again yields the native add function (this,
            // handler, out token, returning an int status) and remove function (this, token).
            // These slots are read once per object, when its entry is created.
            return _DpiScaleChanged.GetValue(_thisObj, (key) => new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__float_(_obj,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>*)(*(void***)_obj.ThisPtr + 13) /* _add_DpiScaleChanged */,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>*)(*(void***)_obj.ThisPtr + 14) /* _remove_DpiScaleChanged */,
                0));
        }

        /// <summary>
        /// Same lazy, compare-and-swap creation as for DpiScaleChanged, for the table whose
        /// handlers take a SizeInt32.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>> MakePanelSizeChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _PanelSizeChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>>(), null);
            return _PanelSizeChanged_;
        }
        /// <summary>
        /// Lazy accessor for the PanelSizeChanged table. It reads the field once the field is set.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>> _PanelSizeChanged => _PanelSizeChanged_ ?? MakePanelSizeChangedTable();
        /// <summary>
        /// Gives a subscribe and unsubscribe pair that share one EventSource per object, as for
        /// DpiScaleChanged.
        /// </summary>
        public static (global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>, global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>) Get_PanelSizeChanged(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var __eventSource = (Get_PanelSizeChanged2(_obj, _thisObj));
            return (__eventSource.Subscribe, __eventSource.Unsubscribe);
        }
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>> Get_PanelSizeChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // Uses vtable slots 10 and 11 for add and remove, and passes 1 as the last constructor
            // argument.
            return _PanelSizeChanged.GetValue(_thisObj, (key) => new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__global__Windows_Graphics_SizeInt32_(_obj,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>*)(*(void***)_obj.ThisPtr + 10) /* _add_PanelSizeChanged */,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>*)(*(void***)_obj.ThisPtr + 11) /* _remove_PanelSizeChanged */,
                1));
        }

        /// <summary>
        /// Same lazy, compare-and-swap creation, for the table whose handlers take a ulong
        /// argument.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>> MakePreviewMonitorChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _PreviewMonitorChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>>(), null);
            return _PreviewMonitorChanged_;
        }
        /// <summary>
        /// Lazy accessor for the PreviewMonitorChanged table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>> _PreviewMonitorChanged => _PreviewMonitorChanged_ ?? MakePreviewMonitorChangedTable();
        /// <summary>
        /// Gives a subscribe and unsubscribe pair that share one EventSource per object.
        /// </summary>
        public static (global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>, global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>) Get_PreviewMonitorChanged(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var __eventSource = (Get_PreviewMonitorChanged2(_obj, _thisObj));
            return (__eventSource.Subscribe, __eventSource.Unsubscribe);
        }
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>> Get_PreviewMonitorChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // Uses vtable slots 16 and 17 for add and remove, and passes 2 as the last constructor
            // argument.
            return _PreviewMonitorChanged.GetValue(_thisObj, (key) => new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__ulong_(_obj,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>*)(*(void***)_obj.ThisPtr + 16) /* _add_PreviewMonitorChanged */,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>*)(*(void***)_obj.ThisPtr + 17) /* _remove_PreviewMonitorChanged */,
                2));
        }

        /// <summary>
        /// Same lazy, compare-and-swap creation, for the table whose handlers take an object
        /// argument.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>> MakeSwapChainPanelChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _SwapChainPanelChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>>(), null);
            return _SwapChainPanelChanged_;
        }
        /// <summary>
        /// Lazy accessor for the SwapChainPanelChanged table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>> _SwapChainPanelChanged => _SwapChainPanelChanged_ ?? MakeSwapChainPanelChangedTable();
        /// <summary>
        /// Gives a subscribe and unsubscribe pair that share one EventSource per object.
        /// </summary>
        public static (global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>, global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>) Get_SwapChainPanelChanged(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var __eventSource = (Get_SwapChainPanelChanged2(_obj, _thisObj));
            return (__eventSource.Subscribe, __eventSource.Unsubscribe);
        }
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>> Get_SwapChainPanelChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // Uses the lowest slots of the four events, 7 and 8, for add and remove, and passes 3
            // as the last constructor argument.
            return _SwapChainPanelChanged.GetValue(_thisObj, (key) => new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__object_(_obj,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>*)(*(void***)_obj.ThisPtr + 7) /* _add_SwapChainPanelChanged */,
                *(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>*)(*(void***)_obj.ThisPtr + 8) /* _remove_SwapChainPanelChanged */,
                3));
        }

        /// <summary>
        /// Passes through IPreviewContext's AbiToProjectionVftablePtr unchanged, so this class and
        /// that type report the same table pointer.
        /// </summary>
        public static global::System.IntPtr AbiToProjectionVftablePtr => IPreviewContext.AbiToProjectionVftablePtr;
    }
}

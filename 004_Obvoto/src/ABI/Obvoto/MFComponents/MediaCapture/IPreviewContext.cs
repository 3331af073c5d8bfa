/*
 * Connects the managed IPreviewContext interface to its native ABI in both directions. Static
 * UnmanagedCallersOnly entry points take a native this pointer and use
 * ComWrappersSupport.FindObject to get the managed implementation behind it. They call the
 * matching member, write any result through the out pointer, and return an HRESULT, with 0 for
 * success. For each event, a lazily created ConditionalWeakTable shared by all instances maps an
 * object to an EventRegistrationTokenTable, so a native remove call that carries only a token can
 * recover the delegate to detach. In the other direction, the explicit interface members forward
 * each property, method and event subscription to IPreviewContextMethods, using the object
 * reference obtained for this interface type.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    using global::Windows.Graphics;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Specialized;
    using global::System.ComponentModel;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::WinRT;
    using global::Obvoto.MFComponents.MediaCapture;

    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("7D6DFE61-3DF4-4C13-9F25-9C0B2E0D6ED2")]
    internal partial interface IPreviewContext : global::Obvoto.MFComponents.MediaCapture.IPreviewContext
    {
        /// <summary>
        /// Native remove for SwapChainPanelChanged. If the object has a token table for this event
        /// and the token is in it, RemoveEventHandler hands back the stored delegate, which is then
        /// detached from the managed event. An unresolved object, a missing table or an unknown
        /// token all fall through to return 0, so a repeated remove with the same token is silently
        /// accepted. Exceptions are turned into their HResult directly, without SetErrorInfo,
        /// unlike the getters and methods further down.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_remove_SwapChainPanelChanged_2(nint thisPtr, global::WinRT.EventRegistrationToken token)
        {
            try
            {
                global::Obvoto.MFComponents.MediaCapture.IPreviewContext ThisPreviewContext = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                // TryGetValue never adds an entry, so a remove on an object that has no table for
                // this event changes nothing.
                if (ThisPreviewContext is not null && _SwapChainPanelChanged_TokenTables.TryGetValue(ThisPreviewContext, out var tableChanged))
                {
                    if (tableChanged.RemoveEventHandler(token, out var handler))
                    {
                        // The null-forgiving handler is reached only when RemoveEventHandler
                        // returned true, meaning the token matched a delegate stored in this
                        // table.
                        ThisPreviewContext.SwapChainPanelChanged -= handler!;
                    }
                }
            }
            catch (Exception __exception__)
            {
                return __exception__.HResult;
            }
            return 0;
        }

        /// <summary>
        /// Native remove for PanelSizeChanged, following the same steps as the
        /// SwapChainPanelChanged remove above. The token is looked up only in the PanelSizeChanged
        /// table, which holds handlers receiving a SizeInt32.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_remove_PanelSizeChanged_5(nint thisPtr, global::WinRT.EventRegistrationToken token)
        {
            try
            {
                global::Obvoto.MFComponents.MediaCapture.IPreviewContext ThisPreviewContext = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                if (ThisPreviewContext is not null && _PanelSizeChanged_TokenTables.TryGetValue(ThisPreviewContext, out var tableChanged))
                {
                    if (tableChanged.RemoveEventHandler(token, out var handler))
                    {
                        ThisPreviewContext.PanelSizeChanged -= handler!;
                    }
                }
            }
            catch (Exception __exception__)
            {
                return __exception__.HResult;
            }
            return 0;
        }

        /// <summary>
        /// Backing field for the DpiScaleChanged token tables, shared by every instance and created
        /// on first use. ConditionalWeakTable holds its keys weakly, so an object's token table and
        /// stored handlers can be collected together with the object. The field is volatile so a
        /// thread that reads it sees a table fully published by another thread.
        /// </summary>
        private static volatile ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>> _DpiScaleChanged_tokenTables;

        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>> MakeDpiScaleChangedTable()
        {
            // CompareExchange stores the new table only while the field is still null. If two
            // threads race, the losing thread's table is discarded and both return the single
            // stored instance read on the next line, so all callers share one table.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _DpiScaleChanged_tokenTables, new(), null);
            return _DpiScaleChanged_tokenTables;
        }

        /// <summary>
        /// After the first access the field is non-null and this returns it directly; only the
        /// first access, or a race on it, goes through MakeDpiScaleChangedTable.
        /// </summary>
        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>> _DpiScaleChanged_TokenTables => _DpiScaleChanged_tokenTables ?? MakeDpiScaleChangedTable();

        /// <summary>
        /// Native remove for DpiScaleChanged, whose handlers receive a float. It uses the same
        /// lookup, remove and detach steps as the other remove entry points, and returns the
        /// exception's HResult without setting error info.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_remove_DpiScaleChanged_8(nint thisPtr, global::WinRT.EventRegistrationToken token)
        {
            try
            {
                global::Obvoto.MFComponents.MediaCapture.IPreviewContext ThisPreviewContext = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                if (ThisPreviewContext is not null && _DpiScaleChanged_TokenTables.TryGetValue(ThisPreviewContext, out var tableChanged))
                {
                    if (tableChanged.RemoveEventHandler(token, out var handler))
                    {
                        ThisPreviewContext.DpiScaleChanged -= handler!;
                    }
                }
            }
            catch (Exception __exception__)
            {
                return __exception__.HResult;
            }
            return 0;
        }

        /// <summary>
        /// Token tables for PreviewMonitorChanged handlers that receive a ulong. They use the same
        /// lazy, weakly keyed and volatile scheme as the DpiScaleChanged field.
        /// </summary>
        private static volatile ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>> _PreviewMonitorChanged_tokenTables;

        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>> MakePreviewMonitorChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _PreviewMonitorChanged_tokenTables, new(), null);
            return _PreviewMonitorChanged_tokenTables;
        }

        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>> _PreviewMonitorChanged_TokenTables => _PreviewMonitorChanged_tokenTables ?? MakePreviewMonitorChangedTable();

        /// <summary>
        /// Native remove for PreviewMonitorChanged. A token found in this event's table is removed
        /// from it before the delegate is detached, so a later remove with the same token finds
        /// nothing and returns 0.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_remove_PreviewMonitorChanged_11(nint thisPtr, global::WinRT.EventRegistrationToken token)
        {
            try
            {
                global::Obvoto.MFComponents.MediaCapture.IPreviewContext ThisPreviewContext = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                if (ThisPreviewContext is not null && _PreviewMonitorChanged_TokenTables.TryGetValue(ThisPreviewContext, out var tableChanged))
                {
                    if (tableChanged.RemoveEventHandler(token, out var handler))
                    {
                        ThisPreviewContext.PreviewMonitorChanged -= handler!;
                    }
                }
            }
            catch (Exception __exception__)
            {
                return __exception__.HResult;
            }
            return 0;
        }

        /// <summary>
        /// Token tables for PanelSizeChanged. The PanelSizeChanged remove entry point above reads
        /// them through the lazy property, so the table exists whenever it is first needed,
        /// wherever it is declared in the type.
        /// </summary>
        private static volatile ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>> _PanelSizeChanged_tokenTables;

        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>> MakePanelSizeChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _PanelSizeChanged_tokenTables, new(), null);
            return _PanelSizeChanged_tokenTables;
        }

        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>> _PanelSizeChanged_TokenTables => _PanelSizeChanged_tokenTables ?? MakePanelSizeChangedTable();

        /// <summary>
        /// Token tables for SwapChainPanelChanged, whose handlers receive an object payload. They
        /// are created lazily the same way as the other event tables.
        /// </summary>
        private static volatile ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>> _SwapChainPanelChanged_tokenTables;

        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>> MakeSwapChainPanelChangedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _SwapChainPanelChanged_tokenTables, new(), null);
            return _SwapChainPanelChanged_tokenTables;
        }

        private static ConditionalWeakTable<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>> _SwapChainPanelChanged_TokenTables => _SwapChainPanelChanged_tokenTables ?? MakeSwapChainPanelChangedTable();

        /// <summary>
        /// The out value is set to default before the try, so the caller reads 0 if FindObject or
        /// the DpiScale getter throws. SetErrorInfo records the exception before GetHRForException
        /// turns it into the HRESULT that is returned.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_get_DpiScale_6(nint thisPtr, float* value)
        {
            *value = default;
            try
            {
                float __value = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr).DpiScale;
                *value = __value;
            }
            catch (Exception ex)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(ex);
                return global::WinRT.ExceptionHelpers.GetHRForException(ex);
            }
            return 0;
        }

        /// <summary>
        /// Returns SwapChainPanel as a native inspectable pointer produced by
        /// MarshalInspectable&lt;object&gt;.FromManaged. The out pointer stays zero when the lookup
        /// or the getter fails.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_get_SwapChainPanel_0(nint thisPtr, nint* value)
        {
            *value = default;
            try
            {
                 object __value = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr).SwapChainPanel;
                *value = MarshalInspectable<object>.FromManaged(__value, true);
            }
            catch (Exception ex)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(ex);
                return global::WinRT.ExceptionHelpers.GetHRForException(ex);
            }
            return 0;
        }

        /// <summary>
        /// The ulong PreviewMonitor is copied through unchanged. It is 0 on failure because the out
        /// value is cleared first.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_get_PreviewMonitor_9(nint thisPtr, ulong* value)
        {
            *value = default;
            try
            {
                ulong __value = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr).PreviewMonitor;
                *value = __value;
            }
            catch (Exception ex)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(ex);
                return global::WinRT.ExceptionHelpers.GetHRForException(ex);
            }
            return 0;
        }

        /// <summary>
        /// The SwapChainRendererStatus value is passed to the managed method as received, with no
        /// range check here. Failures set error info and return the mapped HRESULT.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_NotifySwapChainRendererStatusChanged_12(nint thisPtr, global::Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus status)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr).NotifySwapChainRendererStatusChanged(status);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Width and height are forwarded as unsigned values without validation, so a size of 0 by
        /// 0 reaches the implementation.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_NotifyVideoFrameSizeChanged_13(nint thisPtr, uint width, uint height)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr).NotifyVideoFrameSizeChanged(width, height);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// These explicit members serve the managed-to-native direction, where this is a native
        /// object reached through dynamic interface casting. Each one first asks IWinRTObject for
        /// the object reference registered for IPreviewContext, then calls the matching
        /// IPreviewContextMethods helper with it.
        /// </summary>
        unsafe float global::Obvoto.MFComponents.MediaCapture.IPreviewContext.DpiScale => IPreviewContextMethods.get_DpiScale(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle));

        /// <summary>
        /// Both add and remove fetch the event source from Get_DpiScaleChanged2, passing the object
        /// reference and this. They then call Subscribe or Unsubscribe with the given delegate.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float> global::Obvoto.MFComponents.MediaCapture.IPreviewContext.DpiScaleChanged { add => IPreviewContextMethods.Get_DpiScaleChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Subscribe(value); remove => IPreviewContextMethods.Get_DpiScaleChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Unsubscribe(value); }

        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32> global::Obvoto.MFComponents.MediaCapture.IPreviewContext.PanelSizeChanged { add => IPreviewContextMethods.Get_PanelSizeChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Subscribe(value); remove => IPreviewContextMethods.Get_PanelSizeChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Unsubscribe(value); }

        /// <summary>
        /// The SizeInt32 result comes straight from IPreviewContextMethods.get_PanelSize; no native
        /// entry point for PanelSize appears among the entry points above.
        /// </summary>
        global::Windows.Graphics.SizeInt32 global::Obvoto.MFComponents.MediaCapture.IPreviewContext.PanelSize => IPreviewContextMethods.get_PanelSize(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle));

        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong> global::Obvoto.MFComponents.MediaCapture.IPreviewContext.PreviewMonitorChanged { add => IPreviewContextMethods.Get_PreviewMonitorChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Subscribe(value); remove => IPreviewContextMethods.Get_PreviewMonitorChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Unsubscribe(value); }

        unsafe ulong global::Obvoto.MFComponents.MediaCapture.IPreviewContext.PreviewMonitor => IPreviewContextMethods.get_PreviewMonitor(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle));

        object global::Obvoto.MFComponents.MediaCapture.IPreviewContext.SwapChainPanel => IPreviewContextMethods.get_SwapChainPanel(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle));

        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object> global::Obvoto.MFComponents.MediaCapture.IPreviewContext.SwapChainPanelChanged { add => IPreviewContextMethods.Get_SwapChainPanelChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Subscribe(value); remove => IPreviewContextMethods.Get_SwapChainPanelChanged2(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle), (IWinRTObject)this).Unsubscribe(value); }

        /// <summary>
        /// The status is forwarded unchanged through the IPreviewContext object reference.
        /// </summary>
        void global::Obvoto.MFComponents.MediaCapture.IPreviewContext.NotifySwapChainRendererStatusChanged(global::Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus status)
        {
            IPreviewContextMethods.NotifySwapChainRendererStatusChanged(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle),status);
        }

        void global::Obvoto.MFComponents.MediaCapture.IPreviewContext.NotifyVideoFrameSizeChanged(uint width, uint height)
        {
            IPreviewContextMethods.NotifyVideoFrameSizeChanged(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.MediaCapture.IPreviewContext).TypeHandle),width,height);
        }
    }
}

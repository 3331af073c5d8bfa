// The other half of the ABI interface IPreviewContext, in CsWinRT's generated shape: the vtable that native code
// calls on a managed IPreviewContext (the slot of each Do_Abi_* entry is 6 plus its suffix, as the file beside this
// one numbers them), and the entries that file doesn't hold: PanelSize's getter and the events' add functions.
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;

    internal partial interface IPreviewContext
    {
        /// <summary>
        /// Builds the native-callable vtable once for the type: the first six slots copy
        /// IInspectable's standard entries, then slots 6 through 19 take the fourteen entries
        /// below, in order. Size check: IInspectable's table is six pointers, and adding 14 gives
        /// 20 pointers, which is 160 bytes in a 64-bit process, so index 19 is the last slot
        /// written.
        /// </summary>
        static unsafe IPreviewContext()
        {
            // AllocateVtableMemory ties the block to the IPreviewContext type. The IInspectable
            // table is copied in before the slot writes because native callers still reach
            // QueryInterface, AddRef and Release through slots 0 to 2 of this same block.
            AbiToProjectionVftablePtr = global::WinRT.ComWrappersSupport.AllocateVtableMemory(typeof(IPreviewContext), sizeof(global::WinRT.IInspectable.Vftbl) + sizeof(nint) * 14);
            *(global::WinRT.IInspectable.Vftbl*)AbiToProjectionVftablePtr = global::WinRT.IInspectable.Vftbl.AbiToProjectionVftable;
            ((delegate* unmanaged[Stdcall]<nint, nint*, int>*)AbiToProjectionVftablePtr)[6] = &Do_Abi_get_SwapChainPanel_0;
            ((delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>*)AbiToProjectionVftablePtr)[7] = &Do_Abi_add_SwapChainPanelChanged_1;
            ((delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>*)AbiToProjectionVftablePtr)[8] = &Do_Abi_remove_SwapChainPanelChanged_2;
            ((delegate* unmanaged[Stdcall]<nint, global::Windows.Graphics.SizeInt32*, int>*)AbiToProjectionVftablePtr)[9] = &Do_Abi_get_PanelSize_3;
            ((delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>*)AbiToProjectionVftablePtr)[10] = &Do_Abi_add_PanelSizeChanged_4;
            ((delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>*)AbiToProjectionVftablePtr)[11] = &Do_Abi_remove_PanelSizeChanged_5;
            ((delegate* unmanaged[Stdcall]<nint, float*, int>*)AbiToProjectionVftablePtr)[12] = &Do_Abi_get_DpiScale_6;
            ((delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>*)AbiToProjectionVftablePtr)[13] = &Do_Abi_add_DpiScaleChanged_7;
            ((delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>*)AbiToProjectionVftablePtr)[14] = &Do_Abi_remove_DpiScaleChanged_8;
            ((delegate* unmanaged[Stdcall]<nint, ulong*, int>*)AbiToProjectionVftablePtr)[15] = &Do_Abi_get_PreviewMonitor_9;
            ((delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>*)AbiToProjectionVftablePtr)[16] = &Do_Abi_add_PreviewMonitorChanged_10;
            ((delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>*)AbiToProjectionVftablePtr)[17] = &Do_Abi_remove_PreviewMonitorChanged_11;
            ((delegate* unmanaged[Stdcall]<nint, global::Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus, int>*)AbiToProjectionVftablePtr)[18] = &Do_Abi_NotifySwapChainRendererStatusChanged_12;
            ((delegate* unmanaged[Stdcall]<nint, uint, uint, int>*)AbiToProjectionVftablePtr)[19] = &Do_Abi_NotifyVideoFrameSizeChanged_13;
        }

        /// <summary>
        /// Native code calls this through slot 9 with a pointer to the projected object and an out
        /// SizeInt32. The out value is zeroed first, so a failing call still leaves the caller a
        /// defined size. No exception may leave an UnmanagedCallersOnly method, hence the
        /// catch-all.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_get_PanelSize_3(nint thisPtr, global::Windows.Graphics.SizeInt32* value)
        {
            *value = default;
            try
            {
                *value = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr).PanelSize;
            }
            catch (Exception ex)
            {
                // Records the exception as the thread's error info first, so the native side can
                // read its message, then turns it into the HRESULT that is returned.
                global::WinRT.ExceptionHelpers.SetErrorInfo(ex);
                return global::WinRT.ExceptionHelpers.GetHRForException(ex);
            }
            // 0 is S_OK, and the size has already been written through value.
            return 0;
        }

        /// <summary>
        /// Slot 7. Wraps the native handler in a managed delegate, stores it in a per-object token
        /// table to get the token handed back to native code, then subscribes it on the managed
        /// object. The token is zeroed first, so a failure hands back an empty token.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_add_SwapChainPanelChanged_1(nint thisPtr, nint handler, global::WinRT.EventRegistrationToken* token)
        {
            *token = default;
            try
            {
                // Maps the native this pointer back to the managed object the call is made on.
                var __this = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                // FromAbi gives a managed TypedEventHandler that forwards to the native delegate;
                // this one instance is both stored under the token and subscribed.
                var __handler = global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>.FromAbi(handler);
                *token = _SwapChainPanelChanged_TokenTables.GetValue(__this, (_) => new global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>()).AddEventHandler(__handler);
                // Subscribing happens only after the token table holds the handler, so every
                // attached handler already has a token it can be found by; the table is created on
                // the first add for this object and reused after that.
                __this.SwapChainPanelChanged += __handler;
                return 0;
            }
            catch (Exception __ex)
            {
                // Unlike the PanelSize getter, failures go back only as the exception's HRESULT,
                // with no error info set.
                return __ex.HResult;
            }
        }

        /// <summary>
        /// Slot 10. Same steps as the SwapChainPanelChanged add, with a SizeInt32 payload; its
        /// token table is a separate one, so the two events' tokens are kept apart.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_add_PanelSizeChanged_4(nint thisPtr, nint handler, global::WinRT.EventRegistrationToken* token)
        {
            *token = default;
            try
            {
                var __this = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                var __handler = global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>.FromAbi(handler);
                *token = _PanelSizeChanged_TokenTables.GetValue(__this, (_) => new global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>()).AddEventHandler(__handler);
                __this.PanelSizeChanged += __handler;
                return 0;
            }
            catch (Exception __ex)
            {
                return __ex.HResult;
            }
        }

        /// <summary>
        /// Slot 13, for DpiScaleChanged handlers that receive a float.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_add_DpiScaleChanged_7(nint thisPtr, nint handler, global::WinRT.EventRegistrationToken* token)
        {
            *token = default;
            try
            {
                var __this = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                var __handler = global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>.FromAbi(handler);
                *token = _DpiScaleChanged_TokenTables.GetValue(__this, (_) => new global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>()).AddEventHandler(__handler);
                __this.DpiScaleChanged += __handler;
                return 0;
            }
            catch (Exception __ex)
            {
                return __ex.HResult;
            }
        }

        /// <summary>
        /// Slot 16. The ulong payload is the same type that the PreviewMonitor getter in slot 15
        /// returns.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_add_PreviewMonitorChanged_10(nint thisPtr, nint handler, global::WinRT.EventRegistrationToken* token)
        {
            *token = default;
            try
            {
                var __this = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>(thisPtr);
                var __handler = global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>.FromAbi(handler);
                *token = _PreviewMonitorChanged_TokenTables.GetValue(__this, (_) => new global::WinRT.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>()).AddEventHandler(__handler);
                __this.PreviewMonitorChanged += __handler;
                return 0;
            }
            catch (Exception __ex)
            {
                return __ex.HResult;
            }
        }
    }
}

/*
 * Supplies the native entry point through which native code invokes a managed TypedEventHandler
 * for usage-activity events, and a one-time initialization that event sources trigger through
 * EnsureInitialized.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using WinRT;
using WinRT.Interop;

namespace WinRT.GenericTypeInstantiations;

internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineUsageActivityChangedEventArgs
{
    /// <summary>
    /// Reading Initialized forces the static initializer, which runs Init once.
    /// </summary>
    public static bool EnsureInitialized()
    {
        return Initialized;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
    private static unsafe int Do_Abi_Invoke(nint thisPtr, nint sender, nint args)
    {
        try
        {
            // Converts the native sender and args pointers to projected objects before invoking
            // the handler behind thisPtr.
            ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, nint, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs, nint>.Abi_Invoke(thisPtr, ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.FromAbi(sender), ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs.FromAbi(args));
        }
        catch (Exception __exception__)
        {
            // Exceptions must not cross into native code, so the error info is recorded and
            // returned as an HRESULT; 0 below means success.
            global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
            return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
        }

        return 0;
    }

    private static bool Initialized { get; } = Init();
}

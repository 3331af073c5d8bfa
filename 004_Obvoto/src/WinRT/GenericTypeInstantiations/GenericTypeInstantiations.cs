/*
 * Holds one static class per generic WinRT instantiation the program uses. Each class exposes
 * EnsureInitialized, which returns an Initialized flag computed by Init. Because Initialized is
 * set during static initialization, the runtime runs Init only once per class, on the first
 * access. Where Init is shown, it passes addresses of static methods to a CsWinRT helper such as
 * IAsyncOperationMethods or IEnumerableMethods. Handler classes also carry a Do_Abi_Invoke entry
 * point for native callers: it turns raw sender and argument values into managed ones, calls the
 * shared Abi_Invoke, and converts any exception into an HRESULT so that no exception escapes into
 * native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;

#pragma warning disable

namespace WinRT.GenericTypeInstantiations
{
    internal static partial class Windows_Foundation_Collections_IVectorView_1_Obvoto_MFComponents_MediaCapture_CameraProcessUsage
    {
        /// <summary>
        /// Returns the cached flag. The first call is what forces Init to run; later calls only
        /// read the stored value.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        /// <summary>
        /// Set once by Init during static initialization. If Init throws, every later access to
        /// this class raises TypeInitializationException.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs
    {
        /// <summary>
        /// Callers such as event sources call this only for its side effect of completing
        /// initialization.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        /// <summary>
        /// Marked UnmanagedCallersOnly with stdcall, so native code calls it through a function
        /// pointer. Managed code cannot call it directly and can only take its address.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            // The try must wrap the whole call, because an exception leaving an
            // UnmanagedCallersOnly method cannot be handled by the native caller.
            try
            {
                // thisPtr is the native delegate object being invoked. sender and args are native
                // pointers converted by the ABI FromAbi helpers into a projected
                // MediaCaptureEngine and its recording-stopped event args; the type arguments pair
                // each managed type with IntPtr as its native form.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs, IntPtr>.Abi_Invoke(
                    thisPtr,
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.FromAbi(sender),
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs.FromAbi(args));
            }
            catch (Exception e)
            {
                // Records the exception as the thread's error info, so native callers can read
                // details beyond the bare HRESULT.
                ExceptionHelpers.SetErrorInfo(e);
                // The HRESULT derived from the exception becomes the return value of the native
                // call.
                return ExceptionHelpers.GetHRForException(e);
            }
            // 0 is S_OK, meaning the handler ran without throwing.
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            try
            {
                // Same flow as the recording-stopped handler; only the event-args type differs
                // (source format changed).
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs, IntPtr>.Abi_Invoke(
                    thisPtr,
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.FromAbi(sender),
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs.FromAbi(args));
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Guid
    {
        /// <summary>
        /// Only returns the flag; this class has no invoke entry point of its own.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_UInt32
    {
        /// <summary>
        /// Same one-time initialization pattern for the uint vector view.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            try
            {
                // Here the sender is a CameraUsageMonitor and the args are
                // CameraUsageChangedEventArgs, each converted from its native pointer.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, IntPtr, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs, IntPtr>.Abi_Invoke(
                    thisPtr,
                    global::ABI.Obvoto.MFComponents.MediaCapture.CameraUsageMonitor.FromAbi(sender),
                    global::ABI.Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs.FromAbi(args));
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__object
    {
        /// <summary>
        /// Triggered by the object-argument event source's static field.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            try
            {
                // The sender is an interface, so MarshalInterface wraps it instead of a
                // class-specific FromAbi. The args can be any inspectable object, so
                // MarshalInspectable<object> is used.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, IntPtr, object, IntPtr>.Abi_Invoke(
                    thisPtr,
                    MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.FromAbi(sender),
                    MarshalInspectable<object>.FromAbi(args));
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__Windows_Graphics_SizeInt32
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        /// <summary>
        /// args is received as a SizeInt32 struct by value rather than as a pointer.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, global::Windows.Graphics.SizeInt32 args)
        {
            try
            {
                // The struct is passed on unchanged; the type arguments list SizeInt32 as both the
                // managed and the native type, so no conversion is needed.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, IntPtr, global::Windows.Graphics.SizeInt32, global::Windows.Graphics.SizeInt32>.Abi_Invoke(
                    thisPtr,
                    MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.FromAbi(sender),
                    args);
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo
    {
        /// <summary>
        /// Same one-time initialization pattern for the encoder-info vector view.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_IAsyncOperation_1_Obvoto_MFComponents_MediaCapture_SetSourceFormatResult
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Passes the addresses of this class's static put_Completed, get_Completed and
            // GetResults to the async-operation helper. SetSourceFormatResult is listed as its own
            // native form, so result values cross without conversion.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult, global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>.InitRcwHelper(
                &put_Completed,
                &get_Completed,
                &GetResults);
            // Init has no path that returns false: any failure in the registration throws instead
            // of returning.
            return true;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__Float
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, float args)
        {
            try
            {
                // The float argument is passed through as received, since float is listed as both
                // its managed and native type.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, IntPtr, float, float>.Abi_Invoke(
                    thisPtr,
                    MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.FromAbi(sender),
                    args);
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            try
            {
                // Same conversion as the other MediaCaptureEngine handlers, with display-HDR-state
                // event args.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs, IntPtr>.Abi_Invoke(
                    thisPtr,
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.FromAbi(sender),
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs.FromAbi(args));
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IVector_1_String
    {
        /// <summary>
        /// Same one-time initialization pattern for the mutable string vector.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Windows_Media_MediaProperties_IMediaEncodingProperties
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Obvoto_MFComponents_Multiview_MultiviewSlotInfo
    {
        /// <summary>
        /// Same one-time initialization pattern for the multiview slot-info vector view.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__UInt64
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, ulong args)
        {
            try
            {
                // The ulong argument is passed through as received, as the float and SizeInt32
                // handlers do.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, IntPtr, ulong, ulong>.Abi_Invoke(
                    thisPtr,
                    MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.FromAbi(sender),
                    args);
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_Multiview_MultiviewService__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            try
            {
                // The sender is a MultiviewService and the args are a source-state-changed event,
                // both converted through their ABI FromAbi helpers.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.Multiview.MultiviewService, IntPtr, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs, IntPtr>.Abi_Invoke(
                    thisPtr,
                    global::ABI.Obvoto.MFComponents.Multiview.MultiviewService.FromAbi(sender),
                    global::ABI.Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs.FromAbi(args));
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            try
            {
                // Handles the engine's failed event; if the handler throws, the exception becomes
                // an HRESULT returned to native code.
                global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs, IntPtr>.Abi_Invoke(
                    thisPtr,
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.FromAbi(sender),
                    global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs.FromAbi(args));
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_IAsyncOperation_1_Windows_Media_VideoFrame
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // VideoFrame is a runtime class, so its native form is IntPtr, unlike the struct
            // result above, which crosses as itself.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<global::Windows.Media.VideoFrame, IntPtr>.InitRcwHelper(
                &put_Completed,
                &get_Completed,
                &GetResults);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Obvoto_MFComponents_MediaCapture_CameraProcessUsage
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Passes the address of this class's static First method to the enumerable helper;
            // CameraProcessUsage elements cross as IntPtr.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_String
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_UInt32
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // uint is listed as its own native form, so elements are passed without conversion.
            global::ABI.System.Collections.Generic.IEnumerableMethods<uint, uint>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_String
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Strings cross as IntPtr, the HSTRING handle that WinRT uses for strings.
            global::ABI.System.Collections.Generic.IEnumerableMethods<string, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Guid
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Guid is a value struct listed as its own native form.
            global::ABI.System.Collections.Generic.IEnumerableMethods<Guid, Guid>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Encoder-info elements cross as IntPtr, the same way the CameraProcessUsage elements
            // do.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Windows_Media_VideoFrame
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // Makes sure the IAsyncOperation<VideoFrame> helpers are registered before asyncInfo
            // is wrapped as that interface below. The return value is ignored; only the side
            // effect matters.
            Windows_Foundation_IAsyncOperation_1_Windows_Media_VideoFrame.EnsureInitialized();
            try
            {
                // asyncInfo becomes an IAsyncOperation<VideoFrame> projection, while asyncStatus
                // is an enum passed through as received.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::Windows.Media.VideoFrame, IntPtr>.Abi_Invoke(
                    thisPtr,
                    MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Media.VideoFrame>>.FromAbi(asyncInfo),
                    asyncStatus);
            }
            catch (Exception e)
            {
                ExceptionHelpers.SetErrorInfo(e);
                return ExceptionHelpers.GetHRForException(e);
            }
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Windows_Media_MediaProperties_IMediaEncodingProperties
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Encoding-properties elements are interfaces, so they cross as IntPtr.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::Windows.Media.MediaProperties.IMediaEncodingProperties, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
}

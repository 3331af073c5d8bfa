/*
 * Bridges the logging callback interface across the Windows Runtime boundary in both directions.
 * Native callers reach a managed logger through Do_Abi_Log_0, and managed code holding a native
 * logger reaches it through the explicit Log implementation, which forwards to ILoggerMethods. The
 * Guid on this interface equals the one on the projected ILogger.
 */
namespace ABI.Obvoto.MFComponents.Logging
{
    using global::System;
    using global::System.Runtime.InteropServices;

    using global::Windows.Foundation;
    public static partial class ILoggerMethods
    {
        public static IntPtr AbiToProjectionVftablePtr => ILogger.AbiToProjectionVftablePtr;
    }

    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("60D34E8C-247A-5C56-9E4D-E1264FE3A876")]
    internal partial interface ILogger : global::Obvoto.MFComponents.Logging.ILogger
    {
        static readonly IntPtr AbiToProjectionVftablePtr;

        /// <summary>
        /// Native entry point for Log. It finds the managed object behind thisPtr, converts both
        /// string handles to .NET strings and calls Log. Any exception is caught, stored as error
        /// info and returned as an HRESULT, because an exception leaving an UnmanagedCallersOnly
        /// method ends the process. Success returns 0.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Log_0(IntPtr thisPtr, global::Obvoto.MFComponents.Logging.LogLevel logLevel, IntPtr moduleName, IntPtr message)
        {
            try
            {
                var __this = global::WinRT.ComWrappersSupport.FindObject<global::Obvoto.MFComponents.Logging.ILogger>(thisPtr);
                __this.Log(logLevel, global::WinRT.MarshalString.FromAbi(moduleName), global::WinRT.MarshalString.FromAbi(message));
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        void global::Obvoto.MFComponents.Logging.ILogger.Log(global::Obvoto.MFComponents.Logging.LogLevel logLevel, string moduleName, string message)
            => ILoggerMethods.Log(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Obvoto.MFComponents.Logging.ILogger).TypeHandle), logLevel, moduleName, message);
    }
}

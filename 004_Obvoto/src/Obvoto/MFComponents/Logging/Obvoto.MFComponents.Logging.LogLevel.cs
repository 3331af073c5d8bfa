/*
 * Lists severity levels as fixed integers from 0 to 6.
 */
namespace Obvoto.MFComponents.Logging
{
    using global::System;
    using global::System.Runtime.InteropServices;

    using global::Windows.Foundation;

    using global::WinRT;

    /// <summary>Defines the severity of log messages produced by the MFComponents library.</summary>
    [WindowsRuntimeType("Obvoto.MFComponents")]
    [WinRTExposedType(typeof(WinRT.EnumTypeDetails<global::Obvoto.MFComponents.Logging.LogLevel>))]
    public enum LogLevel
    {
        /// <summary>
        /// These numbers are what crosses the ABI, so renumbering a member changes what the other
        /// side receives.
        /// </summary>
        Trace = 0,
        Debug = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Critical = 5,
        None = 6,
    }
}

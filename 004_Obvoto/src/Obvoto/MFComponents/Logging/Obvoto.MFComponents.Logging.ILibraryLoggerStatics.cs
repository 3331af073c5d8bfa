/*
 * Declares the interface, identified by the Guid below, through which a class-level Logger
 * property is read and written.
 */
namespace Obvoto.MFComponents.Logging
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("D10FB6EF-292E-559A-AA57-D4FA3B55C2C7")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.Logging.ILibraryLoggerStatics))]
    internal interface ILibraryLoggerStatics
    {
        /// <summary>
        /// Holds an ILogger, the callback interface whose single Log method receives a level, a
        /// module name and a message.
        /// </summary>
        global::Obvoto.MFComponents.Logging.ILogger Logger { get; set; }
    }
}

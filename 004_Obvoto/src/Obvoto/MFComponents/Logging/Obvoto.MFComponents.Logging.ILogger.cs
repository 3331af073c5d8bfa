/*
 * Defines the callback contract for log output. Its Guid must equal the one on the ABI ILogger,
 * which redeclares this interface.
 */
namespace Obvoto.MFComponents.Logging
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("60D34E8C-247A-5C56-9E4D-E1264FE3A876")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.Logging.ILogger))]
    public interface ILogger
    {
        /// <summary>
        /// When called from native code, both strings arrive as converted string handles.
        /// </summary>
        void Log(global::Obvoto.MFComponents.Logging.LogLevel logLevel, string moduleName, string message);
    }
}

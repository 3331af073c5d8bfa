/*
 * Declares the COM contract for listing a network scheme handler's supported protocols and
 * resetting its protocol rollover settings.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("7BE19E73-C9BF-468A-AC5A-A5E8653BEC87")]
public interface IMFNetSchemeHandlerConfig
{
    void GetNumberOfSupportedProtocols(out uint pcProtocols);
    /// <summary>
    /// nProtocolIndex runs from 0 to one less than the count from GetNumberOfSupportedProtocols;
    /// with a count of 3, valid indexes are 0, 1 and 2.
    /// </summary>
    unsafe void GetSupportedProtocolType(uint nProtocolIndex, MFNETSOURCE_PROTOCOL_TYPE* pnProtocolType);
    void ResetProtocolRolloverSettings();
}

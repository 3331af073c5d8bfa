/*
 * Declares the callback through which the MFPlay player delivers its events, each of which starts
 * with a header.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.Runtime.InteropServices.Guid("766C8FFB-5FDB-4FEA-A28D-B912996F51BD")]
public interface IMFPMediaPlayerCallback
{
    /// <summary>
    /// PreserveSig keeps the native signature, so the method returns nothing and no HRESULT is
    /// translated into an exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void OnMediaPlayerEvent(in MFP_EVENT_HEADER pEventHeader);
}

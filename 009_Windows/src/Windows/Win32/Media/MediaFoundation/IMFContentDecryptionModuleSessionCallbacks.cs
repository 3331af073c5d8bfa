using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.19041")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("3F96EE40-AD81-4096-8470-59A4B770F89A")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFContentDecryptionModuleSessionCallbacks
{
    void KeyMessage(MF_MEDIAKEYSESSION_MESSAGETYPE messageType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] message, uint messageSize, Windows.Win32.Foundation.PCWSTR destinationURL);

    void KeyStatusChanged();
}

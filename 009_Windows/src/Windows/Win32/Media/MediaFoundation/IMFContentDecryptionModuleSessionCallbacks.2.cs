/*
 * A callback interface that a key session calls into. KeyMessage delivers a typed message of
 * messageSize bytes along with a destination URL. KeyStatusChanged carries no data, so a handler
 * must read the statuses from the session itself.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("3F96EE40-AD81-4096-8470-59A4B770F89A")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentDecryptionModuleSessionCallbacks
{
    /// <summary>
    /// When native code calls a managed implementation, SizeParamIndex = 2 tells the marshaler to
    /// build message from messageSize bytes.
    /// </summary>
    void KeyMessage(global::Windows.Win32.Media.MediaFoundation.MF_MEDIAKEYSESSION_MESSAGETYPE messageType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] message, uint messageSize, global::Windows.Win32.Foundation.PCWSTR destinationURL);

    void KeyStatusChanged();
}

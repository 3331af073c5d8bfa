/*
 * Is the callback a caller implements to hear from a key session: a message to send, a key added,
 * or an error code with a system code.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("6A0083F9-8947-4C1D-9CE0-CDEE22B23135")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
public interface IMFMediaKeySessionNotify
{
    /// <summary>
    /// All three callbacks use PreserveSig with a void return, so no HRESULT comes back to check.
    /// The message arrives as a byte reference followed by its length cb.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyMessage([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR destinationURL, in byte message, uint cb);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyAdded();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyError(ushort code, uint systemCode);
}

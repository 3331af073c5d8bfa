/*
 * Declares a single call that moves the caller's media source into the engine passed as
 * destination. The IID in the Guid attribute is what QueryInterface asks for.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("24230452-FE54-40CC-94F3-FCC394C340D6")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFMediaEngineTransferSource
{
    void TransferSourceToMediaEngine(IMFMediaEngine destination);
}

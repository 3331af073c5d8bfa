/*
 * Sets up a sink with a single Initialize call that takes the target IMFByteStream and a BOOL flag
 * named fPal. BOOL is the 32-bit Win32 type, so any nonzero value counts as true.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("0C012799-1B61-4C10-BDA9-04445BE5F561")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDLNASinkInit
{
    void Initialize(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pByteStream, global::Windows.Win32.Foundation.BOOL fPal);
}

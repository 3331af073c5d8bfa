using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("E9931663-80BF-4C6E-98AF-5DCF58747D1F")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSaveJob
{
    void BeginSave(
        IMFByteStream pStream,
        IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object pState);
    void EndSave(
        IMFAsyncResult pResult);
    void CancelSave();
    void GetProgress(
        out uint pdwPercentComplete);
}

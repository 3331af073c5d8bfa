using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("8FEED468-6F7E-440D-869A-49BDD283AD0D")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows8.0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSampleOutputStream
{
    void BeginWriteSample(
        IMFSample pSample,
        IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);
    void EndWriteSample(
        IMFAsyncResult pResult);
    void Close();
}

using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("2BA61F92-8305-413B-9733-FAF15F259384")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows8.0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSharingEngineClassFactory
{
    void CreateInstance(
        uint dwFlags,
        [Optional] IMFAttributes pAttr,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppEngine);
}

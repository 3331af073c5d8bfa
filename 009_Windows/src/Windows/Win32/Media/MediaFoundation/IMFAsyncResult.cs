using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("AC6B7889-0740-4D51-8619-905994A55CC6")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFAsyncResult
{
    void GetState([MarshalAs(UnmanagedType.IUnknown)] out object ppunkState);

    void GetStatus();

    void SetStatus(HRESULT hrStatus);

    void GetObject([MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    [PreserveSig]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object GetStateNoAddRef();
}

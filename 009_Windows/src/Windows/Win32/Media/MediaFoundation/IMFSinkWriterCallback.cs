using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("666F76DE-33D2-41B9-A458-29ED0A972C58")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSinkWriterCallback
{
    void OnFinalize(
        HRESULT hrStatus);
    unsafe void OnMarker(
        uint dwStreamIndex,
        void* pvContext);
}

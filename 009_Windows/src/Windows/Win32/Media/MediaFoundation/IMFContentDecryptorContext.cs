using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.10240")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("7EC4B1BD-43FB-4763-85D2-64FCB5C5F4CB")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IMFContentDecryptorContext
{
    void InitializeHardwareKey(uint InputPrivateDataByteCount, [global::System.Runtime.InteropServices.Optional] void* InputPrivateData, out ulong OutputPrivateData);
}

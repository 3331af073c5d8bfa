using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.10240")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("E6257174-A060-4C9A-A088-3B1B471CAD28")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFContentProtectionDevice
{
    void InvokeFunction(uint FunctionId, uint InputBufferByteCount, in byte InputBuffer, ref uint OutputBufferByteCount, out byte OutputBuffer);

    void GetPrivateDataByteCount(out uint PrivateInputByteCount, out uint PrivateOutputByteCount);
}

/*
 * Calls functions on a protection device. GetPrivateDataByteCount reports the private input and
 * output sizes, and InvokeFunction sends FunctionId with an input buffer and receives an output
 * buffer.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("E6257174-A060-4C9A-A088-3B1B471CAD28")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentProtectionDevice
{
    /// <summary>
    /// The in and out byte parameters pass the address of a single byte as the start of each
    /// buffer, so callers pass the first array element by reference. OutputBufferByteCount is
    /// passed by ref, so native code can both read it and change it.
    /// </summary>
    void InvokeFunction(uint FunctionId, uint InputBufferByteCount, in byte InputBuffer, ref uint OutputBufferByteCount, out byte OutputBuffer);

    void GetPrivateDataByteCount(out uint PrivateInputByteCount, out uint PrivateOutputByteCount);
}

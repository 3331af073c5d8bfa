/*
 * Declares a two-method COM interface that sets and reads a maximum stream count as a 32-bit
 * unsigned value. The getter writes through an out parameter, and a failing HRESULT from either
 * call is thrown as an exception.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("83E91E85-82C1-4EA7-801D-85DC50B75086")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IEVRFilterConfig
{
    void SetNumberOfStreams(uint dwMaxStreams);

    void GetNumberOfStreams(out uint pdwMaxStreams);
}

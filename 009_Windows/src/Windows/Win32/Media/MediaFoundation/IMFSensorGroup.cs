using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("4110243A-9757-461F-89F1-F22345BCAB4E")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.14393")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorGroup
{
    void GetSymbolicLink(
        PWSTR SymbolicLink,
        int cchSymbolicLink,
        out int pcchWritten);
    void GetFlags(
        out ulong pFlags);
    void GetSensorGroupAttributes(
        out IMFAttributes ppAttributes);
    void GetSensorDeviceCount(
        out uint pdwCount);
    void GetSensorDevice(
        uint dwIndex,
        out IMFSensorDevice ppDevice);
    void SetDefaultSensorDeviceIndex(
        uint dwIndex);
    void GetDefaultSensorDeviceIndex(
        out uint pdwIndex);
    void CreateMediaSource(
        out IMFMediaSource ppSource);
}

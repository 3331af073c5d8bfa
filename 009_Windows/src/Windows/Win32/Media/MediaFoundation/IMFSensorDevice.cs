using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("FB9F48F2-2A18-4E28-9730-786F30F04DC4")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.14393")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorDevice
{
    void GetDeviceId(
        out ulong pDeviceId);
    unsafe void GetDeviceType(
        MFSensorDeviceType* pType);
    void GetFlags(
        out ulong pFlags);
    void GetSymbolicLink(
        PWSTR SymbolicLink,
        int cchSymbolicLink,
        out int pcchWritten);
    void GetDeviceAttributes(
        out IMFAttributes ppAttributes);
    void GetStreamAttributesCount(
        MFSensorStreamType eType,
        out uint pdwCount);
    void GetStreamAttributes(
        MFSensorStreamType eType,
        uint dwIndex,
        out IMFAttributes ppAttributes);
    void SetSensorDeviceMode(
        MFSensorDeviceMode eMode);
    unsafe void GetSensorDeviceMode(
        MFSensorDeviceMode* peMode);
}

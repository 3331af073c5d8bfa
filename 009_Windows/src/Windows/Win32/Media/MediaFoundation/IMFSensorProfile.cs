using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("22F765D1-8DAB-4107-846D-56BAF72215E7")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.17134")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorProfile
{
    unsafe void GetProfileId(
        SENSORPROFILEID* pId);
    void AddProfileFilter(
        uint StreamId,
        PCWSTR wzFilterSetString);
    unsafe void IsMediaTypeSupported(
        uint StreamId,
        IMFMediaType pMediaType,
        BOOL* pfSupported);
    void AddBlockedControl(
        PCWSTR wzBlockedControl);
}

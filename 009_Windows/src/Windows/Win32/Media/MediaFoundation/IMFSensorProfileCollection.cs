using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("C95EA55B-0187-48BE-9353-8D2507662351")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.17134")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorProfileCollection
{
    [MethodImpl(MethodImplOptions.PreserveSig)]
    uint GetProfileCount();
    void GetProfile(
        uint Index,
        out IMFSensorProfile ppProfile);
    void AddProfile(
        IMFSensorProfile pProfile);
    unsafe void FindProfile(
        SENSORPROFILEID* ProfileId,
        out IMFSensorProfile ppProfile);
    [MethodImpl(MethodImplOptions.PreserveSig)]
    void RemoveProfileByIndex(
        uint Index);
    [MethodImpl(MethodImplOptions.PreserveSig)]
    unsafe void RemoveProfile(
        SENSORPROFILEID* ProfileId);
}

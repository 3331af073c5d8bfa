using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("EED9C2EE-66B4-4F18-A697-AC7D3960215C")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.15063")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorTransformFactory
{
    void GetFactoryAttributes(
        out IMFAttributes ppAttributes);
    void InitializeFactory(
        uint dwMaxTransformCount,
        IMFCollection pSensorDevices,
        [Optional] IMFAttributes pAttributes);
    void GetTransformCount(
        out uint pdwCount);
    unsafe void GetTransformInformation(
        uint TransformIndex,
        Guid* pguidTransformId,
        out IMFAttributes ppAttributes,
        out IMFCollection ppStreamInformation);
    unsafe void CreateTransform(
        Guid* guidSensorTransformID,
        [Optional] IMFAttributes pAttributes,
        out IMFDeviceTransform ppDeviceMFT);
}

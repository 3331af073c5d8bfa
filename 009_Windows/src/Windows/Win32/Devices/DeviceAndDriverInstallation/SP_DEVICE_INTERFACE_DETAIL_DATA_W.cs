namespace Windows.Win32.Devices.DeviceAndDriverInstallation;

/// <summary>
/// Variable-length result of SetupDiGetDeviceInterfaceDetail: cbSize is the size of the fixed part
/// (8 on 64-bit, 6 on 32-bit), DevicePath is the first character of the null-terminated path.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct SP_DEVICE_INTERFACE_DETAIL_DATA_W
{
    public uint cbSize;
    public char DevicePath;
}

/*
 * Identifies one device in a device information set. cbSize must equal the struct size before use
 * (32 bytes on 64-bit, 28 on 32-bit), and DevInst is the device instance handle for configuration
 * manager calls.
 */
namespace Windows.Win32.Devices.DeviceAndDriverInstallation;

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Win32 native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct SP_DEVINFO_DATA
{
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Win32 native field name")]
    internal uint cbSize;

    internal global::System.Guid ClassGuid;

    internal uint DevInst;

    internal nuint Reserved;
}

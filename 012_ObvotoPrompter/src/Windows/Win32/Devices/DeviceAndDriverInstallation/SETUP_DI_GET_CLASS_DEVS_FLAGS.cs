/*
 * Flag bits for the SetupAPI call that builds a device information set. The Flags attribute lets
 * them combine: DIGCF_PRESENT | DIGCF_DEVICEINTERFACE gives 0x12, which lists only present devices
 * that expose a given interface.
 */
namespace Windows.Win32.Devices.DeviceAndDriverInstallation;

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Win32 native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Flags]
internal enum SETUP_DI_GET_CLASS_DEVS_FLAGS : uint
{
    DIGCF_DEFAULT = 0x00000001,
    DIGCF_PRESENT = 0x00000002,
    DIGCF_ALLCLASSES = 0x00000004,
    DIGCF_PROFILE = 0x00000008,
    DIGCF_DEVICEINTERFACE = 0x00000010,
    /// <summary>
    /// Older alias of DIGCF_DEVICEINTERFACE with the same value 0x10, so ToString may print either
    /// name.
    /// </summary>
    DIGCF_INTERFACEDEVICE = 0x00000010
}

/*
 * Scope values for a SetupAPI device property change. The enum has no Flags attribute, so ToString
 * of a combined value gives a number rather than names.
 */
namespace Windows.Win32.Devices.DeviceAndDriverInstallation;

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Win32 native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum SETUP_DI_PROPERTY_CHANGE_SCOPE : uint
{
    DICS_FLAG_GLOBAL = 0x00000001,
    DICS_FLAG_CONFIGSPECIFIC = 0x00000002,
    DICS_FLAG_CONFIGGENERAL = 0x00000004
}

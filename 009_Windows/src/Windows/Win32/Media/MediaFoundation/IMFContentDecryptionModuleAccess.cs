using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.19041")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A853D1F4-E2A0-4303-9EDC-F1A68EE43136")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFContentDecryptionModuleAccess
{
    void CreateContentDecryptionModule(Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore contentDecryptionModuleProperties, out IMFContentDecryptionModule contentDecryptionModule);

    void GetConfiguration(out Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore configuration);

    unsafe void GetKeySystem(Windows.Win32.Foundation.PWSTR* keySystem);
}

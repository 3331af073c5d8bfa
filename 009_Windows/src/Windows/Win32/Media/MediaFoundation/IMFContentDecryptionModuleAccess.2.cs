/*
 * Gives access to one key system. It creates a decryption module from a property store, returns
 * its configuration as another property store, and reports the key system name.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("A853D1F4-E2A0-4303-9EDC-F1A68EE43136")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentDecryptionModuleAccess
{
    void CreateContentDecryptionModule(global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore contentDecryptionModuleProperties, out global::Windows.Win32.Media.MediaFoundation.IMFContentDecryptionModule contentDecryptionModule);

    void GetConfiguration(out global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore configuration);

    /// <summary>
    /// The native side writes a string pointer into keySystem. No managed string is made, and the
    /// runtime does not release the native buffer.
    /// </summary>
    unsafe void GetKeySystem(global::Windows.Win32.Foundation.PWSTR* keySystem);
}

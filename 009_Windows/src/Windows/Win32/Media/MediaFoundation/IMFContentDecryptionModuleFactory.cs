using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.19041")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("7D5ABF16-4CBB-4E08-B977-9BA59049943E")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFContentDecryptionModuleFactory
{
    [PreserveSig]
    Windows.Win32.Foundation.BOOL IsTypeSupported(Windows.Win32.Foundation.PCWSTR keySystem, Windows.Win32.Foundation.PCWSTR contentType);

    void CreateContentDecryptionModuleAccess(Windows.Win32.Foundation.PCWSTR keySystem, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore[] configurations, uint numConfigurations, out IMFContentDecryptionModuleAccess contentDecryptionModuleAccess);
}

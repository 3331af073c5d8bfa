/*
 * Checks whether a key system supports a content type, and creates the access object from which
 * IMFContentDecryptionModuleAccess builds a module. Strings cross as PCWSTR pointers, so the
 * caller must keep the text alive and unmoved for the length of each call.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("7D5ABF16-4CBB-4E08-B977-9BA59049943E")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentDecryptionModuleFactory
{
    /// <summary>
    /// PreserveSig keeps the native BOOL as the return value, so the answer comes back as a zero or
    /// nonzero BOOL and no HRESULT is turned into an exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    global::Windows.Win32.Foundation.BOOL IsTypeSupported(global::Windows.Win32.Foundation.PCWSTR keySystem, global::Windows.Win32.Foundation.PCWSTR contentType);

    /// <summary>
    /// The configurations array is passed as a pointer to its first element, with numConfigurations
    /// as its length; for two property stores, pass 2.
    /// </summary>
    void CreateContentDecryptionModuleAccess(global::Windows.Win32.Foundation.PCWSTR keySystem, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore[] configurations, uint numConfigurations, out global::Windows.Win32.Media.MediaFoundation.IMFContentDecryptionModuleAccess contentDecryptionModuleAccess);
}

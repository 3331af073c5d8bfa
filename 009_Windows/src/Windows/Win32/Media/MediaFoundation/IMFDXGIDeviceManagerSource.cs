/*
 * Hands out the DXGI device manager an object uses, through its single GetManager method. The
 * result comes back as a runtime wrapper, and a failing native HRESULT is raised as an exception
 * rather than yielding a null.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("20BC074B-7A8D-4609-8C3B-64A0A3B5D7CE")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDXGIDeviceManagerSource
{
    void GetManager(out global::Windows.Win32.Media.MediaFoundation.IMFDXGIDeviceManager ppManager);
}

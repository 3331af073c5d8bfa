/*
 * Looks up the IMFExtendedCameraControl for one stream index and property ID. A native failure
 * surfaces as an exception because the HRESULT is not preserved, so callers do not receive a null
 * control.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("B91EBFEE-CA03-4AF4-8A82-A31752F4A0FC")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFExtendedCameraController
{
    void GetExtendedCameraControl(uint dwStreamIndex, uint ulPropertyId, out global::Windows.Win32.Media.MediaFoundation.IMFExtendedCameraControl ppControl);
}

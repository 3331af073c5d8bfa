/*
 * Holds one virtual camera type, SoftwareCameraSource, at 0, which is also the default.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFVirtualCameraType : int 
{
    MFVirtualCameraType_SoftwareCameraSource = 0,
}

/*
 * Sets a virtual camera's lifetime: Session at 0, which is the default, or System at 1.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFVirtualCameraLifetime : int 
{
    MFVirtualCameraLifetime_Session = 0,
    MFVirtualCameraLifetime_System = 1,
}

/*
 * Splits camera control configuration into two phases, prestart at 0 and poststart at 1.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_CAMERA_CONTROL_CONFIGURATION_TYPE : int 
{
    MF_CAMERA_CONTROL_CONFIGURATION_TYPE_PRESTART = 0,
    MF_CAMERA_CONTROL_CONFIGURATION_TYPE_POSTSTART = 1,
}

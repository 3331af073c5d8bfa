/*
 * Tells audio devices, value 0, apart from video devices, value 1, in the capture engine.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_CAPTURE_ENGINE_DEVICE_TYPE : int 
{
    MF_CAPTURE_ENGINE_DEVICE_TYPE_AUDIO = 0,
    MF_CAPTURE_ENGINE_DEVICE_TYPE_VIDEO = 1,
}

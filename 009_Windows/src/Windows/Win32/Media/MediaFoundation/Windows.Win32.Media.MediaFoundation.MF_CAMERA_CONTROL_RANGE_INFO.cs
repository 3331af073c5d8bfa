/*
 * Holds four signed 32-bit values for a camera control: minimum, maximum, step and default.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MF_CAMERA_CONTROL_RANGE_INFO 
{
    public int minValue;
    public int maxValue;
    public int stepValue;
    public int defaultValue;
}

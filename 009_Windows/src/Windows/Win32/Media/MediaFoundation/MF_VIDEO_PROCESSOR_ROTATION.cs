using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_VIDEO_PROCESSOR_ROTATION : int
{
    ROTATION_NONE = 0,
    ROTATION_NORMAL = 1,
}

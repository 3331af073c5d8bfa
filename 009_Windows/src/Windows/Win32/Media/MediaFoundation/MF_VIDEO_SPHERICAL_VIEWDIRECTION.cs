using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MF_VIDEO_SPHERICAL_VIEWDIRECTION
{
    public int iHeading;
    public int iPitch;
    public int iRoll;
}

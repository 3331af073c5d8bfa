using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum OPM_HDCP_PROTECTION_LEVEL : int
{
    OPM_HDCP_OFF = 0,
    OPM_HDCP_ON = 1,
}

using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum OPM_HDCP_TYPE : int
{
    OPM_HDCP_TYPE_0 = 0,
    OPM_HDCP_TYPE_1 = 1,
}

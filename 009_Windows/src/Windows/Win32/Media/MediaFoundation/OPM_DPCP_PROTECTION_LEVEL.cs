using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum OPM_DPCP_PROTECTION_LEVEL : int
{
    OPM_DPCP_OFF = 0,
    OPM_DPCP_ON = 1,
}

using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum OPM_STATUS : int
{
    OPM_STATUS_NORMAL = 0,
    OPM_STATUS_LINK_LOST = 1,
    OPM_STATUS_RENEGOTIATION_REQUIRED = 2,
    OPM_STATUS_TAMPERING_DETECTED = 4,
    OPM_STATUS_REVOKED_HDCP_DEVICE_ATTACHED = 8,
}

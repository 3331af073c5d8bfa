using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TRANSCODE_TOPOLOGYMODE_FLAGS : int
{
    MF_TRANSCODE_TOPOLOGYMODE_SOFTWARE_ONLY = 0,
    MF_TRANSCODE_TOPOLOGYMODE_HARDWARE_ALLOWED = 1,
}

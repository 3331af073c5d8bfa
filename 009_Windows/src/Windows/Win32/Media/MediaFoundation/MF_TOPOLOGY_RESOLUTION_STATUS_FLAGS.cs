using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TOPOLOGY_RESOLUTION_STATUS_FLAGS : int
{
    MF_TOPOLOGY_RESOLUTION_SUCCEEDED = 0,
    MF_OPTIONAL_NODE_REJECTED_MEDIA_TYPE = 1,
    MF_OPTIONAL_NODE_REJECTED_PROTECTED_PROCESS = 2,
}

using System;

namespace Windows.Win32.Media.MediaFoundation
{
    [Flags]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_PROCESS_SUPPORT_FLAGS : int
    {
        D3D12_VIDEO_PROCESS_SUPPORT_FLAG_NONE = 0,
        D3D12_VIDEO_PROCESS_SUPPORT_FLAG_SUPPORTED = 1,
    }
}

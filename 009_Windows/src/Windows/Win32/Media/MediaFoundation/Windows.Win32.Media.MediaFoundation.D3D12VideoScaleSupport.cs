namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_SCALE_SUPPORT
    {
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_SIZE_RANGE OutputSizeRange;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_SCALE_SUPPORT_FLAGS Flags;
    }
}

namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_PROCESS_INPUT_STREAM_RATE
    {
        public uint OutputIndex;
        public uint InputFrameOrField;
    }
}

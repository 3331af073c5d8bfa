namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_PROCESS_INPUT_STREAM
    {
        public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pTexture2D;
        public uint Subresource;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_REFERENCE_SET ReferenceSet;
    }
}

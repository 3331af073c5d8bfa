namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC
    {
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_COLOR_SPACE_TYPE ColorSpace;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_ALPHA_FILL_MODE AlphaFillMode;
        public uint AlphaFillModeSourceStreamIndex;
        public __float_4 BackgroundColor;
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_RATIONAL FrameRate;
        public Windows.Win32.Foundation.BOOL EnableStereo;
    }
}

namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC
    {
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_COLOR_SPACE_TYPE ColorSpace;
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_RATIONAL SourceAspectRatio;
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_RATIONAL DestinationAspectRatio;
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_RATIONAL FrameRate;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_SIZE_RANGE SourceSizeRange;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_SIZE_RANGE DestinationSizeRange;
        public Windows.Win32.Foundation.BOOL EnableOrientation;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_FILTER_FLAGS FilterFlags;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_FRAME_STEREO_FORMAT StereoFormat;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_FIELD_TYPE FieldType;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_DEINTERLACE_FLAGS DeinterlaceMode;
        public Windows.Win32.Foundation.BOOL EnableAlphaBlending;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_LUMA_KEY LumaKey;
        public uint NumPastFrames;
        public uint NumFutureFrames;
        public Windows.Win32.Foundation.BOOL EnableAutoProcessing;
    }
}

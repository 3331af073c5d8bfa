namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_PROCESS_REFERENCE_INFO
{
    public uint NodeIndex;

    public D3D12_VIDEO_PROCESS_DEINTERLACE_FLAGS DeinterlaceMode;

    public D3D12_VIDEO_PROCESS_FILTER_FLAGS Filters;

    public D3D12_VIDEO_PROCESS_FEATURE_FLAGS FeatureSupport;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_RATIONAL InputFrameRate;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_RATIONAL OutputFrameRate;

    public Windows.Win32.Foundation.BOOL EnableAutoProcessing;

    public uint PastFrames;

    public uint FutureFrames;
}

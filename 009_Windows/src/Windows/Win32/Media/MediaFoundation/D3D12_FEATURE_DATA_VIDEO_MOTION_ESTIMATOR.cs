namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_MOTION_ESTIMATOR
{
    public uint NodeIndex;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT InputFormat;

    public D3D12_VIDEO_MOTION_ESTIMATOR_SEARCH_BLOCK_SIZE_FLAGS BlockSizeFlags;

    public D3D12_VIDEO_MOTION_ESTIMATOR_VECTOR_PRECISION_FLAGS PrecisionFlags;

    public D3D12_VIDEO_SIZE_RANGE SizeRange;
}

namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_MOTION_ESTIMATOR_SIZE
{
    public uint NodeIndex;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT InputFormat;

    public D3D12_VIDEO_MOTION_ESTIMATOR_SEARCH_BLOCK_SIZE BlockSize;

    public D3D12_VIDEO_MOTION_ESTIMATOR_VECTOR_PRECISION Precision;

    public D3D12_VIDEO_SIZE_RANGE SizeRange;

    public Windows.Win32.Foundation.BOOL Protected;

    public ulong MotionVectorHeapMemoryPoolL0Size;

    public ulong MotionVectorHeapMemoryPoolL1Size;

    public ulong MotionEstimatorMemoryPoolL0Size;

    public ulong MotionEstimatorMemoryPoolL1Size;
}

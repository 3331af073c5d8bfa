namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_FEATURE_AREA_SUPPORT
{
    public uint NodeIndex;

    public Windows.Win32.Foundation.BOOL VideoDecodeSupport;

    public Windows.Win32.Foundation.BOOL VideoProcessSupport;

    public Windows.Win32.Foundation.BOOL VideoEncodeSupport;
}

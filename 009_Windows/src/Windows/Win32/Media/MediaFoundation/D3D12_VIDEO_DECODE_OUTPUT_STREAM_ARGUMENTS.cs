namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS
{
    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pOutputTexture2D;

    public uint OutputSubresource;

    public D3D12_VIDEO_DECODE_CONVERSION_ARGUMENTS ConversionArguments;
}

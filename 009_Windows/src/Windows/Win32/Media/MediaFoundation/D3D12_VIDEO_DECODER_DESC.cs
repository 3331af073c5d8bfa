namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_DECODER_DESC
{
    public uint NodeMask;

    public D3D12_VIDEO_DECODE_CONFIGURATION Configuration;
}

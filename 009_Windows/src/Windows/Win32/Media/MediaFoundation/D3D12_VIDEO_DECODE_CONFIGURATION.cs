namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_DECODE_CONFIGURATION
{
    public System.Guid DecodeProfile;

    public D3D12_BITSTREAM_ENCRYPTION_TYPE BitstreamEncryption;

    public D3D12_VIDEO_FRAME_CODED_INTERLACE_TYPE InterlaceType;
}

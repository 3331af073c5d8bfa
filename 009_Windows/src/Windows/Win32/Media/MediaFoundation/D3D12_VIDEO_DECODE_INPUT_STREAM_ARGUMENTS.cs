namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_DECODE_INPUT_STREAM_ARGUMENTS
{
    public uint NumFrameArguments;

    public __D3D12_VIDEO_DECODE_FRAME_ARGUMENT_10 FrameArguments;

    public D3D12_VIDEO_DECODE_REFERENCE_FRAMES ReferenceFrames;

    public D3D12_VIDEO_DECODE_COMPRESSED_BITSTREAM CompressedBitstream;

    public ID3D12VideoDecoderHeap pHeap;
}

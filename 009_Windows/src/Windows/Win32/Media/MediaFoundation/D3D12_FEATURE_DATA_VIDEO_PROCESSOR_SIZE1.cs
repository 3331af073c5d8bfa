namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_PROCESSOR_SIZE1
{
    public uint NodeMask;

    public unsafe D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDesc;

    public uint NumInputStreamDescs;

    public unsafe D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs;

    public Windows.Win32.Foundation.BOOL Protected;

    public ulong MemoryPoolL0Size;

    public ulong MemoryPoolL1Size;
}

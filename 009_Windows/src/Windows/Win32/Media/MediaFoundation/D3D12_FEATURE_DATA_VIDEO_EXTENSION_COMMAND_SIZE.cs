namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_EXTENSION_COMMAND_SIZE
{
    public uint NodeIndex;

    public System.Guid CommandId;

    public unsafe void* pCreationParameters;

    public nuint CreationParametersSizeInBytes;

    public ulong MemoryPoolL0Size;

    public ulong MemoryPoolL1Size;
}
